using System;
using System.Windows.Forms;
using System.Collections.Generic;

using static VpxClient.HostConfig.EthernetVSwitches.Util;
using QuabeVia;
using VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache;
using VpxClientCommon.Util;
using Vmomi.Host;
using VpxClient.Common.Localization;
using VpxDebug=VpxClient.VpxDebug;
using VpxClientGraphics.DVS.Diagram.Common;
using Vmomi;
using Vmomi.Dvs;
using DvsConfigTarget=Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget;

namespace VpxClient.HostConfig.DVS
{
   public partial class VirtualNicSettings : UserControl
   {
      #region member variables

      private DvsConfigTarget mDvsConfigTarget;

      /// <summary>
      /// The host for which the settings are displayed.
      /// </summary>
      private HostSystem mHost;

      private string mDvsUuid;

      /// <summary>
      /// The mType of port group according to which select DVS and port group/e are displayed.
      /// </summary>
      private PortGroupType mType;
      private Vmomi.Host.VirtualNic.Config mVnicConfig;
      private bool mFirstActive = true;
      private bool mDirtyNetwork;
      private bool mDirtyOthers;

      /// <summary>
      /// Are we mSettingsValid, enabled to proceed with current settings
      /// </summary>
      private bool mSettingsValid = true;

      private IscsiStatusCache mVnicStatusCache;

      private event EventHandler mSettingsValidityChanged;

      /// <summary>
      /// Empty until HandleEditMode loads an edited vnic's binding.
      /// </summary>
      private string mOriginalPortgroupKey = string.Empty;
      private string mOriginalPortKey = string.Empty;
      
      #endregion

      #region event declarations

      /// <summary>
      /// Occurs when the settings validity has changed, due to user actions or as a result of
      /// dynamic state changes (e.g. remote DVS/port reconfiguration)
      /// </summary>
      public event EventHandler SettingsValidityChanged
      {
         add { mSettingsValidityChanged += value; }
         remove { mSettingsValidityChanged -= value; }
      }
      #endregion

      #region Properties

      /// <summary>
      /// Sets the DVS configuration target of the host.
      /// </summary>
      public DvsConfigTarget DvsConfigTarget
      {
         set { mDvsConfigTarget = value; }
      }

      /// <summary>
      /// Gets/Sets the VirtualNic information for editing.
      /// </summary>
      public Vmomi.Host.VirtualNic.Config VnicConfig
      {
         get
         {
            return mVnicConfig;
         }
         set
         {
            mVnicConfig = value;
         }
      }

      /// <summary>
      /// Gets/Sets the mType of port group according to which select DVS and port group/e are displayed.
      /// </summary>
      public PortGroupType Type
      {
         set { mType = value; }
      }

      /// <summary>
      /// Gets/Sets the DVS Uuid for editing
      /// </summary>
      public string DvsUuid
      {
         set { mDvsUuid = value; }
      }

      /// <summary>
      /// Gets/Sets the host for which the networking settings are displayed.
      /// </summary>
      public HostSystem Host
      {
         set { mHost = value; }
      }

      public bool EnableVmotion
      {
         get { return mCheckboxVmotion.Checked; }
         set { mCheckboxVmotion.Checked = value; }
      }
      
      public IscsiStatusCache VnicIscsiStatusCache
      {
         get { return mVnicStatusCache; }
         set { mVnicStatusCache = value; }
      }
      
      public bool EnableiSCSI
      {
         get { return mCheckBoxiSCSI.Checked; }
         set { mCheckBoxiSCSI.Checked = value; }
      }

      public bool EnableFTLogging
      {
         get { return mCheckboxFTLogging.Checked; }
         set { mCheckboxFTLogging.Checked = value; }
      }

      public bool EnableHA
      {
         get { return mCheckboxHA.Checked; }
         set { mCheckboxHA.Checked = value; }
      }

