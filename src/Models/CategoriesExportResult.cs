/*
 * Four plain integer counts: categories and exported categories, files and exported files.
 */
using Common.Public.Enums;
using GalaSoft.MvvmLight;

namespace Common.Public.Models
{
    public class CategoriesExportResult
    {
        public int Categories { get; set; }
        public int ExportedCategories { get; set; }
        public int Files { get; set; }
        public int ExportedFiles { get; set; }
    }
}
