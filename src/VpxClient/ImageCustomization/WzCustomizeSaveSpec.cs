/*
 * Lets the user choose whether the customization spec built by the wizard is saved, and with what
 * name and description. On load, the ModifyCustSpecs privilege on the inventory root decides
 * whether the save option starts checked and editable, or is cleared and locked. SetNextEnabled
 * and the checkbox handler share one rule: Next is enabled when saving is off, or when the trimmed
 * name is non-blank. ValidateData trims the inputs and checks the name against the server's
 * CustomizationSpecManager. It then writes the name and description into the wizard's SpecInfo,
 * and AddSummaryItems reports the name only when saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using Helper = VpxClient.Common.Util.Helper;


namespace VpxClient.ImageCustomization
{
   public class WzCustomizeSaveSpec :  TocWzPage
   {
      public WzCustomizeSaveSpec(TocWizard wizard) : base(wizard)
      {
         InitializeComponent();

         mTitle = Resource.GetString("ImageCustomization.WzCustomizeSaveSpec.Title");
         mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeSaveSpec.SubTitle");
         mTocEntry = mTitle;
         mPageContextID = "IDH_GUEST_SAVE_SPEC";

         mName.Focus();
      }

      /// <summary>
      /// Mirrors the checkbox; ValidateData uses it to skip all checks and leave SpecInfo untouched
      /// when saving is off.
      /// </summary>
      public bool Save
      {
         get { return mSaveSpec.Checked; }
      }

      #region Overrides
      protected override void  OnLoad(EventArgs e)
      {
          base.OnLoad(e);

          // Without the privilege the checkbox is disabled as well as cleared, so the user cannot
          // opt into saving on this page.
          if (CheckModifyCustSpecsPrivilege())
          {
             mSaveSpec.Checked = true;      
             mName.Enabled = true;
             mDescription.Enabled = true;
          }
          else
          {
             mSaveSpec.Checked = false;
             mSaveSpec.Enabled = false;
             mName.Enabled = false;
             mDescription.Enabled = false;
          }
      }

      /// <summary>
      /// Re-applies the Next rule each time the page is shown, since the wizard may have changed
      /// the Next state on another page.
      /// </summary>
      public override void OnActivate()
      {
         SetNextEnabled();
      }

      /// <summary>
      /// Batches the child-control layout caused by the resize into one pass.
      /// </summary>
      protected override void OnSizeChanged(EventArgs e)
      {
         SuspendLayout();

         base.OnSizeChanged(e);

         ResumeLayout();
      }

      #endregion

      /// <summary>
      /// A name of only spaces counts as blank: for "   ", Trim gives length 0, so Next stays
      /// disabled while saving is checked.
      /// </summary>
      protected void SetNextEnabled()
      {
         if (!mSaveSpec.Checked)
         {
            mWizard.NextEnabled = true;
            mName.Enabled = false;
            mDescription.Enabled = false;
            mLabel1.Enabled = false;
            mLabel2.Enabled = false;
            return;
         }
         else
         {
            mName.Enabled = true;
            mDescription.Enabled = true;
            mLabel1.Enabled = true;
            mLabel2.Enabled = true;
         }
         mWizard.NextEnabled = mName.Text.Trim().Length > 0;
      }

      #region Overrides
      public override PageValidationResult ValidateData()
      {
         if (!Save)
         {
            return PageValidationResult.Success;
         }

         // Make sure name/description doesn't have leading/ending spaces.
         mName.Text = mName.Text.Trim();
         mDescription.Text = mDescription.Text.Trim();

         // Check name is not blank.
         if (mName.Text.Length <= 0 && mSaveSpec.Checked)
         {
            return PageValidationResult.Failure;
         }

         // Server does not allow specs to have duplicated names.
         bool ifNameUnique = CheckUniqueSpecName();
         if (!ifNameUnique)
         {
            return PageValidationResult.Failure;
         }

         // The cast requires the owning wizard to be a WzCustomize.
         WzCustomize wizard = (WzCustomize)mWizard;
         wizard.SpecInfo.Name = mName.Text;
         wizard.SpecInfo.Description = mDescription.Text;

         return PageValidationResult.Success;
      }
      #endregion

      /// <summary>
      /// Returns false only when the server reports the name already exists. Without read access to
      /// specs, it shows a warning and returns true, so the save goes ahead unchecked.
      /// </summary>
      private bool CheckUniqueSpecName()
      {
         if(HaveNameCheckPrivilege())
         {
            // Get a list of specs from the server.
            Vmomi.ServiceInstanceContent srviceContent = Service.ServiceInstanceContent;
            if (srviceContent.CustomizationSpecManager.Exists(mName.Text))
            {
               ShowDuplicateNameError();
               return false;
            }
            return true;
         }
         else
         {
            return ShowNameCheckWarrning();
         }
      }

      /// <summary>
      /// The privilege is tested on the root entity of the inventory, not on a specific folder or
      /// VM.
      /// </summary>
      private bool HaveNameCheckPrivilege()
      {
          Vmomi.ManagedEntity rootRef = (Vmomi.ManagedEntity)
              Service.Inventory.Root.ManagedObject;

          Boolean havePrivilege = Helper.CheckPrivilegeOnEntity(rootRef, 
              PrivilegeIds.VirtualMachine.Provisioning.ReadCustSpecs);

          if(havePrivilege)
          {
             return true;
          }

          return false;
       }
        
      private bool ShowNameCheckWarrning()
      {
          string warningString =
              Resource.GetString("ImageCustomization.WzCustomizeSaveSpec.NoPrivilegesForNameCheck");

          // The localized template takes the entered name as its first format argument.
          string warningToDisplay = string.Format(warningString, mName.Text);
          Dialogs.ShowWarning(warningToDisplay, mTitle, MessageBoxButtons.OK, 
              MessageBoxDefaultButton.Button1);
          // The warning only informs the user; validation still passes.
          return true;
      }
        
      private void ShowDuplicateNameError()
      {
          string message =
            Resource.GetString("ImageCustomization.WzCustomizeSaveSpec.DuplicateSpecName");
          message = string.Format(message, mName.Text);
          Dialogs.ShowError(message, mTitle);
      }

      /// <summary>
      /// The summary row appears only when saving is checked.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         if (mSaveSpec.Checked)
         {
            ListViewItem item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeSaveSpec.Summary"));
            item.SubItems.Add(mName.Text);
            list.Items.Add(item);
         }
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeSaveSpec));
         this.mLabel1 = new System.Windows.Forms.Label();
         this.mName = new System.Windows.Forms.TextBox();
         this.mLabel2 = new System.Windows.Forms.Label();
         this.mDescription = new System.Windows.Forms.TextBox();
         this.mSaveSpec = new System.Windows.Forms.CheckBox();
         this.SuspendLayout();
         // 
         // mLabel1
         // 
         resources.ApplyResources(this.mLabel1, "mLabel1");
         this.mLabel1.Name = "mLabel1";
         // 
         // mName
         // 
         resources.ApplyResources(this.mName, "mName");
         this.mName.Name = "mName";
         this.mName.TextChanged += new System.EventHandler(this.mName_TextChanged);
         // 
         // mLabel2
         // 
         resources.ApplyResources(this.mLabel2, "mLabel2");
         this.mLabel2.Name = "mLabel2";
         // 
         // mDescription
         // 
         this.mDescription.AcceptsReturn = true;
         resources.ApplyResources(this.mDescription, "mDescription");
         this.mDescription.Name = "mDescription";
         // 
         // mSaveSpec
         // 
         resources.ApplyResources(this.mSaveSpec, "mSaveSpec");
         this.mSaveSpec.Name = "mSaveSpec";
         this.mSaveSpec.CheckedChanged += new System.EventHandler(this.mSaveSpec_CheckedChanged);
         // 
         // WzCustomizeSaveSpec
         // 
         this.BackColor = System.Drawing.SystemColors.Control;
         this.Controls.Add(this.mSaveSpec);
         this.Controls.Add(this.mDescription);
         this.Controls.Add(this.mName);
         this.Controls.Add(this.mLabel1);
         this.Controls.Add(this.mLabel2);
         resources.ApplyResources(this, "$this");
         this.Name = "WzCustomizeSaveSpec";
         this.Load += new System.EventHandler(this.WzCustomizeSaveSpec_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      private Label mLabel1;
      private TextBox mName;
      private Label mLabel2;
      private TextBox mDescription;
      private CheckBox mSaveSpec;

      private Container components = null;

      private void mName_TextChanged(object sender, EventArgs e)
      {
         SetNextEnabled();
      }

      private void WzCustomizeSaveSpec_Load(object sender, EventArgs e)
      {
         SetNextEnabled();
      }

      /// <summary>
      /// Applies the same Next rule as SetNextEnabled and makes the name and description editable
      /// only while saving is checked.
      /// </summary>
      private void mSaveSpec_CheckedChanged(object sender, EventArgs e)
      {
         if (mSaveSpec.Checked)
         {
            mWizard.NextEnabled = mName.Text.Trim().Length > 0;
         }
         else
         {
            mWizard.NextEnabled = true;
         }
         mName.Enabled = mDescription.Enabled = mSaveSpec.Checked;
      }

      /// <summary>
      /// Checked on the inventory root, like the read privilege, and used once on load.
      /// </summary>
      private bool CheckModifyCustSpecsPrivilege()
      {
         Vmomi.ManagedEntity rootRef = (Vmomi.ManagedEntity)base.Service.Inventory.Root.ManagedObject;
         if(!Helper.CheckPrivilegeOnEntity(rootRef, PrivilegeIds.VirtualMachine.Provisioning.ModifyCustSpecs))
         {
            return false;
         }

         return true;
      }

   }
}
