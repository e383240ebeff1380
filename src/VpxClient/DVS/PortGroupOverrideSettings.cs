/*
 * A modal dialog that edits which settings of a distributed port group may be overridden per port,
 * with one Yes/No radio group per policy flag. The caller sets PGPolicy before showing the form;
 * the Load handler copies the flags into the radio groups, and OK writes them back and returns
 * DialogResult.OK. The switch capability decides whether the network resource pool and NetFlow
 * rows are read and written, or hidden. An uplink dialog disables four rows at construction.
 */
using VpxClient.Common.Util;

namespace VpxClient.DVS
{

   /// <summary>
   /// Summary description for PortGroupOverrideSettings.
   /// </summary>
   public class PortGroupOverrideSettings : System.Windows.Forms.Form
   {
      /// <summary>
      /// Policy shared by Load and OK. OK sets its flags on this object, or on a new instance when
      /// none was supplied.
      /// </summary>
      private Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy mPGPolicy;
      /// <summary>
      /// Checked on both Load and OK, so a row that Load hides is also skipped when saving.
      /// </summary>
      private Vmomi.DistributedVirtualSwitch.Capability mCapability;

      public PortGroupOverrideSettings(bool isUplink, Vmomi.DistributedVirtualSwitch.Capability capability)
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mCapability = capability;
         // Uplink port groups lock the teaming, security, shaping and network I/O control rows.
         // The radios still hold values, and OK still writes them.
         if (isUplink)
         {
            mRadioUplinkTeamingOverride.Enabled = mLabelUplinkTeamingOverride.Enabled = false;
            mRadioSecurityOverride.Enabled = mLabelSecurityOverride.Enabled = false;
            mRadioShapingOverride.Enabled = mLabelShapingOverride.Enabled = false;
            mRadioNetworkIOControlOverride.Enabled = mLabelNetworkIOControlOverride.Enabled = false;
         }
      }

      /// <summary>
      /// Set this before the form is shown so Load can prefill the radios. After an OK result it
      /// holds the edited policy.
      /// </summary>
      public Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy PGPolicy
      {
         get
         {
            return mPGPolicy;
         }
         set
         {
            mPGPolicy = value;
         }
      }

      private void mButtonOK_Click(object sender, System.EventArgs e)
      {
         // A null policy here means the caller supplied none. A fresh instance is built so the
         // flags have somewhere to go.
         if (mPGPolicy == null)
            mPGPolicy = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy.NewInstance();

         mPGPolicy.BlockOverrideAllowed = mRadioBlockOverride.YesChecked;
         mPGPolicy.ShapingOverrideAllowed = mRadioShapingOverride.YesChecked;
         mPGPolicy.VendorConfigOverrideAllowed = mRadioVendorConfigOverride.YesChecked;
         mPGPolicy.VlanOverrideAllowed = mRadioVLANOverride.YesChecked;
         mPGPolicy.UplinkTeamingOverrideAllowed = mRadioUplinkTeamingOverride.YesChecked;
         mPGPolicy.SecurityPolicyOverrideAllowed = mRadioSecurityOverride.YesChecked;
         // If pools are unsupported, NetworkResourcePoolOverrideAllowed is not assigned, so it
         // keeps whatever value the policy already had.
         if (VpxClient.DVS.ResourceManagement.Util.IsUserDefinedPoolSupported(mCapability))
         {
            mPGPolicy.NetworkResourcePoolOverrideAllowed = mRadioNetworkIOControlOverride.YesChecked;
         }

         if (Util.IsNetFlowSupported(mCapability))
         {
            mPGPolicy.IpfixOverrideAllowed = mRadioNetFlowOverride.YesChecked;
         }

         // Setting DialogResult closes the modal dialog. Cancel uses the button's own DialogResult
         // and never touches mPGPolicy.
         DialogResult = System.Windows.Forms.DialogResult.OK;
      }

