using System.Collections.Generic;
using System.IO;
using System.Web;

namespace VpxClientCommon
{
   /// <summary>
   /// A table as an HTML page: the header row, then a table row a row.
   /// </summary>
   public class HtmlFile : FormatedFile
   {
      public HtmlFile(string fileName, int columns)
         : base(fileName, columns)
      {
      }

      protected override void Write(TextWriter writer)
      {
         writer.WriteLine("<html>");
         writer.WriteLine("<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head>");
         writer.WriteLine("<body>");
         writer.WriteLine("<table border=\"1\">");
         if (Headers.Count > 0)
         {
            writer.Write("<tr>");
            foreach (string header in Headers)
            {
               writer.Write("<th>" + HttpUtility.HtmlEncode(header) + "</th>");
            }
            writer.WriteLine("</tr>");
         }
         foreach (List<Cell> row in Rows)
         {
            writer.Write("<tr>");
            foreach (Cell cell in row)
            {
               writer.Write("<td>" + HttpUtility.HtmlEncode(cell.Text) + "</td>");
            }
            writer.WriteLine("</tr>");
         }
         writer.WriteLine("</table>");
         writer.WriteLine("</body>");
         writer.WriteLine("</html>");
      }
   }
}
