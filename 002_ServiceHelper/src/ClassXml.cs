using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ServiceHelper
{
    /// <summary>One element of an XML document: its depth (0 for the root), name, attributes, direct child elements and text.</summary>
    public class structxml
    {
        public int Level { get; set; }
        public string Name { get; set; }
        public Dictionary<string, string> Attributes { get; set; }
        public List<structxml> Children { get; set; }
        public string InnerText { get; set; }
    }

    public class ClassXml
    {
        /// <summary>Every element of the document, in document order, at every depth.</summary>
        public static List<structxml> GetElements(string xml)
        {
            var list = new List<structxml>();
            Add(XDocument.Parse(xml).Root, 0, list);
            return list;
        }

        private static structxml Add(XElement e, int level, List<structxml> list)
        {
            var item = new structxml
            {
                Level = level,
                Name = e.Name.LocalName,
                Attributes = e.Attributes().Where(a => !a.IsNamespaceDeclaration).ToDictionary(a => a.Name.LocalName, a => a.Value),
                Children = new List<structxml>(),
                InnerText = e.Value
            };
            list.Add(item);
            foreach (var child in e.Elements()) item.Children.Add(Add(child, level + 1, list));
            return item;
        }
    }
}
