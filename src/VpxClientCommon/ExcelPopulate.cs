/*
 * Writes performance groups as one XML spreadsheet workbook. Generate writes the root element and
 * a default style whose font comes from the settings, then hands each group to WriteGroup.
 * WriteGroup writes a worksheet as a header row plus one row per sample, through WriteCell. The
 * settings dictionary is shared by both steps: FontName and FontSize go into the style, XAxis
 * heads the first column, and NumSamples caps the rows. The whole file is written in one pass, and
 * the writer is disposed at the end.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Xml;
using VpxClientCommon.Util;
using PerformanceManager = Vmomi.PerformanceManager;

namespace VpxClientCommon
{
   /// <summary>
   /// Writes performance data as a spreadsheet file (the XML spreadsheet format the spreadsheet
   /// programs read): a worksheet per counter group (PerfGroup), a row per sample with its time
   /// and the value of each series, a header row naming the series and their units. The settings
   /// give the font (FontName, FontSize) and the number of samples written (NumSamples).
   /// </summary>
   public class ExcelPopulate
   {
      /// <summary>
      /// The spreadsheet namespace; every element and ss attribute is written in it.
      /// </summary>
      private const string SS = "urn:schemas-microsoft-com:office:spreadsheet";

      private readonly string mFileName;
      private readonly ListDictionary mSettings;

      public ExcelPopulate(string fileName, ListDictionary settings)
      {
         mFileName = fileName;
         // A null settings dictionary acts as an empty one, so every optional setting is left out.
         mSettings = settings ?? new ListDictionary();
      }

      /// <summary>
      /// Writes the groups (PerfGroup values of groups) to the file.
      /// </summary>
      public void Generate(ListDictionary groups)
      {
         XmlWriterSettings writerSettings = new XmlWriterSettings();
         writerSettings.Indent = true;
         using (XmlWriter w = XmlWriter.Create(mFileName, writerSettings))
         {
            w.WriteStartDocument();
            // The processing instruction marks the file for the spreadsheet program.
            w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
            w.WriteStartElement("Workbook", SS);
            // Declares the ss prefix on the root so the ss attributes below use it.
            w.WriteAttributeString("xmlns", "ss", null, SS);
            w.WriteStartElement("Styles", SS);
            w.WriteStartElement("Style", SS);
            w.WriteAttributeString("ss", "ID", SS, "Default");
            w.WriteStartElement("Font", SS);
            if (mSettings.Contains("FontName"))
            {
               // Invariant culture, so a size of 10.5 is written as "10.5" whatever the user's
               // locale.
               w.WriteAttributeString("ss", "FontName", SS, Convert.ToString(mSettings["FontName"], CultureInfo.InvariantCulture));
            }
            if (mSettings.Contains("FontSize"))
            {
               w.WriteAttributeString("ss", "Size", SS, Convert.ToString(mSettings["FontSize"], CultureInfo.InvariantCulture));
            }
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            foreach (DictionaryEntry entry in groups)
            {
               // Each value must be a PerfGroup; any other value fails the cast.
               WriteGroup(w, (PerfGroup)entry.Value);
            }
            w.WriteEndElement();
            w.WriteEndDocument();
         }
      }

      private void WriteGroup(XmlWriter w, PerfGroup group)
      {
         w.WriteStartElement("Worksheet", SS);
         w.WriteAttributeString("ss", "Name", SS, SheetName(group.Label));
         w.WriteStartElement("Table", SS);
         w.WriteStartElement("Row", SS);
         // The first column holds the timestamps; with no XAxis setting its header is empty.
         WriteCell(w, "String", Convert.ToString(mSettings["XAxis"] ?? string.Empty, CultureInfo.InvariantCulture));
         foreach (PerfGroup.Series series in group.SeriesList)
         {
            // Example: series "usage" of instance "0" with unit "%" is headed "usage (0) [%]";
            // with no id or instance it is "usage [%]".
            string instance = series.Values.Id != null && !string.IsNullOrEmpty(series.Values.Id.Instance)
                              ? " (" + series.Values.Id.Instance + ")" : string.Empty;
            WriteCell(w, "String", series.Name + instance + " [" + series.UnitLabel + "]");
         }
         w.WriteEndElement();
         int samples = group.SampleInfo != null ? group.SampleInfo.Count : 0;
         if (mSettings.Contains("NumSamples"))
         {
            // Example: 180 samples with NumSamples 20 give 20 rows; a NumSamples of 0 or less
            // writes only the header row.
            samples = Math.Min(samples, Convert.ToInt32(mSettings["NumSamples"], CultureInfo.InvariantCulture));
         }
         for (int i = 0; i < samples; i++)
         {
            w.WriteStartElement("Row", SS);
            PerformanceManager.SampleInfo info = group.SampleInfo[i];
            // Timestamps are written as text in the user's culture, not as numbers.
            WriteCell(w, "String", info.Timestamp.ToString(CultureInfo.CurrentCulture));
            foreach (PerfGroup.Series series in group.SeriesList)
            {
               // A series shorter than the sample list gets empty cells, so later columns stay
               // aligned.
               if (series.Values.Value != null && i < series.Values.Value.Count)
               {
                  WriteCell(w, "Number", Convert.ToString(series.Values.Value[i], CultureInfo.InvariantCulture));
               }
               else
               {
                  WriteCell(w, "String", string.Empty);
               }
            }
            w.WriteEndElement();
         }
         w.WriteEndElement();
         w.WriteEndElement();
      }

      private static void WriteCell(XmlWriter w, string type, string value)
      {
         w.WriteStartElement("Cell", SS);
         w.WriteStartElement("Data", SS);
         w.WriteAttributeString("ss", "Type", SS, type);
         // WriteString escapes the value, so markup characters in labels stay plain text.
         w.WriteString(value);
         w.WriteEndElement();
         w.WriteEndElement();
      }

      /// <summary>
      /// A worksheet name: at most 31 characters, none of : \ / ? * [ ].
      /// </summary>
      private static string SheetName(string label)
      {
         string name = label ?? string.Empty;
         // Example: "CPU: host/1" becomes "CPU_ host_1"; a null label gives an empty name.
         foreach (char c in new[] { ':', '\\', '/', '?', '*', '[', ']' })
         {
            name = name.Replace(c, '_');
         }
         return name.Length > 31 ? name.Substring(0, 31) : name;
      }
   }
}
