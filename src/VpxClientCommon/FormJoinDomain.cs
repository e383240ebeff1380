/*
 * Shows a fixed-size dialog, laid out by AddRow, with a read-only domain box and boxes for the
 * user name and password. The caller sets the domain with SetDomainName before showing it and
 * reads Username and Password after it closes with OK.
 */
using System.Drawing;
using System.Windows.Forms;
using QuabeVia.Utils;

namespace VpxClientCommon
{
   /// <summary>
   /// Asks for the account that joins a host to a directory domain: the domain (as given, not
   /// editable), the user name and the password. OK closes it with DialogResult.OK.
   /// </summary>
   public class FormJoinDomain : Form
   {
      private static readonly StringResourceRepository sStrings =
         new StringResourceRepository("VpxClient.vpxClientStrings", typeof(FormJoinDomain).Assembly);

      private const int PADDING = 12;
      private const int LABEL_WIDTH = 110;

      private readonly TextBox mDomain = new TextBox();
      private readonly TextBox mUsername = new TextBox();
      private readonly TextBox mPassword = new TextBox();

      public FormJoinDomain()
      {
         // The title and the first row's label use the same string.
         Text = sStrings.GetString("HostConfig.FormAuthSettings.JoinDomain");
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         ClientSize = new Size(380, 150);

         // Only SetDomainName fills the domain box; the user can't edit it.
         mDomain.ReadOnly = true;
         mPassword.UseSystemPasswordChar = true;
         AddRow(0, sStrings.GetString("HostConfig.FormAuthSettings.JoinDomain"), mDomain);
         AddRow(1, sStrings.GetString("HostConfig.SecurityProfile.UserName"), mUsername);
         AddRow(2, sStrings.GetString("vpxClient.StaticProperty.Password"), mPassword);

         Button ok = new Button();
         ok.Text = sStrings.GetString("Common.Controls.DialogBox.Ok");
         ok.DialogResult = DialogResult.OK;
         Button cancel = new Button();
         cancel.Text = sStrings.GetString("Common.Controls.DialogBox.Cancel");
         cancel.DialogResult = DialogResult.Cancel;
         // Buttons are placed from the bottom right corner. With the default 75 by 23 button size,
         // Cancel sits at (293, 115) and OK sits 6 pixels to its left at (212, 115).
         cancel.Location = new Point(ClientSize.Width - PADDING - cancel.Width, ClientSize.Height - PADDING - cancel.Height);
         ok.Location = new Point(cancel.Left - 6 - ok.Width, cancel.Top);
         Controls.Add(ok);
         Controls.Add(cancel);
         AcceptButton = ok;
         CancelButton = cancel;
         // Focus starts in the user name box.
         ActiveControl = mUsername;
      }

      public string Username
      {
         // Returned as typed, not trimmed; Password likewise.
         get { return mUsername.Text; }
      }

      public string Password
      {
         get { return mPassword.Text; }
      }

      public void SetDomainName(string domainName)
      {
         // Null clears the box.
         mDomain.Text = domainName ?? string.Empty;
      }

      private void AddRow(int row, string text, TextBox box)
      {
         // Rows are 30 pixels apart, at 12, 42 and 72; the label sits 3 pixels lower to line up
         // with its text box.
         int top = PADDING + row * 30;
         Label label = new Label();
         label.Text = text;
         label.AutoSize = false;
         label.Location = new Point(PADDING, top + 3);
         label.Size = new Size(LABEL_WIDTH, 20);
         box.Location = new Point(PADDING + LABEL_WIDTH, top);
         // Each box fills the rest of the row: 380 - 24 - 110 = 246 pixels.
         box.Width = ClientSize.Width - 2 * PADDING - LABEL_WIDTH;
         Controls.Add(label);
         Controls.Add(box);
      }
   }
}
