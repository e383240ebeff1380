using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Controls;

namespace VpxClient.HostProfile
{
   /// <summary>
   /// A link that, when clicked, opens a popup just below itself holding the control it was
   /// given, on a panel of the given back colour. When the popup wraps to its control, the
   /// popup takes the control's size; otherwise the control fills the popup.
   /// </summary>
   public class LinkLabelPopUp : LinkLabel
   {
      private Control mControlToBePutIntoPopUp;
      private Color mPanelBackColor = SystemColors.Control;
      private bool mPopUpWrapsToControls;

      public LinkLabelPopUp()
      {
         LinkClicked += OnLinkClicked;
      }

      public Control ControlToBePutIntoPopUp
      {
         get { return mControlToBePutIntoPopUp; }
         set { mControlToBePutIntoPopUp = value; }
      }

      public Color PanelBackColor
      {
         get { return mPanelBackColor; }
         set { mPanelBackColor = value; }
      }

      public bool PopUpWrapsToControls
      {
         get { return mPopUpWrapsToControls; }
         set { mPopUpWrapsToControls = value; }
      }

      private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (mControlToBePutIntoPopUp == null)
         {
            return;
         }
         FormPopup popup = new FormPopup(this);
         Panel panel = new Panel();
         panel.BackColor = mPanelBackColor;
         panel.Dock = DockStyle.Fill;
         if (mPopUpWrapsToControls)
         {
            popup.ClientSize = mControlToBePutIntoPopUp.Size;
         }
         else
         {
            mControlToBePutIntoPopUp.Dock = DockStyle.Fill;
         }
         // The control is handed back when the popup closes, so the next click shows it again.
         popup.FormClosing += delegate { panel.Controls.Remove(mControlToBePutIntoPopUp); };
         panel.Controls.Add(mControlToBePutIntoPopUp);
         popup.Controls.Add(panel);
         popup.Show(FindForm());
      }
   }
}
