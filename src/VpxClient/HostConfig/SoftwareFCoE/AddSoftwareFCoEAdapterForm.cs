/*
 * Dialog that builds an FCoE specification for one physical NIC picked from a list, adding a VLAN
 * ID, a priority class and a source MAC where that NIC's FCoE capabilities allow. Init must follow
 * construction with a non-empty list: it fills the combo box and selects the first NIC, which
 * loads that NIC's current FCoE values into the controls and enables only the supported ones.
 * ValidateForm checks each enabled field's range or MAC format, and ApplyChanges builds a new
 * specification that callers read through FCoESpecification. Controls and specification stay in
 * step because enablement and filling both follow the same capability flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuabeVia.Utils;

using VpxClientCommon.Util;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.VMConfig;

using VmomiHost = Vmomi.Host;
using VirtualInfrastructure = global::QuabeVia;
using EvteTo.CustomControls;

namespace VpxClient.HostConfig.SoftwareFCoE
{
   public class AddSoftwareFCoEAdapterForm : FormPropertiesBase
   {
      /// <summary>
      /// VLAN IDs are accepted from 0 to 4094 and priority classes from 0 to 7; the same bounds set
      /// the control limits and fill the error messages.
      /// </summary>
      private const int VLAN_ID_MIN = 0;
      private const int VLAN_ID_MAX = 4094;
      private const int PRIORITY_CLASS_MIN = 0;
      private const int PRIORITY_CLASS_MAX = 7;
      
      #region Public Members
      
      public AddSoftwareFCoEAdapterForm()
         : base()
      {
         InitializeComponent();
         // Runs after InitializeComponent because the numeric controls must exist first.
         SetNumericControlRanges();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         mHelpID = "IDH_FCOE_ACTIVATE";
      }
      
      /// <summary>
      /// Null until ApplyChanges runs; each ApplyChanges replaces it with a new instance.
      /// </summary>
      public VmomiHost.FcoeConfig.FcoeSpecification FCoESpecification
      {
         get
         {
            return mFCoESpec;
         }
      }

      /// <summary>
      /// The list reference is kept and later searched by GetSelectedPNIC. It must be non-empty,
      /// because UpdatePNIComboBox selects index 0.
      /// </summary>
      public void Init(List<VmomiHost.PhysicalNic> availablePNICs)
      {
         VpxDebug.Assert(null != availablePNICs && 0 < availablePNICs.Count, "The list of FCoE capable PNICs is invalid!");
         this.mFcoeCapableNicList = availablePNICs;
         this.InitUIControls();
      }

      #endregion

      #region Private Members
      private List<VmomiHost.PhysicalNic> mFcoeCapableNicList = null;
      private VmomiHost.FcoeConfig.FcoeSpecification mFCoESpec = null;
      #endregion

      #region Event Handlers
      /// <summary>
      /// Also fires when UpdatePNIComboBox sets the first selection, so the controls load on Init
      /// and again on every later pick.
      /// </summary>
      private void OnSelectedPNICChanged(object sender, EventArgs e)
      {
         UpdateFCoEConfigControls();
      }
      #endregion

      #region Virtual Methods Overriden

      /// <summary>
      /// Disabled fields are skipped. The first invalid field shows an error, takes focus and makes
      /// the method return false, so later fields are not checked.
      /// </summary>
      protected override bool ValidateForm()
      {
         // Validate VLAN ID.
         if (mNumUpDnVLANID.Enabled)
         {
            int vlanID;
            bool valid = true;
            try
            {
               // The decimal-to-int cast throws OverflowException outside the int range; the range
               // test repeats the control limits.
               vlanID = (int)mNumUpDnVLANID.Value;
               if (vlanID < VLAN_ID_MIN || VLAN_ID_MAX < vlanID)
               {
                  valid = false;
               }
            }
            catch(OverflowException e)
            {
               valid = false;
               Log.Trace(e);
            }
            if (!valid)
            {
               // The message is formatted with the bounds, for example 0 and 4094.
               Dialogs.ShowError(string.Format(Resource.GetString("ClientSettings.Form.EnterValidValue"), VLAN_ID_MIN, VLAN_ID_MAX));
               mNumUpDnVLANID.Focus();
               return false;
            }
         }

         // Validate Priority Class.
         if (mNumUpDnPriorityClass.Enabled)
         {
            int priorityClass;
            bool valid = true;
            try
            {
               priorityClass = (int)mNumUpDnPriorityClass.Value;
               if (priorityClass < PRIORITY_CLASS_MIN || PRIORITY_CLASS_MAX < priorityClass)
               {
                  valid = false;
               }
            }
            catch (OverflowException e)
            {
               valid = false;
               Log.Trace(e);
            }
            if (!valid)
            {
               Dialogs.ShowError(string.Format(Resource.GetString("ClientSettings.Form.EnterValidValue"), PRIORITY_CLASS_MIN, PRIORITY_CLASS_MAX));
               mNumUpDnPriorityClass.Focus();
               return false;
            }
         }

         // Validate Control MAC Address.
         if (mTxtBoxFCoECtrlMAC.Enabled)
         {
            // Trimmed the same way as in ConfigureFCoESpecification, so a MAC that passes here is
            // also stored there.
            string str = mTxtBoxFCoECtrlMAC.Text.Trim();
            if (false == ConfigHelpers.IsValidMACAddress(str))
            {
               Dialogs.ShowError(Resource.GetString("HostConfig.SoftwareFCoE.InvalidMAC.Message"), 
                  Resource.GetString("HostConfig.SoftwareFCoE.InvalidMAC.Caption"));
               mTxtBoxFCoECtrlMAC.Focus();
               mTxtBoxFCoECtrlMAC.SelectAll();
               return false;
            }
         }

         return true;
      }

      protected override void ApplyChanges()
      {
         // The base step runs first, then the specification is built from the controls.
         base.ApplyChanges();

         ConfigureFCoESpecification();
      }

      #endregion
      
      #region Help Functions

      /// <summary>
      /// Starts from a fresh specification with the optional fields null and fills only those the
      /// selected NIC's capabilities support. Those are the same flags that enabled the controls,
      /// so only validated fields are read.
      /// </summary>
      private void ConfigureFCoESpecification()
      {
         mFCoESpec = VmomiHost.FcoeConfig.FcoeSpecification.NewInstance();

         // Initialize the FCoESpecification with reset values.
         // The values that were NOT enabled in the UI is defaulted, to Null or 0.
         mFCoESpec.VlanRange = null;
         mFCoESpec.PriorityClass = null;
         mFCoESpec.SourceMac = null;

         // Setup the underlying PNIC
         VmomiHost.PhysicalNic pnic = GetSelectedPNIC();
         VpxDebug.Assert(null != pnic, "Missing physical network interface card!");
         // The specification names the NIC by its device string.
         mFCoESpec.UnderlyingPnic = pnic.Device;

         // Get the selected PNIC FCoE configuration.
         VmomiHost.FcoeConfig fcoeConfig = GetFCoEConfigForPNIC(pnic);
         VpxDebug.Assert(null != fcoeConfig, "Missing FCoE configuration!");
         VmomiHost.FcoeConfig.FcoeCapabilities capabilities = fcoeConfig.Capabilities;

         // Set VLAN.
         if (capabilities.VlanRange)
         {
            int vlanID;
            try
            {
               vlanID = (int)mNumUpDnVLANID.Value;
            }
            catch (OverflowException e)
            {
               Log.Trace(e);
               // Falls back to the lowest VLAN ID if the value cannot fit in an int.
               vlanID = VLAN_ID_MIN;
            }
            // One VLAN ID becomes a one-element range list; for example, 100 gives [100..100].
            mFCoESpec.VlanRange = MakeSingletonVLANRangeSet(vlanID);
         }

         // Set Priority Class.
         if (capabilities.PriorityClass)
         {
            try
            {
               mFCoESpec.PriorityClass = (int)mNumUpDnPriorityClass.Value;
            }
            catch (OverflowException e)
            {
               Log.Trace(e);
               mFCoESpec.PriorityClass = PRIORITY_CLASS_MIN;
            }
         }

         // Set Source MAC.
         if (capabilities.SourceMacAddress)
         {
            string macStr = mTxtBoxFCoECtrlMAC.Text.Trim();
            // An invalid MAC leaves SourceMac null instead of raising an error.
            if (ConfigHelpers.IsValidMACAddress(macStr))
            {
               mFCoESpec.SourceMac = macStr;
            }
         }
      }

      /// <summary>
      /// Make a set of VLAN ID ranges with just one singleton interval.
      /// </summary>
      /// <param name="vlanID">A VLAN ID.</param>
      /// <returns>An array of one vlan range.</returns>
      private VmomiHost.FcoeConfig.VlanRangeArray MakeSingletonVLANRangeSet(int vlanID)
      {
         VmomiHost.FcoeConfig.VlanRangeArray vlanRangeSet = new VmomiHost.FcoeConfig.VlanRangeArray();
         VmomiHost.FcoeConfig.VlanRange singletonVLANRange = MakeVLANRange(vlanID);
         vlanRangeSet.Append(singletonVLANRange);
         return vlanRangeSet;
      }

      /// <summary>
      /// Make a VLAN range holding just one VLAN ID.
      /// </summary>
      /// <param name="vlanID">The VLAN ID used for both ends of the range.</param>
      /// <returns>A vlan range.</returns>
      private VmomiHost.FcoeConfig.VlanRange MakeVLANRange(int vlanID)
      {
         VmomiHost.FcoeConfig.VlanRange range = VmomiHost.FcoeConfig.VlanRange.NewInstance();
         range.VlanLow = vlanID;
         range.VlanHigh = vlanID;
         return range;
      }

      private void InitUIControls()
      {
         this.UpdatePNIComboBox();
         this.UpdateFCoEConfigControls();
      }

      /// <summary>
      /// Initialize high/low ranges for Vlan and Priority Class
      /// numeric controls.
      /// </summary>
      private void SetNumericControlRanges()
      {
         this.mNumUpDnVLANID.Minimum = new decimal(VLAN_ID_MIN);
         this.mNumUpDnVLANID.Maximum = new decimal(VLAN_ID_MAX);
         this.mNumUpDnPriorityClass.Minimum = new decimal(PRIORITY_CLASS_MIN);
         this.mNumUpDnPriorityClass.Maximum = new decimal(PRIORITY_CLASS_MAX);
      }

      private void UpdatePNIComboBox()
      {
         // Entries are device names, which GetSelectedPNIC later matches back to a NIC by string
         // equality.
         this.mCmbBoxPNIC.Items.Clear();
         this.mCmbBoxPNIC.BeginUpdate();
         foreach (VmomiHost.PhysicalNic pnic in this.mFcoeCapableNicList)
         {
            VmomiHost.FcoeConfig fcoeConfig = pnic.FcoeConfiguration;
            // Every listed NIC is expected to have an FCoE configuration that is not yet active.
            VpxDebug.Assert((null != fcoeConfig) && (false == fcoeConfig.FcoeActive), "The FCoE PNICs list contains an invalid item!");
            this.mCmbBoxPNIC.Items.Add(pnic.Device.ToString());
         }
         this.mCmbBoxPNIC.EndUpdate();

         // Raises SelectedIndexChanged, which loads the first NIC's settings.
         this.mCmbBoxPNIC.SelectedIndex = 0;
      }

      private void UpdateFCoEConfigControls()
      {
         VmomiHost.FcoeConfig fcoeConfig = this.GetFCoEConfigForSelectedPNIC();
         VpxDebug.Assert(null != fcoeConfig, "Missing FCoE configuration!");

         // Shows the NIC's current settings; only the low end of its first VLAN range appears.
         this.mNumUpDnVLANID.Value = (decimal)fcoeConfig.VlanRange_[0].VlanLow;
         this.mNumUpDnPriorityClass.Value = (decimal)fcoeConfig.PriorityClass;
         this.mTxtBoxFCoECtrlMAC.Text = fcoeConfig.SourceMac;

         VmomiHost.FcoeConfig.FcoeCapabilities capabilities = fcoeConfig.Capabilities;
         // Enablement mirrors the capability flags, and ValidateForm relies on it to decide which
         // fields to check.
         this.mNumUpDnVLANID.Enabled = capabilities.VlanRange;
         this.mNumUpDnPriorityClass.Enabled = capabilities.PriorityClass;
         this.mTxtBoxFCoECtrlMAC.Enabled = capabilities.SourceMacAddress;
      }

      /// <summary>
      /// Returns null for a null NIC instead of throwing.
      /// </summary>
      private VmomiHost.FcoeConfig GetFCoEConfigForPNIC(VmomiHost.PhysicalNic pnic)
      {
         if (null != pnic)
         {
            return pnic.FcoeConfiguration;
         }
         return null;
      }

      private VmomiHost.FcoeConfig GetFCoEConfigForSelectedPNIC()
      {
         VmomiHost.PhysicalNic pnic = this.GetSelectedPNIC();
         VpxDebug.Assert(null != pnic, "Missing physical network interface card!");
         return this.GetFCoEConfigForPNIC(pnic);
      }

      /// <summary>
      /// Returns the first NIC whose device matches the selected text, or null when nothing is
      /// selected or nothing matches.
      /// </summary>
      private VmomiHost.PhysicalNic GetSelectedPNIC()
      {
         string selectedPNICDevice = (string)this.mCmbBoxPNIC.SelectedItem;
         foreach (VmomiHost.PhysicalNic pnic in this.mFcoeCapableNicList)
         {
            if (selectedPNICDevice == pnic.Device)
            {
               return pnic;
            }
         }
         return null;
      }

      #endregion

      #region Windows Form Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         EvteTo.CustomControls.PanelEx staticMainPanel;
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(AddSoftwareFCoEAdapterForm));
         this.mNumUpDnPriorityClass = new EvteTo.CustomControls.NumericUpdownEx();
         this.mNumUpDnVLANID = new EvteTo.CustomControls.NumericUpdownEx();
         this.mTxtBoxFCoECtrlMAC = new System.Windows.Forms.TextBox();
         this.mCmbBoxPNIC = new System.Windows.Forms.ComboBox();
         staticMainPanel = new EvteTo.CustomControls.PanelEx();
         System.Windows.Forms.Label staticLabelFCoEControllerMAC = new System.Windows.Forms.Label();
         System.Windows.Forms.Label staticLabelPriorityClass = new System.Windows.Forms.Label();
         System.Windows.Forms.Label staticLabelVLAN = new System.Windows.Forms.Label();
         System.Windows.Forms.Label staticLabelPNIC = new System.Windows.Forms.Label();
         staticMainPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNumUpDnPriorityClass)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mNumUpDnVLANID)).BeginInit();
         this.SuspendLayout();
         // 
         // staticMainPanel
         // 
         resources.ApplyResources(staticMainPanel, "staticMainPanel");
         staticMainPanel.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         staticMainPanel.Controls.Add(this.mNumUpDnPriorityClass);
         staticMainPanel.Controls.Add(this.mNumUpDnVLANID);
         staticMainPanel.Controls.Add(this.mTxtBoxFCoECtrlMAC);
         staticMainPanel.Controls.Add(this.mCmbBoxPNIC);
         staticMainPanel.Controls.Add(staticLabelFCoEControllerMAC);
         staticMainPanel.Controls.Add(staticLabelPriorityClass);
         staticMainPanel.Controls.Add(staticLabelVLAN);
         staticMainPanel.Controls.Add(staticLabelPNIC);
         staticMainPanel.Name = "staticMainPanel";
         staticMainPanel.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // mNumUpDnPriorityClass
         // 
         resources.ApplyResources(this.mNumUpDnPriorityClass, "mNumUpDnPriorityClass");
         this.mNumUpDnPriorityClass.Name = "mNumUpDnPriorityClass";
         // 
         // mNumUpDnVLANID
         // 
         resources.ApplyResources(this.mNumUpDnVLANID, "mNumUpDnVLANID");
         this.mNumUpDnVLANID.Name = "mNumUpDnVLANID";
         // 
         // mTxtBoxFCoECtrlMAC
         // 
         resources.ApplyResources(this.mTxtBoxFCoECtrlMAC, "mTxtBoxFCoECtrlMAC");
         this.mTxtBoxFCoECtrlMAC.Name = "mTxtBoxFCoECtrlMAC";
         // 
         // mCmbBoxPNIC
         // 
         this.mCmbBoxPNIC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mCmbBoxPNIC.FormattingEnabled = true;
         resources.ApplyResources(this.mCmbBoxPNIC, "mCmbBoxPNIC");
         this.mCmbBoxPNIC.Name = "mCmbBoxPNIC";
         this.mCmbBoxPNIC.SelectedIndexChanged += new System.EventHandler(this.OnSelectedPNICChanged);
         // 
         // staticLabelFCoEControllerMAC
         // 
         resources.ApplyResources(staticLabelFCoEControllerMAC, "staticLabelFCoEControllerMAC");
         staticLabelFCoEControllerMAC.Name = "staticLabelFCoEControllerMAC";
         // 
         // staticLabelPriorityClass
         // 
         resources.ApplyResources(staticLabelPriorityClass, "staticLabelPriorityClass");
         staticLabelPriorityClass.Name = "staticLabelPriorityClass";
         // 
         // staticLabelVLAN
         // 
         resources.ApplyResources(staticLabelVLAN, "staticLabelVLAN");
         staticLabelVLAN.Name = "staticLabelVLAN";
         // 
         // staticLabelPNIC
         // 
         resources.ApplyResources(staticLabelPNIC, "staticLabelPNIC");
         staticLabelPNIC.Name = "staticLabelPNIC";
         // 
         // AddSoftwareFCoEAdapterForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(staticMainPanel);
         this.Name = "AddSoftwareFCoEAdapterForm";
         this.Controls.SetChildIndex(staticMainPanel, 0);
         staticMainPanel.ResumeLayout(false);
         staticMainPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNumUpDnPriorityClass)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mNumUpDnVLANID)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion

      #region Designer Members
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ComboBox mCmbBoxPNIC;
      private System.Windows.Forms.TextBox mTxtBoxFCoECtrlMAC;
      private EvteTo.CustomControls.NumericUpdownEx mNumUpDnPriorityClass;
      private EvteTo.CustomControls.NumericUpdownEx mNumUpDnVLANID;
      #endregion
   }
}
