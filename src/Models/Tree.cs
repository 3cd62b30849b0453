/*
 * Holds two bindable tree node types: TreeViewModel is a plain node with a show flag, and
 * SelectedTreeViewModel<T> adds selection and visibility for the export view model. Setting
 * Selected on a node whose Id is "All" cascades the value down through the visible nodes. Every
 * Selected set sends the node's Id through the default Messenger with T's simple type name as the
 * token. SetAllChecked and SetCheckWithoutTrigger write the backing field directly, so they change
 * selection without sending that message.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight.Messaging;

namespace Common.Public.Models
{
    [Serializable]
    public class TreeViewModel : ViewModelBase
    {
        private string name;

        /// <summary>
        /// 父节点ID
        /// </summary>
        public int Parentid { get; set; }
        string id;

        /// <summary>
        /// 本节点ID
        /// </summary>
        public string Id { get => id; set { id = value; RaisePropertyChanged("Id"); } }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get => name; set { name = value; RaisePropertyChanged("Name"); } }

        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        private ObservableCollection<TreeViewModel> children = new ObservableCollection<TreeViewModel>();
        /// <summary>
        /// 子节点
        /// </summary>
        public ObservableCollection<TreeViewModel> Children { get => children; set { children = value; RaisePropertyChanged("Children"); } }

        /// <summary>
        /// Nodes are shown by default.
        /// </summary>
        private bool isShow = true;
        /// <summary>
        /// 是否在树中显示
        /// </summary>
        public bool IsShow { get => isShow; set { isShow = value; RaisePropertyChanged("IsShow"); } }
    }


    [Serializable]
    public class SelectedTreeViewModel<T> : ViewModelBase
    {
        bool selected;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Selected
        {
            get => selected;
            set
            {
                selected = value;
                // Only the "All" node cascades, and the cascade writes the children's fields
                // directly, so they send no messages of their own.
                if (Id == "All")
                {
                    SetAllChecked(value);
                }
                // Example: with T = string the token is "String"; only listeners registered for
                // that token receive the Id.
                Messenger.Default.Send<string>(Id, typeof(T).Name);
                RaisePropertyChanged("Selected");
            }
        }

        /// <summary>
        /// 父节点ID
        /// </summary>
        public int Parentid { get; set; }
        string id;

        /// <summary>
        /// 本节点ID
        /// </summary>
        public string Id { get => id; set { id = value; RaisePropertyChanged("Id"); } }

        /// <summary>
        /// 名称
        /// </summary>
        string name;
        public string Name { get => name; set { name = value; RaisePropertyChanged("Name"); } }

        public bool Visible { get => visible; set { visible = value; RaisePropertyChanged("Visible"); } }

        bool visible = true;

        ObservableCollection<SelectedTreeViewModel<T>> children;

        /// <summary>
        /// 子节点
        /// </summary>
        public ObservableCollection<SelectedTreeViewModel<T>> Children { get => children; set { children = value; RaisePropertyChanged("Children"); } }

        public void SetAllChecked(bool allChecked)
        {
            // A hidden node keeps its selection along with its whole subtree, so after filtering
            // only the visible part is checked or unchecked; this applies to the starting node
            // too.
            if (!Visible) return;

            // Writes the field rather than the property, so children do not cascade again or send
            // messages.
            selected = allChecked;
            if (Children?.Count > 0)
            {
                foreach (var child in Children)
                {
                    child.SetAllChecked(allChecked);
                }
            }

            // Raised on each node so every bound checkbox updates.
            RaisePropertyChanged("Selected");
        }

        public void SetCheckWithoutTrigger(bool toChecked)
        {
            this.selected = toChecked;
            RaisePropertyChanged("Selected");
        }
    }
}
