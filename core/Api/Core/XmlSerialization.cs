/*
 * Turns objects into byte arrays or UTF-8 strings and back, in plain XML or SOAP form. The plain
 * path uses DataContractSerializer and falls back to XmlSerializer only when
 * DataContractSerializer cannot be constructed for the type; the SOAP path uses SoapFormatter,
 * with ClassSearcherDeserializationBinder resolving types on load. When SoapFormatter cannot store
 * an object directly, StoreSoap stores its XML bytes inside the SOAP document instead, and the
 * SOAP load unwraps such a byte array by reading it as XML again. Every public overload funnels
 * into the protected StoreXml and LoadXml cores, and the instance methods pass GetType() and this
 * so subclasses are handled as their runtime type.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;

namespace Taldetec.Api.Core
{
    /// <summary>
    /// Storing and loading of objects in XML and SOAP serialized form.
    /// </summary>
    [System.Serializable()]
    public class XmlSerialization : Cloneable
    {
        /// <summary>
        /// Store the XML serialized representation of <paramref name="data_"/> into thebyte[] and return the buffer.
        /// Implicit deserialized type information will be used.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data_"></param>
        /// <returns></returns>
        public static byte[] StoreXml<T>(T data_) where T : ISerializable {
            // The type used is the compile-time T, not the runtime type of data_.
            return StoreXml(typeof(T), data_, false);
        }

        /// <summary>
        /// Load the <typeparamref name="T"/> (typed) object from the XML serialized representation contained in <paramref name="buffer_"/>.
        /// Implicit deserialized type information will be used.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="buffer_"></param>
        /// <returns></returns>
        public static T LoadXml<T>(byte[] buffer_) {
            // The cast throws when the loaded object is not a T; an empty buffer gives null, which
            // only a reference-type or nullable T accepts.
            return (T)LoadXml(typeof(T), buffer_, false);
        }

        /// <summary>
        /// Store the SOAP serialized representation of <paramref name="data_"/> into the byte[] and return the buffer.
        /// Implicit deserialized type information will be used.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data_"></param>
        /// <returns></returns>
        public static byte[] StoreSoap<T>(T data_) where T : ISerializable {
            // The type passed is the compile-time T, as in StoreXml<T>.
            return StoreSoap(typeof(T), data_);
        }

        /// <summary>
        /// Load the <typeparamref name="T"/> (typed) object from the SOAP serialized representation contained in <paramref name="buffer_"/>.
        /// Implicit deserialized type information will be used.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="buffer_"></param>
        /// <returns></returns>
        public static T LoadSoap<T>(byte[] buffer_) {
            // Failures while reading the SOAP data arrive wrapped in
            // TaldetecLoadDeviceSettingsException.
            return (T)LoadSoap(typeof(T), buffer_);
        }



        /// <summary>
        /// Store the XML serialized representation of <paramref name="data_"/> into the byte[] and return the buffer.
        /// The serialized type informatino will be resolved from <paramref name="dataType_"/>.
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="data_"></param>
        /// <returns></returns>
        public static byte[] StoreXml(Type dataType_, object data_) {
            return StoreXml(dataType_, data_, false);
        }

        /// <summary>
        /// Load a typeless object from the XML serialized representation contained in <paramref name="buffer_"/>.
        /// The serialized type information will be resolved from <paramref name="dataType_"/>.
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="buffer_"></param>
        /// <returns></returns>
        public static object LoadXml(Type dataType_, byte[] buffer_) {
            // Unlike the SOAP loads, failures on this plain XML path reach the caller unwrapped.
            return LoadXml(dataType_, buffer_, false);
        }

        /// <summary>
        /// Store the SOAP serialized representation of <paramref name="data_"/> into the byte[] and return the buffer.
        /// The serialized type information will be resolved from <paramref name="dataType_"/>.
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="data_"></param>
        /// <returns></returns>
        public static byte[] StoreSoap(Type dataType_, object data_) {
            byte[] result;
            // If SoapFormatter throws on the object, it is stored as XML and that byte array is
            // stored with SoapFormatter instead, which LoadXml recognises at its byte[] check; an
            // exception from this second attempt is not caught and reaches the caller.
            try {
                result = StoreXml(dataType_, data_, true);
            } 
            catch {

                // Store the xml data
                byte[] xmlData = StoreXml(dataType_, data_, false);

                 // Use the stored XML data to convert it to the specified SOAP format
                result = StoreXml(dataType_, xmlData, true); 
            }

            return result;
        }

        /// <summary>
        /// Load a typeless object from the SOAP serialized representation contained in <paramref name="buffer_"/>.
        /// The serialized type information will be resolved from <paramref name="dataType_"/>.
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="buffer_"></param>
        /// <returns></returns>
        public static object LoadSoap(Type dataType_, byte[] buffer_) {
            // Loading SOAP goes straight to the core with the SOAP flag; the byte-array unwrapping
            // happens there.
            return LoadXml(dataType_, buffer_, true);
        }

        /// <summary>
        /// Use the dataType_ class to serialize a FieldsAndProperties object to a byte stream and return the buffer.
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="data_"></param>
        /// <param name="inSoapFormat_"></param>
        /// <returns></returns>
        protected static byte[] StoreXml(Type dataType_, object data_, bool inSoapFormat_) {
            // All three writers below write into this one stream, whose bytes are copied out once
            // writing is done.
            using (MemoryStream ms = new MemoryStream()) {
                if (inSoapFormat_ == false) {

                    DataContractSerializer serializer_;
                    try {
                        // Only a failure to construct the serializer selects XmlSerializer; an
                        // exception thrown while writing the object is not caught and reaches the
                        // caller.
                        serializer_ = new DataContractSerializer(dataType_);
                    }
                    catch {
                        serializer_ = null;
                    }

                    if (serializer_ != null) {
                        // The XmlWriter is disposed before ToArray so its buffered output has been
                        // flushed into the stream.
                        using (XmlWriter xmlWr = XmlWriter.Create(ms)) {
                            serializer_.WriteObject(xmlWr, data_);
                        }
                    }
                    else {

                        XmlSerializer serializer = null;

                        // The StreamWriter is disposed in finally, which flushes the XmlSerializer
                        // output into the stream and also runs when Serialize throws.
                        var xmlWr = new StreamWriter(ms);
                        try {
                            serializer = new XmlSerializer(dataType_);
                            serializer.Serialize(xmlWr, data_);

                        }
                        finally {
                            if (xmlWr != null) ((IDisposable)xmlWr).Dispose();
                        }
                    }
                }
                else {
                    // Use the pre-set SOAP encoding scheme as defined by the specification for SOAP-Encoding formats. This does not produce XML-Schema compliant XML because they contain no type information and so they are not verfiable.
                    // A stream, such as a MemoryStream, or file to serialize the graph into. 
                    SoapFormatter soapFormatter = new SoapFormatter();
                    // An exception from SoapFormatter passes up to StoreSoap, which uses it to
                    // switch to the XML fallback.
                    soapFormatter.Serialize(ms, data_);
                }

                // ToArray still returns the bytes after disposing the StreamWriter has closed the
                // stream.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Deserialize the contents of <paramref name="buffer_"/> into an object of <paramref name="dataType_"/>.
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="buffer_"></param>
        /// <param name="fromSoapFormat_"></param>
        /// <exception cref="TaldetecLoadDeviceSettingsException" />
        protected static object LoadXml(Type dataType_, byte[] buffer_, bool fromSoapFormat_) {

            // Null or empty input yields null without an exception for both formats.
            if (buffer_ == null || buffer_.Length == 0) {
                return null;
            }

            object result;

            // The stream reads the caller's buffer directly, and reading never changes it.
            using (MemoryStream ms = new MemoryStream(buffer_)) {

                if (fromSoapFormat_ == false) {
                    DataContractSerializer dcSerializer;
                    try {
                        // The serializer is chosen with the same rule as StoreXml, so data stored
                        // for a type is read back with the same serializer as long as the type is
                        // unchanged.
                        dcSerializer = new DataContractSerializer(dataType_);
                    }
                    catch {
                        dcSerializer = null;
                    }

                    if (dcSerializer != null) {
                        using (XmlReader xmlRd = XmlReader.Create(ms)) {
                            result = dcSerializer.ReadObject(xmlRd);
                        }
                    }
                    else {
                        XmlSerializer serializer = new XmlSerializer(dataType_);
                        // XmlSerializer errors are not caught here; only the SOAP branch wraps its
                        // failures.
                        result = serializer.Deserialize(ms);
                    }
                }
                else {
                    SoapFormatter soapFormatter = new SoapFormatter();

                    try {
                        // The assembly of the requested type is the first place the binder
                        // searches for the serialized types.
                        Assembly callingAssembly = dataType_.Assembly;
                        Logging.Protocol.Write(soapFormatter, callingAssembly.FullName);

                        // The binder searches the primary assembly for an appropriate match for the serialized object.
                        soapFormatter.Binder = new ClassSearcherDeserializationBinder(callingAssembly);
                        result = soapFormatter.Deserialize(ms);

                        // The stored SOAP data may wrap the XML representation of the object
                        byte[] xmlData = result as byte[];
                        // A byte[] result comes from StoreSoap's fallback and holds XML bytes, so
                        // it is read as XML of dataType_; when the caller asked for byte[] itself,
                        // the array is returned as is.
                        if (xmlData != null && dataType_ != typeof(byte[])) {
                            result = LoadXml(dataType_, xmlData, false);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Wrap any deserialization failure
                        throw new TaldetecLoadDeviceSettingsException(ex);
                    }

                    // This check sits outside the try, so a null result is reported by its own
                    // exception with a null inner exception rather than being wrapped twice.
                    if (result == null) {
                        throw new TaldetecLoadDeviceSettingsException(null);
                    }
                }

                
            }

            return result;
        } // LoadXml

        /// <summary>
        /// Load an xml serializable instance from the xml storage contained in <paramref name="storage_"/>
        /// The serialized type information will be resolved from <paramref name="dataType_"/>
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="storage_"></param>
        /// <returns></returns>
        public static object LoadXml(Type dataType_, string storage_) {
           // Text is encoded to UTF-8 bytes and read as plain XML.
           return LoadXml(dataType_, storage_, false);
        }

        /// <summary>
        /// Load an soap serializable instance from the xml storage contained in <paramref name="storage_"/>
        /// The serialized type information will be resolved from <paramref name="dataType_"/>
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="storage_"></param>
        /// <returns></returns>
        public static object LoadSoap(Type dataType_, string storage_) {
            // Text is encoded to UTF-8 bytes and read through the SOAP branch, including its
            // byte-array unwrapping.
            return LoadXml(dataType_, storage_, true);
        }

        /// <summary>
        /// Deserialize the XML content in <paramref name="storage_"/> into an object of <paramref name="dataType_"/>
        /// </summary>
        /// <param name="dataType_"></param>
        /// <param name="storage_"></param>
        /// <param name="fromSoapFormat_"></param>
        /// <returns></returns>
        protected static object LoadXml(Type dataType_, string storage_, bool fromSoapFormat_) {

            // Null or empty text returns null before any encoding work.
            if (string.IsNullOrEmpty(storage_)) {
                return null;
            }

            // Transform from a string to a byte array representation of characters
            byte[] characterBytes = StringToUtf8ByteArray(storage_);

            // Use the characters to load the object at hand...
            return LoadXml(dataType_, characterBytes, fromSoapFormat_);
        }
      
        /// <summary>
        /// Store the serialized XML buffer representation to the byte[] and return the buffer.
        /// The serialized type information will be resolved from the implicit type of this.
        /// </summary>
        /// <returns></returns>
        public virtual byte[] StoreXml() {
            // GetType() gives the runtime type, so a subclass is stored as its own type rather
            // than as XmlSerialization.
            return StoreXml(GetType(), this);
        }
        
        /// <summary>
        /// Load this object from the serialized XML representation contained in <paramref name="buffer_"/>.
        /// The serialized type information will be resolved from the implicit type of this.
        /// </summary>
        /// <param name="buffer_"></param>
        /// <returns></returns>
        public virtual object LoadXml(byte[] buffer_) {
            // The loaded object is returned; this instance is left unchanged.
            return LoadXml(GetType(), buffer_);
        }

        /// <summary>
        /// Store the serialized XML buffer representation to the byte[] and return the buffer.
        /// The serialized type information will be resolved from the implicit type of this.
        /// </summary>
        /// <returns></returns>
        public virtual byte[] StoreSoap() {
            // StoreSoap may fall back to XML bytes wrapped in SOAP; the instance LoadSoap reads
            // either form.
            return StoreSoap(GetType(), this);
        }

        /// <summary>
        /// Load this object from the serialized SOAP representation contained in <paramref name="buffer_"/>.
        /// The serialized type information will be resolved from the implicit type of this.
        /// </summary>
        /// <param name="buffer_"></param>
        /// <returns></returns>
        public virtual object LoadSoap(byte[] buffer_) {
            return LoadSoap(GetType(), buffer_);
        }

        /// <summary>
        /// Store the serialized XML string representation to the string and return the string.
        /// The serialized type information will be resolved from the implicit type of this.
        /// </summary>
        /// <returns></returns>
        public virtual void StoreXml(ref string storage_) {

            // Reset the value of the out parameter
            storage_ = string.Empty;

            // Get the xml contents
            byte[] xmlBytes = StoreXml(GetType(), this);

            // Because storage_ was emptied first, the caller's string stays empty if storing
            // throws; the bytes are decoded as UTF-8, the inverse of the conversion the string
            // LoadXml overloads apply.
            if (xmlBytes != null) {
                // We are storing this in a string as UTF-8 text
                storage_ = Utf8ByteArrayToString(xmlBytes);
            }
            
        }
        
        /// <summary>
        /// Load this object from the xml string representation contained in <paramref name="storage_"/>
        /// The serialized type information will be resolved from the implicit type of this.
        /// </summary>
        /// <param name="storage_"></param>
        /// <returns></returns>
        public virtual object LoadXml(string storage_) {
            // Expects text produced by StoreXml(ref string), since LoadXml encodes it back to
            // UTF-8 bytes before parsing.
            return LoadXml(GetType(), storage_);
        }

        /// <summary>
        /// Store the serialized XML string representation to the string and return the string.
        /// The serialized type information will be resolved from the implicit type of this.
        /// </summary>
        /// <returns></returns>
        public virtual void StoreSoap(ref string storage_) {

            // Reset the value of the out parameter
            storage_ = string.Empty;

            // Get the xml contents
            byte[] xmlBytes = StoreSoap(GetType(), this);

            // SOAP output is decoded as UTF-8 text the same way, so for valid UTF-8 output
            // LoadSoap(string) re-encodes it to the same bytes.
            if (xmlBytes != null) {
                // We are storing this in a string as UTF-8 text
                storage_ = Utf8ByteArrayToString(xmlBytes);
            }

        }

        /// <summary>
        /// Load this object from the SOAP string representation contained in <paramref name="storage_"/>
        /// The serialized type information will be resolved from the implicit type of this.
        /// </summary>
        /// <param name="storage_"></param>
        /// <returns></returns>
        public virtual object LoadSoap(string storage_) {
            return LoadSoap(GetType(), storage_);
        }

        //
        // Explanation:
        //  http://stackoverflow.com/questions/1423927/serialization-byte-to-string-and-back
        //

        private static string Utf8ByteArrayToString(byte[] characters_) {
            // The default UTF8Encoding replaces invalid byte sequences instead of throwing, so
            // malformed input still yields a string.
            var unicodeEncoding = new UTF8Encoding();
            string constructedString = unicodeEncoding.GetString(characters_);
            return constructedString;
        }

        private static byte[] StringToUtf8ByteArray(string xmlString_) {
            // Together with Utf8ByteArrayToString this round-trips any valid UTF-8 byte sequence.
            var encoding = new UTF8Encoding();
            byte[] byteArray = encoding.GetBytes(xmlString_);
            return byteArray;
        }
    } // XmlSerialization

}
