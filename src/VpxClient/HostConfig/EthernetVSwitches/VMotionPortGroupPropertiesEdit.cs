/*
 * Builds an editing panel for a port group and its virtual NIC. The full constructor copies the
 * port group name, VLAN id, per-NIC service flags, iSCSI binding state and MTU into controls, and
 * the caller reads the edited values back through the read-only properties. InitializeComponent
 * must run before any control is touched, so the constructor stores its service references, calls
 * it, then overwrites designer defaults such as the empty validation patterns and the 1500 MTU.
 * Which rows are visible depends on VLAN support, on whether a virtual NIC manager was supplied
 * and on whether the host has an iSCSI manager.
 */
namespace VpxClient.HostConfig.EthernetVSwitches
{
   using System.Windows.Forms;
   using VpxClient.Common.Localization;
   using System;
   using Vim25Api=Vmomi;
   using System.Collections.Generic;
   using EvteTo.CustomControls;
   using System.Diagnostics.CodeAnalysis;

   /// <summary>
   /// Edit a VMotion portgroup
   /// </summary>
   public class VMotionPortGroupPropertiesEdit : UserControl
   {
      private System.Windows.Forms.GroupBox mTitleGroupBox;
      private System.Windows.Forms.Label staticVLANID;
      private System.Windows.Forms.Label staticNetworkLabel;
      private System.Windows.Forms.Label staticMigrations;
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      private System.Windows.Forms.CheckBox mCheckboxVmotion;
      private System.Windows.Forms.CheckBox mCheckboxHA;
      private System.Windows.Forms.Label staticHA;
      private System.Windows.Forms.CheckBox mCheckboxFT;
      private System.Windows.Forms.Label staticFTLogging;

      private ValidatingTextBox mNetworkLabel;
      private System.Windows.Forms.ComboBox mVLANIDComboBox;

      /// <summary>
      /// Supplies the initial name and VLAN id; it is only read inside the full constructor.
      /// </summary>
      private Vmomi.Host.PortGroup mPortGroup;
      private Vmomi.Host.VMotionSystem mVmotionSystem;
      private System.Windows.Forms.GroupBox mGroupNicSettings;
      private MTUConfig mMtuConfigControl;

      private System.Windows.Forms.Label staticiSCSITraffic;
      private System.Windows.Forms.CheckBox mCheckBoxiSCSITraffic;
      private System.Windows.Forms.TableLayoutPanel mLayoutPanelPortProperties;
      private System.Windows.Forms.FlowLayoutPanel mLayoutPanelVmknicProperties;
      /// <summary>
      /// A null manager hides the FT row and the HA row; it is also handed to GetVNicConfig
      /// together with the vMotion system.
      /// </summary>
      private Vmomi.Host.VirtualNicManager mVnicManager;

      public string NetworkLabel
      {
         // Returns trimmed text without changing the box, unlike IsFormatValid, which writes the
         // trimmed text back.
         get { return mNetworkLabel.Text.Trim(); }
      }

      public string VlanId
      {
         // This is the raw display text, which can be the string from GetVlanIdDisplayString or
         // VLAN_NONE rather than a number, so the caller does any parsing.
         get { return mVLANIDComboBox.Text.Trim(); }
      }

      public bool EnableVmotion
      {
         get
         {
            return mCheckboxVmotion.Checked;
         }
      }

      public bool EnableFTLogging
      {
         get { return mCheckboxFT.Checked; }
      }

      public bool EnableHA
      {
         get { return mCheckboxHA.Checked; }
      }

      public int Mtu
      {
         // Read straight from the MTU control, which shows 1500 when the virtual NIC spec had no
         // MTU.
         get { return mMtuConfigControl.Mtu; }
      }

      public Util.VNicConfig VNicConfig
      {
         get
         {
            // A new object is built on each read from the three service checkboxes only; the iSCSI
            // checkbox and the MTU are not part of it. Hidden checkboxes still contribute the
            // values loaded in the constructor.
            return
             new Util.VNicConfig
              {
                 VMotionEnabled = EnableVmotion,
                 FTLoggingEnabled = EnableFTLogging,
                 HAEnabled = EnableHA
              };
         }
      }

      /// <summary>
      /// Determines if the title of the portgroup is valid or not.
      /// </summary>
      public bool IsFormatValid
      {
         get
         {
            // trim the strings after the user has performed the
            // action. To remove white space between strings we need 
            // to put this here and not in the FormatValid method itself. 
            mNetworkLabel.Text = mNetworkLabel.Text.Trim();

            // The check uses the FinalFormat pattern set in the full constructor. For example,
            // "vMotion-1" and "a b/c" pass, while "-net" and "net_" fail because the name must
            // start and end with a letter, a digit or a character at or above U+0080.
            return mNetworkLabel.FormatValid();
         }

      }

