using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.Home
{
   /// <summary>
   /// The page that covers the main view while the user holds no privilege on what it shows:
   /// the client's no-privilege text in the middle.
   /// </summary>
   public class NoPrivilegeView : UserControl
   {
      private Label mMessage;

      public NoPrivilegeView()
      {
         mMessage = new Label();
         mMessage.Dock = DockStyle.Fill;
         mMessage.TextAlign = ContentAlignment.MiddleCenter;
         mMessage.Text = Resource.GetString("NoPrivilege");
         BackColor = SystemColors.Window;
         Controls.Add(mMessage);
      }
   }
}
