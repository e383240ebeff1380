using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VpxClientCommon
{
   /// <summary>
   /// A report as comma-separated values: a line a row, each cell quoted where it holds a comma,
   /// a quote or a line break.
   /// </summary>
   public class CsvFile : FormatedFile
   {
      public CsvFile(string fileName, int columns)
         : base(fileName, columns)
      {
      }

      protected override void Write(TextWriter writer)
      {
         if (Header.Count > 0)
         {
            WriteRow(writer, Header);
         }
         foreach (List<Cell> row in Rows)
         {
            WriteRow(writer, row);
         }
      }

      private static void WriteRow(TextWriter writer, IList<Cell> row)
      {
         StringBuilder line = new StringBuilder();
         for (int i = 0; i < row.Count; i++)
         {
            if (i > 0)
            {
               line.Append(',');
            }
            line.Append(Quote(row[i].Text));
         }
         writer.WriteLine(line.ToString());
      }

      public static string Quote(string text)
      {
         if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
         {
            return text;
         }
         return "\"" + text.Replace("\"", "\"\"") + "\"";
      }
   }
}