      private void PortGroupOverrideSettings_Load(object sender, System.EventArgs e)
      {
         // With no policy, every radio keeps its designer default of No, and no row is hidden.
         if (mPGPolicy != null)
         {
            mRadioBlockOverride.YesChecked = mPGPolicy.BlockOverrideAllowed;
            mRadioShapingOverride.YesChecked = mPGPolicy.ShapingOverrideAllowed;
            mRadioVendorConfigOverride.YesChecked = mPGPolicy.VendorConfigOverrideAllowed;
            mRadioVLANOverride.YesChecked = mPGPolicy.VlanOverrideAllowed;
            mRadioUplinkTeamingOverride.YesChecked = mPGPolicy.UplinkTeamingOverrideAllowed;
            mRadioSecurityOverride.YesChecked = mPGPolicy.SecurityPolicyOverrideAllowed;
            // This re-enables the shaping row after the uplink constructor disabled it, whenever
            // the stored value is Yes. For example, an uplink policy with ShapingOverrideAllowed
            // true leaves that row editable.
            if (mRadioShapingOverride.YesChecked)
               mLabelShapingOverride.Enabled = mRadioShapingOverride.Enabled = true;

            if (VpxClient.DVS.ResourceManagement.Util.IsUserDefinedPoolSupported(mCapability))
            {
               // The flag is a nullable bool, and null shows as No. OK then writes an explicit
               // false when pools are supported.
               mRadioNetworkIOControlOverride.YesChecked = (mPGPolicy.NetworkResourcePoolOverrideAllowed ?? false);
            }
            else
            {
               HideNetworkIOControl();
            }

            if (Util.IsNetFlowSupported(mCapability))
            {
               mRadioNetFlowOverride.YesChecked = (mPGPolicy.IpfixOverrideAllowed ?? false);
            }
            else
            {
               HideNetFlow();
            }
         }
      }

      private void HideNetFlow()
      {
         mLabelNetFlowOverride.Visible = mRadioNetFlowOverride.Visible = false;
      }

      private void HideNetworkIOControl()
      {
         mLabelNetworkIOControlOverride.Visible = mRadioNetworkIOControlOverride.Visible = false;
      }

