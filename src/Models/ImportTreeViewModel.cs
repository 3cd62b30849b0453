/*
 * A plain tree node with Id, ParentId and names. Its child list starts empty rather than null, so
 * callers can add to it directly.
 */
using System.Collections.Generic;

namespace Common.Public.Models
{
    public class ImportTreeViewModel
    {
        public string Id { get; set; }

        public string ParentId { get; set; }

        public string Name { get; set; }

        public string FullName { get; set; }

        public List<ImportTreeViewModel> Children { get; set; } = new List<ImportTreeViewModel>();
    }
}
