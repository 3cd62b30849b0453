// Stand-in for the maker's UI framework Nova.SampleFrameWork.UI.Wpf: only what Common.Public uses.
namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// A pair of whole numbers, such as a tile's column and row.
    /// </summary>
    public class NovaVectorInt2D
    {
        public NovaVectorInt2D(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; }

        public int Y { get; }
    }
}
