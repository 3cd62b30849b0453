/*
 * Backs a category export view that shows a checkable tree built from a TreeViewModel. The
 * constructor converts the source tree twice into SelectedTreeViewModel<T> trees under an "All"
 * node. Filtering marks nodes on CategoriesCopy, and after a filter call Categories points to that
 * same object. Derived classes use the protected helpers to filter by text, reset visibility, test
 * whether anything or everything is selected, and collect selected Ids; each helper walks the tree
 * recursively.
 */
using Common.Public.Enums;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Common.Public.Models
{
    [Serializable]
    public class CategoriesExportVM<T> : ViewModelBase
    {
        protected const int COMPRESSIONLEVEL = 9;

        private bool shown = false;
        public bool Shown
        {
            get { return shown; }
            set
            {
                shown = value;
                RaisePropertyChanged("Shown");
            }
        }

        private CategoriesExportType categoriesExportType;
        public CategoriesExportType CategoriesExportType
        {
            get { return categoriesExportType; }
            set
            {
                categoriesExportType = value;
                RaisePropertyChanged("CategoriesExportType");
            }
        }

        private SelectedTreeViewModel<T> categories;
        public SelectedTreeViewModel<T> Categories
        {
            get { return categories; }
            set
            {
                categories = value;
                RaisePropertyChanged("Categories");
            }
        }

        private SelectedTreeViewModel<T> categoriesCopy;
        public SelectedTreeViewModel<T> CategoriesCopy
        {
            get { return categoriesCopy; }
            set
            {
                categoriesCopy = value;
                RaisePropertyChanged("CategoriesCopy");
            }
        }

        public Action CloseAction { get; set; }

        /// <summary>
        /// Two independent conversions, so until the first filter call Categories and
        /// CategoriesCopy are separate trees.
        /// </summary>
        public CategoriesExportVM(CategoriesExportType exportType, TreeViewModel treeViewModel)
        {
            this.CategoriesExportType = exportType;
            
            CategoriesCopy = InitSelectedTreeViewModel(treeViewModel);
            Categories = InitSelectedTreeViewModel(treeViewModel);
        }

        /// <summary>
        /// The converted top node is renamed "All", so setting its Selected cascades through the
        /// tree via SetAllChecked. It is then wrapped in a nameless root. Example: source Docs with
        /// children A and B becomes root("") → All → {A, B}.
        /// </summary>
        private SelectedTreeViewModel<T> InitSelectedTreeViewModel(TreeViewModel treeViewModel)
        {
            SelectedTreeViewModel<T> allSelectedTreeViewModel = CreateSelectedTreeViewModel(treeViewModel);

            string all = "All";
            allSelectedTreeViewModel.Id= all;
            allSelectedTreeViewModel.Name = all;
            return new SelectedTreeViewModel<T>()
            {
                Id = "",
                Name = "",
                Children = new ObservableCollection<SelectedTreeViewModel<T>>() { allSelectedTreeViewModel}
            };
        }

        /// <summary>
        /// Copies Id, Name and children recursively; Selected starts false and Visible true,
        /// Parentid is not copied, and a null Children stays null.
        /// </summary>
        private SelectedTreeViewModel<T> CreateSelectedTreeViewModel(TreeViewModel treeViewModel)
        {
            return new SelectedTreeViewModel<T>()
            {
                Id = treeViewModel.Id,
                Name = treeViewModel.Name,
                Children = treeViewModel.Children == null ? null : CreateSelectedTreeViewModels(treeViewModel.Children.ToList())
            };
        }

        private ObservableCollection<SelectedTreeViewModel<T>> CreateSelectedTreeViewModels(List<TreeViewModel> treeViewModels)
        {
            ObservableCollection<SelectedTreeViewModel<T>> stvms = new ObservableCollection<SelectedTreeViewModel<T>>();
            foreach(TreeViewModel tvm in treeViewModels)
            {
                stvms.Add(CreateSelectedTreeViewModel(tvm));
            }
            return stvms;
        }

        /// <summary>
        /// 根据筛选模式改变Categories
        /// </summary>
        /// <param name="text"></param>
        protected void CategoriesFilter(string text)
        {
            // A null CategoriesCopy or Children makes the comparison false, so the method returns
            // without filtering.
            if (!(CategoriesCopy?.Children?.Count > 0))
                return;

            // The match walk changes Visible in place and returns its argument, so Categories
            // becomes the same object as CategoriesCopy.
            Categories = CategoriesFindMatchString(CategoriesCopy, text);
            RaisePropertyChanged("Categories");

        }


        /// <summary>
        /// Post-order walk: a node stays visible if its name contains the text or any child is
        /// visible. A null text makes Contains throw.
        /// </summary>
        private SelectedTreeViewModel<T> CategoriesFindMatchString(SelectedTreeViewModel<T> treeViewModel, string text)
        {
            if (treeViewModel == null) return null;

            // Children are evaluated first so the parent can test their Visible flags. Example:
            // "Val" over All → {Pumps, Valves} gives Pumps false, Valves true, and All true
            // through its child.
            if (treeViewModel.Children?.Count > 0)
            {
                foreach (var tvm in treeViewModel.Children)
                {
                    CategoriesFindMatchString(tvm, text);
                }
            }

            // Contains is ordinal and case-sensitive, and a null Name throws here.
            if (treeViewModel.Name.Contains(text) || treeViewModel.Children?.Any(a=>a.Visible) == true)
                treeViewModel.Visible = true;
            else
                treeViewModel.Visible = false;

            return treeViewModel;
        }


        /// <summary>
        /// 重置visiblity
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <returns></returns>
        protected SelectedTreeViewModel<T> ResetCategoriesVisiblity(SelectedTreeViewModel<T> treeViewModel)
        {
            // Rebuilds every Children collection and sets each node visible. Null entries are
            // dropped because the recursive call returns null only for a null child.
            if (treeViewModel == null) return null;

            if (treeViewModel.Children?.Count > 0)
            {
                ObservableCollection<SelectedTreeViewModel<T>> newChildren = new ObservableCollection<SelectedTreeViewModel<T>>();
                foreach (var child in treeViewModel.Children)
                {
                    SelectedTreeViewModel<T> newChild = ResetCategoriesVisiblity(child);
                    if(newChild != null) newChildren.Add(newChild);
                }
                treeViewModel.Children = newChildren;
            }

            treeViewModel.Visible = true;
            return treeViewModel;
        }

        /// <summary>
        /// 是否只导出导出特殊目录（是否导出全量目录）
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <returns></returns>
        protected bool FindAnyExportFolder(SelectedTreeViewModel<T> treeViewModel)
        {            
            // Pre-order and short-circuiting: it returns true at the first selected node found,
            // hidden nodes included.
            if (treeViewModel == null) return false;

            //查找根节点是否被选中
            if (treeViewModel.Selected) return true;
            //没有子节点则返回
            if ((treeViewModel.Children?.Count ?? 0) == 0) return false;

            //判断任意子节点选中
            return treeViewModel.Children.Any(a=>FindAnyExportFolder(a));  
        }

        /// <summary>
        /// 所有目录都被选中
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <returns></returns>
        protected bool CheckAllFolderSelected(SelectedTreeViewModel<T> treeViewModel)
        {
            //Visible == False的节点不予计算
            if (!treeViewModel.Visible) return true;

            //有节点未选中则返回false
            if (!treeViewModel.Selected) return false;

            //有子节点则全部计算子节点
            if(treeViewModel.Children?.Count > 0)
                return treeViewModel.Selected && treeViewModel.Children.All(a => CheckAllFolderSelected(a));

            //无子节点 返回是否被选中
            return treeViewModel.Selected;
        }

        /// <summary>
        /// 获取被选中的目录
        /// </summary>
        /// <param name="treeViewModel"></param>
        /// <param name="allSelected"></param>
        /// <returns></returns>
        protected List<string> GetSelectedFolders(SelectedTreeViewModel<T> treeViewModel, bool allSelected)
        {
            //获取子节点中被选中
            List<string> selectedFolders = new List<string>();

            // Precondition: the node passed in must have a non-null Children, because nodes
            // without children are never recursed into but the top call is not checked.
            foreach (var child in treeViewModel.Children)
            {
                // A child with children adds its own Id in the recursive call below.
                if ((allSelected || child.Selected) && !(child.Children?.Count > 0))
                {
                    selectedFolders.Add(child.Id);                    
                }
                if (!(child.Children?.Count > 0)) continue;
                else
                {
                    // Branch Ids come after their descendants. Example: R selected with leaf L1
                    // selected and unselected branch B holding selected L2 gives [L1, L2, R]; B's
                    // own Id is left out, but its selected descendants are still collected.
                    List<string> childSelectedFolders = GetSelectedFolders(child, allSelected);
                    if (childSelectedFolders?.Count > 0)
                    {
                        selectedFolders.AddRange(childSelectedFolders);
                    }
                }
            }

            //获取自身是否被选中
            if (allSelected || treeViewModel.Selected)
            {
                selectedFolders.Add(treeViewModel.Id);
            }

            return selectedFolders;
        }
    }
}
