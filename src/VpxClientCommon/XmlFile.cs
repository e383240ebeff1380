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
   /// A report as XML: the root element (attrs' "rootName") with the other attributes of attrs
   /// (dates as XML dates), and an element (attrs' "tagName") a row, whose cells are elements
   /// named by the first row (the column names).
   /// </summary>
   public class XmlFile : FormatedFile
   {
      private readonly ListDictionary mAttributes;

      public XmlFile(string fileName, int columns, ListDictionary attrs)
         : base(fileName, columns)
      {
         mAttributes = attrs ?? new ListDictionary();
      }

      protected override void Write(TextWriter writer)
      {
         string root = mAttributes["rootName"] as string ?? "report";
         string tag = mAttributes["tagName"] as string ?? "row";
         List<string> names = new List<string>();
         int first = 0;
         if (Header.Count > 0)
         {
            foreach (Cell c in Header)
            {
               names.Add(ElementName(c.Text, names.Count));
            }
         }
         else if (Rows.Count > 0)
         {
            foreach (Cell c in Rows[0])
            {
               names.Add(ElementName(c.Text, names.Count));
            }
            first = 1;
         }
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.Indent = true;
         settings.Encoding = new UTF8Encoding(false);
         using (XmlWriter xml = XmlWriter.Create(writer, settings))
         {
            xml.WriteStartDocument();
            xml.WriteStartElement(root);
            foreach (DictionaryEntry entry in mAttributes)
            {
               string key = (string)entry.Key;
               if (key == "rootName" || key == "tagName" || entry.Value == null)
               {
                  continue;
               }
               string value = entry.Value is DateTime
                  ? XmlConvert.ToString((DateTime)entry.Value, XmlDateTimeSerializationMode.RoundtripKind)
                  : entry.Value.ToString();
               xml.WriteAttributeString(XmlConvert.EncodeLocalName(key), value);
            }
            for (int r = first; r < Rows.Count; r++)
            {
               xml.WriteStartElement(tag);
               List<Cell> row = Rows[r];
               for (int i = 0; i < row.Count; i++)
               {
                  xml.WriteElementString(i < names.Count ? names[i] : ElementName(null, i), row[i].Text);
               }
               xml.WriteEndElement();
            }
            xml.WriteEndElement();
            xml.WriteEndDocument();
         }
      }

      /// <summary>
      /// A column's name as an element name (its words joined); "column" and its number when it
      /// has none.
      /// </summary>
      private static string ElementName(string text, int index)
      {
         string name = (text ?? string.Empty).Trim().Replace(' ', '_');
         return name.Length == 0 ? "column" + (index + 1) : XmlConvert.EncodeLocalName(name);
      }
   }
}
