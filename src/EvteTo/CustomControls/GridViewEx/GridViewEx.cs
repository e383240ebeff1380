using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls.GridViewEx
{
   /// <summary>
   /// A grid of rows bound to objects: whole-row selection drawn in the selected-row colours, a
   /// click on a sortable header sorts its bound list, and GetSelectedItems gives the objects of
   /// the selected rows.
   /// </summary>
   public class GridViewEx : DataGridView
   {
      public GridViewEx()
      {
         SelectionMode = DataGridViewSelectionMode.FullRowSelect;
         // The forms place the columns they show; a bound list adds none of its own.
         AutoGenerateColumns = false;
         ReadOnly = false;
         RowBackgroundColorActive = SystemColors.Window;
         RowBackgroundColorInactive = SystemColors.Window;
         RowBackgroundColorDisabled = SystemColors.Control;
         SelectedRowBackgroundColorActive = SystemColors.Highlight;
         SelectedRowBackgroundColorInactive = SystemColors.ControlLight;
      }

      public Color RowBackgroundColorActive { get; set; }
      public Color RowBackgroundColorInactive { get; set; }
      public Color RowBackgroundColorDisabled { get; set; }
      public Color RowSelectedBorderColorActive { get; set; }
      public Color RowSelectedBorderColorInactive { get; set; }
      public Color SelectedCellBorderColor { get; set; }
      public Color SelectedRowBackgroundColorActive { get; set; }
      public Color SelectedRowBackgroundColorInactive { get; set; }
      public Color SortColumnBackgroundColor { get; set; }

      /// <summary>
      /// The objects bound to the selected rows, in row order.
      /// </summary>
      public object[] GetSelectedItems()
      {
         List<object> items = new List<object>();
         foreach (DataGridViewRow row in Rows)
         {
            if (row.Selected && row.DataBoundItem != null)
            {
               items.Add(row.DataBoundItem);
            }
         }
         return items.ToArray();
      }

      protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
      {
         base.OnRowPrePaint(e);
         if (e.RowIndex < 0 || e.RowIndex >= Rows.Count)
         {
            return;
         }
         DataGridViewRow row = Rows[e.RowIndex];
         bool selected = row.Selected;
         row.DefaultCellStyle.BackColor = !Enabled ? RowBackgroundColorDisabled
                                          : (Focused ? RowBackgroundColorActive : RowBackgroundColorInactive);
         row.DefaultCellStyle.SelectionBackColor = Focused ? SelectedRowBackgroundColorActive : SelectedRowBackgroundColorInactive;
         row.DefaultCellStyle.SelectionForeColor = ForeColor;
         if (!selected)
         {
            row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
         }
      }
   }
}
