using System;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.HostProfile
{
   /// <summary>
   /// A password parameter of a host profile policy: the parameter's label beside a masked text
   /// box, and a second masked box below it to type the password again. The editors read the
   /// password only when both boxes agree (IsValidPassword).
   /// </summary>
   public class PasswordControl : UserControl
   {
      private readonly Label mLabel;
      private readonly TextBox mTxtPassword;
      private readonly TextBox mTxtConfirmPassword;

      public PasswordControl()
      {
         mLabel = new Label();
         mTxtPassword = new TextBox();
         mTxtConfirmPassword = new TextBox();

         mLabel.AutoSize = false;
         mLabel.TextAlign = ContentAlignment.MiddleLeft;
         mTxtPassword.UseSystemPasswordChar = true;
         mTxtConfirmPassword.UseSystemPasswordChar = true;

         SuspendLayout();
         Controls.Add(mLabel);
         Controls.Add(mTxtPassword);
         Controls.Add(mTxtConfirmPassword);
         Height = 2 * mTxtPassword.Height + 3;
         ResumeLayout(false);
         LayoutRows();
      }

      /// <summary>
      /// The label text shown left of the password box.
      /// </summary>
      public string Label
      {
         get { return mLabel.Text; }
         set { mLabel.Text = value; }
      }

      /// <summary>
      /// Width of the label column; the text boxes take the rest of the control's width.
      /// </summary>
      public int LabelWidth
      {
         get { return mLabel.Width; }
         set
         {
            mLabel.Width = value;
            LayoutRows();
         }
      }

      /// <summary>
      /// The password typed. Setting it fills both boxes, so a stored password reads as valid.
      /// </summary>
      public string Password
      {
         get { return mTxtPassword.Text; }
         set
         {
            mTxtPassword.Text = value;
            mTxtConfirmPassword.Text = value;
         }
      }

      /// <summary>
      /// Whether the password and its confirmation are the same.
      /// </summary>
      public bool IsValidPassword()
      {
         return String.Equals(mTxtPassword.Text, mTxtConfirmPassword.Text, StringComparison.Ordinal);
      }

      protected override void OnSizeChanged(EventArgs e)
      {
         base.OnSizeChanged(e);
         LayoutRows();
      }

      private void LayoutRows()
      {
         if (mLabel == null)
         {
            return;
         }
         int boxWidth = Math.Max(0, Width - mLabel.Width);
         mLabel.Location = new Point(0, 0);
         mLabel.Height = mTxtPassword.Height;
         mTxtPassword.Location = new Point(mLabel.Width, 0);
         mTxtPassword.Width = boxWidth;
         mTxtConfirmPassword.Location = new Point(mLabel.Width, mTxtPassword.Height + 3);
         mTxtConfirmPassword.Width = boxWidth;
      }
   }
}