      public VNicConfig VNicTrafficConfig
      {
         get
         {
            // Each read builds a new object from the checkboxes. iSCSI is not part of it.
            return new VNicConfig()
                      {
                        VMotionEnabled = EnableVmotion,
                        FTLoggingEnabled = EnableFTLogging,
                        HAEnabled = EnableHA
                      };
         }
         set
         {
            EnableVmotion = value.VMotionEnabled;
            EnableFTLogging = value.FTLoggingEnabled;
            EnableHA = value.HAEnabled;
         }
      }

      /// <summary>
      /// Indicates whether the form was modified.
      /// </summary>
      public bool IsDirty
      {
         // Network, traffic checkbox and MTU changes are tracked separately. Any one of them makes
         // the form dirty.
         get { return mDirtyNetwork || mDirtyOthers || mMtuConfigControl.IsDirty; }
      }

      /// <summary>
      /// Indicates whether the network settings were modified.
      /// </summary>
      public bool DirtyNetwork
      {
         get { return mDirtyNetwork; }
      }

      public bool SettingsValid
      {
         get { return mSettingsValid; }
      }

      /// <summary>
      /// Is this the first time we're active.
      /// (This is true only if the user control has never been active).
      /// </summary>
      public bool IsFirstActive
      {
         get { return mFirstActive; }
         set { mFirstActive = value; }
      }

      /// <summary>
      /// Gets/Sets the Vmkernel Mtu 
      /// </summary>
      public int Mtu
      {         
         get
         {
            return mMtuConfigControl.Mtu;
         }
         set
         {
            mMtuConfigControl.Mtu = value;
         }
      }

      public bool IsMtuPanelVisible
      {
         get { return mGroupBoxNicSettings.Visible; }
         set { mGroupBoxNicSettings.Visible = value; }
      }
      #endregion

      #region Construction/event model.

      public VirtualNicSettings()
      {
         InitializeComponent();
      }

      public void Init(bool isEdit)
      {
         // Setup runs once. mFirstActive stays true through PopulateDvsCombo and HandleEditMode,
         // so the switch handler keeps the edited vnic's keys and CheckedChanged does not mark the
         // form dirty.
         if (mFirstActive)
         {
            //If the mDvsConfigTarget was not set on us externally, fetch it ourselves
            if (mDvsConfigTarget == null)
            {
               try
               {
                  mDvsConfigTarget = mHost.Service.ServiceInstanceContent.DvSwitchManager.QueryDvsConfigTarget(mHost, null);
               }
               catch (Exception e)
               {
                  // On failure mDvsConfigTarget stays null and the switch combo gets only its
                  // placeholder.
                  Dialogs.ShowException(e);
               }
            }
                          
            PopulateDvsCombo();

            HandleEditMode(isEdit);
            
            // Attached after HandleEditMode, so selecting the original port group in code neither
            // sets the dirty flag nor clears the port key.
            mComboPG.SelectedIndexChanged += mComboPG_SelectedIndexChanged;

            //For preventing the create wizard from selecting a port ID on standalone hosts
            if (mHost.Service.Inventory.IsSingleHost)
            {
               mRadioPort.Enabled = mTextBoxPort.Enabled = false;
            }

            mFirstActive = false;
         }

         // Runs on every activation, unlike the block above.
         UpdateVNicOptions(isEdit);

         UpdateSettingsValidity();
      }

      /// <summary>
      /// Refreshes the mVnicStatusCache entry for the host we're configuring
      /// and updates the controls to show the results.
      /// </summary>
      private void UpdateiSCSIStatus()
      {
         //NOTE: For now, this method updates the iSCSI binding status
         if (mHost == null || mVnicConfig == null)
         {
            return;
         }

         // mVnicStatusCache must be set before an edit on an iSCSI-capable host, because it is not
         // null-checked.
         iSCSIInitiators.IscsiStatusAdapter vnicStatus = mVnicStatusCache.QueryStatusSync(mHost, mVnicConfig.Device);

         mCheckBoxiSCSI.Checked = vnicStatus.IsBound;
      }

      /// <summary>
      /// Validates the data entered by the user.
      /// </summary>
      /// <remarks>This function shows a message on error.</remarks>
      /// <returns>True on success and false on error.</returns>
      public bool ValidateData()
      {
         return ValidateData(true, true);
      }

