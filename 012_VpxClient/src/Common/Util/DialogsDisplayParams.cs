namespace VpxClient.Common.Util
{
   using System;
   using System.Windows.Forms;
   using Microsoft.Win32;


   public class DialogsDisplayParams
   {
      /// <summary>
      /// Any failure, such as a missing icon resource, is swallowed, and the remaining settings are
      /// skipped.
      /// </summary>
      public static void SetDialogDisplayParams( Form form )
      {
         try
         {
            // Loads the icon from the application's assembly when it exists, otherwise from the
            // form's own assembly.
            if (Globals.TheApp != null)
               form.Icon = new System.Drawing.Icon( Globals.TheApp.GetType(), "vpxClient.ico" );
            else
               form.Icon = new System.Drawing.Icon( form.GetType(), "vpxClient.ico" );
            form.StartPosition = FormStartPosition.CenterParent;
            form.Disposed += new EventHandler( VpxClientCommon.Util.FormDefaults.OnFormDisposed );
         }
         catch
         {
         }
      }
   }
}
