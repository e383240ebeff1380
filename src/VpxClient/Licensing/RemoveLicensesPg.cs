/*
 * A wizard page hosting one RemoveLicensesPgControl, which the wizard constructor binds to the
 * parent wizard's license editor. Activation refreshes the control before the base activation
 * runs. Validation returns only the control's boolean result, mapped to Success or Failure.
 */
using System.Text;

using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

using WizardFramework = VpxClientCommon.WizardFramework;

namespace VpxClient.Licensing
{
   public class RemoveLicensesPg : TocWzPage
   {
      #region Public members

      /// <summary>
      /// Parameterless constructor: no parent wizard, so mParent stays null and the control is not
      /// initialised.
      /// </summary>
      public RemoveLicensesPg()
      {
         this.InitializeComponent();
         mPageContextID = "IDH_LICENSE_REMOVE";
      }

      public RemoveLicensesPg(TocWizard parent)
         : base(parent)
      {
         // The parent must be a LicenseManagerWizard, or this cast throws.
         mParent = (LicenseManagerWizard)parent;  // store parent wizard

         this.InitializeComponent();

         // InitializeComponent must run first, because it creates the control.
         this.mRemoveLicensesControl.Init(mParent.LicenseEditor);

         mGroupDepth = 0;
         mTitle = Resource.GetString("Licensing.LicenseWizard.RemoveLicensePage.Title");
         mSubtitle = Resource.GetString("Licensing.LicenseWizard.RemoveLicensePage.Subtitle");
         mTocEntry = Resource.GetString("Licensing.LicenseWizard.RemoveLicensePage.TocEntry");
         mPageContextID = "IDH_LICENSE_REMOVE";
      }

      public override void OnActivate()
      {
         // Refresh the control before the base activation runs.
         mRemoveLicensesControl.Activate();
         base.OnActivate();
      }

      public override PageValidationResult ValidateData()
      {
         // True maps to Success and false to Failure; no other result is returned.
         return mRemoveLicensesControl.ValidateData() ? PageValidationResult.Success : PageValidationResult.Failure;
      }

      #endregion

      #region Private members and functions

      /// <summary>
      /// Readonly and set only by the wizard constructor, so it stays null for a page built without
      /// a parent.
      /// </summary>
      private readonly LicenseManagerWizard mParent;
      private System.ComponentModel.IContainer components;


      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Child control resources are applied by its name, and page resources by "$this".
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveLicensesPg));
          this.mRemoveLicensesControl = new VpxClient.Licensing.RemoveLicensesPgControl();
          this.SuspendLayout();
          // 
          // mRemoveLicensesControl
          // 
          resources.ApplyResources(this.mRemoveLicensesControl, "mRemoveLicensesControl");
          this.mRemoveLicensesControl.Name = "mRemoveLicensesControl";
          // 
          // RemoveLicensesPg
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.mRemoveLicensesControl);
          this.Name = "RemoveLicensesPg";
          this.ResumeLayout(false);

      }

      /// <summary>
      /// Both constructors call InitializeComponent, so this field is set once construction ends.
      /// </summary>
      private RemoveLicensesPgControl mRemoveLicensesControl;

      #endregion
   }
}
