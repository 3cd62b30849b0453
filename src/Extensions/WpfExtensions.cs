using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.UI.Wpf.Components;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

namespace Common.Public.Extensions
{
    /// <summary>
    /// Helpers that walk the WPF visual tree and grids, read the cursor, fetch DataGrid rows and
    /// cells, and map points to square board tiles.
    /// </summary>
    public static class WpfExtensions
    {

        #region win32 api binding

        /// <summary>
        /// Sequential layout keeps X then Y as two ints, matching the point structure GetCursorPos
        /// fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;

            public POINT(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }
        }

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out POINT pt);

        #endregion

        /// <summary>
        /// 자신 객체의 자식 객체 중 ChildType이 T형식인 객체들을 찾아서 List로 돌려준다.
        /// </summary>
        /// <typeparam name="T">Visual Child Type</typeparam>
        /// <param name="parent">부모 객체</param>
        /// <param name="predicate">자식 객체 중 타입이 같은거에서 조건이 맞는 것만 찾는 조건자</param>
        /// <returns></returns>
        public static T GetVisualChild<T>(this DependencyObject parent, Func<T, bool> predicate) where T : DependencyObject
        {
            // Depth-first search; a child of type T that fails the predicate is searched below.
            int nChild = VisualTreeHelper.GetChildrenCount(parent);
            for (var i = 0; i < nChild; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T typedChild && predicate(typedChild)) return typedChild;
                T returnChild = child.GetVisualChild(predicate);
                if (returnChild != null) return returnChild;
            }

            return null;
        }

        /// <summary>
        /// 자신 객체의 자식 객체 중 ChildType이 T형식인 모든 객체들을을 List로 돌려준다.
        /// </summary>
        /// <typeparam name="T">Visual Child Type</typeparam>
        /// <param name="parent">부모 객체</param>
        /// <returns></returns>
        /// 원본 : https://social.msdn.microsoft.com/Forums/vstudio/en-US/1b6e0aa6-e74d-4466-914a-2d31a02d8a84/fire-event-to-any-childs-of-usercontrol-by-mouse-hit?forum=wpf

        public static List<T> GetVisualChilds<T>(this DependencyObject parent) where T : DependencyObject
        {
            List<T> elements = new List<T>();
            parent.GetVisualChilds(ref elements);
            return elements;
        }

        /// <summary>
        /// Adds the start object itself when it is a T, so the parent can appear in the result
        /// list.
        /// </summary>
        private static void GetVisualChilds<T>(this DependencyObject parent, ref List<T> elements) where T : DependencyObject
        {
            if (parent is T child) elements.Add(child);
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject v = VisualTreeHelper.GetChild(parent, i);
                v.GetVisualChilds(ref elements);
            }
        }


        /// <summary>
        /// Grid 에서 갯수가 많은 객체들중에서 원하는 객체들만 찾고싶을 때 좌표값을 이용해서 찾아냄. 이 때 RowSpan이나 ColumnSpan이 넘어선 경우 찾지 못함으로 유의
        /// </summary>
        /// <typeparam name="T">찾고론 element 타입</typeparam>
        /// <param name="grid">조건을 수행하는 Grid</param>
        /// <param name="x">Column Index 0 base로 시작</param>
        /// <param name="y">Row Index 0 base로 시작</param>
        /// <returns></returns>
        public static T FindElementByGridXY<T>(this Grid grid, int x, int y) where T : UIElement
        {
            // Returns the first child placed at exactly that column and row; a spanned element is
            // only found at its starting cell. A child of another type at that cell gives null.
            try
            {
                foreach (UIElement gridElement in grid.Children)
                {
                    var eleX = Grid.GetColumn(gridElement);
                    var eleY = Grid.GetRow(gridElement);
                    if (eleX == x && eleY == y) return gridElement as T;
                }
            }
            catch (InvalidOperationException)
            {
            }
            return null;
        }

        /// <summary>
        /// GetCursorPos gives screen pixels; PointFromScreen converts them into the element's own
        /// coordinates and needs the element to be shown on screen.
        /// </summary>
        public static System.Windows.Point GetMousePosition(this System.Windows.Media.Visual element)
        {
            POINT pt;
            GetCursorPos(out pt);
            Point p = new Point(pt.X, pt.Y);
            return element.PointFromScreen(p);
        }

        public static IEnumerable<T> GetElements<T>(this Panel panel , System.Predicate<T> predicate) where T : UIElement
        {
            foreach (UIElement panelElement in panel.Children)
            {
                if (!(panelElement is T element)) continue;
                if (predicate(element)) yield return element;
            }
        }
        public static IEnumerable<T> GetElements<T>(this ItemsControl control, System.Predicate<T> predicate) where T : UIElement
        {
            foreach (object item in control.Items)
            {
                if (!(item is T element)) continue;
                if (predicate(element)) yield return element;
            }
        }
        public static IEnumerable<T> GetElements<T>(this Panel panel) where T : UIElement
        {
            foreach (UIElement panelElement in panel.Children)
            {
                if (panelElement is T element) yield return element;
            }
        }
        public static IEnumerable<T> GetElements<T>(this ItemsControl control) where T : UIElement
        {
            foreach (object item in control.Items)
            {
                if (item is T element) yield return element;
            }
        }
        /// <summary>
        /// The gap is excluded at the low edge but the high edge is inclusive: with width 100 and
        /// gap 1, X must be above 1 and at most 99.
        /// </summary>
        public static bool IsPointInRectRelative(this System.Windows.Point point, double width, double height, double gap = 1)
        {
            return point.X > gap && point.X <= (width - gap) && point.Y > gap && point.Y <= (height - gap);
        }

        /// <summary>
        /// Appends count new items to the existing list; a null initializer just adds
        /// default-constructed items.
        /// </summary>
        public static void RepeatAddRange<T>(this List<T> tSrc, uint count, Action<T> initializer) where T : new()
        {
            for (var i = 0; i < count; i++)
            {
                var item = new T();
                initializer?.Invoke(item);
                tSrc.Add(item);
            }
        }

        /// <summary>
        /// DataGrid의 셀을 반환하고 Virturalizing Enable인 경우 스크롤을 해서 셀을 찾는다.
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public static DataGridCell GetCell(this DataGrid dataGrid, int rowIndex, int columnIndex)
        {
            // GetRow may scroll the grid to bring a virtualized row into being before the cell
            // lookup.
            DataGridRow row = dataGrid.GetRow(rowIndex);
            if (row != null)
            {
                // Takes the first cells presenter under the row; a row just created by scrolling
                // gets its template applied first, so the presenter exists.
                row.ApplyTemplate();
                DataGridCellsPresenter presenter = row.GetVisualChild<DataGridCellsPresenter>(x => x != null );
                DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(columnIndex);
                if (cell == null)
                {
                    // A virtualized column has no cell container until it is scrolled into view,
                    // so the lookup is tried once more after scrolling.
                    dataGrid.ScrollIntoView(row, dataGrid.Columns[columnIndex]);
                    cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(columnIndex);
                }              
                return cell;
            }

            return null;
        }


        /// <summary>
        /// DataGrid의 로우를 반환하고 Virturalizing Enable인 경우 스크롤을 해서 로우를 찾는다.
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public static DataGridRow GetRow(this DataGrid dataGrid, int rowIndex)
        {
            // With virtualization, rows outside the viewport have no container and this returns
            // null.
            DataGridRow row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex);

            if (row == null)
            {
                // Layout is updated before scrolling so the generator reflects the current items;
                // the index must be within Items or the indexer throws.
                dataGrid.UpdateLayout();
                dataGrid.ScrollIntoView(dataGrid.Items[rowIndex]);
                row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(rowIndex);
            }
            return row;
        }

        public static void RemoveAll<T>(this Panel panel, System.Predicate<T> predicate) where T : UIElement
        {
            // Iterates over a copy because removing from Children while enumerating it would
            // throw.
            foreach (var element in panel.Children.ToList())
            {
                if (element is T child && predicate(child))
                {
                    panel.Children.Remove(element);
                }
            }
        }

        public static List<UIElement> ToList(this UIElementCollection collection)
        {
            var ls = new List<UIElement>();

            foreach (UIElement uiElement in collection)
            {
                ls.Add(uiElement);
            }

            return ls;
        }


        /// <summary>
        /// Converts a point in board coordinates to a tile index by dividing by TileSize, then
        /// clamps it into the board's width and height.
        /// </summary>
        public static NovaVectorInt2D GetGridLoc(this NovaSquaresboardControl control, System.Windows.Point srcPoint, EnumSquareBoardGetGridLocOptions option = EnumSquareBoardGetGridLocOptions.FLOOR)
        {
            var x = 0;
            var y = 0;

            // With TileSize 10 and X 25: CEIL gives 3, FLOOR 2, ROUND 2 (Math.Round rounds halves
            // to even).
            switch (option)
            {
                
                case EnumSquareBoardGetGridLocOptions.CEIL:
                    x = (int) Math.Ceiling(srcPoint.X / control.TileSize);
                    y = (int) Math.Ceiling(srcPoint.Y / control.TileSize);
                    break;

                case EnumSquareBoardGetGridLocOptions.FLOOR:
                    x =  (int)Math.Floor(srcPoint.X / control.TileSize);
                    y =  (int) Math.Floor(srcPoint.Y / control.TileSize);
                    break;
                case EnumSquareBoardGetGridLocOptions.ROUND:
                    x = (int) Math.Round(srcPoint.X / control.TileSize);
                    y = (int) Math.Round(srcPoint.Y / control.TileSize);
                    break;
                default:
                    x = (int)Math.Floor(srcPoint.X / control.TileSize);
                    y = (int)Math.Floor(srcPoint.Y / control.TileSize);
                    break;
            }

            // Points left of or above the board clamp to tile 0; points past the far edge clamp to
            // the last tile, GridWidth - 1.
            if (x < 0)
            {
                x = 0;
            }
            else
            {
                x = x < control.GridWidth ? x : (int)control.GridWidth - 1;
            }

            if (y < 0)
            {
                y = 0;
            }
            else
            {
                y = y < control.GridHeight ? y : (int)control.GridHeight - 1;
            }

            return new NovaVectorInt2D(x, y);
        }

        /// <summary>
        /// Clears the list first, so the result holds exactly count new items.
        /// </summary>
        public static List<T> Repeat<T>(this List<T> list, int count) where T : new()
        {
            list.Clear();
            for (int i = 0; i < count; i++)
            {
                list.Add(new T());
            }
            return list;
        }

        /// <summary>
        /// Runs the action synchronously on the object's dispatcher thread; does nothing when the
        /// object is null.
        /// </summary>
        public static void Invoke(this DispatcherObject dispatcher, Action action)
        {
            dispatcher?.Dispatcher?.Invoke(action);
        }

        /// <summary>
        /// Converts the screen cursor pixels to window units and compares them with the window's
        /// bounds, Left and Top to Left + ActualWidth and Top + ActualHeight. Returns false when no
        /// parent Window is found.
        /// </summary>
        public static bool IsCursorOutOfWindow(this DependencyObject dependencyObject)
        {

            var pWin =  dependencyObject.GetParent<Window>();
            if (pWin == null) return false;
            POINT pt;
            GetCursorPos(out pt);
            Point mp = new Point(pt.X, pt.Y);
            mp = PresentationSource.FromVisual(pWin)?.CompositionTarget?.TransformFromDevice.Transform(mp) ?? mp;
            if (mp.X < pWin.Left || mp.Y < pWin.Top || mp.X > pWin.Left + pWin.ActualWidth || mp.Y > pWin.Top + pWin.ActualHeight)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Walks up the visual tree from the parent, not the object itself; returns null at the
        /// root.
        /// </summary>
        public static T GetParent<T>(this DependencyObject dependencyObject)where T: DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(dependencyObject);

            if (parent == null)
            {
                return null;
            }

            if (parent is T typedParent)
            {
                return typedParent;
            }

            return GetParent<T>(parent);
        }

    }

}
