using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Statistics
{
   /// <summary>
   /// The legend under a resource panel's graph: a grid of statistics, each shown as its color
   /// swatch (or marker icon), name, and value with unit, under an optional header. Items are
   /// placed by column and row; an item that is not Visible leaves its cell empty. Invalidate
   /// repaints the items with their current values.
   /// </summary>
   public class Legend : UserControl
   {
      private const int SWATCH_SIZE = 10;
      private const int SPACING = 4;

      private readonly Label mHeader;
      private readonly TableLayoutPanel mTable;
      private readonly List<ItemCell> mCells = new List<ItemCell>();

      public Legend()
      {
         SuspendLayout();
         mTable = new TableLayoutPanel();
         mTable.Dock = DockStyle.Fill;
         mTable.Margin = new Padding(0);
         mHeader = new Label();
         mHeader.Dock = DockStyle.Top;
         mHeader.AutoSize = true;
         mHeader.Font = new Font(Font, FontStyle.Bold);
         mHeader.Visible = false;
         Controls.Add(mTable);
         Controls.Add(mHeader);
         ResumeLayout(false);
      }

      /// <summary>
      /// The header above the items; none while empty.
      /// </summary>
      public string HeaderText
      {
         get { return mHeader.Text; }
         set
         {
            mHeader.Text = value;
            mHeader.Visible = !string.IsNullOrEmpty(value);
         }
      }

      /// <summary>
      /// The space around the header.
      /// </summary>
      public Padding HeaderPadding
      {
         get { return mHeader.Padding; }
         set { mHeader.Padding = value; }
      }

      public void SetLegendSize(Size size)
      {
         Size = size;
      }

      /// <summary>
      /// Lays the items out in itemsPerRow columns and itemsPerColumn rows of equal height.
      /// </summary>
      public void SetItemsPerRowAndColumn(int itemsPerRow, int itemsPerColumn)
      {
         mTable.ColumnCount = itemsPerRow;
         mTable.RowCount = itemsPerColumn;
         mTable.RowStyles.Clear();
         for (int i = 0; i < itemsPerColumn; i++)
         {
            mTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / itemsPerColumn));
         }
      }

      /// <summary>
      /// With AutoSize the legend grows from the size it was given (GrowOnly) to hold its header
      /// and a text line for each row.
      /// </summary>
      public override Size GetPreferredSize(Size proposedSize)
      {
         int header = mHeader.Visible ? mHeader.PreferredHeight : 0;
         return new Size(Math.Max(Width, mHeader.PreferredWidth), Math.Max(Height, header + mTable.RowCount * (Font.Height + 2)));
      }

      public void AddColumnStyle(int index, ColumnStyle style)
      {
         while (mTable.ColumnStyles.Count <= index)
         {
            mTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
         }
         mTable.ColumnStyles[index] = style;
      }

      public void AddItem(ILegendItem item, int column, int row)
      {
         ItemCell cell = new ItemCell(item);
         cell.Dock = DockStyle.Fill;
         cell.Margin = new Padding(0);
         mCells.Add(cell);
         mTable.Controls.Add(cell, column, row);
      }

      /// <summary>
      /// Removes all items and the layout of the grid.
      /// </summary>
      public void ClearLegendData()
      {
         mTable.SuspendLayout();
         foreach (ItemCell cell in mCells)
         {
            mTable.Controls.Remove(cell);
            cell.Dispose();
         }
         mCells.Clear();
         mTable.ColumnStyles.Clear();
         mTable.RowStyles.Clear();
         mTable.ResumeLayout();
      }

      protected override void OnInvalidated(InvalidateEventArgs e)
      {
         base.OnInvalidated(e);
         foreach (ItemCell cell in mCells)
         {
            cell.Invalidate();
         }
      }

      /// <summary>
      /// The text of an item: its value (when it has one) followed by its unit.
      /// </summary>
      internal static string ValueText(ILegendItem item)
      {
         string unit = item.Unit ?? string.Empty;
         if (!item.Value.HasValue)
         {
            return unit;
         }
         string value = item.Value.Value.ToString("#,0.##");
         return unit.Length > 0 ? value + " " + unit : value;
      }

      private class ItemCell : Control
      {
         private readonly ILegendItem mItem;

         public ItemCell(ILegendItem item)
         {
            mItem = item;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
               ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
         }

         protected override void OnPaint(PaintEventArgs e)
         {
            base.OnPaint(e);
            if (!mItem.Visible)
            {
               return;
            }
            Graphics g = e.Graphics;
            int x = 0;
            if (mItem.Icon != null)
            {
               Size size = mItem.IconSize.IsEmpty ? mItem.Icon.Size : mItem.IconSize;
               g.DrawImage(mItem.Icon, new Rectangle(x, (Height - size.Height) / 2, size.Width, size.Height));
               x += size.Width + SPACING;
            }
            else if (!string.IsNullOrEmpty(mItem.Name))
            {
               Rectangle swatch = new Rectangle(x, (Height - SWATCH_SIZE) / 2, SWATCH_SIZE, SWATCH_SIZE);
               g.FillRectangle(StockResources.SolidBrush(mItem.Color), swatch);
               g.DrawRectangle(StockResources.Pen(mItem.BorderColor), swatch);
               x += SWATCH_SIZE + SPACING;
            }
            string text = string.IsNullOrEmpty(mItem.Name) ? ValueText(mItem) : mItem.Name + ": " + ValueText(mItem);
            TextRenderer.DrawText(g, text, Font, new Rectangle(x, 0, Width - x, Height), ForeColor,
               TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
         }
      }
   }
}
