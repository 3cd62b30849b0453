/*
 * Holds an integer key, an object value, a display name and an optional WPF image for lists that
 * show an icon beside text. Only Icon, IconWidth and IconColWidth raise PropertyChanged, so bound
 * views refresh when those change; Key, Value, DispalyName and OtherText are plain properties
 * whose changes are not announced.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Common.Public.Models {
    /// <summary>
    /// Public.Models的扩展.Key-Value键值对.带图标
    /// </summary>
    public class KeyAndValueIcon : INotifyPropertyChanged {
        public object Value { get; set; }

        public int Key { get; set; }

        /// <summary>
        /// 给UI/具体模块显示用的名称
        /// </summary>
        public string DispalyName { get; set; }

        /// <summary>
        /// Backing fields start at 16, so the parameterless constructor leaves both widths at 16.
        /// </summary>
        private ImageSource _Icon;
        public ImageSource Icon {
            get { return _Icon; }
            set {
                _Icon = value;
                OnPropertyChanged("Icon");
            }
        }

        private int _IconWidth = 16;
        public int IconWidth {
            get { return _IconWidth; }
            set {
                _IconWidth = value;
                OnPropertyChanged("IconWidth");
            }
        }

        private int _IconColWidth = 16;
        public int IconColWidth {
            get { return _IconColWidth; }
            set {
                _IconColWidth = value;
                OnPropertyChanged("IconColWidth");
            }
        }
        public string OtherText { get; set; }

        /// <summary>
        /// Returns DispalyName, so a control that renders items by ToString shows the name; the
        /// result is null if no name is set.
        /// </summary>
        public override string ToString() {
            return DispalyName;
        }

        public KeyAndValueIcon() { }
        /// <summary>
        /// Icon需要把IconWidth从0->16 影响显示的效果.慎用.建议先设置icon 再通过IconWidth来控制
        /// </summary>
        public KeyAndValueIcon(int key, string displayName, ImageSource icon) {
            Key = key;
            DispalyName = displayName;
            Icon = icon;
            // With an icon, the width is 16 and the column is 26 (16 + 10); without one, both are
            // 0 so the icon column takes no space.
            if (icon != null) {
                IconWidth = 16;
                IconColWidth = IconWidth + 10;
            }
            else {
                IconWidth = 0;
                IconColWidth = 0;
            }
        }
        public KeyAndValueIcon(int key, string displayName, ImageSource icon, int iconWidth) {
            Key = key;
            DispalyName = displayName;
            Icon = icon;
            IconWidth = iconWidth;
            // The column is always iconWidth + 10, even when icon is null; iconWidth 0 gives a
            // column of 10.
            IconColWidth = IconWidth + 10;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected internal virtual void OnPropertyChanged(string propertyName) {
            // With no subscribers, no event is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
