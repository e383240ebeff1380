using System.Windows.Forms;

namespace EvteTo.CustomControls.Util
{
   /// <summary>
   /// View helpers of the controls.
   /// </summary>
   public static class ViewA
   {
      /// <summary>
      /// The nearest view that holds control (not control itself), or null.
      /// </summary>
      public static ViewEx GetParent(Control control)
      {
         Control parent = control != null ? control.Parent : null;
         while (parent != null && !(parent is ViewEx))
         {
            parent = parent.Parent;
         }
         return parent as ViewEx;
      }
   }
}
