/*
 * A dictionary that the XmlSerializer can read and write as one item element per pair, each
 * holding key and value elements. WriteXml writes that layout and ReadXml reads it back, adding
 * each pair with Add. Keys and values go through an XmlSerializer of their own type, so both types
 * must be serializable by it.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// A dictionary the XmlSerializer can write: each pair is an &lt;item&gt; holding a &lt;key&gt; and
    /// a &lt;value&gt;, each written with the XmlSerializer of its type.
    /// </summary>
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            reader.MoveToContent();
            // An empty wrapper element holds no pairs. Read has already moved past it, so
            // returning leaves the reader correctly placed.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();
            if (wasEmpty)
                return;

            // Read items until the wrapper's end tag or the end of input. Nodes that are not
            // elements, such as whitespace or comments, are skipped.
            while (reader.NodeType != XmlNodeType.EndElement && reader.NodeType != XmlNodeType.None)
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                // Dictionary.Add throws ArgumentException on a repeated key, so XML with duplicate
                // keys fails the read.
                Add(key, value);
                reader.ReadEndElement();
                reader.MoveToContent();
            }
            // Consume the wrapper's end tag so the caller continues after this element.
            if (reader.NodeType == XmlNodeType.EndElement)
                reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            // A writer still in WriteState.Start has no enclosing element open, so the dictionary
            // writes its own root element. Under the XmlSerializer, the element is already open.
            bool fragment = writer.WriteState == WriteState.Start;
            if (fragment)
                writer.WriteStartElement("dictionary");

            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            if (fragment)
                writer.WriteEndElement();
        }
    }
}
