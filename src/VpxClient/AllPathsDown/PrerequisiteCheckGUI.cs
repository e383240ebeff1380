/*
 * Shows one check as a 400 by 22 row holding a state icon and the check's description. The icon is
 * redrawn on the UI thread whenever the check raises StateChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.AllPathsDown
{
   /// <summary>
   /// One row of the unmount checks panel: the icon of the check's state (running, passed,
   /// warning, failed) and its description; it follows the check's state as it finishes.
   /// </summary>
   public class PrerequisiteCheckGUI : UserControl
   {
      private readonly PrerequisiteCheck mCheck;
      private readonly PictureBox mStateIcon = new PictureBox();
      private readonly Label mDescription = new Label();

      public PrerequisiteCheckGUI(PrerequisiteCheck check)
      {
         mCheck = check;
         SuspendLayout();
         Size = new Size(400, 22);
         mStateIcon.Location = new Point(2, 3);
         mStateIcon.Size = new Size(16, 16);
         mStateIcon.SizeMode = PictureBoxSizeMode.CenterImage;
         mDescription.Location = new Point(24, 4);
         mDescription.Size = new Size(370, 16);
         mDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         mDescription.Text = check.Description;
         Controls.Add(mStateIcon);
         Controls.Add(mDescription);
         ResumeLayout(false);
         // Subscribing before ShowState means no later state change is missed, and the first call
         // shows the state the check already has.
         mCheck.StateChanged += OnStateChanged;
         ShowState();
      }

      private void OnStateChanged(object sender, EventArgs e)
      {
         if (InvokeRequired)
         {
            // StateChanged may come from another thread. The call is posted to the control's
            // thread without waiting and handled there through this same method.
            BeginInvoke(new EventHandler(OnStateChanged), sender, e);
            return;
         }
         ShowState();
      }

      private void ShowState()
      {
         string image;
         switch (mCheck.State)
         {
            case PrerequisiteCheck.CheckState.Success:
               image = "icons/compliant";
               break;
            case PrerequisiteCheck.CheckState.Warning:
               image = "icons/warning";
               break;
            case PrerequisiteCheck.CheckState.Error:
               image = "icons/error";
               break;
            // Any other state, including a check still running, shows the unknown icon.
            default:
               image = "icons/unknown";
               break;
         }
         mStateIcon.Image = Resource.GetImage(image);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Unsubscribing keeps the check from calling into a disposed control.
            mCheck.StateChanged -= OnStateChanged;
         }
         base.Dispose(disposing);
      }
   }
}
