using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;

namespace VpxClientCommon
{
   /// <summary>
   /// A table as XML: a root element (attribute "rootName", with the other attributes given
   /// written on it) holding an element a row (attribute "tagName"); the first row names the
   /// columns, and each cell of the following rows is an element named by its column.
   /// </summary>
   public class XmlFile : FormatedFile
   {
      private readonly ListDictionary mAttributes;

      public XmlFile(string fileName, int columns, ListDictionary attributes)
         : base(fileName, columns)
      {
         mAttributes = attributes ?? new ListDictionary();
      }

      protected override void Write(TextWriter writer)
      {
         string rootName = mAttributes["rootName"] as string ?? "table";
         string tagName = mAttributes["tagName"] as string ?? "row";
         List<string> names = new List<string>(Headers);
         int first = 0;
         if (names.Count == 0 && Rows.Count > 0)
         {
            foreach (Cell cell in Rows[0])
            {
               names.Add(cell.Text);
            }
            first = 1;
         }
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.Indent = true;
         using (XmlWriter xml = XmlWriter.Create(writer, settings))
         {
            xml.WriteStartDocument();
            xml.WriteStartElement(XmlConvert.EncodeLocalName(rootName));
            foreach (DictionaryEntry entry in mAttributes)
            {
               string key = entry.Key as string;
               if (key == "rootName" || key == "tagName" || key == null)
               {
                  continue;
               }
               object value = entry.Value;
               string text = value is DateTime ? XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind)
                                               : Convert.ToString(value);
               xml.WriteAttributeString(XmlConvert.EncodeLocalName(key), text);
            }
            for (int r = first; r < Rows.Count; r++)
            {
               xml.WriteStartElement(XmlConvert.EncodeLocalName(tagName));
               for (int c = 0; c < Rows[r].Count; c++)
               {
                  string name = c < names.Count && names[c].Trim().Length > 0 ? names[c].Trim() : "column" + c;
                  xml.WriteElementString(XmlConvert.EncodeLocalName(name), Rows[r][c].Text);
               }
               xml.WriteEndElement();
            }
            xml.WriteEndElement();
            xml.WriteEndDocument();
         }
      }
   }
}
