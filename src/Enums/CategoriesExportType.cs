namespace Common.Public.Enums
{
    /// <summary>
    /// What a category export dialog exports.
    /// </summary>
    public enum CategoriesExportType
    {
    }
}