      /// <summary>
      /// Validates the data entered by the user.
      /// </summary>
      /// <remarks>
      /// Use the showErrorMessages flag to control whether error messages are shown.
      /// </remarks>
      /// <returns>True on success and false on error.</returns>
      private bool ValidateData(bool showErrorMessages, bool validateDvPort)
      {
         // Index 0 is always the placeholder entry from PopulateDvsCombo, so SelectedIndex <= 0
         // means no real switch. A disabled combo holds a switch preset through DvsUuid and skips
         // this check.
         if (mComboDVS.Enabled && mComboDVS.SelectedIndex <= 0)
         {
            if (showErrorMessages)
            {
               Dialogs.ShowError(Resource.GetString("VirtualNicSettings.SelectDVS"));
               mComboDVS.Select();
            }
            return false;
         }

         // As with the switch combo, port group index 0 is the placeholder with a null value.
         if ((mRadioPort.Checked && string.IsNullOrEmpty(mTextBoxPort.Text.Trim())) ||
               (mRadioPG.Checked && mComboPG.SelectedIndex <= 0))
         {
            if (showErrorMessages)
            {
               Dialogs.ShowError(Resource.GetString("VirtualNicSettings.SelectPGOrPort"));
               if (mRadioPG.Checked)
               {
                  mComboPG.Select();
               }
               else
               {
                  mTextBoxPort.Select();
               }
            }
            return false;
         }

         if (mRadioPort.Checked)
         {
            if (validateDvPort)
            {
               VpxDebug.Assert(!string.IsNullOrEmpty(mTextBoxPort.Text.Trim()), "Port key is empty!");

               //Check if the user input the same port key as before
               if (mTextBoxPort.Text.Trim() == mOriginalPortKey)
               {
                  mVnicConfig.Spec.DistributedVirtualPort.PortgroupKey = mOriginalPortgroupKey;
                  mVnicConfig.Spec.DistributedVirtualPort.PortKey = mOriginalPortKey;

                  return true;
               }


               string portKey = mTextBoxPort.Text.Trim();
               mVnicConfig.Spec.DistributedVirtualPort.PortKey = portKey;

               PortCriteria portCriteria = new PortCriteria();
               // The query asks for this one key with Connected set to false. The vnic's own
               // original port never reaches it, because it returns above.
               portCriteria.Connected = false;
               portCriteria.PortKey = new StringArray();
               portCriteria.PortKey.Append(portKey);
               DistributedVirtualSwitchInfo swInfo = (DistributedVirtualSwitchInfo)((ComboItem)mComboDVS.SelectedItem).Value;

               // With no switch object, the port key is accepted without a server check.
               if (swInfo != null && swInfo.DistributedVirtualSwitch != null)
               {
                  try
                  {
                     Cursor = Cursors.WaitCursor;

                     DistributedVirtualPortArray ports = swInfo.DistributedVirtualSwitch.FetchPorts(portCriteria);

                     // Exactly one matching port is required. Zero matches or several are both
                     // rejected.
                     if ((ports == null) || (ports.Count != 1))
                     {
                        if (showErrorMessages)
                        {
                           Dialogs.ShowError(
                              string.Format(Resource.GetString("VirtualNicSettings.InvalidPortId"),
                                 portKey),
                              Resource.GetString("VirtualNicSettings.InvalidPortId.Title"));
                        }
                        return false;
                     }

                     // The port group is taken from the server's port record, so the spec names
                     // the group the port really belongs to.
                     mVnicConfig.Spec.DistributedVirtualPort.PortgroupKey = ports[0].PortgroupKey;
                  }
                  catch (Exception exp)
                  {
                     QuabeVia.Utils.Log.Trace(exp);
                     if (showErrorMessages)
                     {
                        Dialogs.ShowError(Resource.GetString("VirtualNicSettings.GeneralDVSError"));
                     }
                     return false;
                  }
                  finally
                  {
                     // Resetting the cursor in finally covers the early return and the exception
                     // path as well.
                     Cursor = Cursors.Default;
                  }
               }
            }
         }

         return true;
      }

