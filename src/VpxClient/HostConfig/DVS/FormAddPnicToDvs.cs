/*
 * Shows a dialog listing the host's physical adapters that a distributed switch proxy can take.
 * Free adapters go under an unclaimed category, and adapters held by other standard or proxy
 * switches go under one category per switch. Init must run before the dialog is shown: it stores
 * the inputs, splits the adapter-to-switch map into free adapters and adapters already on this
 * DVS, and then builds the categories. Selecting a row hands that row's tag to the details panel,
 * and the OK button follows the panel's Enabled state. On OK, an adapter taken from another switch
 * must pass a management-network check and a Yes/No confirmation before SelectedPnic is set and
 * DialogResult becomes OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;

using VpxClient.Common.Localization;
using Vmomi;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;

using Vmomi.Host;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig.DVS
{
   /// <summary>
   /// Form to allow the user to add pnic(s) from this host
   /// to a Datavirtual switch.
   /// </summary>
   public class FormAddPnicToDvs : Form
   {

      /// <summary>
      /// Host network state from Init. Its Vswitch and ProxySwitch lists supply the other-switch
      /// categories, and OK uses it to find the host management vnic.
      /// </summary>
      NetworkInfo mNetworkInfo;
      NetworkSystem mNetworkSystem;
      /// <summary>
      /// The DVS proxy switch being edited. It is compared by reference to classify map values and
      /// to skip itself among the proxy switches, and its DvsName appears in the confirmation and
      /// error texts.
      /// </summary>
      HostProxySwitch mProxySwitch;
      NetCapabilities mCapabilities;

      Dictionary<string, PciDevice> mPciDeviceMap;

      /// <summary>
      /// Header row for free adapters. AddFreePnics creates it after every other-switch category.
      /// </summary>
      ListViewItem mCategoryUnclaimed = null;

      /// <summary>
      /// Adapters whose map value in Init is null.
      /// </summary>
      PhysicalNicArray mFreePnics;
      /// <summary>
      /// Adapters mapped to mProxySwitch in Init. It works as the exclusion set when the other
      /// switches' adapters are listed.
      /// </summary>
      PhysicalNicArray mPnicsInUseByDvs;

      /// <summary>
      /// Hint array from Init, possibly null. It is searched by device name for each listed
      /// adapter.
      /// </summary>
      PhysicalNic.NetworkHintArray mNWHints;
      PhysicalNic mSelectedPnic;

      /// <summary>
      /// Passed to the details panel's status query when a removal is confirmed.
      /// </summary>
      Vmomi.HostSystem mHost;
      private System.ComponentModel.IContainer components;
      private Button mOKButton;
      private Button mCancelButton;
      private Button mHelpButton;
      private ListViewEx mListUnclaimedAdapters;
      private ColumnHeaderEx mNetworkAdapterColumnHeader;
      private Label staticDetails;
      private PnicDetails mPnicDetails;
      private Panel staticContentPanel;

      /// <summary>
      /// Null unless OK completed on an adapter row.
      /// </summary>
      public PhysicalNic SelectedPnic { get { return mSelectedPnic; } }

      /// <summary>
      /// Standard contstructor
      /// </summary>
      public FormAddPnicToDvs()
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();

         // They start empty, so Init can append to them. If Init returns early, they stay empty.
         mFreePnics = new PhysicalNicArray();
         mPnicsInUseByDvs = new PhysicalNicArray();
      }

      /// <summary>
      /// Initialize this Form's controls.
      /// </summary>
      public void Init(HostProxySwitch proxySwitch,
         Vmomi.HostSystem host, NetworkSystem networkSystem,
         NetworkInfo networkInfo, NetCapabilities capabilities,
         Dictionary<string, PciDevice> pciDeviceMap,
         Dictionary<PhysicalNic, object> pnicToSwitchMap,
         PhysicalNic.NetworkHintArray nHints)
      {
         // Every field is stored before the null check, so the form keeps these values even when
         // Init returns early.
         mProxySwitch = proxySwitch;
               
         mHost = host;
         mNetworkSystem = networkSystem;
         mNetworkInfo = networkInfo;
         mCapabilities = capabilities;         
         mPciDeviceMap = pciDeviceMap;
         mNWHints = nHints;

         // If any required input is missing, the list stays empty and OK is disabled.
         if (mNetworkInfo == null ||
            mProxySwitch == null ||
            mNetworkSystem == null ||
            mPciDeviceMap == null ||
            pnicToSwitchMap == null) 
         {
            mOKButton.Enabled = false;
            return;
         }

         // Reached only after the null checks pass, so the panel gets host-wide data before any
         // adapter can be selected.
         mPnicDetails.InitGeneralData(host, networkInfo, capabilities, pciDeviceMap);

         // Null means the adapter is free. mProxySwitch means it is already on this DVS. Adapters
         // held by other switches are gathered per switch from mNetworkInfo instead.
         foreach (PhysicalNic pnic in pnicToSwitchMap.Keys)
         {
            // A value that is neither null nor mProxySwitch is ignored here. For example, an
            // adapter mapped to a standard switch lands in neither array and can be listed only
            // through mNetworkInfo.
            if (pnicToSwitchMap[pnic] == null)
            {
               mFreePnics.Append(pnic);
            }
            else if (pnicToSwitchMap[pnic] == mProxySwitch)
            {
               mPnicsInUseByDvs.Append(pnic);
            }               
         }

         // mPnicsInUseByDvs must be filled before this call, because it filters adapters already
         // on this DVS out of the other switches' lists.
         AddPnicsInUseByOtherSwitches();
         // Runs after the other switches' categories are built, so the unclaimed category is the
         // last one created.
         AddFreePnics();
      }

      void AddFreePnics()
      {
         // The category row is created even when there are no free adapters. In that case its tag
         // is never set and it gets no child rows.
         mCategoryUnclaimed = mListUnclaimedAdapters.AddCategory (
            Resource.GetString("AddAdapterWizard.SelectNetworkAdapter.UnclaimedAdapters"));

         if (mFreePnics.Count > 0)
         {
            // The null tag marks this category as unclaimed. mOKButton_Click reads it from the
            // parent row to skip the removal checks for free adapters.
            mListUnclaimedAdapters.SetItemTag(mCategoryUnclaimed, null);
            AddPnicsToList(mFreePnics, mCategoryUnclaimed);
         }
      }

      void AddPnicsInUseByOtherSwitches()
      {
         // Standard switches are listed first, then proxy switches. Each source with at least one
         // remaining adapter gets a category tagged with the switch object, so OK can tell where
         // an adapter comes from.
         if(mNetworkInfo.Vswitch != null)
         {
            foreach (VirtualSwitch vSwitch in mNetworkInfo.Vswitch)
            {
               PhysicalNicArray unclaimedPnics = new PhysicalNicArray();
               foreach (PhysicalNic pnic in vSwitch.Pnic)
               {
                  // An adapter already on this DVS is never offered again. A switch left with none
                  // gets no category.
                  if (!mPnicsInUseByDvs.Contains(pnic))
                  {
                     unclaimedPnics.Append(pnic);
                  }
               }

               if (unclaimedPnics.Count == 0)
               {
                  continue;
               }

               ListViewItem VSwitchListItem = mListUnclaimedAdapters.AddCategory (
                  String.Format(Resource.GetString("AddAdapterWizard.SelectNetworkAdapter.ParamsAdapters"), vSwitch.Name));

               // Tagging the category with the VirtualSwitch sends OK into the standard-switch
               // branch.
               mListUnclaimedAdapters.SetItemTag(VSwitchListItem, vSwitch);
               AddPnicsToList(unclaimedPnics, VSwitchListItem);
            }
         }
         if (mNetworkInfo.ProxySwitch != null)
         {
            foreach (HostProxySwitch vSwitch in mNetworkInfo.ProxySwitch)
            {
               // Reference comparison. The proxy switch being edited is not listed as a source.
               if(vSwitch != mProxySwitch) // skip our current switch
               {
                  PhysicalNicArray unclaimedPnics = new PhysicalNicArray();
                  foreach (PhysicalNic pnic in vSwitch.Pnic)
                  {
                     if (!mPnicsInUseByDvs.Contains(pnic))
                     {
                        unclaimedPnics.Append(pnic);
                     }
                  }

                  if (unclaimedPnics.Count == 0)
                  {
                     continue;
                  }

                  // DvsName is unescaped for the header, while standard switch names above are
                  // shown as stored.
                  ListViewItem VSwitchListItem = mListUnclaimedAdapters.AddCategory(
                     String.Format(Resource.GetString("AddAdapterWizard.SelectNetworkAdapter.ParamsAdapters"), Helper.UnescapeSpecialCharacters(vSwitch.DvsName)));

                  // Tagging the category with the HostProxySwitch sends OK into the
                  // distributed-switch branch.
                  mListUnclaimedAdapters.SetItemTag(VSwitchListItem, vSwitch);
                  AddPnicsToList(unclaimedPnics, VSwitchListItem);
               }
            }
         }
         
      }

      /// <summary>
      /// Adds one row per adapter, labelled with its device name. Each row carries an
      /// AdapterListItemTag holding the adapter, its formatted actual and configured speeds and any
      /// matching CDP and LLDP hint, and is nested under parentItem. nSpeed and isDuplex are reused
      /// across iterations and between the two speed blocks, and each use assigns them first.
      /// </summary>
      void AddPnicsToList(PhysicalNicArray pnics, ListViewItem parentItem)
      {
         ListViewItem listItem = null;
         PhysicalNic.LinkSpeedDuplex linkspeed = null;
         int nSpeed = 0;
         bool isDuplex = false;

         foreach (PhysicalNic pnic in pnics)
         {
            AdapterListItemTag tag = new AdapterListItemTag();

            listItem = mListUnclaimedAdapters.AddItem (pnic.Device, 0);
            tag.mNic = pnic;

            linkspeed = pnic.LinkSpeed;
            // With no reported link, mActualSpeed is left unset.
            if (linkspeed != null)
            {
               nSpeed = linkspeed.SpeedMb;
               isDuplex = linkspeed.Duplex;

               // For example, a 1000 Mb full-duplex link formats the full-duplex template with
               // 1000.
               tag.mActualSpeed = string.Format((isDuplex)
                  ? Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbFullDuplex")
                  : Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbHalfDuplex"),
                  nSpeed);
            }

            // The configured speed comes from the adapter's spec, separate from the live link
            // speed read above.
            linkspeed = pnic.Spec.LinkSpeed;
            // Auto-negotiation shows a fixed label. Otherwise the configured Mb speed and duplex
            // are formatted.
            if (Util.IsAutoLinkSpeedConfigured(linkspeed))
            {
               tag.mConfiguredSpeed = Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.Autonegotiate");
            }
            else
            {
               nSpeed = linkspeed.SpeedMb;
               isDuplex = linkspeed.Duplex;

               tag.mConfiguredSpeed = String.Format((isDuplex)
                  ? Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbFullDuplex")
                  : Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbHalfDuplex"),
                  nSpeed);
            }

            // All items share the same hint array. Only the CDP and LLDP data of the first hint
            // whose Device matches is copied.
            tag.mNetworkHints = mNWHints;

            mListUnclaimedAdapters.SetItemTag(listItem, tag);
            mListUnclaimedAdapters.Items.Add(listItem);

            // The hint fields are filled after the tag is attached to the row. The tag is a
            // reference type, so these assignments still reach the attached object.
            if (null != mNWHints)
            {
               foreach (PhysicalNic.NetworkHint info in mNWHints)
               {
                  if (info.Device == pnic.Device)
                  {
                     tag.mCdpInfo = info.ConnectedSwitchPort;
                     tag.mLldpInfo = info.LldpInfo;
                     break;
                  }
               }
            }
            // A null parent leaves the item at top level.
            if (null != parentItem)
            {
               mListUnclaimedAdapters.SetParentItem(listItem, parentItem);
            }
         }
      }

      /// <summary>
      /// Rebuilds the details panel for the selected row.
      /// </summary>
      private void mListUnclaimedAdapters_SelectedIndexChanged(object sender, EventArgs e)
      {
         // OK follows mPnicDetails.Enabled through mPnicDetails_EnabledChanged, so OK is off until
         // the panel is enabled again. This is also the state when nothing is selected.
         mPnicDetails.Enabled = false;

         if (mListUnclaimedAdapters.SelectedItems.Count > 0)
         {
            ListViewItem selectedListItem = mListUnclaimedAdapters.SelectedItems[0];
            if (null != selectedListItem)
            {
               // The cast gives null for category rows, and that null is still passed to the
               // panel.
               AdapterListItemTag tag = mListUnclaimedAdapters.GetItemTag(selectedListItem) as AdapterListItemTag;
               mPnicDetails.InitPnicData(tag);
            }
         }
      }

      /// <summary>
      /// Runs on every change of the panel's Enabled state, so OK is enabled exactly when the panel
      /// is.
      /// </summary>
      private void mPnicDetails_EnabledChanged(object sender, EventArgs e)
      {
         mOKButton.Enabled = mPnicDetails.Enabled;
      }

      /// <summary>
      /// Accepts the selection. Free adapters go straight through, while adapters from another
      /// switch must pass the management-vnic check and a confirmation. Any early return keeps the
      /// dialog open.
      /// </summary>
      private void mOKButton_Click(object sender, EventArgs e)
      {
         // OK is only enabled while the details panel is, and MultiSelect is false, so at most one
         // item is selected.
         ListViewItem selectedItem = mListUnclaimedAdapters.SelectedItems [0];
         AdapterListItemTag tag = mListUnclaimedAdapters.GetItemTag(selectedItem) as AdapterListItemTag;
         // Category rows hold a switch or null as their tag, not an AdapterListItemTag, so the
         // cast gives null for them.
         if (null != tag)
         {
            PhysicalNic pnic = tag.mNic;

            // The parent category's tag tells where the adapter comes from: null for unclaimed, a
            // VirtualSwitch or a HostProxySwitch otherwise.
            ListViewItem parentItem = mListUnclaimedAdapters.GetParentItem(selectedItem);
            object swObject = mListUnclaimedAdapters.GetItemTag (parentItem);

            // The unclaimed category's tag is null, so free adapters skip the management and
            // confirmation checks and are accepted at once.
            if (null != swObject)  // Unclaimed Adapters do not have a switch
            {
               // Looked up once and used in both branches to ask whether the source switch carries
               // the host management vnic.
               VirtualNic vnic = Util.GetTheOnlyHostManagementVnic (mNetworkInfo, mCapabilities);

               string switchName;
               // Unescaped so that confirmation and error messages show the readable DVS name.
               String dvsname = Helper.UnescapeSpecialCharacters(mProxySwitch.DvsName);
               if (swObject is VirtualSwitch)
               {
                  VirtualSwitch vSwitch = swObject as VirtualSwitch;
                  switchName = vSwitch.Name;
                  // Taking the only uplink would leave this standard switch with no adapter. That
                  // is refused when the switch backs the host management vnic.
                  if (1 == vSwitch.Pnic.Count)
                  {   // going to remove the last pnic from the switch
                     if (Util.IsVSwitchBackingVnic(vSwitch, vnic))
                     { // the switch is backing a management network.  Alert the user and allow or disallow it.
                        //show an error message that will will break the management network.
                        string msg = string.Format(Resource.GetString("EthernetVSwitches.Util.ErrorRemoveOnlyPnicFromVSwitchForMgmtVnic"),
                           vSwitch.Name,
                           Util.GetHostManagementVnicTypeString(mCapabilities),
                           vSwitch.Name);
                        Dialogs.ShowError(msg, Resource.GetString("Common.Util.Error"));
                        return;
                     }
                  }
               }
               else
               {
                  HostProxySwitch dvSwitch = swObject as HostProxySwitch;
                  // switchName holds the DvsName as stored. The error message below unescapes it,
                  // while the confirmation receives it unchanged.
                  switchName = dvSwitch.DvsName;
                  // Follows the same single-uplink rule as the standard-switch branch, but the
                  // backing test uses the DVS UUID.
                  if (1 == dvSwitch.Pnic.Count)
                  {   // going to remove the last pnic from the source switch
                     if (VpxClient.DVS.Util.IsDvSwitchBackingVnic (dvSwitch.DvsUuid, vnic))
                     {
                        // the switch is backing a management network.  Alert the user and allow or disallow it.
                        //show an error message that will will break the management network.
                        string msg = string.Format(
                           Resource.GetString("DVS.Util.ErrorRemoveOnlyPnicFromDvSwitchForMgmtVnic"),
                           Helper.UnescapeSpecialCharacters(switchName),
                           Util.GetHostManagementVnicTypeString(mCapabilities),
                           Helper.UnescapeSpecialCharacters(switchName));
                        Dialogs.ShowError(msg, Resource.GetString("Common.Util.Error"));
                        return;
                     }
                  }
               }

               // Every adapter taken from another switch needs a Yes, even after it passes the
               // management check.
               if (!ConfirmPnicRemoval(pnic.Device, switchName, dvsname))
               {
                  // The user declined, so the dialog stays open and SelectedPnic is left unset.
                  return;
               }
            }
            // Set only when every check passes. The caller reads it through SelectedPnic after OK.
            mSelectedPnic = pnic;
         }
         // Also reached when the tag is null. In that case SelectedPnic keeps its previous value.
         DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Asks the user to confirm moving pnicDevice from switchName to dvsName and returns true
      /// only on Yes. The adapter's bound status, queried on mHost through the details panel,
      /// decides which prompt is shown.
      /// </summary>
      private bool ConfirmPnicRemoval(string pnicDevice, string switchName, string dvsName)
      {
         iSCSIInitiators.IscsiStatusAdapter pnicStatus = mPnicDetails.QueryPnicStatus(mHost, pnicDevice);
         // The warning text depends on whether the adapter is bound to a dvport. Both prompts
         // default to No (Button2).
         if (!pnicStatus.IsBound)
         {
            // its not bound to the dvport
            return DialogResult.Yes == Dialogs.ShowWarning(String.Format(Resource.GetString("DVS.FormAddPnicToDvs.SureToRemove"), pnicDevice, switchName, dvsName),
               Resource.GetString("DVS.FormAddPnicToDvs.ConfirmRemove"),
               MessageBoxButtons.YesNo,
               MessageBoxDefaultButton.Button2);
         }

         // Bound case. Unlike the prompt above, this one passes the form as the owner window.
         return DialogResult.Yes == Dialogs.ShowWarning(this,
            String.Format(Resource.GetString("DVS.FormAddPnicToDvs.ConfirmRemovePNICText"),
               pnicDevice, switchName, dvsName),
            Resource.GetString("DVS.FormAddPnicToDvs.ConfirmRemovePNICCaption"),
            MessageBoxButtons.YesNo,
            MessageBoxDefaultButton.Button2);
      }

      /// <summary>
      /// Opens the help topic for adding an adapter to a DVS.
      /// </summary>
      private void mHelpButton_Click(object sender, EventArgs e)
      {
         //This is for DVS
         VmHelp.ShowHTMLHelp("IDH_DVS_PNIC_ADD");
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Disposes the designer components only on an explicit Dispose, then lets the base form
      /// release its controls.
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
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the controls and wires the list selection, panel EnabledChanged, OK and Help
      /// handlers. Cancel closes through its DialogResult, Escape maps to Cancel through
      /// CancelButton, and Enter triggers OK through AcceptButton. MultiSelect is false here, so
      /// the selection handlers see at most one selected row.
      /// </summary>
      private void InitializeComponent() {
         this.components = new global::System.ComponentModel.Container();
         global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::VpxClient.HostConfig.DVS.FormAddPnicToDvs));
         this.mOKButton = new global::System.Windows.Forms.Button();
         this.mCancelButton = new global::System.Windows.Forms.Button();
         this.mHelpButton = new global::System.Windows.Forms.Button();
         this.mListUnclaimedAdapters = new global::EvteTo.CustomControls.ListViewEx();
         this.mNetworkAdapterColumnHeader = new global::EvteTo.CustomControls.ColumnHeaderEx();
         this.staticDetails = new global::System.Windows.Forms.Label();
         this.mPnicDetails = new global::VpxClient.HostConfig.DVS.PnicDetails();
         this.staticContentPanel = new global::System.Windows.Forms.Panel();
         this.staticContentPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mOKButton
         // 
         resources.ApplyResources(this.mOKButton, "mOKButton");
         this.mOKButton.Name = "mOKButton";
         this.mOKButton.Click += new global::System.EventHandler(this.mOKButton_Click);
         // 
         // mCancelButton
         // 
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.Click += new global::System.EventHandler(this.mHelpButton_Click);
         // 
         // mListUnclaimedAdapters
         // 
         this.mListUnclaimedAdapters.AllowColumnReorder = true;
         this.mListUnclaimedAdapters.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListUnclaimedAdapters.AntiAliasedText = false;
         this.mListUnclaimedAdapters.ApplyMultiSelectionChanges = false;
         this.mListUnclaimedAdapters.AutoResizeVertical = false;
         this.mListUnclaimedAdapters.AutoSizeColumn = false;
         this.mListUnclaimedAdapters.AutoSizeLastCol = false;
         this.mListUnclaimedAdapters.BackColor = global::System.Drawing.Color.White;
         this.mListUnclaimedAdapters.CacheFilteredItems = false;
         this.mListUnclaimedAdapters.CanSelectColumn = true;
         this.mListUnclaimedAdapters.CanSelectSubItem = true;
         this.mListUnclaimedAdapters.CanShowHeaderContextMenu = true;
         this.mListUnclaimedAdapters.CategoryFont = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListUnclaimedAdapters.CenterDraw = true;
         this.mListUnclaimedAdapters.ChangeSelectionOnRightClick = true;
         this.mListUnclaimedAdapters.CollapseExpandColumn = null;
         this.mListUnclaimedAdapters.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
            this.mNetworkAdapterColumnHeader});
         this.mListUnclaimedAdapters.ColumnsEx.Add(this.mNetworkAdapterColumnHeader);
         this.mListUnclaimedAdapters.ComboBoxAutoSuggest = false;
         this.mListUnclaimedAdapters.DefaultFilterColumns = null;
         this.mListUnclaimedAdapters.DefaultImageColumn = 0;
         this.mListUnclaimedAdapters.DefaultImageColumnIndex = -1;
         this.mListUnclaimedAdapters.DefaultInlineEditColumnIndex = -1;
         this.mListUnclaimedAdapters.DefaultShowFiltering = false;
         this.mListUnclaimedAdapters.DesignProp = true;
         this.mListUnclaimedAdapters.DisplayMessage = "";
         this.mListUnclaimedAdapters.DoubleBuffer = true;
         this.mListUnclaimedAdapters.DrawGrid = false;
         this.mListUnclaimedAdapters.EnableClipboardCopying = true;
         this.mListUnclaimedAdapters.EnableContextMenu = true;
         this.mListUnclaimedAdapters.EnableDelete = false;
         this.mListUnclaimedAdapters.EnableDrag = true;
         this.mListUnclaimedAdapters.EnableRename = true;
         this.mListUnclaimedAdapters.EnableSetRedraw = true;
         this.mListUnclaimedAdapters.EnableShowInView = false;
         this.mListUnclaimedAdapters.EnableShowInViewColor = false;
         this.mListUnclaimedAdapters.EnableSubitemSelection = false;
         this.mListUnclaimedAdapters.EndDrag = false;
         this.mListUnclaimedAdapters.EndTrack = true;
         this.mListUnclaimedAdapters.EscapeEdit = false;
         resources.ApplyResources(this.mListUnclaimedAdapters, "mListUnclaimedAdapters");
         this.mListUnclaimedAdapters.FullRowSelect = true;
         this.mListUnclaimedAdapters.HasEmbeddedControls = false;
         this.mListUnclaimedAdapters.HasFilterControl = false;
         this.mListUnclaimedAdapters.HeaderColumnsWidthProp = "";
         this.mListUnclaimedAdapters.HeaderControlHeight = 17;
         this.mListUnclaimedAdapters.HeaderControlIntegral = 1;
         this.mListUnclaimedAdapters.HeaderDrawStyle = global::EvteTo.CustomControls.HeaderDrawStyle.Windows;
         this.mListUnclaimedAdapters.InitialExpandState = true;
         this.mListUnclaimedAdapters.InsertItems = false;
         this.mListUnclaimedAdapters.IntegralHeight = false;
         this.mListUnclaimedAdapters.ItemHeight = 17;
         this.mListUnclaimedAdapters.Loading = false;
         this.mListUnclaimedAdapters.MatrixView = false;
         this.mListUnclaimedAdapters.MaxLengthInlineEditing = 80;
         this.mListUnclaimedAdapters.MultiSelect = false;
         this.mListUnclaimedAdapters.Name = "mListUnclaimedAdapters";
         this.mListUnclaimedAdapters.PropagateCheckboxStates = true;
         this.mListUnclaimedAdapters.RemoveSelectionOnClick = true;
         this.mListUnclaimedAdapters.RemovingItems = false;
         this.mListUnclaimedAdapters.SavePropWhenDestroyed = false;
         this.mListUnclaimedAdapters.SavePropWhenModified = true;
         this.mListUnclaimedAdapters.ShowLines = false;
         this.mListUnclaimedAdapters.SortedColumnProp = "";
         this.mListUnclaimedAdapters.SubitemSelectionIndex = -1;
         this.mListUnclaimedAdapters.TopLevelContextMenu = true;
         this.mListUnclaimedAdapters.UseCompatibleStateImageBehavior = false;
         this.mListUnclaimedAdapters.UseHeaderFont = true;
         this.mListUnclaimedAdapters.UseInitialExpandState = true;
         this.mListUnclaimedAdapters.View = global::System.Windows.Forms.View.Details;
         this.mListUnclaimedAdapters.SelectedIndexChanged += new global::System.EventHandler(this.mListUnclaimedAdapters_SelectedIndexChanged);
         // 
         // mNetworkAdapterColumnHeader
         // 
         this.mNetworkAdapterColumnHeader.AllowDuplicateText = true;
         this.mNetworkAdapterColumnHeader.AntiAliasedText = false;
         this.mNetworkAdapterColumnHeader.CanCollapseExpand = false;
         this.mNetworkAdapterColumnHeader.CanDrag = true;
         this.mNetworkAdapterColumnHeader.CanEdit = false;
         this.mNetworkAdapterColumnHeader.CanEditMultiSelect = false;
         this.mNetworkAdapterColumnHeader.CanResize = true;
         this.mNetworkAdapterColumnHeader.CanShowHide = true;
         this.mNetworkAdapterColumnHeader.CanSort = false;
         this.mNetworkAdapterColumnHeader.CheckBoxImage = null;
         this.mNetworkAdapterColumnHeader.CheckBoxImageCount = 5;
         this.mNetworkAdapterColumnHeader.CheckBoxState = global::EvteTo.CustomControls.CheckBoxState.Off;
         this.mNetworkAdapterColumnHeader.CheckBoxTransparentColor = global::System.Drawing.Color.Empty;
         this.mNetworkAdapterColumnHeader.CollapseExpandImage = null;
         this.mNetworkAdapterColumnHeader.CollapseExpandImageCount = 2;
         this.mNetworkAdapterColumnHeader.CollapseExpandTransparentColor = global::System.Drawing.Color.Empty;
         this.mNetworkAdapterColumnHeader.ColumnDrawStyle = global::EvteTo.CustomControls.HeaderDrawStyle.Windows;
         this.mNetworkAdapterColumnHeader.ColumnImage = ((global::System.Drawing.Bitmap)(resources.GetObject("mNetworkAdapterColumnHeader.ColumnImage")));
         this.mNetworkAdapterColumnHeader.ColumnImageCount = 1;
         this.mNetworkAdapterColumnHeader.ColumnImageCountEx = 1;
         this.mNetworkAdapterColumnHeader.ColumnImageEx = null;
         this.mNetworkAdapterColumnHeader.ColumnStyle = global::EvteTo.CustomControls.ColumnStyle.Left;
         this.mNetworkAdapterColumnHeader.Custom = false;
         this.mNetworkAdapterColumnHeader.Disabled = false;
         this.mNetworkAdapterColumnHeader.HasCheckBox = false;
         this.mNetworkAdapterColumnHeader.HasMultiLineText = false;
         this.mNetworkAdapterColumnHeader.HasRadioButton = false;
         this.mNetworkAdapterColumnHeader.HdrColumnImageCount = 1;
         this.mNetworkAdapterColumnHeader.HdrImageIndex = 0;
         this.mNetworkAdapterColumnHeader.HeaderImage = null;
         this.mNetworkAdapterColumnHeader.Hidden = false;
         this.mNetworkAdapterColumnHeader.ImageOffset = 4;
         this.mNetworkAdapterColumnHeader.IntegralHeight = false;
         this.mNetworkAdapterColumnHeader.LinkBehavior = global::EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mNetworkAdapterColumnHeader.LinkColor = global::System.Drawing.Color.Blue;
         this.mNetworkAdapterColumnHeader.LinkLabel = false;
         this.mNetworkAdapterColumnHeader.RadioButtonImage = null;
         this.mNetworkAdapterColumnHeader.RadioButtonImageCount = 4;
         this.mNetworkAdapterColumnHeader.RadioButtonTransparentColor = global::System.Drawing.Color.Empty;
         this.mNetworkAdapterColumnHeader.Selected = false;
         this.mNetworkAdapterColumnHeader.SortOrder = global::System.Windows.Forms.SortOrder.None;
         this.mNetworkAdapterColumnHeader.TagEx = null;
         resources.ApplyResources(this.mNetworkAdapterColumnHeader, "mNetworkAdapterColumnHeader");
         this.mNetworkAdapterColumnHeader.TextBoxType = global::EvteTo.CustomControls.TextBoxType.None;
         this.mNetworkAdapterColumnHeader.TextEx = "";
         this.mNetworkAdapterColumnHeader.TextWrap = false;
         this.mNetworkAdapterColumnHeader.ToolTip = null;
         this.mNetworkAdapterColumnHeader.TransparentColor = global::System.Drawing.Color.Empty;
         this.mNetworkAdapterColumnHeader.ValidateValue = false;
         this.mNetworkAdapterColumnHeader.WidthEx = 224;
         // 
         // staticDetails
         // 
         resources.ApplyResources(this.staticDetails, "staticDetails");
         this.staticDetails.Name = "staticDetails";
         // 
         // mPnicDetails
         // 
         resources.ApplyResources(this.mPnicDetails, "mPnicDetails");
         this.mPnicDetails.Name = "mPnicDetails";
         this.mPnicDetails.EnabledChanged += new global::System.EventHandler(this.mPnicDetails_EnabledChanged);
         // 
         // staticContentPanel
         // 
         resources.ApplyResources(this.staticContentPanel, "staticContentPanel");
         this.staticContentPanel.Controls.Add(this.mPnicDetails);
         this.staticContentPanel.Name = "staticContentPanel";
         // 
         // FormAddPnicToDvs
         // 
         this.AcceptButton = this.mOKButton;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelButton;
         this.Controls.Add(this.staticContentPanel);
         this.Controls.Add(this.mListUnclaimedAdapters);
         this.Controls.Add(this.staticDetails);
         this.Controls.Add(this.mOKButton);
         this.Controls.Add(this.mCancelButton);
         this.Controls.Add(this.mHelpButton);
         this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormAddPnicToDvs";
         this.staticContentPanel.ResumeLayout(false);
         this.staticContentPanel.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
