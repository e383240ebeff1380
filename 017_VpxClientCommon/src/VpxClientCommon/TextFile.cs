using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VpxClientCommon
{
   /// <summary>
   /// A table as plain text: a line a row, each cell padded with spaces to its width.
   /// </summary>
   public class TextFile : FormatedFile
   {
      public TextFile(string fileName, int columns)
         : base(fileName, columns)
      {
      }

      protected override void Write(TextWriter writer)
      {
         if (Headers.Count > 0)
         {
            writer.WriteLine(string.Join(" ", new List<string>(Headers).ToArray()));
         }
         foreach (List<Cell> row in Rows)
         {
            StringBuilder line = new StringBuilder();
            foreach (Cell cell in row)
            {
               line.Append(cell.Text.PadRight(cell.Padding));
               line.Append(' ');
            }
            writer.WriteLine(line.ToString().TrimEnd());
         }
      }
   }
}
