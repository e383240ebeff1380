/*
 * Collects the registration details for an unattended Windows guest install: user name,
 * organization and product key, plus an administrator password entered twice. Activation refills
 * the three text rows from the shared Config. ValidateData writes all the values back only when
 * the two password boxes match.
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
   /// Easy-install page for a Windows guest: the user name, the organization, the product key
   /// and the administrator password.
   /// </summary>
   public class NWzWinXPInfoPage : NWzGuestInfoPage
   {
      private TextBox mTxtUser;
      private TextBox mTxtOrganization;
      private TextBox mTxtProductKey;
      private TextBox mTxtPassword;
      private TextBox mTxtConfirm;

      public NWzWinXPInfoPage(TocWizard myBoss)
         : base(myBoss, "VMConfig.NWzWinXPInfoPage.", "IDH_EZINSTALL_WINDOWS")
      {
         mTxtUser = AddRow("VMConfig.NWzWinXPInfoPage.UserName", false);
         mTxtOrganization = AddRow("VMConfig.NWzWinXPInfoPage.Organization", false);
         mTxtProductKey = AddRow("VMConfig.NWzWinXPInfoPage.ProductKey", false);
         mTxtPassword = AddRow("VMConfig.NWzWinXPInfoPage.Password", true);
         mTxtConfirm = AddRow("VMConfig.NWzWinXPInfoPage.ConfirmPassword", true);
      }

      protected override TextBox[] SummaryRows
      {
         // These three rows are offered for the summary; the password rows are left out.
         get { return new TextBox[] { mTxtUser, mTxtOrganization, mTxtProductKey }; }
      }

      public override void OnActivate()
      {
         base.OnActivate();
         mTxtUser.Text = Config.AdminUserName ?? string.Empty;
         mTxtOrganization.Text = Config.Organization ?? string.Empty;
         // The password boxes are not reloaded and keep whatever they held before.
         mTxtProductKey.Text = Config.ProductKey ?? string.Empty;
         // Next stays enabled even when fields are empty, because the password check happens only
         // in ValidateData.
         mWizard.NextEnabled = true;
      }

      public override PageValidationResult ValidateData()
      {
         // On a mismatch nothing is written, so Config keeps its earlier values.
         if (!PasswordsMatch(mTxtPassword, mTxtConfirm))
         {
            return PageValidationResult.Failure;
         }
         // The text rows are trimmed, but the password is stored exactly as typed.
         Config.AdminUserName = mTxtUser.Text.Trim();
         Config.Organization = mTxtOrganization.Text.Trim();
         Config.ProductKey = mTxtProductKey.Text.Trim();
         Config.AdminPassword = mTxtPassword.Text;
         return PageValidationResult.Success;
      }
   }
}
