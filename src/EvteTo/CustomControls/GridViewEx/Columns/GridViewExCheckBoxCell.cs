using System.Windows.Forms;

namespace EvteTo.CustomControls.GridViewEx.Columns
{
   /// <summary>
   /// A check box cell of a GridViewExCheckBoxColumn.
   /// </summary>
   public class GridViewExCheckBoxCell : DataGridViewCheckBoxCell
   {
      public GridViewExCheckBoxCell()
      {
      }
   }
}
