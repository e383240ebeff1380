using System;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Common.Controls {
   /// <summary>
   /// A small window of details that opens beside what the user clicked: just below the control
   /// it was invoked from, or at the desktop point given, kept inside the screen's working area.
   /// Its header is its title; it closes when it loses the focus or on Escape.
   /// </summary>
   public class FormPopup : System.Windows.Forms.Form {
      private readonly Control mInvokedFromControl;
      private readonly Point? mDesiredDesktopLocation;

      public FormPopup() {
         FormBorderStyle = FormBorderStyle.FixedToolWindow;
         StartPosition = FormStartPosition.Manual;
         ShowInTaskbar = false;
         MaximizeBox = false;
         MinimizeBox = false;
         KeyPreview = true;
      }

      /// <summary>
      /// Opens just below the control (its bottom-left corner on the screen).
      /// </summary>
      public FormPopup(Control invokedFromControl) : this() {
         mInvokedFromControl = invokedFromControl;
      }

      /// <summary>
      /// Opens with its top-left corner at the point of the desktop.
      /// </summary>
      public FormPopup(Point desiredDesktopLocation) : this() {
         mDesiredDesktopLocation = desiredDesktopLocation;
      }

      /// <summary>
      /// The text of the popup's header.
      /// </summary>
      public string HeaderText {
         get { return Text; }
         set { Text = value; }
      }

      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);
         Point? location = mDesiredDesktopLocation;
         if (location == null && mInvokedFromControl != null && !mInvokedFromControl.IsDisposed) {
            location = mInvokedFromControl.PointToScreen(new Point(0, mInvokedFromControl.Height));
         }
         if (location != null) {
            Rectangle area = Screen.FromPoint(location.Value).WorkingArea;
            int x = Math.Max(area.Left, Math.Min(location.Value.X, area.Right - Width));
            int y = Math.Max(area.Top, Math.Min(location.Value.Y, area.Bottom - Height));
            Location = new Point(x, y);
         }
      }

      protected override void OnDeactivate(EventArgs e) {
         base.OnDeactivate(e);
         if (!Modal && OwnedForms.Length == 0) {
            Close();
         }
      }

      protected override void OnKeyDown(KeyEventArgs e) {
         base.OnKeyDown(e);
         if (e.KeyCode == Keys.Escape) {
            e.Handled = true;
            Close();
         }
      }
   }
}
