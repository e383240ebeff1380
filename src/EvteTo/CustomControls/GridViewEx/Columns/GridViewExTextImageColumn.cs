/*
 * Paints text-and-image cells itself through the grid's CellPainting. For row cells of this column
 * that hold a TextWithImage, it draws the background, a 16 px image in an 18 px slot, and the text
 * with an ellipsis when it is too long. Any other value falls back to the grid's own painting.
 */
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls.GridViewEx.Data;
using EvteTo.CustomControls.GridViewEx.Painters;

namespace EvteTo.CustomControls.GridViewEx.Columns
{
   /// <summary>
   /// A column whose cells show a TextWithImage: the image and the text, placed as ImagePosition
   /// and TextPosition say.
   /// </summary>
   public class GridViewExTextImageColumn : DataGridViewTextBoxColumn
   {
      public GridViewExTextImageColumn()
      {
      }

      public PaintPosition ImagePosition { get; set; }
      public PaintPosition TextPosition { get; set; }

      protected override void OnDataGridViewChanged()
      {
         base.OnDataGridViewChanged();
         if (DataGridView != null)
         {
            DataGridView.CellPainting += OnCellPainting;
         }
      }

      private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
      {
         TextWithImage value = e.Value as TextWithImage;
         if (e.RowIndex < 0 || e.ColumnIndex != Index || value == null)
         {
            return;
         }
         e.PaintBackground(e.CellBounds, true);
         Rectangle bounds = e.CellBounds;
         int imageWidth = value.Image != null ? 18 : 0;
         // The image goes on the right only when ImagePosition asks for it and TextPosition does
         // not also ask for the right; otherwise it goes on the left.
         bool imageRight = ImagePosition == PaintPosition.Right && TextPosition != PaintPosition.Right;
         Rectangle image = new Rectangle(imageRight ? bounds.Right - imageWidth : bounds.X + 2, bounds.Y + (bounds.Height - 16) / 2, 16, 16);
         // Example: a 120 x 24 cell at (0, 0) with the image on the left draws it at (2, 4) and
         // the text in (20, 0, 98, 24). With the image on the right, the image is at (102, 4) and
         // the text in (2, 0, 98, 24). With no image, the text gets (2, 0, 116, 24).
         Rectangle text = new Rectangle(imageRight ? bounds.X + 2 : bounds.X + 2 + imageWidth, bounds.Y, bounds.Width - imageWidth - 4, bounds.Height);
         if (value.Image != null)
         {
            e.Graphics.DrawImage(value.Image, image);
         }
         bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
         // Selected rows use the style's selection colour so the text matches the highlighted
         // background.
         Color color = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
         TextRenderer.DrawText(e.Graphics, value.Text, e.CellStyle.Font, text, color,
                               TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
         e.Handled = true;
      }
   }
}
