namespace VpxClient.Common.Util
{
   using System;
   using System.Drawing;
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
            form.Shown += new EventHandler( OnShown );
            form.Disposed += new EventHandler( VpxClientCommon.Util.FormDefaults.OnFormDisposed );
         }
         catch
         {
         }
      }

      /// <summary>
      /// Places a shown dialog as Windows places a centred one: on the main window when it has no
      /// owner (Windows makes the active window its owner), and inside its screen's working area.
      /// Mono centres a dialog only on an owner, and keeps no dialog on the screen.
      /// </summary>
      private static void OnShown( object sender, EventArgs e )
      {
         Form form = (Form)sender;
         Rectangle bounds = form.Bounds;
         Form parent = Globals.TheApp;
         if (form.Owner == null && form.StartPosition == FormStartPosition.CenterParent &&
             parent != null && parent != form && parent.Visible)
         {
            bounds.X = parent.Left + (parent.Width - bounds.Width) / 2;
            bounds.Y = parent.Top + (parent.Height - bounds.Height) / 2;
         }
         Rectangle area = Screen.FromRectangle( bounds ).WorkingArea;
         bounds.X = Math.Max( area.X, Math.Min( bounds.X, area.Right - bounds.Width ) );
         bounds.Y = Math.Max( area.Y, Math.Min( bounds.Y, area.Bottom - bounds.Height ) );
         form.Location = bounds.Location;
      }
   }
}