      private void mButtonHelp_Click(object sender, System.EventArgs e)
      {
         // Opens the help topic for this dialog by its topic id.
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_DVPORT_OVERRIDES");
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Designer-created components are released only on explicit disposal, not from the
         // finalizer path.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mGroupPortPolicies;
      private System.Windows.Forms.Label mLabelVendorConfigOverride;
      private System.Windows.Forms.Label mLabelShapingOverride;
      private System.Windows.Forms.Label mLabelBlockOverride;
      private System.Windows.Forms.Label staticOverridesAllowed;
      private System.Windows.Forms.Label staticSettings;
      private RadioButtonYesNoGroup mRadioSecurityOverride;
      private RadioButtonYesNoGroup mRadioUplinkTeamingOverride;
      private RadioButtonYesNoGroup mRadioVLANOverride;
      private System.Windows.Forms.Label mLabelSecurityOverride;
      private System.Windows.Forms.Label mLabelUplinkTeamingOverride;
      private System.Windows.Forms.Label mLabelVLANOverride;
      private RadioButtonYesNoGroup mRadioVendorConfigOverride;
      private RadioButtonYesNoGroup mRadioShapingOverride;
      private RadioButtonYesNoGroup mRadioBlockOverride;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.Button mButtonHelp;
      private System.Windows.Forms.Label mLabelNetFlowOverride;
      private RadioButtonYesNoGroup mRadioNetFlowOverride;
      /// <summary>
      /// Grid with labels in column 0 and Yes/No groups in column 1. Row 0 holds the headers, and
      /// rows 1 to 8 hold one setting each: network I/O control in row 6, security in row 7 and
      /// NetFlow in row 8.
      /// </summary>
      private System.Windows.Forms.TableLayoutPanel mOverridesLayoutPanel;
      private System.Windows.Forms.FlowLayoutPanel mFormLayoutPanel;
      private System.Windows.Forms.Panel mButtonsPanel;
      private RadioButtonYesNoGroup mRadioNetworkIOControlOverride;
      private System.Windows.Forms.Label mLabelNetworkIOControlOverride;

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources
            = new System.ComponentModel.ComponentResourceManager(typeof(PortGroupOverrideSettings));
         this.mGroupPortPolicies = new System.Windows.Forms.GroupBox();
         this.mOverridesLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mRadioNetFlowOverride = new VpxClient.DVS.RadioButtonYesNoGroup();
         this.staticSettings = new System.Windows.Forms.Label();
         this.mLabelNetFlowOverride = new System.Windows.Forms.Label();
         this.staticOverridesAllowed = new System.Windows.Forms.Label();
         this.mRadioSecurityOverride = new VpxClient.DVS.RadioButtonYesNoGroup();
         this.mLabelBlockOverride = new System.Windows.Forms.Label();
         this.mLabelSecurityOverride = new System.Windows.Forms.Label();
         this.mRadioUplinkTeamingOverride = new VpxClient.DVS.RadioButtonYesNoGroup();
         this.mRadioBlockOverride = new VpxClient.DVS.RadioButtonYesNoGroup();
         this.mRadioVLANOverride = new VpxClient.DVS.RadioButtonYesNoGroup();
         this.mLabelUplinkTeamingOverride = new System.Windows.Forms.Label();
         this.mLabelShapingOverride = new System.Windows.Forms.Label();
         this.mRadioShapingOverride = new VpxClient.DVS.RadioButtonYesNoGroup();
         this.mLabelVendorConfigOverride = new System.Windows.Forms.Label();
         this.mLabelVLANOverride = new System.Windows.Forms.Label();
         this.mRadioVendorConfigOverride = new VpxClient.DVS.RadioButtonYesNoGroup();
         this.label1 = new System.Windows.Forms.Label();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.mFormLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mButtonsPanel = new System.Windows.Forms.Panel();
         this.mLabelNetworkIOControlOverride = new System.Windows.Forms.Label();
         this.mRadioNetworkIOControlOverride = new VpxClient.DVS.RadioButtonYesNoGroup();
         this.mGroupPortPolicies.SuspendLayout();
         this.mOverridesLayoutPanel.SuspendLayout();
         this.mFormLayoutPanel.SuspendLayout();
         this.mButtonsPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGroupPortPolicies
         //
         resources.ApplyResources(this.mGroupPortPolicies, "mGroupPortPolicies");
         this.mGroupPortPolicies.Controls.Add(this.mOverridesLayoutPanel);
         this.mGroupPortPolicies.MaximumSize = new System.Drawing.Size(469, 0);
         this.mGroupPortPolicies.MinimumSize = new System.Drawing.Size(469, 0);
         this.mGroupPortPolicies.Name = "mGroupPortPolicies";
         this.mGroupPortPolicies.TabStop = false;
         // 
         // mOverridesLayoutPanel
         //
         resources.ApplyResources(this.mOverridesLayoutPanel, "mOverridesLayoutPanel");
         this.mOverridesLayoutPanel.Controls.Add(this.mRadioNetworkIOControlOverride, 1, 6);
         this.mOverridesLayoutPanel.Controls.Add(this.mLabelNetworkIOControlOverride, 0, 6);
         this.mOverridesLayoutPanel.Controls.Add(this.mRadioNetFlowOverride, 1, 8);
         this.mOverridesLayoutPanel.Controls.Add(this.staticSettings, 0, 0);
         this.mOverridesLayoutPanel.Controls.Add(this.mLabelNetFlowOverride, 0, 8);
         this.mOverridesLayoutPanel.Controls.Add(this.staticOverridesAllowed, 1, 0);
         this.mOverridesLayoutPanel.Controls.Add(this.mRadioSecurityOverride, 1, 7);
         this.mOverridesLayoutPanel.Controls.Add(this.mLabelBlockOverride, 0, 1);
         this.mOverridesLayoutPanel.Controls.Add(this.mLabelSecurityOverride, 0, 7);
         this.mOverridesLayoutPanel.Controls.Add(this.mRadioUplinkTeamingOverride, 1, 5);
         this.mOverridesLayoutPanel.Controls.Add(this.mRadioBlockOverride, 1, 1);
         this.mOverridesLayoutPanel.Controls.Add(this.mRadioVLANOverride, 1, 4);
         this.mOverridesLayoutPanel.Controls.Add(this.mLabelUplinkTeamingOverride, 0, 5);
         this.mOverridesLayoutPanel.Controls.Add(this.mLabelShapingOverride, 0, 2);
         this.mOverridesLayoutPanel.Controls.Add(this.mRadioShapingOverride, 1, 2);
         this.mOverridesLayoutPanel.Controls.Add(this.mLabelVendorConfigOverride, 0, 3);
         this.mOverridesLayoutPanel.Controls.Add(this.mLabelVLANOverride, 0, 4);
         this.mOverridesLayoutPanel.Controls.Add(this.mRadioVendorConfigOverride, 1, 3);
         this.mOverridesLayoutPanel.Name = "mOverridesLayoutPanel";
         // 
         // mRadioNetFlowOverride
         // 
         resources.ApplyResources(this.mRadioNetFlowOverride, "mRadioNetFlowOverride");
         this.mRadioNetFlowOverride.Name = "mRadioNetFlowOverride";
         this.mRadioNetFlowOverride.YesChecked = false;
         // 
         // staticSettings
         // 
         resources.ApplyResources(this.staticSettings, "staticSettings");
         this.staticSettings.Name = "staticSettings";
         // 
         // mLabelNetFlowOverride
         // 
         resources.ApplyResources(this.mLabelNetFlowOverride, "mLabelNetFlowOverride");
         this.mLabelNetFlowOverride.Name = "mLabelNetFlowOverride";
         // 
         // staticOverridesAllowed
         // 
         resources.ApplyResources(this.staticOverridesAllowed, "staticOverridesAllowed");
         this.staticOverridesAllowed.Name = "staticOverridesAllowed";
         // 
         // mRadioSecurityOverride
         // 
         resources.ApplyResources(this.mRadioSecurityOverride, "mRadioSecurityOverride");
         this.mRadioSecurityOverride.Name = "mRadioSecurityOverride";
         this.mRadioSecurityOverride.YesChecked = false;
         // 
         // mLabelBlockOverride
         // 
         resources.ApplyResources(this.mLabelBlockOverride, "mLabelBlockOverride");
         this.mLabelBlockOverride.Name = "mLabelBlockOverride";
         // 
         // mLabelSecurityOverride
         // 
         resources.ApplyResources(this.mLabelSecurityOverride, "mLabelSecurityOverride");
         this.mLabelSecurityOverride.Name = "mLabelSecurityOverride";
         // 
         // mRadioUplinkTeamingOverride
         // 
         resources.ApplyResources(this.mRadioUplinkTeamingOverride, "mRadioUplinkTeamingOverride");
         this.mRadioUplinkTeamingOverride.Name = "mRadioUplinkTeamingOverride";
         this.mRadioUplinkTeamingOverride.YesChecked = false;
         // 
         // mRadioBlockOverride
         // 
         resources.ApplyResources(this.mRadioBlockOverride, "mRadioBlockOverride");
         this.mRadioBlockOverride.Name = "mRadioBlockOverride";
         this.mRadioBlockOverride.YesChecked = false;
         // 
         // mRadioVLANOverride
         // 
         resources.ApplyResources(this.mRadioVLANOverride, "mRadioVLANOverride");
         this.mRadioVLANOverride.Name = "mRadioVLANOverride";
         this.mRadioVLANOverride.YesChecked = false;
         // 
         // mLabelUplinkTeamingOverride
         // 
         resources.ApplyResources(this.mLabelUplinkTeamingOverride, "mLabelUplinkTeamingOverride");
         this.mLabelUplinkTeamingOverride.Name = "mLabelUplinkTeamingOverride";
         // 
         // mLabelShapingOverride
         // 
         resources.ApplyResources(this.mLabelShapingOverride, "mLabelShapingOverride");
         this.mLabelShapingOverride.Name = "mLabelShapingOverride";
         // 
         // mRadioShapingOverride
         // 
         resources.ApplyResources(this.mRadioShapingOverride, "mRadioShapingOverride");
         this.mRadioShapingOverride.Name = "mRadioShapingOverride";
         this.mRadioShapingOverride.YesChecked = false;
         // 
         // mLabelVendorConfigOverride
         // 
         resources.ApplyResources(this.mLabelVendorConfigOverride, "mLabelVendorConfigOverride");
         this.mLabelVendorConfigOverride.Name = "mLabelVendorConfigOverride";
         // 
         // mLabelVLANOverride
         // 
         resources.ApplyResources(this.mLabelVLANOverride, "mLabelVLANOverride");
         this.mLabelVLANOverride.Name = "mLabelVLANOverride";
         // 
         // mRadioVendorConfigOverride
         // 
         resources.ApplyResources(this.mRadioVendorConfigOverride, "mRadioVendorConfigOverride");
         this.mRadioVendorConfigOverride.Name = "mRadioVendorConfigOverride";
         this.mRadioVendorConfigOverride.YesChecked = false;
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.UseVisualStyleBackColor = true;
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // mFormLayoutPanel
         //
         resources.ApplyResources(this.mFormLayoutPanel, "mFormLayoutPanel");
         this.mFormLayoutPanel.Controls.Add(this.label1);
         this.mFormLayoutPanel.Controls.Add(this.mGroupPortPolicies);
         this.mFormLayoutPanel.Controls.Add(this.mButtonsPanel);
         this.mFormLayoutPanel.Name = "mFormLayoutPanel";
         // 
         // mButtonsPanel
         //
         this.mButtonsPanel.Controls.Add(this.mButtonHelp);
         this.mButtonsPanel.Controls.Add(this.mButtonCancel);
         this.mButtonsPanel.Controls.Add(this.mButtonOK);
         resources.ApplyResources(this.mButtonsPanel, "mButtonsPanel");
         this.mButtonsPanel.Name = "mButtonsPanel";
         // 
         // mLabelNetworkIOControlOverride
         // 
         resources.ApplyResources(this.mLabelNetworkIOControlOverride, "mLabelNetworkIOControlOverride");
         this.mLabelNetworkIOControlOverride.Name = "mLabelNetworkIOControlOverride";
         // 
         // mRadioNetworkIOControlOverride
         // 
         resources.ApplyResources(this.mRadioNetworkIOControlOverride, "mRadioNetworkIOControlOverride");
         this.mRadioNetworkIOControlOverride.Name = "mRadioNetworkIOControlOverride";
         this.mRadioNetworkIOControlOverride.YesChecked = false;
         // 
         // PortGroupOverrideSettings
         //
         resources.ApplyResources(this, "$this");
         this.AcceptButton = this.mButtonOK;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mFormLayoutPanel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "PortGroupOverrideSettings";
         this.Load += new System.EventHandler(this.PortGroupOverrideSettings_Load);
         this.mGroupPortPolicies.ResumeLayout(false);
         this.mGroupPortPolicies.PerformLayout();
         this.mOverridesLayoutPanel.ResumeLayout(false);
         this.mOverridesLayoutPanel.PerformLayout();
         this.mFormLayoutPanel.ResumeLayout(false);
         this.mFormLayoutPanel.PerformLayout();
         this.mButtonsPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
