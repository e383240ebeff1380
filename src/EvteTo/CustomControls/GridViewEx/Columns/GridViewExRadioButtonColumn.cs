/*
 * Makes a bool check box column act as a radio group. A click in a row writes true into that row
 * and false into every other row. Row cells are drawn as radio buttons centred in the cell.
 */
using System.Windows.Forms;

namespace EvteTo.CustomControls.GridViewEx.Columns
{
   /// <summary>
   /// A column of radio buttons bound to a bool property: checking one row clears the others.
   /// </summary>
   public class GridViewExRadioButtonColumn : DataGridViewCheckBoxColumn
   {
      public GridViewExRadioButtonColumn()
      {
      }

      protected override void OnDataGridViewChanged()
      {
         base.OnDataGridViewChanged();
         if (DataGridView != null)
         {
            DataGridView.CellContentClick += OnCellContentClick;
            DataGridView.CellPainting += OnCellPainting;
         }
      }

      private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
      {
         if (e.ColumnIndex != Index || e.RowIndex < 0)
         {
            return;
         }
         // Ends the pending edit first, so the clicked cell is no longer being edited when the
         // loop writes its value.
         DataGridView.EndEdit();
         for (int i = 0; i < DataGridView.Rows.Count; i++)
         {
            // Every row is written, so exactly one row ends up true.
            DataGridView.Rows[i].Cells[Index].Value = i == e.RowIndex;
         }
      }

      private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
      {
         if (e.RowIndex < 0 || e.ColumnIndex != Index)
         {
            return;
         }
         e.PaintBackground(e.CellBounds, true);
         System.Drawing.Rectangle box = new System.Drawing.Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2,
                                                                     e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
         // Only a boxed true draws as checked; false, null and any other value draw as unchecked.
         ControlPaint.DrawRadioButton(e.Graphics, box, true.Equals(e.Value) ? System.Windows.Forms.ButtonState.Checked : System.Windows.Forms.ButtonState.Normal);
         e.Handled = true;
      }
   }
}
