/*
 * Collects the account details for an unattended Linux guest install and stores them in the shared
 * easy-install Config when the page is validated. The base page builds the rows in order through
 * AddRow, with true given for the four password rows, and checks each password against its
 * confirmation through PasswordsMatch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Easy-install page for a Linux guest: the user name with its password, and the root
   /// password.
   /// </summary>
   public class NWzLinuxInfoPage : NWzGuestInfoPage
   {
      private TextBox mTxtUser;
      private TextBox mTxtPassword;
      private TextBox mTxtConfirm;
      private TextBox mTxtRootPassword;
      private TextBox mTxtRootConfirm;

      public NWzLinuxInfoPage(TocWizard myBoss)
         : base(myBoss, "VMConfig.NWzLinuxInfoPage.", "IDH_EZINSTALL_LINUX")
      {
         mTxtUser = AddRow("VMConfig.NWzLinuxInfoPage.UserName", false);
         mTxtPassword = AddRow("VMConfig.NWzLinuxInfoPage.Password", true);
         mTxtConfirm = AddRow("VMConfig.NWzLinuxInfoPage.ConfirmPassword", true);
         mTxtRootPassword = AddRow("VMConfig.NWzLinuxInfoPage.RootPassword", true);
         mTxtRootConfirm = AddRow("VMConfig.NWzLinuxInfoPage.ConfirmRootPassword", true);
      }

      protected override TextBox[] SummaryRows
      {
         // Only the user name is offered as a summary row; the password rows are left out.
         get { return new TextBox[] { mTxtUser }; }
      }

      public override void OnActivate()
      {
         base.OnActivate();
         // Only the user name is reloaded here; the password boxes keep whatever they held before.
         mTxtUser.Text = Config.AdminUserName ?? string.Empty;
         mWizard.NextEnabled = true;
      }

      public override PageValidationResult ValidateData()
      {
         // Both pairs are checked before anything is written, so a mismatch in either pair leaves
         // Config untouched.
         if (!PasswordsMatch(mTxtPassword, mTxtConfirm) || !PasswordsMatch(mTxtRootPassword, mTxtRootConfirm))
         {
            return PageValidationResult.Failure;
         }
         // The name is trimmed, but the passwords are stored exactly as typed, so surrounding
         // spaces stay part of them.
         Config.AdminUserName = mTxtUser.Text.Trim();
         Config.AdminPassword = mTxtPassword.Text;
         Config.RootPassword = mTxtRootPassword.Text;
         return PageValidationResult.Success;
      }
   }
}
