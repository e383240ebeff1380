/*
 * Adds a clickable check box to a check box column's header. Once attached to a grid, it hooks the
 * grid's header click, cell painting and content click events. A header click flips the header
 * state, raises HeaderCheckBoxStateChanging (which can cancel the row update), writes the new bool
 * into every writable row, and repaints. Painting draws the header box from that state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace EvteTo.CustomControls.GridViewEx.Columns
{
   using CheckBoxState = System.Windows.Forms.VisualStyles.CheckBoxState;
   /// <summary>
   /// A check box column whose header holds a check box too: clicking it raises
   /// HeaderCheckBoxStateChanging with the new state (checked or unchecked), and, unless a
   /// handler cancels, sets every row.
   /// </summary>
   public class GridViewExCheckBoxColumn : DataGridViewCheckBoxColumn
   {
      private CheckBoxState mHeaderState = CheckBoxState.UncheckedNormal;
      private bool mSortable = true;

      public event EventHandler<CheckBoxStateChangingEventArgs> HeaderCheckBoxStateChanging;

      public GridViewExCheckBoxColumn()
      {
         CellTemplate = new GridViewExCheckBoxCell();
      }

      public bool Sortable
      {
         get { return mSortable; }
         set
         {
            mSortable = value;
            // Turning sorting off also stops the grid from sorting the column automatically.
            SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
         }
      }

      public CheckBoxState HeaderCheckBoxState
      {
         // Only CheckedNormal and UncheckedNormal are ever stored here.
         get { return mHeaderState; }
      }

      protected override void OnDataGridViewChanged()
      {
         base.OnDataGridViewChanged();
         if (DataGridView != null)
         {
            // The handlers are attached to the grid, not the column, so each one checks the
            // event's column index against Index first.
            DataGridView.ColumnHeaderMouseClick += OnHeaderClick;
            DataGridView.CellPainting += OnCellPainting;
            DataGridView.CellContentClick += OnCellContentClick;
         }
      }

      /// <summary>
      /// A tick is committed at once, so the bound row takes it before another row is clicked.
      /// </summary>
      private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
      {
         if (e.ColumnIndex == Index && e.RowIndex >= 0)
         {
            DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
         }
      }

      private void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
      {
         if (e.ColumnIndex != Index)
         {
            return;
         }
         // The header flips between the two states, and the handler receives the state it is about
         // to take.
         CheckBoxState newState = mHeaderState == CheckBoxState.CheckedNormal ? CheckBoxState.UncheckedNormal : CheckBoxState.CheckedNormal;
         CheckBoxStateChangingEventArgs args = new CheckBoxStateChangingEventArgs(newState);
         if (HeaderCheckBoxStateChanging != null)
         {
            HeaderCheckBoxStateChanging(this, args);
         }
         mHeaderState = newState;
         if (!args.Cancel)
         {
            foreach (DataGridViewRow row in DataGridView.Rows)
            {
               // Read-only cells keep their value; every other cell gets true or false.
               if (!row.Cells[Index].ReadOnly)
               {
                  row.Cells[Index].Value = newState == CheckBoxState.CheckedNormal;
               }
            }
         }
         // Repaints the header box and all cells of the column.
         DataGridView.InvalidateColumn(Index);
      }

      private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
      {
         // Only this column's header cell (row -1) is drawn here; the row cells keep their usual
         // painting.
         if (e.RowIndex != -1 || e.ColumnIndex != Index)
         {
            return;
         }
         e.PaintBackground(e.CellBounds, false);
         // A 13 px box centred in the cell; for example, a 60 x 22 header puts it at (X + 23, Y +
         // 4).
         Rectangle box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
         System.Windows.Forms.ButtonState look = System.Windows.Forms.ButtonState.Flat;
         if (mHeaderState == CheckBoxState.CheckedNormal)
         {
            look |= System.Windows.Forms.ButtonState.Checked;
         }
         ControlPaint.DrawCheckBox(e.Graphics, box, look);
         // Marking the event handled stops the grid from painting its own header content over the
         // box.
         e.Handled = true;
      }
   }
}
