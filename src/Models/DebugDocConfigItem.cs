/*
 * A serializable tree node for XmlSerializer. Items both link through Id and ParentId and nest
 * SubItems, and each array element is written as a DebugDocConfigItem element.
 */
using System;
using System.Xml.Serialization;

namespace Common.Public.Models
{
    [Serializable]
    public class DebugDocConfigItem
    {
        public string Id { get; set; }

        public string ParentId { get; set; }

        public string Name { get; set; }

        public string LanguageKey { get; set; }

        public string FullName { get; set; }

        public string FilePath { get; set; }

        public int Level { get; set; }

        public int No { get; set; }

        [XmlArrayItem("DebugDocConfigItem")]
        public DebugDocConfigItem[] SubItems { get; set; }
    }
}
