/*
 * Shows whether vApp options are on for the virtual machine being edited and lets the user turn
 * them on or off with two radio buttons. Activate and EnableVAppOptions call Populate, which reads
 * the state from the config editor's output spec into the controls. Only rbEnable has a
 * CheckedChanged handler, and it writes the user's choice back into that spec. mReentranceGuard
 * lets Populate set the buttons without that handler treating the change as a user edit.
 */
using System.Windows.Forms;
using VpxClient.Common;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VmomiSupport;
using Vmomi.VApp;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.VMConfig
{
   public class OPVAppOptions : GenericPage
   {
      public OPVAppOptions()
      {
         InitializeComponent();
         mReentranceGuard = false;
      }

      public OPVAppOptions(ConfigEditor ce)
         : base(ce)
      {
         InitializeComponent();
         mHelpID = "IDH_OPT_APPLIANCE_ENABLE";
         mName = Resource.GetString("CfgEdit.OPVAppOptions.Name");
         mSummaryEnabled = Resource.GetString("CfgEdit.OPVAppOptions.Enabled");
         mSummaryDisabled = Resource.GetString("CfgEdit.OPVAppOptions.Disabled");
         mReentranceGuard = false;
      }

      #region Overrides

      public override string GetSummary()
      {
         return IsEnabled() ?
            mSummaryEnabled :
            mSummaryDisabled;
      }

      public override void Activate(ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         Populate();
      }

      #endregion

      #region Private Methods

      /// <summary>
      /// vApp counts as enabled only when VAppConfig is set and VAppConfigRemoved is not true; a
      /// null VAppConfigRemoved counts as false.
      /// </summary>
      private bool IsEnabled()
      {
         if (mCE.OutSpec.VAppConfig == null)
         {
            return false;
         }
         if (mCE.OutSpec.VAppConfigRemoved.GetValueOrDefault(false))
         {
            return false;
         }
         return true;
      }

      private void Populate()
      {
         // The guard makes rbEnable_CheckedChanged return at once while the buttons are set here.
         // The finally block clears it even if a step throws.
         mReentranceGuard = true;
         try
         {
            if (IsEnabled())
            {
               rbEnable.Checked = true;
               lbDescription.Text = Resource.GetString("CfgEdit.OPVAppOptions.DisableDescription");
            }
            else
            {
               rbDisable.Checked = true;
               lbDescription.Text = Resource.GetString("CfgEdit.OPVAppOptions.EnableDescription");
            }
            // Both buttons stay disabled when there is no VM object or the privilege check on it
            // fails.
            bool check = (mCE.VM != null) && Helper.CheckPrivilegeOnEntity(mCE.VM, PrivilegeIds.VApp.ApplicationConfig);
            rbEnable.Enabled = check;
            rbDisable.Enabled = check;
         }
         finally
         {
            mReentranceGuard = false;
         }
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Populate runs first so the buttons match the spec and the guard is clear. Checking
      /// rbEnable afterwards then fires the handler, which creates the vApp config exactly as a
      /// user click would.
      /// </summary>
      public void EnableVAppOptions()
      {
         Populate();
         if (!rbEnable.Checked)
         {
            rbEnable.Checked = true;
         }
      }

      #endregion

      /// <summary>
      /// Radio buttons in one container uncheck each other, so this handler also runs when the user
      /// picks rbDisable. That case reaches the else branch with rbEnable unchecked.
      /// </summary>
      private void rbEnable_CheckedChanged(object sender, System.EventArgs e)
      {
         if (mReentranceGuard)
         {
            return;
         }
         if (rbEnable.Checked)
         {
            // Enable vApp
            mCE.OutSpec.VAppConfig = new VmConfigSpec();
            mCE.OutSpec.VAppConfigRemoved = null;
            mCE.AddVAppOptions();
         }
         else
         {
            string message = Resource.GetString("CfgEdit.OPVAppOptions.DisableWarning");
            DialogResult r = MessageBox.Show(message, Resource.GetString("CfgEdit.OPVAppOptions.DisableWarningTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // If the user answers No, the spec is left unchanged. The Populate call below then
            // sees vApp still enabled and checks rbEnable again, with the guard on.
            if (r == DialogResult.Yes)
            {
               // Disable vApp.
               mCE.OutSpec.VAppConfig = null;
               mCE.VAppProperties = null;
               // vCenter upgrade work around: VAppConfig exists only when a vm enables vApp.  When the VAppConfig is
               // unset, classes like PropertyCollectorImpl will not be able to detect this change.  We need a way to tell
               // vCenter about the changes.
               mCE.OutSpec.VAppConfigRemoved = true;
               mCE.RemoveVAppOptions();
            }
         }
         Populate();
         mCE.UpdateAllOptionSummaries();
      }

      #region Private Data Members
      private readonly string mSummaryEnabled;
      private readonly string mSummaryDisabled;
      private bool mReentranceGuard;
      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPVAppOptions));
         this.rbEnable = new System.Windows.Forms.RadioButton();
         this.rbDisable = new System.Windows.Forms.RadioButton();
         this.lbVAppOptions = new System.Windows.Forms.Label();
         this.lbDescription = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // rbEnable
         // 
         resources.ApplyResources(this.rbEnable, "rbEnable");
         this.rbEnable.Name = "rbEnable";
         this.rbEnable.TabStop = true;
         this.rbEnable.UseVisualStyleBackColor = true;
         this.rbEnable.CheckedChanged += new System.EventHandler(this.rbEnable_CheckedChanged);
         // 
         // rbDisable
         // 
         resources.ApplyResources(this.rbDisable, "rbDisable");
         this.rbDisable.Name = "rbDisable";
         this.rbDisable.TabStop = true;
         this.rbDisable.UseVisualStyleBackColor = true;
         // 
         // lbVAppOptions
         // 
         resources.ApplyResources(this.lbVAppOptions, "lbVAppOptions");
         this.lbVAppOptions.Name = "lbVAppOptions";
         // 
         // lbDescription
         //
         this.lbDescription.AutoEllipsis = true;
         resources.ApplyResources(this.lbDescription, "lbDescription");
         this.lbDescription.Name = "lbDescription";
         // 
         // OPVAppOptions
         //
         this.Controls.Add(this.lbDescription);
         this.Controls.Add(this.lbVAppOptions);
         this.Controls.Add(this.rbDisable);
         this.Controls.Add(this.rbEnable);
         this.Name = "OPVAppOptions";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }       
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.RadioButton rbEnable;
      private System.Windows.Forms.RadioButton rbDisable;
      private System.Windows.Forms.Label lbVAppOptions;
      private System.Windows.Forms.Label lbDescription;
   }
}
