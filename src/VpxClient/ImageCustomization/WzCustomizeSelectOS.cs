/*
 * Lets the user pick a guest OS from two localized entries and enter a spec name and description,
 * storing them in the WzCustomize wizard's SpecInfo. OnActivate reloads the text boxes from
 * SpecInfo, and the name, OS and name-group visibility handlers each call SetNextEnabled, which
 * gates Next on a chosen OS plus a non-blank name while the group is visible. ValidateData repeats
 * those checks and stores trimmed values. An OS or custom-sysprep change runs
 * InitializeSpecification and then asks the wizard to rethread from this page. The
 * mSuppressInitialization flag, set through SuppressInitialization, is the one piece of state
 * shared between callers and that rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.ImageCustomization
{
   /// <summary>
   /// Wizard page choosing the guest OS type and the spec name and description, and building fresh
   /// spec data when the OS or sysprep choice changes.
   /// </summary>
   public class WzCustomizeSelectOS :  TocWzPage
   {
      public WzCustomizeSelectOS(TocWizard wizard) : base(wizard)
      {
         InitializeComponent();

         mTitle = Resource.GetString("ImageCustomization.WzCustomizeSelectOS.Title");
         mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeSelectOS.SubTitle");
         mTocEntry = Resource.GetString("ImageCustomization.WzCustomizeSelectOS.Toc");

         // Replaces the designer's items with localized names; the guest OS is matched by this
         // display text elsewhere.
         mGuestOs.Items.Clear();
         mGuestOs.Items.AddRange(new object[] {
                Resource.GetString("ImageCustomization.WzCustomizeGuestOS.Windows"),
                Resource.GetString("ImageCustomization.WzCustomizeGuestOS.Linux")});
         mName.Focus();
         
         mPageContextID = "IDH_GUEST_PROP";
      }

      /// <summary>
      /// Write-only; setting it true makes the next OS or sysprep change keep the current SpecData
      /// instead of rebuilding it.
      /// </summary>
      public bool SuppressInitialization
      {
         set { mSuppressInitialization = value; }
      }

      public string GuestOS
      {
         get
         {
            // SelectedIndex is -1 until an OS is chosen, so the getter returns null rather than
            // indexing Items.
            int i = mGuestOs.SelectedIndex;
            if (i < 0)
            {
               return null;
            }
            return mGuestOs.Items[i].ToString();
         }
         // Values that match no item leave the current selection unchanged.
         set
         {
            // Prevent possible strange selections from cut and paste actions
            for (int i = 0; i < mGuestOs.Items.Count; i++)
            {
               Object item = mGuestOs.Items[i];
               if (value == item.ToString())
               {
                  mGuestOs.SelectedIndex = i;
                  return;
               }
            }
         }
      }

      public bool HideCustomizationSpec
      {
         // When the name group is hidden a blank name no longer blocks Next or validation.
         set { groupBox2.Visible = !value; }
      }

      #region Overrides
      public override void OnActivate()
      {
         WzCustomize wizard = (WzCustomize)mWizard;

         // Runs on every activation, so the boxes always show what ValidateData or
         // InitializeSpecification last stored in SpecInfo.
         mName.Text = wizard.SpecInfo.Name;
         mDescription.Text = wizard.SpecInfo.Description;
         mName.Select();
         // Only fills the selection on first visit, so a choice the user already made survives
         // returning to this page.
         if (-1 == mGuestOs.SelectedIndex)
         {
            if (wizard.GuestOS != GuestOSType.none)
            {
               // FindStringExact returns -1 when the stored type matches no item, which leaves the
               // combo empty.
               mGuestOs.SelectedIndex = mGuestOs.FindStringExact(wizard.SpecInfo.Type);
            }
            else
            {
               mGuestOs.SelectedIndex = -1;
            }
         }
          
         SetNextEnabled();

      }

      protected override void OnSizeChanged(EventArgs e)
      {
         SuspendLayout();

         base.OnSizeChanged(e);

         ResumeLayout();
      }
      #endregion

      protected void SetNextEnabled()
      {
         // Example: a name of "  " with the group visible trims to length 0 and disables Next; the
         // same name with the group hidden and an OS selected enables it.
         mWizard.NextEnabled = (((mName.Text.Trim().Length > 0) || (!groupBox2.Visible))
            && (mGuestOs.SelectedIndex != -1));

         WzCustomize wizard = (WzCustomize)mWizard;

         // Custom sysprep only applies once an OS is chosen and it is not the literal text
         // "Linux".
         mUseCustomSysprep.Enabled = ( mGuestOs.SelectedIndex != -1 ) 
            && ( mGuestOs.Text != "Linux" );
         
      }

      #region Overrides
      public override PageValidationResult ValidateData()
      {
         if (mGuestOs.SelectedIndex == -1)
         {
            return PageValidationResult.Failure;
         }
         if ((mName.Text.Trim().Length <= 0) && (groupBox2.Visible))
         {
            return PageValidationResult.Failure;
         }
         WzCustomize wizard = (WzCustomize)mWizard;

         // SpecInfo gets the trimmed text, but the text boxes keep whatever spaces the user typed.
         wizard.SpecInfo.Name = mName.Text.Trim();
         wizard.SpecInfo.Description = mDescription.Text.Trim();

         return PageValidationResult.Success;
      }
      #endregion

      /// <summary>
      /// Copies the current name, description and OS display text into SpecInfo and the wizard
      /// before the optional rebuild; SpecInfo.Type holds the display text that OnActivate later
      /// matches with FindStringExact.
      /// </summary>
      private void InitializeSpecification()
      {
         WzCustomize wizard = (WzCustomize)mWizard;

         wizard.SpecInfo.Name = mName.Text.Trim();
         wizard.SpecInfo.Description = mDescription.Text.Trim();
         wizard.SpecInfo.Type = mGuestOs.Text;
         wizard.SetGuestOS(mGuestOs.Text);

         // Suppression lasts for one change only: it is cleared here, so the next change rebuilds
         // the spec data.
         if (mSuppressInitialization)
         {
            mSuppressInitialization = false;
         }
         else
         {
            // The rebuild uses the checkbox state at the moment of the call, so toggling custom
            // sysprep after picking an OS rebuilds SpecData a second time.
            Utilities.InitializeSpecification(wizard.SpecData, mGuestOs.Text, mUseCustomSysprep.Checked );
         }
      }

      /// <summary>
      /// The name row is added even when the name group is hidden, in which case it shows whatever
      /// trimmed text the box holds, possibly empty.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         ListViewItem item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeSelectOS.Summary1"));
         item.SubItems.Add(mGuestOs.Text);
         list.Items.Add(item);

         item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeSelectOS.Summary2"));
         item.SubItems.Add(mName.Text.Trim());
         list.Items.Add(item);
      }

      #region Dialog framework generated code
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeSelectOS));
         this.label1 = new System.Windows.Forms.Label();
         this.mName = new System.Windows.Forms.TextBox();
         this.mGuestOs = new System.Windows.Forms.ComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.mDescription = new System.Windows.Forms.TextBox();
         this.mUseCustomSysprep = new System.Windows.Forms.CheckBox();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.groupBox2.SuspendLayout();
         this.SuspendLayout();
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mName
         // 
         resources.ApplyResources(this.mName, "mName");
         this.mName.Name = "mName";
         this.mName.TextChanged += new System.EventHandler(this.mName_TextChanged);
         // 
         // mGuestOs
         // 
         resources.ApplyResources(this.mGuestOs, "mGuestOs");
         this.mGuestOs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mGuestOs.Items.AddRange(new object[] {
            resources.GetString("mGuestOs.Items"),
            resources.GetString("mGuestOs.Items1")});
         this.mGuestOs.Name = "mGuestOs";
         this.mGuestOs.SelectedIndexChanged += new System.EventHandler(this.mGuestOs_SelectedIndexChanged);
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // mDescription
         // 
         this.mDescription.AcceptsReturn = true;
         resources.ApplyResources(this.mDescription, "mDescription");
         this.mDescription.Name = "mDescription";
         // 
         // mUseCustomSysprep
         // 
         resources.ApplyResources(this.mUseCustomSysprep, "mUseCustomSysprep");
         this.mUseCustomSysprep.Name = "mUseCustomSysprep";
         this.mUseCustomSysprep.CheckedChanged += new System.EventHandler(this.mUseCustomSysprep_CheckedChanged);
         // 
         // groupBox1
         // 
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // groupBox2
         // 
         resources.ApplyResources(this.groupBox2, "groupBox2");
         this.groupBox2.Controls.Add(this.mName);
         this.groupBox2.Controls.Add(this.mDescription);
         this.groupBox2.Controls.Add(this.label1);
         this.groupBox2.Controls.Add(this.label3);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.TabStop = false;
         this.groupBox2.VisibleChanged += new System.EventHandler(this.groupBox2_VisibleChanged);
         // 
         // WzCustomizeSelectOS
         // 
         this.BackColor = System.Drawing.SystemColors.Control;
         this.Controls.Add(this.mUseCustomSysprep);
         this.Controls.Add(this.mGuestOs);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.groupBox2);
         resources.ApplyResources(this, "$this");
         this.Name = "WzCustomizeSelectOS";
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      private Label label1;
      private TextBox mName;
      private ComboBox mGuestOs;
      private Label label3;
      private TextBox mDescription;
      private CheckBox mUseCustomSysprep;
      private GroupBox groupBox1;
      private GroupBox groupBox2;

      private Container components = null;
      /// <summary>
      /// Set through SuppressInitialization and cleared by the next InitializeSpecification call.
      /// </summary>
      private bool mSuppressInitialization;

      private void mName_TextChanged(object sender, EventArgs e)
      {
         SetNextEnabled();
      }

      private void mGuestOs_SelectedIndexChanged(object sender, EventArgs e)
      {
         SetNextEnabled();
         
         // Changing the OS rebuilds the spec data, then the wizard is rethreaded so the pages that
         // follow match the new OS.
         InitializeSpecification();

         WzCustomize wizard = (WzCustomize)mWizard;
         wizard.Rethread( this );
      }

      private void groupBox2_VisibleChanged(object sender, EventArgs e)
      {
         SetNextEnabled();
      }

      /// <summary>
      /// Next does not depend on this checkbox, so SetNextEnabled is not called here; only the spec
      /// data and the page sequence are refreshed.
      /// </summary>
      private void mUseCustomSysprep_CheckedChanged(object sender, EventArgs e)
      {
         InitializeSpecification();

         WzCustomize wizard = (WzCustomize)mWizard;
         wizard.Rethread( this );
      }
   }
}
