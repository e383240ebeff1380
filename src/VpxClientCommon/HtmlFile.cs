using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;

namespace VpxClientCommon
{
   /// <summary>
   /// A report as an HTML page: a banner above a table whose header cells have the header style;
   /// besides plain cells it takes section headers over a whole row (AddHeader), label and value
   /// rows (AddField, the value written as given, markup and all) and meters (a bar as long as
   /// the percentage its text gives).
   /// </summary>
   public class HtmlFile : FormatedFile
   {
      /// <summary>
      /// The report's title above the table.
      /// </summary>
      public class HtmlBanner
      {
         public readonly string Text;
         public readonly string Color;
         public readonly string Size;
         public readonly string Align;

         public HtmlBanner(string text, string color, string size, string align)
         {
            Text = text;
            Color = color;
            Size = size;
            Align = align;
         }
      }

      /// <summary>
      /// A bar as long as the percentage its text starts with ("42%"), in its colour (blue when
      /// none), with the text beside it with showText, framed with border.
      /// </summary>
      public class HtmlMeter
      {
         public readonly string Text;
         public readonly string Color;
         public readonly bool ShowText;
         public readonly bool Border;

         public HtmlMeter(string text, string color, bool showText, bool border)
         {
            Text = text ?? string.Empty;
            Color = color;
            ShowText = showText;
            Border = border;
         }

         /// <summary>
         /// The percentage, between 0 and 100.
         /// </summary>
         public int Percent
         {
            get
            {
               string digits = Text.Trim().TrimEnd('%').Trim();
               double value;
               if (!double.TryParse(digits, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                   && !double.TryParse(digits, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
               {
                  return 0;
               }
               return (int)Math.Max(0, Math.Min(100, Math.Round(value)));
            }
         }
      }

      private const string DEFAULT_HEADER_CLASS = "headerCell";

      private readonly bool mBorder;
      private readonly HtmlBanner mBanner;
      private CSS mHeaderStyle;

      public HtmlFile(string fileName, int columns)
         : this(fileName, columns, true, null)
      {
      }

      /// <summary>
      /// With border, the table's cells are framed.
      /// </summary>
      public HtmlFile(string fileName, int columns, bool border, HtmlBanner banner)
         : base(fileName, columns)
      {
         mBorder = border;
         mBanner = banner;
      }

      /// <summary>
      /// The style of the header cells and section headers.
      /// </summary>
      public void SetHeaderStyle(CSS style)
      {
         mHeaderStyle = style;
      }

      /// <summary>
      /// A section header over a whole row.
      /// </summary>
      public void AddHeader(string text)
      {
         AddSectionRow(new Cell { Text = text ?? string.Empty, Kind = CellKind.Section });
      }

      /// <summary>
      /// A row of the label and its value (written as given).
      /// </summary>
      public void AddField(string label, string value)
      {
         AddCell(new Cell { Text = label ?? string.Empty, Kind = CellKind.Data });
         AddCell(new Cell { Text = value ?? string.Empty, Kind = CellKind.Markup });
      }

      public void Add(HtmlMeter meter)
      {
         AddCell(new Cell { Text = meter.Text, Kind = CellKind.Meter, Item = meter });
      }

      private string HeaderClass
      {
         get { return mHeaderStyle != null ? mHeaderStyle.ClassName : DEFAULT_HEADER_CLASS; }
      }

      /// <summary>
      /// The opening tag of the page; the Excel report adds its namespaces.
      /// </summary>
      protected virtual void WriteStart(TextWriter writer)
      {
         writer.WriteLine("<html>");
      }

      protected override void Write(TextWriter writer)
      {
         WriteStart(writer);
         writer.WriteLine("<head>");
         writer.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
         if (mHeaderStyle != null)
         {
            writer.WriteLine("<style type=\"text/css\">");
            writer.WriteLine(mHeaderStyle.ToString());
            writer.WriteLine("</style>");
         }
         writer.WriteLine("</head>");
         writer.WriteLine("<body>");
         if (mBanner != null)
         {
            writer.WriteLine("<p align=\"{0}\"><font color=\"{1}\" size=\"{2}\"><b>{3}</b></font></p>",
                             Encode(mBanner.Align), Encode(mBanner.Color), Encode(mBanner.Size), Encode(mBanner.Text));
         }
         writer.WriteLine("<table border=\"{0}\" cellspacing=\"0\" cellpadding=\"3\">", mBorder ? 1 : 0);
         if (Header.Count > 0)
         {
            writer.Write("<tr>");
            foreach (Cell c in Header)
            {
               writer.Write("<th class=\"{0}\">{1}</th>", HeaderClass, Encode(c.Text));
            }
            writer.WriteLine("</tr>");
         }
         foreach (List<Cell> row in Rows)
         {
            writer.Write("<tr>");
            foreach (Cell c in row)
            {
               WriteCell(writer, c);
            }
            writer.WriteLine("</tr>");
         }
         writer.WriteLine("</table>");
         writer.WriteLine("</body>");
         writer.WriteLine("</html>");
      }

      private void WriteCell(TextWriter writer, Cell c)
      {
         switch (c.Kind)
         {
            case CellKind.Section:
               writer.Write("<td class=\"{0}\" colspan=\"{1}\">{2}</td>", HeaderClass, Columns, Encode(c.Text));
               break;
            case CellKind.Markup:
               writer.Write("<td>{0}</td>", c.Text);
               break;
            case CellKind.Meter:
               HtmlMeter meter = (HtmlMeter)c.Item;
               writer.Write("<td><table cellspacing=\"0\" cellpadding=\"0\" border=\"{0}\" width=\"100\"><tr>", meter.Border ? 1 : 0);
               if (meter.Percent > 0)
               {
                  writer.Write("<td width=\"{0}\" bgcolor=\"{1}\">&nbsp;</td>", meter.Percent, Encode(meter.Color ?? "blue"));
               }
               if (meter.Percent < 100)
               {
                  writer.Write("<td width=\"{0}\">&nbsp;</td>", 100 - meter.Percent);
               }
               writer.Write("</tr></table>{0}</td>", meter.ShowText ? Encode(meter.Text) : string.Empty);
               break;
            default:
               writer.Write("<td>{0}</td>", Encode(c.Text));
               break;
         }
      }

      protected static string Encode(string text)
      {
         return WebUtility.HtmlEncode(text ?? string.Empty);
      }
   }
}
