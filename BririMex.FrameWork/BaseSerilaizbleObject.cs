/*
 * Converts a type T to and from XML text with XmlSerializer. When reading, it also accepts a
 * rootless run of elements, as a FOR XML query returns them, by wrapping them in T's root element
 * before deserialising. Deserialize takes that root from T's XmlRoot attribute or, failing that,
 * from the type name. It then copies each top-level element of the input under the root, or uses
 * the input's own element when that element already is the root, and reads the resulting document.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BririMex.FrameWork
{
    /// <summary>
    /// XML serialisation of the derived object; reads rootless FOR XML results too.
    /// </summary>
    [Serializable]
    public class BaseSerilaizbleObject<T>
    {
        public string Serialize(T obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                // StringWriter reports UTF-16, so the XML declaration written here names utf-16.
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        public T Deserialize(string xml)
        {
            XmlRootAttribute root = (XmlRootAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(XmlRootAttribute));
            // With no XmlRoot, or an empty ElementName, the root is T's type name; a null
            // namespace counts as the empty namespace both when creating the wrapper and in the
            // match below.
            string rootName = (root != null && !string.IsNullOrEmpty(root.ElementName)) ? root.ElementName : typeof(T).Name;
            string ns = root != null ? root.Namespace : null;

            XmlDocument doc = new XmlDocument();
            XmlElement rootElement = doc.CreateElement(rootName, ns ?? string.Empty);
            doc.AppendChild(rootElement);
            XmlReaderSettings settings = new XmlReaderSettings();
            // Fragment conformance lets the reader take several top-level elements: for DBActions,
            // input <DBAction/><DBAction/> becomes two children of a new <DBActions> root.
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                reader.MoveToContent();
                while (!reader.EOF)
                {
                    // Whitespace, comments and other non-element nodes between the elements are
                    // stepped over.
                    if (reader.NodeType != XmlNodeType.Element)
                    {
                        reader.Read();
                        continue;
                    }
                    XmlNode node = doc.ReadNode(reader);
                    // An element whose local name and namespace equal the root's replaces the
                    // wrapper, and reading stops there.
                    if (node.LocalName == rootName && node.NamespaceURI == (ns ?? string.Empty))
                    {
                        doc.RemoveChild(rootElement);
                        doc.AppendChild(node);
                        break;
                    }
                    rootElement.AppendChild(node);
                }
            }
            // On empty input the loop never runs, and the bare wrapper deserialises to a T with
            // its defaults, so an array member such as Items stays null.
            using (XmlNodeReader nodeReader = new XmlNodeReader(doc))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(nodeReader);
            }
        }
    }
}