      /// <summary>
      /// Updates the mSettingsValid flag and raises SettingsValidity changed events as backup notifications
      /// (For example in case a remote portgroup is deleted or the validity otherwise changes)
      /// </summary>
      private void UpdateSettingsValidity()
      {
         // No dialogs and no server round trip here. A typed port key is only checked against the
         // switch when the public ValidateData runs.
         bool valid = ValidateData(false, false);

         //Only update validity and raise events if it changed
         if (mSettingsValid != valid)
         {
            mSettingsValid = valid;
            if (mSettingsValidityChanged != null)
            {
               mSettingsValidityChanged(this, EventArgs.Empty);
            }
         }
      }

      /// <summary>
      /// Handles edit settings layout changes.
      /// </summary>
      /// <param name="isEdit"></param>
      private void HandleEditMode(bool isEdit)
      {
         if (!isEdit)
         {
            return;
         }

         mPortLbl.Visible = staticPort.Visible = true;

         // if the vnic is already bound to a port or port group, ensure that
         // it is selected in the combo box and reflected in the label
         if (mVnicConfig.Spec != null && mVnicConfig.Spec.DistributedVirtualPort != null)
         {
            // Saved so ValidateData can restore both keys when the user re-enters the original
            // port.
            mOriginalPortgroupKey = mVnicConfig.Spec.DistributedVirtualPort.PortgroupKey;
            mOriginalPortKey = mVnicConfig.Spec.DistributedVirtualPort.PortKey;

            if (mVnicConfig.Spec.DistributedVirtualPort.PortgroupKey != null)
            {
               DistributedVirtualPortgroupInfo vnicDvPortgroupInfo = null;
               string dvPgKey = mVnicConfig.Spec.DistributedVirtualPort.PortgroupKey;
               mRadioPG.Checked = true;

               //Attempt to locate the port group among the already populated items
               bool pgFound = false;

               // The combo is normally filled already: selecting the preset switch in
               // PopulateDvsCombo runs the switch handler, which populates the port groups.
               foreach (ComboItem item in mComboPG.Items)
               {
                  vnicDvPortgroupInfo = item.Value as DistributedVirtualPortgroupInfo;
                  if (vnicDvPortgroupInfo != null)
                  {
                     if (vnicDvPortgroupInfo.PortgroupKey == dvPgKey)
                     {
                        mComboPG.SelectedItem = item;
                        pgFound = true;
                        break;
                     }
                  }
               }

               //In case the original port group wasn't found among the port group list
               //(legacy port group that might have been deleted from the vds policy program by now)
               if (!pgFound)
               {
                  // The fallback searches every port group of the config target, including those
                  // PopulatePortGroup filtered out. With duplicate keys, the last match wins.
                  vnicDvPortgroupInfo = null;
                  if (mDvsConfigTarget != null
                      && mDvsConfigTarget.DistributedVirtualPortgroup != null)
                  {
                     foreach (DistributedVirtualPortgroupInfo pgInfo in mDvsConfigTarget.DistributedVirtualPortgroup)
                     {
                        if (dvPgKey == pgInfo.PortgroupKey)
                        {
                           vnicDvPortgroupInfo = pgInfo;
                        }
                     }

                     //In case we found the port group display it and add it to the combo
                     if (vnicDvPortgroupInfo != null)
                     {
                        // add the port group to the sorted list of existing port groups
                        ComboItem portGroupItem = new ComboItem(vnicDvPortgroupInfo.PortgroupName.UnescapeSpecialCharacters(), vnicDvPortgroupInfo);
                        // The search starts at 1 so the placeholder stays first. For example, with
                        // [placeholder, A, C], B stops at position 2 and goes between A and C.
                        int pgPosition = 1;
                        if (mComboPG.Items.Count > 1)
                        {
                           while (pgPosition < mComboPG.Items.Count &&
                              portGroupItem.CompareTo(mComboPG.Items[pgPosition] as ComboItem) > 0)
                           {
                              pgPosition++;
                           }
                        }
                        // When the new item sorts after every entry, or the list holds only the
                        // placeholder, the position equals Count and Add is used.
                        if (pgPosition >= mComboPG.Items.Count)
                        {
                           mComboPG.Items.Add(portGroupItem);
                        }
                        else
                        {
                           mComboPG.Items.Insert(pgPosition, portGroupItem);
                        }
                        mComboPG.SelectedItem = portGroupItem;
                        mComboPG.ShrinkwrapDropdown();
                     }
                  }
               }
               mPortLbl.Text = mVnicConfig.Spec.DistributedVirtualPort.PortKey;
            }
            else if (mVnicConfig.Spec.DistributedVirtualPort.PortKey != null)
            {
               mRadioPort.Checked = true;
               
               // set text for label, since it's not empty
               string port = mVnicConfig.Spec.DistributedVirtualPort.PortKey;
               // The port radio is already checked here, so this runs mTextBoxPort_TextChanged,
               // which writes the trimmed key into the spec and rechecks validity.
               mTextBoxPort.Text = port;
            }
         }
      }

