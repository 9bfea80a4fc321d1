/*
 * Finds elements in an XmlDocument: the first descendant with a tag name, or the Style element
 * with a given ss:ID. Both return null when nothing matches.
 */
using System.Xml;

namespace nortaLix.Utils
{
    public static class XmlUtils
    {
        public static XmlNode GetFirstNodeByTagName(XmlElement parent, string tagName)
        {
            // Returns the same element, typed as XmlNode.
            return GetFirstElementByTagName(parent, tagName);
        }

        public static XmlElement GetFirstElementByTagName(XmlElement parent, string tagName)
        {
            if (parent == null)
                return null;
            // The search covers all descendants in document order, not only direct children, and
            // matches the qualified name.
            XmlNodeList nodes = parent.GetElementsByTagName(tagName);
            return nodes.Count > 0 ? (XmlElement)nodes[0] : null;
        }

        /// <summary>
        /// The element whose ss:ID attribute is the given id (XmlDocument.GetElementById needs a DTD).
        /// </summary>
        public static XmlElement GetElementById(XmlDocument doc, string id)
        {
            // Scans every Style element in the document and returns the first whose ss:ID matches.
            foreach (XmlElement style in doc.GetElementsByTagName("Style"))
            {
                if (style.GetAttribute("ss:ID") == id)
                    return style;
            }
            return null;
        }
    }
}
