/*
 * Lets the user edit a distributed virtual portgroup's general settings (name, description, port
 * count, binding type) and advanced settings (override policy, reset on disconnect, port name
 * format). Init stores the config info, capability and portgroup, then InitPage copies them into
 * the controls and clears the dirty flag. Each edit handler sets mIsConfigDirty, and
 * ValidateChanges and GetChanges do their work only when it is set. GetChanges then writes the
 * edited values into the caller's ConfigSpec.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using Vmomi.Dvs;
using QuabeVia.Utils;

namespace VpxClient.DVS {
   public partial class DVportgroupGeneralProps : UserControl, GeneralPropertyControl {
      private DistributedVirtualPortgroup mDVpg;
      private DistributedVirtualPortgroup.ConfigInfo mCfgInfo;
      /// <summary>
      /// Starts as the portgroup's own policy object, cast, so checkbox handlers change it in
      /// place; after the override dialog returns OK it is that dialog's edited clone.
      /// </summary>
      private EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy mVmwPolicy;
      private Dictionary<int, DistributedVirtualPortgroup.MetaTagName> mMetaTagMap;
      private Vmomi.DistributedVirtualSwitch.Capability mCapability;
      /// <summary>
      /// Set by every edit handler and by an OK from the override dialog; InitPage clears it last
      /// because filling the controls fires those same handlers.
      /// </summary>
      private bool mIsConfigDirty;
      private bool mIsUplink;

      /// <summary>
      /// These keys index mFormatCombo's three items, through mMetaTagMap, not the binding-type
      /// combo.
      /// </summary>
      private const int PGTYPE_EARLYBINDING_INDEX = 0;
      private const int PGTYPE_LATEBINDING_INDEX = 1;
      private const int PGTYPE_EPHEMERAL_INDEX = 2;

      public bool IsConfigDirty {
         get { return mIsConfigDirty; }
      }

      public DVportgroupGeneralProps() {
         InitializeComponent();
         mMetaTagMap = new Dictionary<int, DistributedVirtualPortgroup.MetaTagName>();
         mCmbPortBinding.Items.Add(Resource.GetString("DVPortgroup.Type.EarlyBinding"));
         mCmbPortBinding.Items.Add(Resource.GetString("DVPortgroup.Type.LateBinding"));
         mCmbPortBinding.Items.Add(Resource.GetString("DVPortgroup.Type.Ephemeral"));
         mPictureBoxWarn.Image = Resource.GetImage("icons/dialogBulletWarning");
      }

      public void Init(DistributedVirtualPortgroup.ConfigInfo cfgInfo, EvtetoDistributedVirtualSwitch.ConfigInfo dvsCfgInfo, DistributedVirtualPortgroup dvpg,
                        Vmomi.DistributedVirtualSwitch.Capability capability) {
         mDVpg = dvpg;
         mCfgInfo = cfgInfo;
         mCapability = capability;
         if (dvsCfgInfo != null) {
            // Raises the designer's limit of 4095 whenever switch config info is supplied.
            mNumPortsUpDn.Maximum = 8192;
         }
         InitPage();
      }

      /// <summary>
      /// Maps each name-format combo index to the meta tag that mAddFormatBtn_Click inserts.
      /// </summary>
      private void InitMetaTagMap() {
         mMetaTagMap[PGTYPE_EARLYBINDING_INDEX] = DistributedVirtualPortgroup.MetaTagName.dvsName;
         mMetaTagMap[PGTYPE_LATEBINDING_INDEX] = DistributedVirtualPortgroup.MetaTagName.portgroupName;
         mMetaTagMap[PGTYPE_EPHEMERAL_INDEX] = DistributedVirtualPortgroup.MetaTagName.portIndex;
      }

      private void InitPage() {
         InitMetaTagMap();
         // general props
         // most general controls should have been inited under the design view
         mNameTxt.Text = Helper.UnescapeSpecialCharacters(mCfgInfo.Name);
         if (mCfgInfo.Description != null) {
            mDescTxt.Text = mCfgInfo.Description;
         } else {
            mDescTxt.Text = "";
         }
         decimal numPort = Convert.ToDecimal(mCfgInfo.NumPorts);
         // Widens the range first so a stored port count above the limit can still be shown as is.
         if (numPort > mNumPortsUpDn.Maximum) {
            mNumPortsUpDn.Maximum = numPort;
         }
         mNumPortsUpDn.Value = numPort;
         mVmwPolicy = mCfgInfo.Policy as EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy;
         if (mVmwPolicy != null) {
            // Checked when any override flag is set; the IPFIX flag counts only if NetFlow is
            // supported, and a null value counts as false.
            mOverrideChk.Checked = mVmwPolicy.BlockOverrideAllowed || mVmwPolicy.SecurityPolicyOverrideAllowed
                                || mVmwPolicy.ShapingOverrideAllowed || mVmwPolicy.VlanOverrideAllowed
                                || mVmwPolicy.UplinkTeamingOverrideAllowed || mVmwPolicy.VendorConfigOverrideAllowed
                                || (Util.IsNetFlowSupported(mCapability) && ((bool)(mVmwPolicy.IpfixOverrideAllowed??false)));
            mOverrideChk.Enabled = true;
         } else {
            mOverrideChk.Checked = false;
            mOverrideChk.Enabled = false;
         }
         mLinkEditOverrideSettings.Enabled = mOverrideChk.Checked;
         // Subscribed only after the initial Checked value is set, so loading the page does not
         // run the handler or clear flags.
         mOverrideChk.CheckedChanged += new EventHandler(mOverrideChk_CheckedChanged);
         // advanced props
         mFormatCombo.SelectedIndex = 0;
         if (mCfgInfo.PortNameFormat != null) {
            mFormatText.Text = mCfgInfo.PortNameFormat;
         }
         mPortConfigResetChk.Checked = mCfgInfo.Policy.PortConfigResetAtDisconnect;

         // Type strings are compared with the server enum names; any type other than early or late
         // binding selects index 2, ephemeral.
         if (mCfgInfo.Type == QuabeVia.Utils.TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.earlyBinding)) {
            mCmbPortBinding.SelectedIndex = 0;
         } else if (mCfgInfo.Type == QuabeVia.Utils.TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.lateBinding)) {
            mCmbPortBinding.SelectedIndex = 1;
         } else {
            mCmbPortBinding.SelectedIndex = 2;
         }

         mIsConfigDirty = false;
      }

      /// <summary>
      /// Turns off port count, binding type and name format editing, and makes the override dialog
      /// open in uplink mode.
      /// </summary>
      public void MarkAsUplink() {
         staticNumPorts.Enabled = mNumPortsUpDn.Enabled = staticPortBinding.Enabled = mCmbPortBinding.Enabled = mGroupNameFormat.Enabled = false;
         mIsUplink = true;
      }

      private void mLinkEditOverrideSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         PortGroupOverrideSettings overrideDlg = new PortGroupOverrideSettings(mIsUplink, mCapability);
         // The dialog edits a clone, so Cancel leaves mVmwPolicy untouched; only OK replaces it
         // and marks the page dirty.
         overrideDlg.PGPolicy = mVmwPolicy.ValueClone() as EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy;
         if (overrideDlg.ShowDialog() == DialogResult.OK) {
            mIsConfigDirty = true;
            mVmwPolicy = overrideDlg.PGPolicy;
         }
      }

      /// <summary>
      /// Wraps the selected tag in angle brackets and appends it only if the result fits; for
      /// example, a 10-character tag on 120 characters of text with a limit of 128 gives 130, so
      /// nothing is added.
      /// </summary>
      private void mAddFormatBtn_Click(object sender, EventArgs e) {
         // avoid the exceed of the max length of the name format
         string content = "<" + TypeOps.ServerGivenEnumName(mMetaTagMap[mFormatCombo.SelectedIndex]) + ">";
         int length = content.Length + (mFormatText).Text.Length;
         if (length > mFormatText.MaxLength) {
            return;
         }

         mIsConfigDirty = true;
         mFormatText.Text += content;
      }

      /// <summary>
      /// Returns true without checking anything when nothing changed; otherwise trims the name in
      /// the textbox, checks it for this portgroup and shows the error on failure.
      /// </summary>
      public bool ValidateChanges() {
         // have nothing to validate if nothing was changed
         if (mIsConfigDirty) {
            // name can not be null
            mNameTxt.Text = mNameTxt.Text.Trim();
            string errorString = string.Empty;

            if (!Helper.ValidateEntityName(mNameTxt.Text, typeof(DistributedVirtualPortgroup), mDVpg, ref errorString)) {
               Dialogs.ShowError(errorString, Resource.GetString("Common.Util.Error"));
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Leaves cfgSpec untouched unless something changed; if it did, every field below is
      /// written, even ones the user did not edit.
      /// </summary>
      public void GetChanges(DistributedVirtualPortgroup.ConfigSpec cfgSpec) {
         if (mIsConfigDirty) {
            cfgSpec.Name = mNameTxt.Text;
            cfgSpec.Description = mDescTxt.Text;
            cfgSpec.NumPorts = Convert.ToInt32(mNumPortsUpDn.Value);
            // Falls back to the loaded policy when it was not a switch-specific portgroup policy.
            cfgSpec.Policy = mVmwPolicy ?? mCfgInfo.Policy;
            // port binding type
            switch (mCmbPortBinding.SelectedIndex) {
               case 0:
                  cfgSpec.Type = QuabeVia.Utils.TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.earlyBinding);
                  break;
               case 1:
                  cfgSpec.Type = QuabeVia.Utils.TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.lateBinding);
                  break;
               case 2:
                  cfgSpec.Type = QuabeVia.Utils.TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.ephemeral);
                  break;
            }
            //port name format
            cfgSpec.PortNameFormat = mFormatText.Text;
         }
      }

      private void mNameTxt_TextChanged(object sender, EventArgs e) {
         mIsConfigDirty = true;
      }

      /// <summary>
      /// Unchecking clears every override flag, IPFIX included, even when NetFlow is unsupported;
      /// the edit link is enabled only while the box is checked.
      /// </summary>
      private void mOverrideChk_CheckedChanged(object sender, EventArgs e) {
         mIsConfigDirty = true;
         mLinkEditOverrideSettings.Enabled = mOverrideChk.Checked;
         if (!mOverrideChk.Checked) {
            mVmwPolicy.BlockOverrideAllowed = false;
            mVmwPolicy.SecurityPolicyOverrideAllowed = false;
            mVmwPolicy.ShapingOverrideAllowed = false;
            mVmwPolicy.VlanOverrideAllowed = false;
            mVmwPolicy.UplinkTeamingOverrideAllowed = false;
            mVmwPolicy.VendorConfigOverrideAllowed = false;
            mVmwPolicy.IpfixOverrideAllowed = false;
         }
      }

      private void mDescTxt_TextChanged(object sender, EventArgs e) {
         mIsConfigDirty = true;
      }

      private void mNumPortsUpDn_ValueChanged(object sender, EventArgs e) {
         mIsConfigDirty = true;
      }

      /// <summary>
      /// Ephemeral binding (index 2) disables the port count; late binding (index 1) shows the
      /// warning icon and label.
      /// </summary>
      private void TypeChanged(object sender, EventArgs e) {
         mIsConfigDirty = true;
         mNumPortsUpDn.Enabled = staticNumPorts.Enabled = !(mCmbPortBinding.SelectedIndex == 2);

         // show a warning message if 'late binding' is selected
         bool showWarning = mCmbPortBinding.SelectedIndex == 1;
         mPictureBoxWarn.Visible = showWarning;
         mLabelPortBindingWarning.Visible = showWarning;
      }

      private void mFormatText_TextChanged(object sender, EventArgs e) {
         mIsConfigDirty = true;
      }

      /// <summary>
      /// Writes to the edited policy when there is one, or else straight into the loaded config's
      /// policy.
      /// </summary>
      private void mPortConfigResetChk_CheckedChanged(object sender, EventArgs e) {
         mIsConfigDirty = true;
         (mVmwPolicy ?? mCfgInfo.Policy).PortConfigResetAtDisconnect = mPortConfigResetChk.Checked;
      }

      /// <summary>
      /// An empty entry gets its own message; any other autocorrected value reports the control's
      /// current minimum and maximum.
      /// </summary>
      private void mNumPortsUpDn_ValueAutocorrected(object sender, EvteTo.CustomControls.StringEventArgs e) {
         string msg = "";
         if (string.IsNullOrEmpty(e.Text)) {
            msg = Resource.GetString("DVS.DVportGeneralProps.NumberOfPorts.Empty");
         } else {
            msg = string.Format(Resource.GetString("DVS.DVportGeneralProps.NumberOfPorts.OutOfRange"),
                            mNumPortsUpDn.Minimum.ToString(), mNumPortsUpDn.Maximum.ToString());
         }

         Dialogs.ShowError(msg, Resource.GetString("DVS.DVportGeneralProps.NumberOfPorts.ErrorCaption"));
      }

      /// <summary>
      /// Shows one of the two group boxes and hides the other.
      /// </summary>
      public void ShowGeneralOrAdvancedPanel(bool showGeneral) {
         mGroupGeneral.Visible = showGeneral;
         mGroupAdvanced.Visible = !showGeneral;
      }
   }
}
