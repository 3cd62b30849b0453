// Stand-in for the maker's UI framework Nova.SampleFrameWork.UI.Wpf: only what Common.Public uses.
namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// How a point between tile edges is turned into a tile index.
    /// </summary>
    public enum EnumSquareBoardGetGridLocOptions
    {
        CEIL,
        FLOOR,
        ROUND
    }
}
