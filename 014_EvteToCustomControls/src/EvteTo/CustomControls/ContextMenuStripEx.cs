using System.ComponentModel;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The context menu strip of the client's lists and views.
   /// </summary>
   public class ContextMenuStripEx : ContextMenuStrip
   {
      public ContextMenuStripEx()
      {
      }

      public ContextMenuStripEx(IContainer container)
         : base(container)
      {
      }
   }
}
