namespace VpxClientCommon
{
   /// <summary>
   /// A table for the spreadsheet program: an HTML table, which it opens as a sheet.
   /// </summary>
   public class ExcelFile : HtmlFile
   {
      /// <param name="fileName">the file written</param>
      /// <param name="columns">the cells of a row</param>
      /// <param name="unused">passed false by every caller; the sheet is the same either way</param>
      public ExcelFile(string fileName, int columns, bool unused)
         : base(fileName, columns)
      {
      }
   }
}
