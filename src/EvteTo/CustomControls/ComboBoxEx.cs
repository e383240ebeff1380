using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The drop-down editor a ListViewEx opens in a cell; it is the sender of the list's
   /// CBSelectedIndexChanged and CBSelectedChangedCommited events.
   /// </summary>
   public class ComboBoxEx : ComboBox
   {
   }
}
