/*
 * Wizard page for joining a Windows guest either to a workgroup or to a domain with an
 * administrator account and password. OnActivate fills the controls from the Sysprep identity's
 * identification. Every change runs UpdateState to enable the matching fields and the Next button.
 * ValidateData writes the chosen mode back and clears the fields of the other mode. The
 * Identification property creates the identification on first use, so reads and writes always act
 * on the spec's own object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using Resource = VpxClient.Common.Localization.Resource;

namespace VpxClient.ImageCustomization
{
   /// <summary>
   /// Wizard page for how a Windows guest joins the network: a workgroup by name, or a domain
   /// with the account that may add computers to it. It writes the identification of the spec's
   /// Sysprep identity when the page is validated.
   /// </summary>
   public class WzCustomizeDomain : TocWzPage
   {
      /// <summary>
      /// Prefix of every resource key this page reads.
      /// </summary>
      private const string ResourcePrefix = "ImageCustomization.WzCustomizeDomain.";

      private RadioButton mRadWorkgroup;
      private TextBox mTxtWorkgroup;
      private RadioButton mRadDomain;
      private TextBox mTxtDomain;
      private Label mLblUser;
      private TextBox mTxtUser;
      private Label mLblPassword;
      private TextBox mTxtPassword;
      private Label mLblConfirm;
      private TextBox mTxtConfirm;

      public WzCustomizeDomain(TocWizard wizard)
         : base(wizard)
      {
         InitializeComponent();
         mTitle = Resource.GetString(ResourcePrefix + "Title");
         mSubtitle = Resource.GetString(ResourcePrefix + "SubTitle");
         mTocEntry = mTitle;
         mPageContextID = "IDH_GUEST_DOMAIN";
      }

      /// <summary>
      /// Every text box re-runs UpdateState as it is typed in, so the Next button follows the text.
      /// </summary>
      private TextBox AddText(string name, int x, int y, bool password)
      {
         TextBox text = new TextBox();
         text.Location = new Point(x, y);
         text.Name = name;
         text.Size = new Size(220, 20);
         text.UseSystemPasswordChar = password;
         text.TextChanged += new EventHandler(OnChanged);
         Controls.Add(text);
         return text;
      }

      private Label AddLabel(string key, int x, int y)
      {
         Label label = new Label();
         label.AutoSize = true;
         // Shifted down 3 pixels to line up with the text box placed at the same y.
         label.Location = new Point(x, y + 3);
         label.Text = Resource.GetString(ResourcePrefix + key);
         Controls.Add(label);
         return label;
      }

      /// <summary>
      /// The radio buttons share this page as parent, so checking one unchecks the other; both
      /// re-run UpdateState.
      /// </summary>
      private RadioButton AddRadio(string name, string key, int y)
      {
         RadioButton radio = new RadioButton();
         radio.AutoSize = true;
         radio.Location = new Point(8, y);
         radio.Name = name;
         radio.Text = Resource.GetString(ResourcePrefix + key);
         radio.CheckedChanged += new EventHandler(OnChanged);
         Controls.Add(radio);
         return radio;
      }

      /// <summary>
      /// Rows sit at y 8, 40, 72, 100 and 128; boxes start at x 180, and the account labels are
      /// indented under the domain choice.
      /// </summary>
      private void InitializeComponent()
      {
         SuspendLayout();
         mRadWorkgroup = AddRadio("mRadWorkgroup", "Workgroup", 8);
         mTxtWorkgroup = AddText("mTxtWorkgroup", 180, 8, false);
         mRadDomain = AddRadio("mRadDomain", "Domain", 40);
         mTxtDomain = AddText("mTxtDomain", 180, 40, false);
         mLblUser = AddLabel("UserName", 28, 72);
         mTxtUser = AddText("mTxtUser", 180, 72, false);
         mLblPassword = AddLabel("Password", 28, 100);
         mTxtPassword = AddText("mTxtPassword", 180, 100, true);
         mLblConfirm = AddLabel("ConfirmPassword", 28, 128);
         mTxtConfirm = AddText("mTxtConfirm", 180, 128, true);
         Name = "WzCustomizeDomain";
         ResumeLayout(false);
         PerformLayout();
      }

      private Vmomi.Vm.Customization.Identification Identification
      {
         get
         {
            // Identity must be a Sysprep for this cast to succeed; otherwise it throws, which
            // OnActivate reports as a read error.
            Vmomi.Vm.Customization.Sysprep sysprep = (Vmomi.Vm.Customization.Sysprep)((WzCustomize)mWizard).SpecData.Identity;
            if (sysprep.Identification == null)
            {
               // The new identification is stored on the spec, so writes through this property
               // land there.
               sysprep.Identification = Vmomi.Vm.Customization.Identification.NewInstance();
            }
            return sysprep.Identification;
         }
      }

      /// <summary>
      /// Fills the controls from the spec each time the page is shown.
      /// </summary>
      public override void OnActivate()
      {
         try
         {
            Vmomi.Vm.Customization.Identification id = Identification;
            // A non-empty JoinDomain selects domain mode. For example, JoinDomain corp with
            // JoinWorkgroup null checks Domain and leaves the workgroup box empty.
            bool domain = !string.IsNullOrEmpty(id.JoinDomain);
            mRadDomain.Checked = domain;
            mRadWorkgroup.Checked = !domain;
            mTxtWorkgroup.Text = id.JoinWorkgroup ?? string.Empty;
            mTxtDomain.Text = id.JoinDomain ?? string.Empty;
            mTxtUser.Text = id.DomainAdmin ?? string.Empty;
            // Passwords are never read back into the boxes, so they must be typed again each time
            // the page is shown.
            mTxtPassword.Text = mTxtConfirm.Text = string.Empty;
         }
         catch (Exception e)
         {
            VpxClient.Common.Util.Helper.ConsumeException(e);
            Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
         }
         // Runs even after a read error, so the controls and Next match whatever the boxes now
         // hold.
         UpdateState();
         mWizard.FocusNext();
      }

      private void OnChanged(object sender, EventArgs e)
      {
         UpdateState();
      }

      private void UpdateState()
      {
         bool domain = mRadDomain.Checked;
         mTxtWorkgroup.Enabled = !domain;
         // The domain, account and password fields are usable only in domain mode, and the
         // workgroup box only in workgroup mode.
         mTxtDomain.Enabled = mTxtUser.Enabled = mTxtPassword.Enabled = mTxtConfirm.Enabled = domain;
         mLblUser.Enabled = mLblPassword.Enabled = mLblConfirm.Enabled = domain;
         // Next needs a non-blank domain and user in domain mode, or a non-blank workgroup
         // otherwise. Whitespace alone counts as blank, and the password is not required here.
         mWizard.NextEnabled = domain ?
            (mTxtDomain.Text.Trim().Length != 0 && mTxtUser.Text.Trim().Length != 0) :
            mTxtWorkgroup.Text.Trim().Length != 0;
      }

      public override PageValidationResult ValidateData()
      {
         Vmomi.Vm.Customization.Identification id = Identification;
         if (mRadDomain.Checked)
         {
            // Compared without trimming, so two empty boxes match.
            if (mTxtPassword.Text != mTxtConfirm.Text)
            {
               Dialogs.ShowError(Resource.GetString(ResourcePrefix + "PasswordMismatch"), mTitle);
               return PageValidationResult.Failure;
            }
            // Clearing the workgroup leaves the identification holding one mode only; names are
            // trimmed, but the password is kept exactly as typed.
            id.JoinWorkgroup = null;
            id.JoinDomain = mTxtDomain.Text.Trim();
            id.DomainAdmin = mTxtUser.Text.Trim();
            Vmomi.Vm.Customization.Password password = Vmomi.Vm.Customization.Password.NewInstance();
            // Marked as plain text, since the value is the typed password itself.
            password.PlainText = true;
            password.Value = mTxtPassword.Text;
            id.DomainAdminPassword = password;
         }
         else
         {
            // Workgroup mode drops the domain, account and password from the spec.
            id.JoinWorkgroup = mTxtWorkgroup.Text.Trim();
            id.JoinDomain = null;
            id.DomainAdmin = null;
            id.DomainAdminPassword = null;
         }
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Adds a single row for the chosen mode and its trimmed name; the account and password are
      /// not listed.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         ListViewItem item;
         if (mRadDomain.Checked)
         {
            item = new ListViewItem(Resource.GetString(ResourcePrefix + "SummaryDomain"));
            item.SubItems.Add(mTxtDomain.Text.Trim());
         }
         else
         {
            item = new ListViewItem(Resource.GetString(ResourcePrefix + "SummaryWorkgroup"));
            item.SubItems.Add(mTxtWorkgroup.Text.Trim());
         }
         list.Items.Add(item);
      }
   }
}
