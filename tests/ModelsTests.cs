/*
 * Checks KeyAndValue and DebugDocConfigItem. KeyAndValue raises PropertyChanged once per set, in
 * set order, under each property's name, and ToString returns the display name. DebugDocConfigItem
 * goes through XmlSerializer: nested items are written as DebugDocConfigItem elements under
 * SubItems, and every field reads back.
 */
using Common.Public.Models;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace Common.Public.Tests
{
    public class ModelsTests
    {
        [Fact]
        public void KeyAndValue_notifies_under_each_property_name_and_shows_its_display_name()
        {
            var item = new KeyAndValue();
            var names = new List<string>();
            // Names are collected in order, so the assert checks order as well as content.
            item.PropertyChanged += (sender, e) => names.Add(e.PropertyName);

            item.Key = 1;
            item.Value = "v";
            item.DispalyName = "Lamp";

            Assert.Equal(new[] { "Key", "Value", "DispalyName" }, names);
            Assert.Equal("Lamp", item.ToString());
        }

        [Fact]
        public void DebugDocConfigItem_round_trips_through_XML_with_nested_items()
        {
            var doc = new DebugDocConfigItem
            {
                Id = "1",
                Name = "Root",
                SubItems = new[] { new DebugDocConfigItem { Id = "2", ParentId = "1", Name = "Child", Level = 1, No = 3 } }
            };
            var serializer = new XmlSerializer(typeof(DebugDocConfigItem));
            var writer = new StringWriter();
            serializer.Serialize(writer, doc);
            var xml = writer.ToString();

            // One-item SubItems must give exactly one child element, named after the type.
            var written = Assert.Single(XDocument.Parse(xml).Root.Element("SubItems").Elements());
            Assert.Equal("DebugDocConfigItem", written.Name.LocalName);
            var read = (DebugDocConfigItem)serializer.Deserialize(new StringReader(xml));
            var child = Assert.Single(read.SubItems);
            // The object arrays compare Level 1 and No 3 as boxed ints, so both must survive the
            // round trip as ints.
            Assert.Equal(new object[] { "Root", "2", "1", "Child", 1, 3 }, new object[] { read.Name, child.Id, child.ParentId, child.Name, child.Level, child.No });
        }
    }
}
