/*
 * Wizard page with one check box for host lockdown mode. Its state is written to the wizard's
 * DisableAdmin when the page is validated, and it is read directly for the summary row.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.AddHostWizard
{
   /// <summary>
   /// This page holds the lockdown mode choice. The wizard adds it only for hosts that support
   /// disabling admin access.
   /// </summary>
   public class NWzDisableAdminSetting : TocWzPage
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.CheckBox mchkEnableLockDownMode;
      private System.Windows.Forms.Label staticLabelExplanation;

      /// <summary>
      /// Builds the controls only. Header texts and the explanation are set only by the wizard
      /// constructor.
      /// </summary>
      public NWzDisableAdminSetting()
      {
         InitializeComponent();
      }

      public NWzDisableAdminSetting(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();

         // our page settings
         mGroupDepth    = 0;

         //
         // Header Information
         //
         mTocEntry      = Resource.GetString("AddHostWizard.PageDisableAdmin.TOCEntry");
         mTitle         = Resource.GetString("AddHostWizard.PageDisableAdmin.Title");
         mSubtitle      = Resource.GetString("AddHostWizard.PageDisableAdmin.Subtitle");

         staticLabelExplanation.Text = Resource.GetString("AddHostWizard.NWzDisableAdminSetting.Explanation");
      }

      public override PageValidationResult ValidateData()
      {
         // The page must belong to an NWz wizard; with any other wizard the cast yields null and
         // the next line throws.
         NWz myWizard   = mWizard as NWz;
         // The choice is copied to the wizard only when the page is turned. SetTaskAction picks
         // the add method from this value.
         myWizard.DisableAdmin = mchkEnableLockDownMode.Checked;

         return PageValidationResult.Success;
      }

      public override void AddSummaryItems(ListView list)
      {
         // Adds one row: the lockdown label, with the enabled or disabled text as its value.
         ListViewItem item = new ListViewItem(Resource.GetString("AddHostWizard.NWzDisableAdminSetting.HostLockdownMode"));

         // The summary reads the check box directly, so it shows the current state even before the
         // page has been turned.
         if (mchkEnableLockDownMode.Checked)
            item.SubItems.Add(Resource.GetString("AddHostWizard.NWzDisableAdminSetting.EnableHostLockdown"));
         else
            item.SubItems.Add(Resource.GetString("AddHostWizard.NWzDisableAdminSetting.DisableHostLockdown"));

         list.Items.Add(item);
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose( disposing );
      }


      #region DesignerCode

      /// <summary>
      /// Positions, sizes and texts of the group box, label and check box come from this page's
      /// resource file through ApplyResources. The explanation text is replaced afterwards by the
      /// wizard constructor.
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzDisableAdminSetting));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.staticLabelExplanation = new System.Windows.Forms.Label();
            this.mchkEnableLockDownMode = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.staticLabelExplanation);
            this.groupBox1.Controls.Add(this.mchkEnableLockDownMode);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // staticLabelExplanation
            // 
            resources.ApplyResources(this.staticLabelExplanation, "staticLabelExplanation");
            this.staticLabelExplanation.Name = "staticLabelExplanation";
            // 
            // mchkEnableLockDownMode
            // 
            resources.ApplyResources(this.mchkEnableLockDownMode, "mchkEnableLockDownMode");
            this.mchkEnableLockDownMode.Name = "mchkEnableLockDownMode";
            this.mchkEnableLockDownMode.UseVisualStyleBackColor = true;
            // 
            // NWzDisableAdminSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "NWzDisableAdminSetting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

      }

      #endregion
   }
}