      /// <summary>
      /// Default constructor for serialization
      /// 
      /// Manually added to satisfy some legacy code generation 
      /// that expects a default (empty) constructor.
      /// </summary>
      public VMotionPortGroupPropertiesEdit()
      {
         // Only creates the controls; no port group, NIC or host data is loaded, so the properties
         // return designer defaults.
         InitializeComponent();
      }

      public VMotionPortGroupPropertiesEdit(Vmomi.HostSystem host, Vmomi.Host.PortGroup portGroup, Vmomi.Host.VMotionSystem vmotionSystem, Vmomi.Host.VirtualNicManager vnicManager, VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache vnicIscsiStatusCache, Vmomi.Host.VirtualNic vnic, Vmomi.Host.NetworkInfo networkInfo, bool vlanSupported, bool isEmbeddedHost)
      {
         mPortGroup = portGroup;
         mVmotionSystem = vmotionSystem;
         mVnicManager = vnicManager;
         // InitializeComponent creates every control, so it has to run before any of the
         // assignments below.
         InitializeComponent();

         // Set strings for the ValidatingTextBoxes.
         mNetworkLabel.Text = mPortGroup.Spec.Name;

         // We can't allow entering any character since our PortGroup Name will be used
         // as Network Label that will be reflected on all attached hosts dropdowns of
         // creating virtual machine wizard, having "'" symbol in the name will then mess
         // up the layout / dropdown menu.(bug 495562)
         mNetworkLabel.FinalFormat = @"(^[A-Za-z0-9\u0080-\uFFFF]([_\s\-\./]*[A-Za-z0-9\u0080-\uFFFF])*$)";
         // InputFormat allows the same characters as FinalFormat in any order, including leading
         // or trailing separators. Partial text such as "net_" can therefore be typed, and the
         // stricter FinalFormat only applies when IsFormatValid is called.
         mNetworkLabel.InputFormat = @"^([A-Za-z0-9\u0080-\uFFFF_\.\-/\s]*)$";
         // 508012: VC selected port group config shouldn't allow total port group config string
         // over a length of 127
         mNetworkLabel.MaxLength = 127;

         // Set the VLAN id - initialize it here so that it doesnt get lost
         // when we move from one tab to another
         if (vlanSupported)
         {
            // VLAN ids already defined in networkInfo become dropdown choices, but the combo box
            // still holds free text; the current id is then shown as its display string.
            mVLANIDComboBox.Items.AddRange(VpxClient.HostConfig.EthernetVSwitches.Util.GetAlreadyDefinedVlanIds(networkInfo));
            mVLANIDComboBox.Text = VpxClient.HostConfig.EthernetVSwitches.Util.GetVlanIdDisplayString(mPortGroup.Spec.VlanId);
         }
         else
         {
            // The VLAN controls are only hidden, so VlanId still returns whatever text the combo
            // box holds.
            staticVLANID.Visible = false;
            mVLANIDComboBox.Visible = false;
         }

         // The HA row needs both an embedded host and a NIC manager, while the FT row below needs
         // only the manager. The chained assignments keep each checkbox in step with its label.
         mCheckboxHA.Visible = staticHA.Visible = isEmbeddedHost && (mVnicManager != null);
         mCheckboxFT.Visible = staticFTLogging.Visible = (mVnicManager != null);

         // Queried once so that the visibility of the iSCSI row and the binding lookup below
         // agree.
         var hasIscsiManager = VpxClient.HostConfig.iSCSIInitiators.IscsiManagerAdapter.HasIscsiManager(host);
         mCheckBoxiSCSITraffic.Visible = staticiSCSITraffic.Visible = hasIscsiManager;

         // The flags are loaded even when the HA or FT rows are hidden, so hidden checkboxes still
         // carry the host's current values into VNicConfig.
         var vnicConfig = VpxClient.HostConfig.EthernetVSwitches.Util.GetVNicConfig(vnic.Device, mVnicManager, mVmotionSystem);
         mCheckboxVmotion.Checked = vnicConfig.VMotionEnabled;
         mCheckboxFT.Checked = vnicConfig.FTLoggingEnabled;
         mCheckboxHA.Checked = vnicConfig.HAEnabled;

         if (hasIscsiManager)
         {
            // A synchronous query blocks the constructor until the binding state is known; the
            // read-only view instead falls back to an asynchronous query when the cache lacks the
            // device.
            mCheckBoxiSCSITraffic.Checked = vnicIscsiStatusCache.QueryStatusSync(host, vnic.Device).IsBound;
         }

         // A spec without an MTU shows 1500, the same value as the designer default.
         this.mMtuConfigControl.Mtu = vnic.Spec.Mtu ?? 1500;
      }

