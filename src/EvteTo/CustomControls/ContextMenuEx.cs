using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The classic context menu of the client's forms.
   /// </summary>
   public class ContextMenuEx : ContextMenu
   {
      public ContextMenuEx()
      {
      }
   }
}
