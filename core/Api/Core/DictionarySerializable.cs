/*
 * Lets a Dictionary round-trip through XmlSerializer by implementing IXmlSerializable by hand.
 * WriteXml emits one item element per pair, and ReadXml walks the same shape back. Each key and
 * value goes through its own XmlSerializer for its generic type. The caller's serializer opens the
 * surrounding element, and ReadXml must also consume that element's end tag.
 */
namespace Taldetec.Api.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// A dictionary that the XmlSerializer can store: each pair is written as
    /// &lt;item&gt;&lt;key&gt;…&lt;/key&gt;&lt;value&gt;…&lt;/value&gt;&lt;/item&gt; inside the owner's element.
    /// </summary>
    [Serializable]
    public class DictionarySerializable<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region fields
        private const string ItemTag = "item";
        private const string KeyTag = "key";
        private const string ValueTag = "value";
        #endregion

        #region methods
        public DictionarySerializable()
        {
        }

        protected DictionarySerializable(SerializationInfo info_, StreamingContext context_)
            : base(info_, context_)
        {
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads the pairs written by WriteXml and consumes the enclosing element.
        /// </summary>
        public void ReadXml(XmlReader reader_)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            // IsEmptyElement must be read before Read moves past the start tag; a self-closing
            // element holds no pairs and is already fully consumed.
            bool wasEmpty = reader_.IsEmptyElement;
            reader_.Read();
            if (wasEmpty)
            {
                return;
            }

            reader_.MoveToContent();
            // Each pass reads one item; ReadStartElement throws XmlException when the next element
            // is not the expected item, key or value.
            while (reader_.NodeType != XmlNodeType.EndElement && reader_.NodeType != XmlNodeType.None)
            {
                reader_.ReadStartElement(ItemTag);

                reader_.ReadStartElement(KeyTag);
                var key = (TKey)keySerializer.Deserialize(reader_);
                reader_.ReadEndElement();

                reader_.ReadStartElement(ValueTag);
                var value = (TValue)valueSerializer.Deserialize(reader_);
                reader_.ReadEndElement();

                // Dictionary.Add throws ArgumentException for a key already present, so a repeated
                // key stops the read with the earlier pairs already added.
                Add(key, value);

                reader_.ReadEndElement();
                reader_.MoveToContent();
            }
            reader_.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer_)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                writer_.WriteStartElement(ItemTag);

                writer_.WriteStartElement(KeyTag);
                // Serialize writes a complete element of its own for the key, named after its
                // type, nested inside the key element that ReadXml expects.
                keySerializer.Serialize(writer_, pair.Key);
                writer_.WriteEndElement();

                writer_.WriteStartElement(ValueTag);
                valueSerializer.Serialize(writer_, pair.Value);
                writer_.WriteEndElement();

                writer_.WriteEndElement();
            }
        }
        #endregion
    }
}
