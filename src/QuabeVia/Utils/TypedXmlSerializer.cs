/*
 * Serialises and deserialises a class type to and from XML strings through one XmlSerializer,
 * built once per closed type T in the static constructor. Each instance carries its own writer and
 * reader settings, which callers can adjust through the properties before use.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;

namespace QuabeVia.Utils
{
    public class TypedXmlSerializer<T> where T : class
    {
        static readonly XmlSerializer _serializer;

        XmlWriterSettings _ws;
        XmlReaderSettings _rs;

        public XmlWriterSettings WriterSettings { get { return _ws; } }
        public XmlReaderSettings ReaderSettings { get { return _rs; } }

        static TypedXmlSerializer()
        {
            _serializer = new XmlSerializer(typeof(T));
        }
       
        public TypedXmlSerializer()
        {
            // Output has no XML declaration and is indented by two spaces, with platform newlines.
            _ws = new XmlWriterSettings();

            _ws.OmitXmlDeclaration = true;
            _ws.CloseOutput = true;
            _ws.ConformanceLevel = ConformanceLevel.Auto;
            _ws.Indent = true;
            _ws.IndentChars = "  ";
            _ws.NewLineChars = Environment.NewLine;
            _ws.NewLineHandling = NewLineHandling.Replace;
            _ws.NewLineOnAttributes = false;
            
            
            
            // DTDs are refused; comments, processing instructions and whitespace are skipped, and
            // no schema validation is done.
            _rs = new XmlReaderSettings();
            _rs.CheckCharacters = false;
            _rs.CloseInput = true;
            _rs.ConformanceLevel = ConformanceLevel.Auto;
            _rs.IgnoreComments = true;
            _rs.IgnoreProcessingInstructions = true;
            _rs.IgnoreWhitespace = true;
            _rs.ProhibitDtd = true;
            _rs.ValidationFlags = XmlSchemaValidationFlags.None;
            _rs.ValidationType = ValidationType.None;
        }

        public string Serialize(T root)
        {
            StringBuilder sb = new StringBuilder();

            XmlWriter xw = XmlWriter.Create(sb, WriterSettings);

            _serializer.Serialize(xw, root);
            xw.Flush();
            xw.Close();

            string r = sb.ToString();
            
            return r;
        }

        public T Deserialize(string xml)
        {
            StringReader sr = new StringReader(xml);
            XmlReader xr = XmlReader.Create(sr, ReaderSettings);

            // The as cast yields null when the deserialised root is not a T.
            T r = _serializer.Deserialize(xr) as T;

            xr.Close();
            return r;
        }
    }
}
