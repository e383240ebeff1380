using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// What the easy-install pages for a Windows and a Linux guest share: text rows whose values
   /// go into the easy-install configuration when the page is validated, two of them a password
   /// and its confirmation. Each row is listed in the summary, but the passwords.
   /// </summary>
   public abstract class NWzGuestInfoPage : TocWzPage
   {
      protected NWz mNWz;
      private int mNextRow;

      protected NWzGuestInfoPage()
      {
      }

      protected NWzGuestInfoPage(TocWizard myBoss, string prefix, string helpId)
         : base(myBoss)
      {
         mNWz = (NWz)myBoss;
         mGroupDepth = 0;
         mTitle = Resource.GetString(prefix + "Title");
         mSubtitle = Resource.GetString(prefix + "Subtitle");
         mTocEntry = Resource.GetString(prefix + "TOCentry");
         mPageContextID = helpId;
      }

      protected TextBox AddRow(string labelKey, bool password)
      {
         Label label = new Label();
         label.AutoSize = true;
         label.Location = new Point(8, 11 + mNextRow * 28);
         label.Text = Resource.GetString(labelKey);
         TextBox text = new TextBox();
         text.Location = new Point(160, 8 + mNextRow * 28);
         text.Size = new Size(220, 20);
         text.UseSystemPasswordChar = password;
         text.Tag = labelKey;
         Controls.Add(label);
         Controls.Add(text);
         mNextRow++;
         return text;
      }

      protected GOSInstall.EasyInstallConfigSpec Config
      {
         get { return mNWz.EasyInstall.Config; }
      }

      /// <summary>
      /// The rows shown in the summary.
      /// </summary>
      protected abstract TextBox[] SummaryRows { get; }

      protected bool PasswordsMatch(TextBox password, TextBox confirm)
      {
         if (password.Text == confirm.Text)
         {
            return true;
         }
         Dialogs.ShowError(Resource.GetString("VMConfig.NWzGuestInfoPage.PasswordMismatch"), mTitle);
         return false;
      }

      public override void AddSummaryItems(ListView list)
      {
         foreach (TextBox row in SummaryRows)
         {
            ListViewItem item = new ListViewItem(Resource.GetString((string)row.Tag));
            item.SubItems.Add(row.Text.Trim());
            list.Items.Add(item);
         }
      }
   }
}
