using System.Collections.Generic;
using System.IO;

namespace VpxClientCommon
{
   /// <summary>
   /// A table as comma-separated values; a cell with a comma, a quote or a line break is quoted.
   /// </summary>
   public class CsvFile : FormatedFile
   {
      public CsvFile(string fileName, int columns)
         : base(fileName, columns)
      {
      }

      protected override void Write(TextWriter writer)
      {
         if (Headers.Count > 0)
         {
            WriteLine(writer, Headers);
         }
         foreach (List<Cell> row in Rows)
         {
            List<string> texts = new List<string>();
            foreach (Cell cell in row)
            {
               texts.Add(cell.Text);
            }
            WriteLine(writer, texts);
         }
      }

      private static void WriteLine(TextWriter writer, IList<string> texts)
      {
         string[] fields = new string[texts.Count];
         for (int i = 0; i < texts.Count; i++)
         {
            string text = texts[i];
            fields[i] = text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0
               ? "\"" + text.Replace("\"", "\"\"") + "\""
               : text;
         }
         writer.WriteLine(string.Join(",", fields));
      }
   }
}
