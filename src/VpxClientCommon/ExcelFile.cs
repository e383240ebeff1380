using System.IO;

namespace VpxClientCommon
{
   /// <summary>
   /// A report as a spreadsheet: the HTML report, marked as an Excel sheet, which the
   /// spreadsheet opens with its table as the sheet's cells.
   /// </summary>
   public class ExcelFile : HtmlFile
   {
      public ExcelFile(string fileName, int columns, bool border)
         : base(fileName, columns, border, null)
      {
      }

      public ExcelFile(string fileName, int columns, bool border, HtmlBanner banner)
         : base(fileName, columns, border, banner)
      {
      }

      protected override void WriteStart(TextWriter writer)
      {
         writer.WriteLine("<html xmlns:o=\"urn:schemas-microsoft-com:office:office\" "
                          + "xmlns:x=\"urn:schemas-microsoft-com:office:excel\" xmlns=\"http://www.w3.org/TR/REC-html40\">");
         writer.WriteLine("<meta name=\"ProgId\" content=\"Excel.Sheet\">");
      }
   }
}
