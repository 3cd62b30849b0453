/*
 * Holds the state of one cabinet tab for WPF binding. Each setter stores the value and raises
 * PropertyChanged with the property's name, so bound views refresh. In JSON, CabinetTab is written
 * as its enum name and IsEnabled is left out.
 */
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using Common.Public.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.Public.Models
{
    public class CabinetTabItem : ViewModelBase
    {
        /// <summary>
        /// 索引
        /// </summary>
        private int _tabIndex;

        /// <summary>
        /// 柜体方案
        /// </summary>
        private CabinetTabItemType _cabinetTab;

        /// <summary>
        /// 是否激活
        /// </summary>
        private bool _isEnabled;

        /// <summary>
        /// 是否完成
        /// </summary>
        private bool _isFinished;

        /// <summary>
        /// 内容
        /// </summary>
        private TabItem _tabItemContent;

        public int TabIndex
        {
            get { return _tabIndex; }
            // Raises the event even when the new value equals the old one.
            set
            {
                _tabIndex = value;
                RaisePropertyChanged("TabIndex");
            }
        }

        /// <summary>
        /// Written as the enum member name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public CabinetTabItemType CabinetTab
        {
            get { return _cabinetTab; }
            set
            {
                _cabinetTab = value;
                RaisePropertyChanged("CabinetTab");
            }
        }

        /// <summary>
        /// Ignored by Json.NET, so a deserialized item has false here until code sets it.
        /// </summary>
        [JsonIgnore]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        public bool IsFinished
        {
            get { return _isFinished; }
            set
            {
                _isFinished = value;
                RaisePropertyChanged("IsFinished");
            }
        }

        public TabItem TabItemContent
        {
            get { return _tabItemContent; }
            set
            {
                _tabItemContent = value;
                RaisePropertyChanged("TabItemContent");
            }
        }
    }
}
