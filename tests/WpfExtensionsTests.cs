/*
 * Tests three extensions. GetGridLoc maps points to tiles on a 5 by 4 board of 10-unit tiles.
 * RepeatAddRange and Repeat grow or refill a list of lists. IsPointInRectRelative tests points
 * against a 100 by 100 rectangle.
 */
using Common.Public.Extensions;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Xunit;

namespace Common.Public.Tests
{
    public class WpfExtensionsTests
    {
        /// <summary>
        /// x 25 is 2.5 tiles: CEIL gives 3, FLOOR and ROUND give 2. y -15 clamps to row 0. For
        /// (500, 39), x clamps to column 4 and y 3.9 gives row 3.
        /// </summary>
        [Theory]
        [InlineData(EnumSquareBoardGetGridLocOptions.CEIL, 25, -15, 3, 0)]
        [InlineData(EnumSquareBoardGetGridLocOptions.FLOOR, 25, -15, 2, 0)]
        [InlineData(EnumSquareBoardGetGridLocOptions.ROUND, 25, -15, 2, 0)]
        [InlineData(EnumSquareBoardGetGridLocOptions.ROUND, 500, 39, 4, 3)]
        public void GetGridLoc_maps_a_point_to_a_tile_clamped_to_the_board(EnumSquareBoardGetGridLocOptions option, double x, double y, int tileX, int tileY)
        {
            var board = new NovaSquaresboardControl { TileSize = 10, GridWidth = 5, GridHeight = 4 };

            var tile = board.GetGridLoc(new Point(x, y), option);

            Assert.Equal(tileX, tile.X);
            Assert.Equal(tileY, tile.Y);
        }

        [Fact]
        public void RepeatAddRange_appends_while_Repeat_clears_first()
        {
            var list = new List<List<int>> { new List<int> { 7 } };

            // Two new items are appended, each passed to the action; the existing [7] stays first.
            list.RepeatAddRange(2, item => item.Add(1));
            Assert.Equal(new[] { 7, 1, 1 }, list.Select(item => item[0]));

            // The result holds three items and every list in list is empty, so the earlier items
            // were cleared first.
            Assert.Equal(3, list.Repeat(3).Count);
            Assert.All(list, Assert.Empty);
        }

        [Fact]
        public void IsPointInRectRelative_excludes_the_low_gap_and_includes_the_high_edge()
        {
            // x 1 is outside but 1.5 inside; at the top 99 is inside and 99.5 outside.
            Assert.False(new Point(1, 50).IsPointInRectRelative(100, 100));
            Assert.True(new Point(1.5, 50).IsPointInRectRelative(100, 100));
            Assert.True(new Point(99, 99).IsPointInRectRelative(100, 100));
            Assert.False(new Point(50, 99.5).IsPointInRectRelative(100, 100));
        }
    }
}