      /// <summary>
      /// Set the VlanID of the portgroup to default
      /// </summary>
      public void SetVlanIdToDefault()
      {
         // Only the text changes; the dropdown items stay as loaded.
         mVLANIDComboBox.Text = VpxClient.HostConfig.EthernetVSwitches.Util.VLAN_NONE;
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }


   #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent ()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMotionPortGroupPropertiesEdit));
         mTitleGroupBox = new System.Windows.Forms.GroupBox();
         mLayoutPanelPortProperties = new System.Windows.Forms.TableLayoutPanel();
         staticNetworkLabel = new System.Windows.Forms.Label();
         mCheckBoxiSCSITraffic = new System.Windows.Forms.CheckBox();
         mNetworkLabel = new EvteTo.CustomControls.ValidatingTextBox();
         staticiSCSITraffic = new System.Windows.Forms.Label();
         mCheckboxHA = new System.Windows.Forms.CheckBox();
         staticVLANID = new System.Windows.Forms.Label();
         mCheckboxFT = new System.Windows.Forms.CheckBox();
         mVLANIDComboBox = new System.Windows.Forms.ComboBox();
         staticHA = new System.Windows.Forms.Label();
         staticMigrations = new System.Windows.Forms.Label();
         mCheckboxVmotion = new System.Windows.Forms.CheckBox();
         staticFTLogging = new System.Windows.Forms.Label();
         mGroupNicSettings = new System.Windows.Forms.GroupBox();
         mMtuConfigControl = new VpxClient.HostConfig.MTUConfig();
         mLayoutPanelVmknicProperties = new System.Windows.Forms.FlowLayoutPanel();
         // Layout is suspended on every container while children are added and resources applied,
         // then resumed from the inner containers outward at the end, so the panel lays out once.
         mTitleGroupBox.SuspendLayout();
         mLayoutPanelPortProperties.SuspendLayout();
         mGroupNicSettings.SuspendLayout();
         mLayoutPanelVmknicProperties.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTitleGroupBox
         // 
         resources.ApplyResources(mTitleGroupBox, "mTitleGroupBox");
         mTitleGroupBox.Controls.Add(mLayoutPanelPortProperties);
         // Equal minimum and maximum widths fix the group at 480 pixels, while the height of 0
         // leaves the height unconstrained.
         mTitleGroupBox.MaximumSize = new System.Drawing.Size(480, 0);
         mTitleGroupBox.MinimumSize = new System.Drawing.Size(480, 0);
         mTitleGroupBox.Name = "mTitleGroupBox";
         mTitleGroupBox.TabStop = false;
         // 
         // mLayoutPanelPortProperties
         // 
         resources.ApplyResources(mLayoutPanelPortProperties, "mLayoutPanelPortProperties");
         // Cells are (column, row), with labels in column 0 and editors in column 1. Rows 0 to 5
         // hold the name, VLAN, vMotion, FT, HA and iSCSI.
         mLayoutPanelPortProperties.Controls.Add(staticNetworkLabel, 0, 0);
         mLayoutPanelPortProperties.Controls.Add(mCheckBoxiSCSITraffic, 1, 5);
         mLayoutPanelPortProperties.Controls.Add(mNetworkLabel, 1, 0);
         mLayoutPanelPortProperties.Controls.Add(staticiSCSITraffic, 0, 5);
         mLayoutPanelPortProperties.Controls.Add(mCheckboxHA, 1, 4);
         mLayoutPanelPortProperties.Controls.Add(staticVLANID, 0, 1);
         mLayoutPanelPortProperties.Controls.Add(mCheckboxFT, 1, 3);
         mLayoutPanelPortProperties.Controls.Add(mVLANIDComboBox, 1, 1);
         mLayoutPanelPortProperties.Controls.Add(staticHA, 0, 4);
         mLayoutPanelPortProperties.Controls.Add(staticMigrations, 0, 2);
         mLayoutPanelPortProperties.Controls.Add(mCheckboxVmotion, 1, 2);
         mLayoutPanelPortProperties.Controls.Add(staticFTLogging, 0, 3);
         mLayoutPanelPortProperties.Name = "mLayoutPanelPortProperties";
         // 
         // staticNetworkLabel
         // 
         resources.ApplyResources(staticNetworkLabel, "staticNetworkLabel");
         staticNetworkLabel.Name = "staticNetworkLabel";
         // 
         // mCheckBoxiSCSITraffic
         // 
         resources.ApplyResources(mCheckBoxiSCSITraffic, "mCheckBoxiSCSITraffic");
         mCheckBoxiSCSITraffic.Name = "mCheckBoxiSCSITraffic";
         mCheckBoxiSCSITraffic.UseVisualStyleBackColor = true;
         // 
         // mNetworkLabel
         // 
         mNetworkLabel.FinalFormat = "";
         mNetworkLabel.InputFormat = "";
         resources.ApplyResources(mNetworkLabel, "mNetworkLabel");
         mNetworkLabel.Name = "mNetworkLabel";
         // 
         // staticiSCSITraffic
         // 
         resources.ApplyResources(staticiSCSITraffic, "staticiSCSITraffic");
         staticiSCSITraffic.Name = "staticiSCSITraffic";
         // 
         // mCheckboxHA
         // 
         resources.ApplyResources(mCheckboxHA, "mCheckboxHA");
         mCheckboxHA.Name = "mCheckboxHA";
         // 
         // staticVLANID
         // 
         resources.ApplyResources(staticVLANID, "staticVLANID");
         staticVLANID.Name = "staticVLANID";
         // 
         // mCheckboxFT
         // 
         resources.ApplyResources(mCheckboxFT, "mCheckboxFT");
         mCheckboxFT.Name = "mCheckboxFT";
         // 
         // mVLANIDComboBox
         // 
         resources.ApplyResources(mVLANIDComboBox, "mVLANIDComboBox");
         mVLANIDComboBox.Name = "mVLANIDComboBox";
         // 
         // staticHA
         // 
         resources.ApplyResources(staticHA, "staticHA");
         staticHA.Name = "staticHA";
         // 
         // staticMigrations
         // 
         resources.ApplyResources(staticMigrations, "staticMigrations");
         staticMigrations.Name = "staticMigrations";
         // 
         // mCheckboxVmotion
         // 
         resources.ApplyResources(mCheckboxVmotion, "mCheckboxVmotion");
         mCheckboxVmotion.Name = "mCheckboxVmotion";
         // 
         // staticFTLogging
         // 
         resources.ApplyResources(staticFTLogging, "staticFTLogging");
         staticFTLogging.Name = "staticFTLogging";
         // 
         // mGroupNicSettings
         // 
         mGroupNicSettings.Controls.Add(mMtuConfigControl);
         resources.ApplyResources(mGroupNicSettings, "mGroupNicSettings");
         mGroupNicSettings.Name = "mGroupNicSettings";
         mGroupNicSettings.TabStop = false;
         // 
         // mMtuConfigControl
         // 
         resources.ApplyResources(mMtuConfigControl, "mMtuConfigControl");
         mMtuConfigControl.IsDirty = false;
         // Default only; the full constructor overwrites it with the MTU from the virtual NIC
         // spec.
         mMtuConfigControl.Mtu = 1500;
         mMtuConfigControl.Name = "mMtuConfigControl";
         // 
         // mLayoutPanelVmknicProperties
         // 
         mLayoutPanelVmknicProperties.Controls.Add(mTitleGroupBox);
         mLayoutPanelVmknicProperties.Controls.Add(mGroupNicSettings);
         resources.ApplyResources(mLayoutPanelVmknicProperties, "mLayoutPanelVmknicProperties");
         mLayoutPanelVmknicProperties.Name = "mLayoutPanelVmknicProperties";
         // 
         // VMotionPortGroupPropertiesEdit
         // 
         this.Controls.Add(mLayoutPanelVmknicProperties);
         resources.ApplyResources(this, "$this");
         this.Name = "VMotionPortGroupPropertiesEdit";
         mTitleGroupBox.ResumeLayout(false);
         mTitleGroupBox.PerformLayout();
         mLayoutPanelPortProperties.ResumeLayout(false);
         mLayoutPanelPortProperties.PerformLayout();
         mGroupNicSettings.ResumeLayout(false);
         mGroupNicSettings.PerformLayout();
         mLayoutPanelVmknicProperties.ResumeLayout(false);
         mLayoutPanelVmknicProperties.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