      private void mComboPG_SelectedIndexChanged(object sender, EventArgs e)
      {
         // HandleComboSelectionChange disables the combo before clearing its selection, so the
         // null SelectedItem never reaches the cast below.
         if (mComboPG.Enabled)
         {
            mDirtyNetwork = true;
            DistributedVirtualPortgroupInfo pgInfo = ((ComboItem)mComboPG.SelectedItem).Value as DistributedVirtualPortgroupInfo;
            if (pgInfo != null)
            {
               // The placeholder has a null value, so choosing it leaves the previous port group
               // key in the spec.
               mVnicConfig.Spec.DistributedVirtualPort.PortgroupKey = pgInfo.PortgroupKey;
            }

            // A port group choice always drops any port key, so the two selections never coexist
            // in the spec.
            mVnicConfig.Spec.DistributedVirtualPort.PortKey = null;

            UpdateSettingsValidity();
         }
      }

      private void mComboDVS_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Both radios depend only on a real switch being chosen. The cast below is safe because
         // index 0, whose value is a plain object, is excluded.
         mRadioPG.Enabled = 
         mRadioPort.Enabled = mComboDVS.SelectedIndex > 0;

         if (mRadioPG.Enabled && mRadioPort.Enabled)
         {  // a DVS has been selected.     
            DistributedVirtualSwitchInfo swInfo = (DistributedVirtualSwitchInfo)((ComboItem)mComboDVS.SelectedItem).Value;   
            // mVnicConfig.Spec.DistributedVirtualPort must already exist. None of these handlers
            // creates it.
            mVnicConfig.Spec.DistributedVirtualPort.SwitchUuid = swInfo.SwitchUuid;

            //since the user may have changed the DVS we need to reset
            //the selections in the port and the port group after the first
            //activation of the form.
            if (!mFirstActive)  
            {
               mVnicConfig.Spec.DistributedVirtualPort.PortgroupKey = null;
               mVnicConfig.Spec.DistributedVirtualPort.PortKey = null;
            }
            HandleComboSelectionChange(); 
         }
      }

      private void mNetworkRadio_CheckedChanged(object sender, EventArgs e)
      {
         HandleComboSelectionChange();
      }

      private void HandleComboSelectionChange()
      {
         // The placeholder's value is a plain object, so the as-cast yields null and nothing
         // changes.
         DistributedVirtualSwitchInfo swInfo = ((ComboItem)mComboDVS.SelectedItem).Value as DistributedVirtualSwitchInfo;
      
         if (swInfo != null)
         {
            if (mRadioPG.Checked)
            {
               mComboPG.Enabled = true;
               PopulatePortGroup(swInfo);
               mTextBoxPort.Enabled = false;
               mPortLbl.Visible = staticPort.Visible = true;

               // An index below 1 means the placeholder or no selection, so no port is shown.
               if (mComboPG.SelectedIndex < 1)
               {
                  mPortLbl.Text = Resource.GetString("vpxClient.NA");
               }
            }
            else
            {
               mTextBoxPort.Enabled = true;
               mComboPG.Enabled = false;
               mComboPG.SelectedItem = null;
               mPortLbl.Visible = staticPort.Visible = false;
            }

            
             //The user might have changed the dvs selection thus not allowing 
            //us to proceed with a newly entered port.
            UpdateSettingsValidity();
         }
      }
      #endregion

