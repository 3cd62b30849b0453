// Stand-in for the maker's UI framework Nova.SampleFrameWork.UI.Wpf: only what Common.Public uses.
// A plain class here, without the real control's WPF base, so code that reads it runs under Mono.
namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// A board of square tiles: each tile is TileSize wide, and the board is GridWidth by GridHeight tiles.
    /// </summary>
    public class NovaSquaresboardControl
    {
        public double TileSize { get; set; }

        public uint GridWidth { get; set; }

        public uint GridHeight { get; set; }
    }
}
