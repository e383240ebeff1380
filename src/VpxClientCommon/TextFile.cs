using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VpxClientCommon
{
   /// <summary>
   /// A report as plain text: a line a row, each cell padded to the width given with it (the
   /// last cell of a row as it is).
   /// </summary>
   public class TextFile : FormatedFile
   {
      public TextFile(string fileName, int columns)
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
            string text = row[i].Text.Replace("\r", " ").Replace("\n", " ");
            if (i < row.Count - 1)
            {
               // A cell as wide as its column or wider still keeps a space before the next.
               text = text.Length >= row[i].Padding ? text + " " : text.PadRight(row[i].Padding);
            }
            line.Append(text);
         }
         writer.WriteLine(line.ToString().TrimEnd());
      }
   }
}
