using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The drop-down list a ListViewEx opens to edit a cell that offers a list of texts; the list's
   /// combo events (CBSelectedIndexChanged, CBSelectedChangedCommited) come from it.
   /// </summary>
   public class ComboBoxEx : ComboBox
   {
   }
}
