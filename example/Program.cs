/*
 * Builds a three-category tree and hands it to an export view model. It filters by the first
 * command-line argument, or by empty text when none is given. It then checks the first child of
 * Categories and prints the selected folder ids. Last, it maps one point to a tile on an 8 by 4
 * board of 10-unit tiles.
 */
using Common.Public.Extensions;
using Common.Public.Models;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Common.Public.Example
{
    /// <summary>
    /// The export selection, made as the program's export dialog makes it.
    /// </summary>
    class ExportDialog : CategoriesExportVM<ExportDialog>
    {
        public ExportDialog(TreeViewModel tree) : base(default, tree) { }

        public List<string> Select(string text)
        {
            // Filtering runs before the check, so the check acts on the nodes the filter left
            // visible, as the tests show.
            CategoriesFilter(text);
            Categories.Children[0].Selected = true;
            return GetSelectedFolders(Categories, false);
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            var tree = new TreeViewModel { Id = "0", Name = "Categories" };
            tree.Children.Add(new TreeViewModel { Id = "1", Name = "Indoor cabinets" });
            tree.Children.Add(new TreeViewModel { Id = "2", Name = "Outdoor cabinets" });
            tree.Children.Add(new TreeViewModel { Id = "3", Name = "Receiving cards" });

            var dialog = new ExportDialog(tree);
            Console.WriteLine("selected: " + string.Join(", ", dialog.Select(args.Length > 0 ? args[0] : "")));

            var board = new NovaSquaresboardControl { TileSize = 10, GridWidth = 8, GridHeight = 4 };
            // 47 is 4.7 tiles down a 4-row board, so ceiling, floor and rounding all go past the
            // last row and clamp to row 3.
            var tile = board.GetGridLoc(new Point(25, 47));
            Console.WriteLine($"point (25, 47) is on tile ({tile.X}, {tile.Y})");
        }
    }
}