      #region Private Utilities

      /// <summary>
      /// Initializes the combo with the distributed switches of the mDvsConfigTarget.
      /// </summary>
      private void PopulateDvsCombo()
      {
         // The placeholder's value is a non-null object, so ComboItem.Value is never null for the
         // switch combo.
         mComboDVS.Items.Add(new ComboItem(Resource.GetString("AddVirtualNicWizard.ConnectionSettingsPage.SelectDVS"), new object()));

         if (mDvsConfigTarget != null)
         {
            foreach (DistributedVirtualSwitchInfo distributedVirtualSwitchInfo in mDvsConfigTarget.DistributedVirtualSwitch)
            {
               ComboItem portGroupItem = new ComboItem(distributedVirtualSwitchInfo.SwitchName.UnescapeSpecialCharacters(), distributedVirtualSwitchInfo);

               mComboDVS.Items.Add(portGroupItem);
            }
         }

         mComboDVS.DisplayMember = ComboItem.DISPLAY_NAME;
         mComboDVS.ValueMember = ComboItem.VALUE;
         mComboDVS.SelectedIndex = 0;

         if (mDvsUuid != null)
         {
            foreach (ComboItem item in mComboDVS.Items)
            {
               DistributedVirtualSwitchInfo dvsInfo = item.Value as DistributedVirtualSwitchInfo;

               if (dvsInfo != null && dvsInfo.SwitchUuid == mDvsUuid)
               {
                  // Selecting a switch raises mComboDVS_SelectedIndexChanged, which sets
                  // SwitchUuid and fills the port group combo.
                  mComboDVS.SelectedItem = item;
                  mLabelDvs.Text = dvsInfo.SwitchName.UnescapeSpecialCharacters();
                  break;
               }
            }
         }

         // The combo is locked whenever a preset switch was found. It stays editable when there is
         // no DvsUuid or the UUID matches no switch.
         mComboDVS.Enabled = (mComboDVS.SelectedIndex == 0);
      }

      /// <summary>
      /// Populates the port group combo box with the port groups of the given switch.
      /// </summary>
      private void PopulatePortGroup(DistributedVirtualSwitchInfo dvsInfo)
      {
         List<ComboItem> portGroupList = new List<ComboItem>();

         mComboPG.Items.Clear();

         mComboPG.Items.Add(new ComboItem(Resource.GetString("AddVirtualNicWizard.ConnectionSettingsPage.SelectDVPortGroup"), null));

         // This is reached only with a real switch selected, and switch items exist only when
         // mDvsConfigTarget was non-null.
         foreach (DistributedVirtualPortgroupInfo dvPortgroup in mDvsConfigTarget.DistributedVirtualPortgroup)
         {
            // and switch matches what was selected in prev page
            if (dvsInfo.SwitchUuid == dvPortgroup.SwitchUuid
               // and we are showing compliant port groups
               && DVSUtil.CanBindTo(dvPortgroup))
            {
               // add the port group to the sorted list of existing port groups
               ComboItem pgItem = new ComboItem(dvPortgroup.PortgroupName.UnescapeSpecialCharacters(), dvPortgroup);
               portGroupList.Add(pgItem);
            }
         }

         // The list is sorted before the AddRange so the placeholder, already added, stays at
         // index 0.
         portGroupList.Sort();

         mComboPG.DisplayMember = ComboItem.DISPLAY_NAME;
         mComboPG.ValueMember = ComboItem.VALUE;
         mComboPG.Items.AddRange(portGroupList.ToArray());
         mComboPG.SelectedIndex = 0;

         mComboPG.ShrinkwrapDropdown();
      }


