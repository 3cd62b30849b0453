/*
 * Tests the category export view model through a subclass that opens its protected filter and
 * selection methods over a fixed tree. Each test builds its own view model. The first test also
 * listens on the default Messenger and unregisters in finally, so no later test receives its
 * messages. Together the tests show that filtering swaps Categories for CategoriesCopy and hides
 * non-matching nodes. They also show that selection queries skip hidden nodes unless all are
 * taken.
 */
using Common.Public.Models;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xunit;

namespace Common.Public.Tests
{
    public class CategoriesExportVMTests
    {
        /// <summary>
        /// Subclassed as the program's export dialog does, since the selection methods are protected.
        /// </summary>
        private class ExportVM : CategoriesExportVM<ExportVM>
        {
            public ExportVM() : base(default, Tree()) { }

            /// <summary>
            /// The first child of Categories; its id comes back as "All" in the folder lists.
            /// </summary>
            public SelectedTreeViewModel<ExportVM> All => Categories.Children[0];

            public SelectedTreeViewModel<ExportVM> Node(string id) => Find(Categories, id);

            public void Filter(string text) => CategoriesFilter(text);

            public void Reset() => ResetCategoriesVisiblity(Categories);

            public bool AnySelected() => FindAnyExportFolder(Categories);

            public bool AllSelected() => CheckAllFolderSelected(All);

            public List<string> Folders(bool allSelected) => GetSelectedFolders(All, allSelected);

            /// <summary>
            /// Depth-first, in child order; a null Children (as on Cables) gives null, so that
            /// branch counts as not found.
            /// </summary>
            private static SelectedTreeViewModel<ExportVM> Find(SelectedTreeViewModel<ExportVM> node, string id) =>
                node.Id == id ? node : node.Children?.Select(c => Find(c, id)).FirstOrDefault(c => c != null);
        }

        // Categories > (Lamps > Desk lamp), Cables; Cables has no children collection at all
        private static TreeViewModel Tree() => new TreeViewModel
        {
            Id = "0",
            Name = "Categories",
            Children = new ObservableCollection<TreeViewModel>
            {
                new TreeViewModel
                {
                    Id = "1",
                    Name = "Lamps",
                    Children = new ObservableCollection<TreeViewModel> { new TreeViewModel { Id = "11", Name = "Desk lamp" } }
                },
                new TreeViewModel { Id = "2", Name = "Cables", Children = null }
            }
        };

        [Fact]
        public void Checking_All_after_a_filter_checks_the_visible_nodes_and_sends_its_Id()
        {
            var vm = new ExportVM();
            var sent = new List<string>();
            // The token typeof(ExportVM).Name limits capture to messages sent under it; sent is
            // the recipient that Unregister removes.
            Messenger.Default.Register<string>(sent, typeof(ExportVM).Name, sent.Add);
            try
            {
                vm.Filter("lamp");
                vm.All.Selected = true;
                // Checking and unchecking without trigger sends nothing, which the single entry in
                // sent confirms.
                vm.Node("2").SetCheckWithoutTrigger(true);
                vm.Node("2").SetCheckWithoutTrigger(false);
            }
            finally
            {
                Messenger.Default.Unregister(sent);
            }

            Assert.Equal(new[] { "All" }, sent);
            Assert.True(vm.Node("1").Selected);
            Assert.True(vm.Node("11").Selected);
            Assert.False(vm.Node("2").Selected);
            // Sorted because the folder order is not asserted; Cables, hidden by "lamp", is
            // neither checked nor listed.
            Assert.Equal(new[] { "1", "11", "All" }, vm.Folders(false).OrderBy(id => id));
        }

        [Fact]
        public void Filter_hides_nodes_without_the_text_but_keeps_ancestors_of_a_match_and_reset_shows_all()
        {
            var vm = new ExportVM();
            // The two start as distinct objects; after a filter Categories is the copy itself.
            Assert.NotSame(vm.CategoriesCopy, vm.Categories);

            vm.Filter("Desk");

            Assert.Same(vm.CategoriesCopy, vm.Categories);
            Assert.True(vm.All.Visible);
            Assert.True(vm.Node("1").Visible);
            Assert.True(vm.Node("11").Visible);
            // "Desk" keeps Desk lamp, its ancestor Lamps and All visible, and hides only Cables.
            Assert.False(vm.Node("2").Visible);

            vm.Reset();
            Assert.True(vm.Node("2").Visible);
        }

        [Fact]
        public void Selection_queries_skip_hidden_nodes_unless_all_are_taken()
        {
            var vm = new ExportVM();
            vm.Filter("Cables");
            Assert.False(vm.AnySelected());

            vm.Node("2").SetCheckWithoutTrigger(true);
            Assert.True(vm.AnySelected());
            // Node 2 is checked but All is not, so AllSelected is false.
            Assert.False(vm.AllSelected());

            vm.All.SetCheckWithoutTrigger(true);
            Assert.True(vm.AllSelected());
            // With false only checked nodes come back, 2 and All; the hidden, unchecked Lamps
            // nodes are left out.
            Assert.Equal(new[] { "2", "All" }, vm.Folders(false));
            // With true every node is listed, checked or not, visible or not.
            Assert.Equal(new[] { "1", "11", "2", "All" }, vm.Folders(true).OrderBy(id => id));
        }
    }
}
