/*
 * Runs one page of the add-networking wizard, where the user names a new port group, sets its VLAN
 * ID and, for the vMotion type, picks which VMkernel uses to enable. Edits are copied straight
 * into the parent wizard's NewPortGroup spec (and NewVnic, if present), and the parent's preview
 * diagram is redrawn after each edit. OnActivate reloads the fields from the parent, picks
 * headings and visible controls by port group type, and attaches the parent's preview control to
 * the bottom panel. ValidateData checks the label and VLAN, asks for confirmation of feature
 * combinations, and writes checkbox and address-type choices back to the parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VmomiClientCommon = VpxClient.Common.Util;
using System.Text;

namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard
{
   public class VMConnectionSettingsPg : TocWzPage
   {
      #region Properties and Member Variables

      /// <summary>
      /// Taken from mParent.Preview in each OnActivate and null before the first one, so the change
      /// handlers that call RefreshDiagram depend on activation having happened.
      /// </summary>
      private PreviewControl mPreviewControl;
      private AddEthernetVSwitchWizard mParent;
      /// <summary>
      /// Set by the designer-wired TextChanged handler on any change to the label text, including
      /// changes this page makes itself; once true, toggling the vMotion checkbox no longer renames
      /// the label.
      /// </summary>
      private bool mNetworkLabelChanged;

      #endregion // Properties and Member Variables

      #region Initialization

      /// <summary>
      /// Shown only when the host supports mixed address types and the type is ServiceConsole or
      /// vMotion; ValidateData reads it only while visible.
      /// </summary>
      private NetworkAddressTypeSelectionControl mNetworkAddressTypeSelectionControl;

      /// <summary>
      /// Constructor
      /// </summary>
      public VMConnectionSettingsPg(AddEthernetVSwitchWizard parent)
         : base(parent)
      {
         // Must run first, since the lines below configure controls it creates and replace the
         // empty formats it assigns to the text box; handlers hooked afterwards do not fire during
         // designer setup.
         InitializeComponent();

         mParent = parent;
         mGroupDepth = 0;
         mTitle = Resource.GetString("AddEthernetVSwitch.VMConnectionSettingsPg.Title");
         mSubtitle = Resource.GetString("AddEthernetVSwitch.VMConnectionSettingsPg.SubTitle");
         mTocEntry = Resource.GetString("AddEthernetVSwitch.VMConnectionSettingsPg.TOCentry");

         // A valid label starts and ends with a letter, digit or non-ASCII character, and
         // underscores, whitespace, dashes, dots and slashes may appear only between such
         // characters: "vm net-1" passes, "net-" and "-net" fail.
         mNetworkLabelTextBox.FinalFormat = "(^[A-Za-z0-9\\u0080-\\uFFFF]([_\\s\\-\\./]*[A-Za-z0-9\\u0080-\\uFFFF])*$)";
         // Admits any string of those same characters, empty included, so partial text such as
         // "net-" fits here even though FinalFormat rejects it.
         mNetworkLabelTextBox.InputFormat = "^([A-Za-z0-9\\u0080-\\uFFFF_\\.\\-/\\s]*)$";
         // Counts characters, while ValidateData also limits the UTF-8 byte count to 127: 64
         // copies of 'é' fit here but are 128 bytes and fail there.
         this.mNetworkLabelTextBox.MaxLength = 127;
         // Runs alongside the designer's mNetworkLabelTextBox_TextChanged_1 handler; this one
         // copies the text to the spec, the other sets the edited flag.
         this.mNetworkLabelTextBox.TextChanged += new EventHandler(this.mNetworkLabelTextBox_TextChanged);
         this.mVLANIDComboBox.TextChanged += new System.EventHandler(this.mVLANIDComboBox_TextChanged);
         // Filters typed keys so only digits and control keys such as Backspace reach the VLAN
         // box.
         this.mVLANIDComboBox.KeyPress += new KeyPressEventHandler(mVLANIDComboBox_KeyPress);
      }
      #endregion // Initialization


      #region Overrides

      /// <summary>
      /// OnActivate()
      /// Called whenever the page is activated, either through the wizard using Back/Next
      /// or through a TreeControl.
      /// </summary>
      public override void OnActivate()
      {
         // load the preview control
         mBottomPanel.Controls.Remove(mPreviewControl);
         // Must happen before the Text assignments below, because they raise TextChanged and the
         // handlers call RefreshDiagram on this control.
         mPreviewControl = mParent.Preview;
         mBottomPanel.Controls.Add(mPreviewControl);

         // Raises NetworkLabelChanged when the text differs, which writes the same name back into
         // the spec and vNIC.
         mNetworkLabelTextBox.Text = mParent.NewPortGroup.Spec.Name;

         // VirtualMachine uses its own title key but shares the default subtitle.
         switch (mParent.Type)
         {
            case Util.PortGroupType.VirtualMachine:
               this.mTitle = Resource.GetString("AddEthernetVSwitch.VMConnectionSettingsMethodPg.Title");               
               this.mSubtitle = Resource.GetString("AddEthernetVSwitch.VMConnectionSettingsPg.SubTitle");
               break;
            case Util.PortGroupType.vMotion:
               this.mTitle = Resource.GetString("AddEthernetVSwitch.VMotionConnectionSettingsMethodPg.Title");
               this.mSubtitle = Resource.GetString("AddEthernetVSwitch.VMotionConnectionPg.SubTitle");
               break;
            case Util.PortGroupType.ServiceConsole:
               this.mTitle = Resource.GetString("AddEthernetVSwitch.ServiceConsoleConnectionPg.Title");
               this.mSubtitle = Resource.GetString("AddEthernetVSwitch.ServiceConsoleConnectionPg.SubTitle");
               break;
            default:
               this.mTitle = Resource.GetString("AddEthernetVSwitch.VMConnectionSettingsPg.Title");
               this.mSubtitle = Resource.GetString("AddEthernetVSwitch.VMConnectionSettingsPg.SubTitle");
               break;
         }
         // Called after the switch so the parent sees the updated mTitle and mSubtitle.
         mParent.InvalidateHeading();

         if (mParent.Type == Util.PortGroupType.vMotion)
         {
            // We show the vNIC use cases only if the new VI3 data model apis are supported on the host
            mCheckboxVmotion.Visible = true;
            // FT logging needs a VnicManager; HA additionally needs an embedded host.
            mCheckboxFTLogging.Visible = (mParent.VnicManager != null);
            mCheckboxHA.Visible = (VmomiClientCommon.Helper.IsEmbeddedESXHost(mParent.Host)) && (mParent.VnicManager != null);
            if (!mCheckboxFTLogging.Visible && mCheckboxHA.Visible)
            {
               // When FT is hidden but HA is shown, HA moves into FT's slot so no gap is left; the
               // move stays for later activations.
               mCheckboxHA.Location = mCheckboxFTLogging.Location;
            }
         }
         else
         {
            // For other types all three boxes are hidden; ValidateData reads their Checked state
            // only for vMotion.
            mCheckboxVmotion.Visible = mCheckboxHA.Visible = mCheckboxFTLogging.Visible = false;
         }

         mVLANIDComboBox.Items.Clear();
         mVLANIDComboBox.Items.AddRange(Util.GetAlreadyDefinedVlanIds(mParent.NetworkInfo));
         // Raises VLANIDChanged, which parses the text back into the spec and redraws.
         mVLANIDComboBox.Text = Util.GetVlanIdDisplayString(mParent.NewPortGroup.Spec.VlanId);

         // hide/show IP address version selection control
         if (mParent.HostSupportedNetworkAddressType == Util.NetworkAddressType.Mixed &&
             (mParent.Type == Util.PortGroupType.ServiceConsole || mParent.Type == Util.PortGroupType.vMotion))
         {
            mNetworkAddressTypeSelectionControl.Visible = true;
            mNetworkAddressTypeSelectionControl.Init(mParent.SelectedNetworkAddressType,
               mParent.HostSupportedNetworkAddressType);

            // The top panel grows to the lowest visible control plus an 8-pixel margin.
            mTopPanel.Height = mNetworkAddressTypeSelectionControl.Bottom + 8;
         }
         else
         {
            mNetworkAddressTypeSelectionControl.Visible = false;

            mTopPanel.Height = mPortGroupPropertiesGroupBox.Bottom + 8;
         }
         
         base.OnActivate();
      }

      /// <summary>
      /// ValidateData()
      /// Called whenever the wizard page needs to figure out what data is on
      /// the page and make sure that it's all OK.
      /// Returns an enum telling whether the page saw a problem with its data.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         // Writing the trimmed text back fires NetworkLabelChanged, so the spec also receives the
         // trimmed name before the checks run.
         mNetworkLabelTextBox.Text = mNetworkLabelTextBox.Text.Trim();
         if (!mNetworkLabelTextBox.FormatValid())
         {
            Dialogs.ShowError(Resource.GetString("AddNetworkingWizard.VMConnectionSettingsPg.InputNetworkLabel"));
            return InValidateData();
         }
         // Limits bytes, not characters, and runs after the format check; the first failing check
         // shows one error and stops.
         if (Encoding.UTF8.GetByteCount(mNetworkLabelTextBox.Text) > 127)
         {
            Dialogs.ShowError(Resource.GetString("AddNetworkingWizard.VMConnectionSettingsPg.NetworkLabelTooLong"));
            return InValidateData();
         }
         if (!Util.IsPortGroupNameUnique(mNetworkLabelTextBox.Text, mParent.NetworkInfo))
         {
            Dialogs.ShowError(Resource.GetString("AddNetworkingWizard.VMConnectionSettingsPg.UniqueNetworkLabel"),
               Resource.GetString("Common.Util.Error"));
            return InValidateData();
         }

         if (!Util.IsVlanIdValid(mVLANIDComboBox.Text))
         {
            Dialogs.ShowError(Resource.GetString("AddNetworkingWizard.VlanId"), Resource.GetString("Common.Util.Error"));
            return InValidateData();
         }

         // Warnings take precedence in order: all three checked, then vMotion with FT, then HA
         // with FT; vMotion with HA alone raises none.
         if (mParent.Type == Util.PortGroupType.vMotion)
         {
            string strWarning = string.Empty;
            if (mCheckboxVmotion.Checked && mCheckboxFTLogging.Checked && mCheckboxHA.Checked)
            {
               strWarning = Resource.GetString("AddNetworkingWizard.FTVmotionAndHAEnabled.Warning");
            }
            else if (mCheckboxVmotion.Checked && mCheckboxFTLogging.Checked)
            {
               strWarning = Resource.GetString("AddNetworkingWizard.FTAndVmotionEnabled.Warning");
            }
            else if (mCheckboxHA.Checked && mCheckboxFTLogging.Checked)
            {
               strWarning = Resource.GetString("AddNetworkingWizard.FTAndHAEnabled.Warning");
            }
            // The dialog defaults to No; answering No returns Failure and leaves the parent's
            // enable flags unchanged.
            if (!string.IsNullOrEmpty(strWarning) &&
                DialogResult.No == Dialogs.ShowWarning(strWarning, Resource.GetString("Common.Util.Warning"), MessageBoxButtons.YesNo,
                                   MessageBoxDefaultButton.Button2))
            {
               return PageValidationResult.Failure;
            }
            // Reached only when there was no warning or the user accepted it.
            mParent.EnableVmotion = mCheckboxVmotion.Checked;
            mParent.EnableFTLogging = mCheckboxFTLogging.Checked;
            mParent.EnableHA = mCheckboxHA.Checked;
         }

         // Only an actual change in the selected address type clears skipped vNIC IP settings and
         // rebuilds the remaining pages; an unchanged choice leaves them alone.
         if (mNetworkAddressTypeSelectionControl.Visible &&
            mParent.SelectedNetworkAddressType != mNetworkAddressTypeSelectionControl.NetworkAddressType)
         {
            mParent.SelectedNetworkAddressType = mNetworkAddressTypeSelectionControl.NetworkAddressType;

            mParent.ClearSkippedVnicIPSettings();

            // Update the remaining pages
            mParent.UpdatePagesList(); 
         }

         return base.ValidateData();
      }

      #region Create Summary

      /// <summary>
      /// AddSummaryItems()
      /// Add properties on this page to the summary page(p) listview(list)
      /// Called whenever the summary page needs data.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         // Set before the base call so the summary heading for this page is in place when the base
         // adds its entries.
         mSummaryOption = Resource.GetString("AddEthernetVSwitch.Summary.VMConnectionSettings");
         base.AddSummaryItems(list);
      }
      #endregion // Create Summary

      #endregion // Overrides
      
      #region Code supplied by Designer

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

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel mTopPanel;
      private System.Windows.Forms.Panel mBottomPanel;
      private System.Windows.Forms.Splitter mSplitter;
      private System.Windows.Forms.GroupBox mPortGroupPropertiesGroupBox;
      private System.Windows.Forms.Label staticNetworkLabel;
      private System.Windows.Forms.Label staticVLANID;
      private ValidatingTextBox mNetworkLabelTextBox;
      private System.Windows.Forms.ComboBox mVLANIDComboBox;
      private System.Windows.Forms.CheckBox mCheckboxVmotion;
      private System.Windows.Forms.CheckBox mCheckboxHA;
      private System.Windows.Forms.CheckBox mCheckboxFTLogging;

      /// <summary>
      /// Designer-generated; it hooks mNetworkLabelTextBox_TextChanged_1 and the vMotion
      /// CheckedChanged handler, while the constructor adds the other handlers.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(VMConnectionSettingsPg));
         this.mTopPanel = new System.Windows.Forms.Panel();
         this.mPortGroupPropertiesGroupBox = new System.Windows.Forms.GroupBox();
         this.mCheckboxHA = new System.Windows.Forms.CheckBox();
         this.mCheckboxFTLogging = new System.Windows.Forms.CheckBox();
         this.mCheckboxVmotion = new System.Windows.Forms.CheckBox();
         this.mVLANIDComboBox = new System.Windows.Forms.ComboBox();
         this.staticVLANID = new System.Windows.Forms.Label();
         this.staticNetworkLabel = new System.Windows.Forms.Label();
         this.mNetworkLabelTextBox = new ValidatingTextBox();
         this.mSplitter = new System.Windows.Forms.Splitter();
         this.mBottomPanel = new System.Windows.Forms.Panel();
         this.mNetworkAddressTypeSelectionControl = new NetworkAddressTypeSelectionControl();
         this.mTopPanel.SuspendLayout();
         this.mPortGroupPropertiesGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTopPanel
         // 
         this.mTopPanel.Controls.Add(this.mPortGroupPropertiesGroupBox);
         this.mTopPanel.Controls.Add(this.mNetworkAddressTypeSelectionControl);
         resources.ApplyResources(this.mTopPanel, "mTopPanel");
         this.mTopPanel.Name = "mTopPanel";
         // 
         // mPortGroupPropertiesGroupBox
         // 
         this.mPortGroupPropertiesGroupBox.Controls.Add(this.mCheckboxHA);
         this.mPortGroupPropertiesGroupBox.Controls.Add(this.mCheckboxFTLogging);
         this.mPortGroupPropertiesGroupBox.Controls.Add(this.mCheckboxVmotion);
         this.mPortGroupPropertiesGroupBox.Controls.Add(this.mVLANIDComboBox);
         this.mPortGroupPropertiesGroupBox.Controls.Add(this.staticVLANID);
         this.mPortGroupPropertiesGroupBox.Controls.Add(this.staticNetworkLabel);
         this.mPortGroupPropertiesGroupBox.Controls.Add(this.mNetworkLabelTextBox);
         resources.ApplyResources(this.mPortGroupPropertiesGroupBox, "mPortGroupPropertiesGroupBox");
         this.mPortGroupPropertiesGroupBox.Name = "mPortGroupPropertiesGroupBox";
         this.mPortGroupPropertiesGroupBox.TabStop = false;
         // 
         // mCheckboxHA
         // 
         resources.ApplyResources(this.mCheckboxHA, "mCheckboxHA");
         this.mCheckboxHA.Name = "mCheckboxHA";
         // 
         // mCheckboxFTLogging
         // 
         resources.ApplyResources(this.mCheckboxFTLogging, "mCheckboxFTLogging");
         this.mCheckboxFTLogging.Name = "mCheckboxFTLogging";
         // 
         // mCheckboxVmotion
         // 
         resources.ApplyResources(this.mCheckboxVmotion, "mCheckboxVmotion");
         this.mCheckboxVmotion.Name = "mCheckboxVmotion";
         this.mCheckboxVmotion.CheckedChanged += new System.EventHandler(this.mCheckboxVmotion_CheckedChanged);
         // 
         // mVLANIDComboBox
         // 
         resources.ApplyResources(this.mVLANIDComboBox, "mVLANIDComboBox");
         this.mVLANIDComboBox.Name = "mVLANIDComboBox";
         // 
         // staticVLANID
         // 
         resources.ApplyResources(this.staticVLANID, "staticVLANID");
         this.staticVLANID.Name = "staticVLANID";
         // 
         // staticNetworkLabel
         // 
         resources.ApplyResources(this.staticNetworkLabel, "staticNetworkLabel");
         this.staticNetworkLabel.Name = "staticNetworkLabel";
         // 
         // mNetworkLabelTextBox
         // 
         this.mNetworkLabelTextBox.FinalFormat = "";
         resources.ApplyResources(this.mNetworkLabelTextBox, "mNetworkLabelTextBox");
         this.mNetworkLabelTextBox.InputFormat = "";
         this.mNetworkLabelTextBox.Name = "mNetworkLabelTextBox";
         this.mNetworkLabelTextBox.TextChanged += new System.EventHandler(this.mNetworkLabelTextBox_TextChanged_1);
         // 
         // mSplitter
         // 
         this.mSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
         resources.ApplyResources(this.mSplitter, "mSplitter");
         this.mSplitter.Name = "mSplitter";
         this.mSplitter.TabStop = false;
         // 
         // mBottomPanel
         // 
         resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
         this.mBottomPanel.Name = "mBottomPanel";
         // 
         // mNetworkAddressTypeSelectionControl
         // 
         resources.ApplyResources(this.mNetworkAddressTypeSelectionControl, "mNetworkAddressTypeSelectionControl");
         this.mNetworkAddressTypeSelectionControl.Name = "mNetworkAddressTypeSelectionControl";
         this.mNetworkAddressTypeSelectionControl.TypeComboBoxLeftIndent = 184;
         this.mNetworkAddressTypeSelectionControl.TypeLabelLeftIndent = 8;
         // 
         // VMConnectionSettingsPg
         // 
         this.Controls.Add(this.mBottomPanel);
         this.Controls.Add(this.mTopPanel);
         this.Controls.Add(this.mSplitter);
         resources.ApplyResources(this, "$this");
         this.Name = "VMConnectionSettingsPg";
         this.mTopPanel.ResumeLayout(false);
         this.mPortGroupPropertiesGroupBox.ResumeLayout(false);
         this.mPortGroupPropertiesGroupBox.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion Code supplied by Designer

      #region Events
      private void mNetworkLabelTextBox_TextChanged(object sender, EventArgs e)
      {
         NetworkLabelChanged();
      }

      private void mVLANIDComboBox_TextChanged(object sender, System.EventArgs e)
      {
         VLANIDChanged();
      }

      private void mVLANIDComboBox_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (!(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar)))
         {
            e.Handled = true;
         }
      }

      #endregion Events

      #region Data Manipulation
      /// <summary>
      /// Copies the label untrimmed into the spec name and, when a new vNIC exists, into its port
      /// group, then redraws; trimming happens only in ValidateData.
      /// </summary>
      void NetworkLabelChanged()
      {
         mParent.NewPortGroup.Spec.Name = mNetworkLabelTextBox.Text;
         if (mParent.NewVnic != null)
         {
            mParent.NewVnic.Portgroup = mNetworkLabelTextBox.Text;
         }
         mPreviewControl.RefreshDiagram();
      }
      /// <summary>
      /// Any text that IsVlanIdValid rejects, empty included, stores 0 in the spec so the preview
      /// keeps a number while the user types.
      /// </summary>
      void VLANIDChanged()
      {
         string newVlanIdText = mVLANIDComboBox.Text.Trim();
         if (Util.IsVlanIdValid(newVlanIdText))
         {
            mParent.NewPortGroup.Spec.VlanId = Util.GetVlanId(newVlanIdText);
         }
         else
         {
            mParent.NewPortGroup.Spec.VlanId = 0;
         }
         mPreviewControl.RefreshDiagram();
      }
      #endregion Data Manipulation

      /// <summary>
      /// Until the user edits the label, checking vMotion proposes a unique name from the VMotion
      /// resource string and unchecking proposes one from the VMkernel string; this assignment
      /// raises TextChanged too, so the flag is true afterwards whenever the text actually changed.
      /// </summary>
      private void mCheckboxVmotion_CheckedChanged(object sender, EventArgs e)
      {
         if (!mNetworkLabelChanged)
         {
            if (mCheckboxVmotion.Checked)
            {
               mNetworkLabelTextBox.Text = mParent.GetUniquePortGroupName(Resource.GetString("AddNetworkingWizard.VMConnectionSettingsPg.VMotion"));
            }
            else
            {
               mNetworkLabelTextBox.Text = mParent.GetUniquePortGroupName(Resource.GetString("AddNetworkingWizard.VMConnectionSettingsPg.VMkernel"));
            }
         }
      }

      /// <summary>
      /// Marks the label as edited so later vMotion checkbox toggles leave it alone.
      /// </summary>
      private void mNetworkLabelTextBox_TextChanged_1(object sender, EventArgs e)
      {
         mNetworkLabelChanged = true;
      }
   }
}
