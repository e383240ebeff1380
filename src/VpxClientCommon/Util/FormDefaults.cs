using System;
using System.Windows.Forms;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// What every dialog of the client shares.
   /// </summary>
   public class FormDefaults
   {
      /// <summary>
      /// Sets up what the client's custom controls take from the client; the control library of
      /// this build takes nothing (its controls show their own messages and menus).
      /// </summary>
      public static void InitCustomControlHandlers()
      {
      }

      /// <summary>
      /// Handler of a dialog's Disposed event: the icon made for the dialog (DialogsDisplayParams)
      /// goes with it.
      /// </summary>
      public static void OnFormDisposed(object sender, EventArgs e)
      {
         Form form = sender as Form;
         if (form != null && form.Icon != null)
         {
            form.Icon.Dispose();
         }
      }
   }
}