      private void UpdateVNicOptions(bool isEdit)
      {
         if (mType == PortGroupType.vMotion)
         {
            mCheckboxVmotion.Visible = true;
            mCheckBoxiSCSI.Visible = true;
            mCheckboxFTLogging.Visible = true;
            // The HA option is offered only for embedded hosts.
            mCheckboxHA.Visible = VpxClient.Common.Util.Helper.IsEmbeddedESXHost(mHost);
            // iSCSI binding is shown only when editing on a host with an iSCSI manager, and this
            // overrides the Visible set above.
            if (VpxClient.HostConfig.iSCSIInitiators.IscsiManagerAdapter.HasIscsiManager(mHost))
            {
               if (isEdit)
               {
                  mCheckBoxiSCSI.Visible = true;
                  UpdateiSCSIStatus();
               }
               else
               {
                  mCheckBoxiSCSI.Visible = false;
               }

            }
            else
            {
               mCheckBoxiSCSI.Visible = false;
            }

         }
         else
         {
            mCheckboxVmotion.Visible = false;
            mCheckboxFTLogging.Visible = false;
            mCheckBoxiSCSI.Visible = false;
            mCheckboxHA.Visible = false;
         }
      }
      #endregion

      #region Add summary items

      /// <summary>
      /// Adds summary items to the summary tree view.
      /// </summary>
      /// <param name="listView">The listview to which to add items.</param>
      private void AddSummaryItem(ListView listView, string text1, string text2)
      {
         ListViewItem lvi = new ListViewItem(text1);
         lvi.SubItems.Add(text2);
         listView.Items.Add(lvi);
      }

      public void AddSummaryItems(ListView listView)
      {
         if (mType == PortGroupType.ServiceConsole)
         {
            AddSummaryItem(listView, Resource.GetString("AddVirtualNicWizard.SummaryPage.VNicType"),
                              Resource.GetString("AddVirtualNicWizard.SummaryPage.ServiceConsole"));
         }
         else
         {
            AddSummaryItem(listView, Resource.GetString("AddVirtualNicWizard.SummaryPage.VNicType"),
                              Resource.GetString("AddVirtualNicWizard.SummaryPage.VMkernel"));
         }

         // This assumes a switch item is selected, which ValidateData enforces before the summary.
         AddSummaryItem(listView, staticDVS.Text, ((ComboItem)mComboDVS.SelectedItem).DisplayName);
         
         if (mRadioPG.Checked)
         {
            AddSummaryItem(listView, Resource.GetString("AddVirtualNicWizard.SummaryPage.PortGroup"),
                              ((ComboItem)mComboPG.SelectedItem).DisplayName);
         }
         else
         {
            AddSummaryItem(listView, Resource.GetString("AddVirtualNicWizard.SummaryPage.Port"),
                              mTextBoxPort.Text.Trim());
         }
      }
      
      #endregion

      #region Update settings according to user input
      private void CheckedChanged(object sender, EventArgs e)
      {
         //We don't want to mark the control as dirty because of the
         //programmatic changes that force the checkboxes changes.
         if (mFirstActive)
         {
            return;
         }

         mDirtyOthers = true;
      }

      private void mTextBoxPort_TextChanged(object sender, EventArgs e)
      {
         // Text changes made while the port group radio is selected are ignored.
         if (mRadioPort.Checked)
         {
            mDirtyNetwork = true;
            mVnicConfig.Spec.DistributedVirtualPort.PortKey = mTextBoxPort.Text.Trim();

            UpdateSettingsValidity();
         }
      }

      private void mMtuConfigControl_MtuChanged(object sender, EventArgs e)
      {
         // The MTU goes straight into the spec. Its dirty state lives in
         // mMtuConfigControl.IsDirty, which IsDirty reads.
         mVnicConfig.Spec.Mtu = mMtuConfigControl.Mtu;
      }
      #endregion
   }
}
