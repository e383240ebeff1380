using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VpxClientCommon
{
   /// <summary>
   /// A table written to a file in one of the export formats: cells are added row by row (a row
   /// ends after as many cells as the table has columns); SaveFile writes the file. Headers are
   /// either the first row (Add) or a header row of their own (AddSequentialHeader).
   /// </summary>
   public abstract class FormatedFile
   {
      protected class Cell
      {
         public readonly string Text;
         public readonly int Padding;

         public Cell(string text, int padding)
         {
            Text = text ?? string.Empty;
            Padding = padding;
         }
      }

      private readonly string mFileName;
      private readonly int mColumns;
      private readonly List<string> mHeaders = new List<string>();
      private readonly List<List<Cell>> mRows = new List<List<Cell>>();

      protected FormatedFile(string fileName, int columns)
      {
         mFileName = fileName;
         mColumns = columns > 0 ? columns : 1;
      }

      public string FileName
      {
         get { return mFileName; }
      }

      public int Columns
      {
         get { return mColumns; }
      }

      protected IList<string> Headers
      {
         get { return mHeaders; }
      }

      protected IList<List<Cell>> Rows
      {
         get { return mRows; }
      }

      public void Add(string text)
      {
         Add(text, 0);
      }

      /// <summary>
      /// Adds the next cell; padding is the width the cell takes at least where the format pads.
      /// </summary>
      public void Add(string text, int padding)
      {
         if (mRows.Count == 0 || mRows[mRows.Count - 1].Count >= mColumns)
         {
            mRows.Add(new List<Cell>());
         }
         mRows[mRows.Count - 1].Add(new Cell(text, padding));
      }

      /// <summary>
      /// Adds the next column's name to the header row.
      /// </summary>
      public void AddSequentialHeader(string text)
      {
         mHeaders.Add(text ?? string.Empty);
      }

      public void SaveFile()
      {
         using (StreamWriter writer = new StreamWriter(mFileName, false, Encoding.UTF8))
         {
            Write(writer);
         }
      }

      protected abstract void Write(TextWriter writer);
   }
}
