using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VpxClientCommon
{
   /// <summary>
   /// A report written to a file as a table of a fixed number of columns: the cells are added one
   /// after the other (Add) and make rows of Columns cells; header cells (AddSequentialHeader)
   /// make the header row. SaveFile writes the file in the format of the kind of report (HTML,
   /// Excel, CSV, XML, text).
   /// </summary>
   public abstract class FormatedFile
   {
      /// <summary>
      /// What a cell of the table is.
      /// </summary>
      protected enum CellKind
      {
         Data,
         Header,
         /// <summary>
         /// A section header over the whole row.
         /// </summary>
         Section,
         /// <summary>
         /// Text the report writes as given (markup of its own).
         /// </summary>
         Markup,
         Meter
      }

      protected class Cell
      {
         public string Text;
         public int Padding;
         public CellKind Kind;
         public object Item;
      }

      private readonly string mFileName;
      private readonly int mColumns;
      private readonly List<List<Cell>> mRows = new List<List<Cell>>();
      private List<Cell> mHeader;

      protected FormatedFile(string fileName, int columns)
      {
         mFileName = fileName;
         mColumns = Math.Max(1, columns);
      }

      public string FileName
      {
         get { return mFileName; }
      }

      public int Columns
      {
         get { return mColumns; }
      }

      /// <summary>
      /// The header row's cells (none when no header cell was added).
      /// </summary>
      protected IList<Cell> Header
      {
         get { return mHeader ?? new List<Cell>(); }
      }

      /// <summary>
      /// The rows, in the order added; the last may be short.
      /// </summary>
      protected IList<List<Cell>> Rows
      {
         get { return mRows; }
      }

      /// <summary>
      /// Adds a cell to the header row.
      /// </summary>
      public virtual void AddSequentialHeader(string text)
      {
         if (mHeader == null)
         {
            mHeader = new List<Cell>();
         }
         mHeader.Add(new Cell { Text = text ?? string.Empty, Kind = CellKind.Header });
      }

      /// <summary>
      /// Adds the next cell.
      /// </summary>
      public void Add(string text)
      {
         Add(text, 0);
      }

      /// <summary>
      /// Adds the next cell; padding is the width of its column where the format has widths
      /// (text).
      /// </summary>
      public void Add(string text, int padding)
      {
         AddCell(new Cell { Text = text ?? string.Empty, Padding = padding, Kind = CellKind.Data });
      }

      protected void AddCell(Cell cell)
      {
         List<Cell> row = mRows.Count == 0 ? null : mRows[mRows.Count - 1];
         if (row == null || row.Count >= mColumns || (row.Count > 0 && row[0].Kind == CellKind.Section))
         {
            row = new List<Cell>();
            mRows.Add(row);
         }
         row.Add(cell);
      }

      /// <summary>
      /// Starts a row of its own holding one cell over the whole row.
      /// </summary>
      protected void AddSectionRow(Cell cell)
      {
         List<Cell> row = new List<Cell>();
         row.Add(cell);
         mRows.Add(row);
      }

      /// <summary>
      /// Writes the report to its file (replacing the file).
      /// </summary>
      public void SaveFile()
      {
         using (StreamWriter writer = new StreamWriter(mFileName, false, new UTF8Encoding(true)))
         {
            Write(writer);
         }
      }

      /// <summary>
      /// Writes the report in its format.
      /// </summary>
      protected abstract void Write(TextWriter writer);
   }
}
