/*
 * Lists a host's service-console and VMkernel virtual adapters that are bound to one distributed
 * switch. For the selected adapter it shows the port group, port, service flags, IP settings and
 * iSCSI binding status, and it launches the add, edit, remove and migrate actions. Init stores the
 * host objects, opens a property-collector filter on the network system's NetworkInfo and the VNIC
 * manager's Info, and starts an async fetch of the switch config target that supplies port-group
 * names. OnUpdate caches the incoming values and calls PopulateVnicList whenever NetworkInfo
 * changes, and selecting a row drives the details panel. iSCSI status comes from a shared cache,
 * either by a synchronous read or through the cache's completion event, and Dispose unsubscribes
 * from that event and removes the filter.
 */
using System;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Core;
using Vmomi.Dvs;
using Vmomi.Host;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.DVS;
using VpxClient.HostConfig.DVS.AddVirtualNicWizard;
using VpxClient.HostConfig.DVS.MigrateVirtualNicWizard;
using VpxClient.HostConfig.EthernetVSwitches;
using static VpxClient.HostConfig.EthernetVSwitches.Util;
using VpxClient.HostConfig.iSCSIInitiators;
using VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache;
using VpxClientCommon.Util;
using VpxClientGraphics.DVS.Diagram;

namespace VpxClient.HostConfig.DVS
{
   /// <summary>
   /// Dialog listing a host's service-console and VMkernel adapters that sit on one distributed
   /// switch. The list is rebuilt from property-collector updates, not from the actions taken here.
   /// </summary>
   public class FormManageVnics : Form
   {
      /// <summary>
      /// Its DvsUuid decides which adapters PopulateVnicList shows, and its DvsName appears in the
      /// migration warning for the only management adapter.
      /// </summary>
      private HostProxySwitch mProxySwitch;
      /// <summary>
      /// The value passed to Init only decides whether setup runs. The list is built from the value
      /// OnUpdate stores, which replaces this object whole on each NetworkInfo change.
      /// </summary>
      private NetworkInfo mNetworkInfo;
      /// <summary>
      /// Set only by OnUpdate, so it stays null until the first VNIC manager update arrives. The
      /// per-adapter vMotion, FT and HA flags and the removal and migration warnings read it.
      /// </summary>
      private VirtualNicManagerInfo mVnicManagerInfo;
      private NetworkSystem mNetworkSystem;
      private HostSystem mHost;
      private NetCapabilities mCapabilities;
      private IPReadOnly mIPv4SettingsReadOnly;
      private NICSettingsReadOnly mNICSettingsReadOnly;
      private IPv6SettingsReadOnly mIPv6SettingsReadOnly;
      private VirtualNicManager mVnicManager;
      /// <summary>
      /// Null until the callback in FetchDvsConfigTarget stores it. It is also handed to the add
      /// wizard as it stands when the link is clicked.
      /// </summary>
      private DistributedVirtualSwitchManager.DvsConfigTarget mDvsConfigTarget;
      /// <summary>
      /// Not read here. It is only passed on to the add wizard.
      /// </summary>
      private ISwitchDirector mDiagramDirector;

      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.ListViewEx mListVnics;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnName;
      private System.Windows.Forms.Button mButtonHelp;
      private System.Windows.Forms.Button mButtonCancel;
      private EvteTo.CustomControls.LinkLabelEx mRemoveLink;
      private EvteTo.CustomControls.LinkLabelEx mAddLink;
      private EvteTo.CustomControls.LinkLabelEx mEditLink;
      private System.Windows.Forms.FlowLayoutPanel mPanelVnicDetails;
      private System.Windows.Forms.GroupBox mGroupNetwork;
      private System.Windows.Forms.Label staticPG;
      private System.Windows.Forms.Label mPortGroup;
      private System.Windows.Forms.Label mVMotion;
      private System.Windows.Forms.Label staticVMotion;
      private System.Windows.Forms.Label mPort;
      private System.Windows.Forms.Label staticPort;
      private System.Windows.Forms.Label mLabelHA;
      private System.Windows.Forms.Label staticHA;
      private System.Windows.Forms.Label mLabelFT;
      private System.Windows.Forms.Label staticFT;
      private EvteTo.CustomControls.LinkLabelEx mMigrateLink;
      private System.Windows.Forms.Panel staticPanelDetails;
      private System.Windows.Forms.Label mLabeliSCSI;
      private System.Windows.Forms.Label staticiSCSI;
      private System.Windows.Forms.PictureBox mPictureBoxiSCSIWarning;
      private System.Windows.Forms.TableLayoutPanel mLayoutPanelVnicProperties;
      private System.Windows.Forms.FlowLayoutPanel mLayoutPaneliSCSI;
      private EvteTo.CustomControls.LoadingLabel mLoadingiSCSIStatus;
      private System.Windows.Forms.FlowLayoutPanel mVnicLinksLayoutPanel;

      /// <summary>
      /// Row index saved by the edit action so that PopulateVnicList can reselect it after the host
      /// change. -1 means the first row is selected instead. The field is not reset after a rebuild
      /// uses it.
      /// </summary>
      private int mSelectedVnicIndex = -1;
      /// <summary>
      /// Shared status cache keyed by host and device. The completion event is subscribed in Init
      /// and unsubscribed in Dispose, so the cache never keeps a disposed form alive through its
      /// handler.
      /// </summary>
      private IscsiStatusCache mVnicStatusCache = IscsiStatusCache.InstanceOf(typeof(VnicStatusCache));
      /// <summary>
      /// Status of the currently selected adapter. A synchronous cache read or the async completion
      /// handler replaces it, and UpdateIscsiStatus and the warning-icon click read it.
      /// </summary>
      private IscsiStatusAdapter miSCSIStatus = IscsiStatusAdapter.NULL;
      /// <summary>
      /// Both strings are loaded once and shared by the vMotion, FT, HA and iSCSI rows to render a
      /// boolean as Enabled or Disabled.
      /// </summary>
      private readonly string mEnabledText = Resource.GetString("FormManageVnics.Enabled");
      private readonly string mDisabledText = Resource.GetString("FormManageVnics.Disabled");

      public FormManageVnics()
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);

         InitializeComponent();

         // The icon is set in code rather than in the designer. The hand cursor signals that
         // clicking it opens the fault popup.
         mPictureBoxiSCSIWarning.Image = Resource.GetImage("icons/warning");
         mPictureBoxiSCSIWarning.Cursor = Cursors.Hand;
      }

      public NetworkInfo NetworkInfo { get { return this.mNetworkInfo; } }
      public HostSystem Host { get { return this.mHost; } }
      public NetworkSystem NetworkSystem { get { return this.mNetworkSystem; } }
      public VirtualNicManager VnicManager { get { return this.mVnicManager; } }
      public VirtualNicManagerInfo VnicManagerInfo { get { return this.mVnicManagerInfo; } }
      public DistributedVirtualSwitchManager.DvsConfigTarget DvsConfigTarget { get { return this.mDvsConfigTarget; } }
      public NetCapabilities Capabilities { get { return this.mCapabilities; } }

      /// <summary>
      /// Returns an empty string rather than null when no proxy switch is set, so callers can
      /// compare it without a null check.
      /// </summary>
      public string DvsUuid { get { return this.mProxySwitch != null ? this.mProxySwitch.DvsUuid : ""; } }

      /// <summary>
      /// Call this once, after construction and before the form is shown. The arguments are stored
      /// before the null check, so the public getters return them even when setup is skipped.
      /// </summary>
      public void Init(HostSystem host, HostProxySwitch proxySwitch, NetworkSystem networkSystem, NetCapabilities capabilities, NetworkInfo networkInfo, VirtualNicManager vnicManager, ISwitchDirector diagramDirector)
      {
         this.mHost = host;
         this.mProxySwitch = proxySwitch;
         this.mNetworkSystem = networkSystem;
         this.mCapabilities = capabilities;
         this.mNetworkInfo = networkInfo;
         this.mVnicManager = vnicManager;
         this.mDiagramDirector = diagramDirector;

         // Without network info, a proxy switch or a network system, no filter is created and
         // nothing is fetched, so the list stays empty.
         if ((this.mNetworkInfo == null) || (this.mProxySwitch == null) || (this.mNetworkSystem == null))
            return;

         // Stays in the loading state until the first update from the filter reaches
         // PopulateVnicList, which clears it.
         this.mListVnics.Loading = true;
         // Subscribed before any row can be selected, so status queries started by the first
         // selection report back to this form.
         this.mVnicStatusCache.OnQueryStatusComplete += OnQueryVnicStatusComplete;

         // Set up filter for views
         this.CreateFilter();

         // Retrieve dvs config target
         this.FetchDvsConfigTarget();
      }

      /// <summary>
      /// Rebuilds the whole list from mNetworkInfo. It is called only when a NetworkInfo change
      /// arrives, so it also runs after each add, edit, remove or migrate on the host.
      /// </summary>
      private void PopulateVnicList()
      {
         this.Cursor = Cursors.WaitCursor;
         // Removing every row also drops the selection, and ClearVnicDetails then disables the
         // actions until a row is selected again.
         this.mListVnics.RemoveItems(false);
         this.ClearVnicDetails();

         // Embedded hosts have no service console, so that category is left out entirely.
         if (!VpxClient.Common.Util.Helper.IsEmbeddedESXHost(this.mHost))
         {
            // This category row carries the service-console label despite its variable name.
            // mEditLink_LinkClicked compares a parent row's text with this same string to recover
            // the adapter type.
            ListViewItem categoryVMKernels = this.mListVnics.AddCategory(Resource.GetString("FormManageVnics.ServiceConsole"));
            if (this.mNetworkInfo != null)
            {
               foreach (VirtualNic vnic in this.mNetworkInfo.ConsoleVnic)
               {
                  // Adapters on standard switches have no distributed port. Only those bound to
                  // this proxy switch's UUID are listed.
                  if (vnic.Spec.DistributedVirtualPort != null && (vnic.Spec.DistributedVirtualPort.SwitchUuid == this.mProxySwitch.DvsUuid))
                     this.AddVnicItem(vnic, categoryVMKernels, PortGroupType.ServiceConsole);
               }
            }
         }

         // The VMkernel category is added on every host, so it appears even when no adapter
         // matches this switch.
         ListViewItem categoryVMKernel = this.mListVnics.AddCategory(Resource.GetString("FormManageVnics.VMKernel"));
         if (this.mNetworkInfo != null)
         {
            foreach (VirtualNic vnic in this.mNetworkInfo.Vnic)
            {
               // Every matching VMkernel adapter is tagged with the vMotion type whether or not
               // vMotion is enabled on it. The real flags are read later from the manager info.
               if (vnic.Spec.DistributedVirtualPort != null && (vnic.Spec.DistributedVirtualPort.SwitchUuid == this.mProxySwitch.DvsUuid))
                  this.AddVnicItem(vnic, categoryVMKernel, PortGroupType.vMotion);
            }
         }

         if (this.mListVnics.Items.Count > 0)
         {
            // Restores the row saved by the edit action. If the list has shrunk below that index,
            // the first row is selected instead.
            if (this.mSelectedVnicIndex != -1 && this.mSelectedVnicIndex < this.mListVnics.Items.Count)
            {
               // Example: the edit action saved index 3. If the rebuild produces 5 items, item 3
               // is reselected. If it produces only 3, the check 3 < 3 fails and the first item is
               // selected.
               this.mListVnics.Items[this.mSelectedVnicIndex].Selected = true;
            }
            else
            {
               // Select the first entry by default
               this.mListVnics.Items[0].Selected = true;
            }
         }

         // Ends the loading state that Init set. On later rebuilds it is already false, and
         // setting it again is harmless.
         this.mListVnics.Loading = false;
         this.Cursor = Cursors.Arrow;
      }

      private void AddVnicItem(VirtualNic vnic, ListViewItem parent, PortGroupType type)
      {
         // The tag carries the adapter and its type. Category rows get no tag, which is why
         // selection handlers check for a tag before using a row.
         ListViewItem vnicItem = this.mListVnics.AddItem(vnic.Device, 0);
         // The Type stored here decides which detail rows, IP section constructors, removal call
         // and warnings apply to the row.
         VNicItemInfo info = new VNicItemInfo();
         info.VNic = vnic;
         info.Type = type;

         this.mListVnics.SetItemTag(vnicItem, info);

         this.mListVnics.Items.Add(vnicItem);
         // The row is added to Items first and then attached to its category, which nests it under
         // that category.
         this.mListVnics.SetParentItem(vnicItem, parent);
      }

      /// <summary>
      /// Disposes the previous read-only sections first, so the details panel never holds controls
      /// for two adapters at once.
      /// </summary>
      private void mListVnics_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (this.mNICSettingsReadOnly != null)
         {
            this.mNICSettingsReadOnly.Dispose();
            this.mNICSettingsReadOnly = null;
         }
         if (this.mIPv4SettingsReadOnly != null)
         {
            this.mIPv4SettingsReadOnly.Dispose();
            this.mIPv4SettingsReadOnly = null;
         }
         if (this.mIPv6SettingsReadOnly != null)
         {
            this.mIPv6SettingsReadOnly.Dispose();
            this.mIPv6SettingsReadOnly = null;
         }

         // Cleared so the previous adapter's status is not shown. HandleVnicTypeSpecificDetails
         // assigns it again only for VMkernel rows on hosts with an iSCSI manager whose status is
         // already cached.
         miSCSIStatus = null;

         // Category rows have no tag, so selecting one, or clearing the selection, falls through
         // to ClearVnicDetails.
         if (this.mListVnics.SelectedItems.Count > 0 && this.mListVnics.GetItemTag(this.mListVnics.SelectedItems[0]) != null)
         {
            ListViewItem item = this.mListVnics.SelectedItems[0];
            VNicItemInfo info = this.mListVnics.GetItemTag(item) as VNicItemInfo;

            // True for every VMkernel row, because PopulateVnicList gives them all the vMotion
            // type. It selects the read-only constructors that also take the device name and the
            // route table.
            bool isVnicvMotionEnabled = info.Type == PortGroupType.vMotion;

            // These two calls fill the fixed labels in the network group. The dynamic sections
            // below are then appended after that group in the flow panel, in the order NIC, IPv4,
            // IPv6.
            HandleDvPgandPortDetails(info);
            HandleVnicTypeSpecificDetails(info);

            this.mNICSettingsReadOnly = new NICSettingsReadOnly(info.VNic.Spec, isVnicvMotionEnabled);
            this.mPanelVnicDetails.Controls.Add(this.mNICSettingsReadOnly);

            // IPv4 is shown whenever the host uses it. IPv6 is shown only when the address type
            // includes it and the adapter actually has IPv6 settings.
            NetworkAddressType network = GetNetworkAddressType(this.mNetworkInfo, this.mCapabilities);

            if ((network & NetworkAddressType.IPv4) != 0)
            {
               if (!isVnicvMotionEnabled)
               {
                  // Show IPv4 section readonly
                  this.mIPv4SettingsReadOnly = new EthernetVSwitches.IPReadOnly(info.VNic.Spec.Ip.IpAddress, info.VNic.Spec.Ip.SubnetMask);
               }
               else
               {
                  // Show IPv4 section readonly for a vMotion enabled vnic
                  this.mIPv4SettingsReadOnly = new EthernetVSwitches.IPReadOnly(info.VNic.Spec.Ip.IpAddress, info.VNic.Spec.Ip.SubnetMask, info.VNic.Device, this.mNetworkInfo.RouteTableInfo);
               }
               this.mPanelVnicDetails.Controls.Add(this.mIPv4SettingsReadOnly);
            }

            if ((network & NetworkAddressType.IPv6) != 0 && AnyIPv6SettingsSet(info.VNic.Spec.Ip))
            {
               if (!isVnicvMotionEnabled)
               {
                  // Show IPv6 section readonly
                  this.mIPv6SettingsReadOnly = new EthernetVSwitches.IPv6SettingsReadOnly(IPv6AddressToString(ReorderIPv6Addresses(info.VNic.Spec.Ip), (/*relativeOnly*/ true)));
               }
               else
               {
                  // Show IPv6 section readonly for a vMotion enabled vnic
                  this.mIPv6SettingsReadOnly = new EthernetVSwitches.IPv6SettingsReadOnly(IPv6AddressToString(ReorderIPv6Addresses(info.VNic.Spec.Ip), (/*relativeOnly*/ true)), info.VNic.Device, this.mNetworkInfo.RouteTableInfo);
               }
               this.mPanelVnicDetails.Controls.Add(this.mIPv6SettingsReadOnly);
            }

            // Actions are enabled only here and disabled in ClearVnicDetails, so Edit, Remove and
            // Migrate act only on a selected adapter row.
            this.mPanelVnicDetails.Enabled = this.mRemoveLink.Enabled = this.mEditLink.Enabled = this.mMigrateLink.Enabled = true;
         }
         else
         {
            this.ClearVnicDetails();
         }
      }

      private void HandleDvPgandPortDetails(VNicItemInfo info)
      {
         // Listed adapters always have a distributed port, because PopulateVnicList only adds
         // those whose port's SwitchUuid matches, so this branch is taken for every row.
         if (info.VNic.Spec != null && info.VNic.Spec.DistributedVirtualPort != null)
         {
            // The name is resolved by key against the config target. It reads N/A until
            // FetchDvsConfigTarget completes, and it is not refreshed until the selection changes.
            this.mPortGroup.Text = GetPGName(info.VNic.Spec.DistributedVirtualPort.PortgroupKey);

            // An empty port key means no specific port is assigned, so N/A is shown.
            if (info.VNic.Spec.DistributedVirtualPort.PortKey != "")
               this.mPort.Text = info.VNic.Spec.DistributedVirtualPort.PortKey;
            else
               this.mPort.Text = Resource.GetString("FormManageVnics.NA");
         }
      }

      private void HandleVnicTypeSpecificDetails(VNicItemInfo info)
      {
         // The visibility set here persists across selections, so each branch sets every row it
         // controls explicitly.
         if (info.Type == PortGroupType.ServiceConsole)
         {
            // Service-console adapters have no vMotion, FT, HA or iSCSI properties, so those rows
            // are hidden.
            this.staticVMotion.Visible = this.mVMotion.Visible = this.staticFT.Visible = this.mLabelFT.Visible = this.staticHA.Visible = this.mLabelHA.Visible = this.staticiSCSI.Visible = mLayoutPaneliSCSI.Visible = false;
         }
         else
         {
            this.staticVMotion.Visible = this.mVMotion.Visible = this.staticFT.Visible = this.mLabelFT.Visible = true;

            // The HA row is shown only on embedded hosts.
            this.mLabelHA.Visible = this.staticHA.Visible = VpxClient.Common.Util.Helper.IsEmbeddedESXHost(this.mHost);
            this.mLabelFT.Visible = this.staticFT.Visible = true;

            // Flags come from mVnicManagerInfo, which OnUpdate refreshes. A manager-info change
            // alone does not redraw the current selection.
            VNicConfig config = GetVNicConfig(info.VNic.Device, this.mVnicManagerInfo);
            this.mVMotion.Text = config.VMotionEnabled ? this.mEnabledText : this.mDisabledText;
            this.mLabelFT.Text = config.FTLoggingEnabled ? this.mEnabledText : this.mDisabledText;
            this.mLabelHA.Text = config.HAEnabled ? this.mEnabledText : this.mDisabledText;

            // iSCSI Status - show only on 5.0 and above
            if (IscsiManagerAdapter.HasIscsiManager(this.mHost))
            {
               this.staticiSCSI.Visible = true;
               this.mLayoutPaneliSCSI.Visible = true;

               // A cached status is shown immediately. Otherwise a spinner is shown and the async
               // result arrives in OnQueryVnicStatusComplete.
               if (this.mVnicStatusCache.Contains(this.mHost, info.VNic.Device))
               {
                  // The synchronous read is reached only after Contains succeeds, so the status is
                  // rendered at once without showing the spinner.
                  this.miSCSIStatus = this.mVnicStatusCache.QueryStatusSync(this.mHost, info.VNic.Device);
                  UpdateIscsiStatus(false);
               }
               else
               {
                  UpdateIscsiStatus(true);
                  // The spinner goes up before the request is sent. OnQueryVnicStatusComplete
                  // replaces it with the result if this adapter is still selected when the result
                  // arrives.
                  this.mVnicStatusCache.QueryStatusAsync(this.mHost, info.VNic.Device);
               }
            }
            else
            {
               // On hosts without an iSCSI manager, both the caption and the status panel are
               // hidden.
               this.staticiSCSI.Visible = false;
               this.mLayoutPaneliSCSI.Visible = false;
            }
         }
      }

      /// <summary>
      /// Returns N/A for an empty key, for a key not yet resolvable because the config target has
      /// not arrived, or for a key with no match.
      /// </summary>
      private string GetPGName(string pgKey)
      {
         // The default returned unless a matching port-group key is found below.
         string portgroupName = Resource.GetString("FormManageVnics.NA");
         if (string.IsNullOrEmpty(pgKey))
         {
            return portgroupName;
         }
         if (this.mDvsConfigTarget != null && this.mDvsConfigTarget.DistributedVirtualPortgroup != null)
         {
            foreach (DistributedVirtualPortgroupInfo info in this.mDvsConfigTarget.DistributedVirtualPortgroup)
            {
               if (info.PortgroupKey == pgKey)
               {
                  // The first matching key wins, and the stored name is unescaped before it is
                  // displayed.
                  portgroupName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(info.PortgroupName);
                  break;
               }
            }
         }
         return portgroupName;
      }

      /// <summary>
      /// Fetched once and asynchronously. Port-group names shown before it completes read N/A. On
      /// error the failure is only logged and the target stays null.
      /// </summary>
      private void FetchDvsConfigTarget()
      {
         // Once the target has arrived, further calls do nothing.
         if (this.mDvsConfigTarget == null)
         {
            this.mHost.Service.ServiceInstanceContent.DvSwitchManager.QueryDvsConfigTarget(this.mHost, /* DistributedVirtualSwitch */ null,
               delegate(MethodInvocation mi)
               {
                  if (mi.Error != null)
                  {
                     Log.Trace(mi.Error);
                     return;
                  }
                  // Only the field is updated and nothing is redrawn, so the resolved names appear
                  // at the next selection or rebuild.
                  this.mDvsConfigTarget = (DistributedVirtualSwitchManager.DvsConfigTarget)mi.ReturnValue;
               }
            );
         }
      }

      /// <summary>
      /// Resets all detail labels, drops the read-only sections and disables the actions, so none
      /// of them can act without a selection.
      /// </summary>
      private void ClearVnicDetails()
      {
         this.mPortGroup.Text = "";
         this.mPort.Text = "";
         this.mVMotion.Text = "";
         this.mLabelFT.Text = "";
         this.mLabelHA.Text = "";
         // Hidden here, and shown again by HandleVnicTypeSpecificDetails only for VMkernel rows on
         // hosts with an iSCSI manager.
         this.mLayoutPaneliSCSI.Visible = false;     //bug929974
         // Stops the spinner so that a pending async query does not keep animating while no
         // adapter is selected.
         this.mLoadingiSCSIStatus.Loading = false;

         if (this.mNICSettingsReadOnly != null)
         {
            this.mNICSettingsReadOnly.Dispose();
            this.mNICSettingsReadOnly = null;
         }
         if (this.mIPv4SettingsReadOnly != null)
         {
            this.mIPv4SettingsReadOnly.Dispose();
            this.mIPv4SettingsReadOnly = null;
         }
         if (this.mIPv6SettingsReadOnly != null)
         {
            this.mIPv6SettingsReadOnly.Dispose();
            this.mIPv6SettingsReadOnly = null;
         }

         this.mPanelVnicDetails.Enabled = this.mRemoveLink.Enabled = this.mEditLink.Enabled = this.mMigrateLink.Enabled = false;
      }

      #region VNIC Actions (Add, Edit, Remove, Migrate)
      /// <summary>
      /// The wizard applies its changes on the host. The list here refreshes through OnUpdate, not
      /// from the wizard's result.
      /// </summary>
      private void mAddLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      { 
         // The wizard receives the shared status cache and the config target as it stands, which
         // is null if the fetch has not finished. The using block disposes the wizard once Run
         // returns.
         using (AddVirtualNicWizard.AddVirtualNicWizard wizard = new AddVirtualNicWizard.AddVirtualNicWizard(this.mNetworkSystem, this.mVnicManager,
                                     this.mNetworkInfo, this.mDvsConfigTarget, this.mVnicStatusCache))
         {
            // VIM context
            VmomiSupport.Service service = this.mHost.Service;
            // A VIM context built from the host's service, handed to the wizard alongside the host
            // objects.
            wizard.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = service };
            wizard.Capabilities = this.mCapabilities;

            wizard.Host = this.mHost;
            wizard.ProxySwitch = this.mProxySwitch;
            wizard.DvsDiagramDirector = this.mDiagramDirector;
            // The latest manager info stored by OnUpdate, which is still null if no VNIC manager
            // update has arrived.
            wizard.VnicManagerInfo = this.mVnicManagerInfo;
            wizard.Run(this);
         }
      }

      private void mRemoveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            // The link is enabled only while an adapter row is selected, so the tag on that row
            // holds a VNicItemInfo.
            if (this.mListVnics.SelectedItems.Count > 0)
            {
               ListViewItem item = this.mListVnics.SelectedItems[0];
               VNicItemInfo info = this.mListVnics.GetItemTag(item) as VNicItemInfo;
               // The device name is the key used by the removal calls and embedded in every
               // confirmation text.
               string deviceId = info.VNic.Device;

               // Removing the host's only management adapter would cut the host off, so it is
               // refused before any confirmation is shown.
               if (VpxClient.DVS.Util.IsVnicTheOnlyManagementVnicOnHost(info.VNic, this.mNetworkInfo, this.mCapabilities))
               {
                  // Bug 834480, hd_network: UI should block the deletion when the port belongs to the last pNIC with management network type
                  string errMsg = string.Format(Resource.GetString("FormManageVnics.ErrorRemoveMgmtVnic"),
                                             GetHostManagementVnicTypeString(this.mCapabilities));
                  Dialogs.ShowError(errMsg, Resource.GetString("Common.Util.Error"));
                  return;
               }

               // Returns true only when the user explicitly answers Yes.
               if (ConfirmVNICRemoval(deviceId, info))
               {
                  // Service-console and VMkernel adapters are removed through different calls.
                  // Errors are reported asynchronously, and the exception handler only covers
                  // synchronous failures.
                  if (info.Type == PortGroupType.ServiceConsole)
                     this.mNetworkSystem.RemoveServiceConsoleVirtualNic(deviceId, AsyncError.Handler);
                  else
                     this.mNetworkSystem.RemoveVirtualNic(deviceId, AsyncError.Handler);
               }
            }
         }
         catch (Exception ex)
         {
            // Synchronous failures, whether from the checks, the prompts or the removal call
            // itself, are shown in an exception dialog.
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// A VMkernel adapter bound to iSCSI gets only the iSCSI-specific warning. Other VMkernel
      /// adapters get a warning built from their service flags, and service-console adapters get
      /// the generic one. Every prompt defaults to No.
      /// </summary>
      private bool ConfirmVNICRemoval(string deviceId, VNicItemInfo info)
      {
         // Evaluation order matters here. The synchronous cache query runs only for VMkernel rows
         // on hosts that have an iSCSI manager.
         if (info != null && PortGroupType.vMotion == info.Type &&
            IscsiManagerAdapter.HasIscsiManager(mHost) && mVnicStatusCache.QueryStatusSync(mHost, deviceId).IsBound == true)
         {
            return (DialogResult.Yes ==
               Dialogs.ShowWarning(this,
                  string.Format(Resource.GetString("FormManageVnics.RemoveiSCSIVnicText"), deviceId),
                  Resource.GetString("FormManageVnics.RemoveiSCSIVnicCaption"),
                  MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2));
         }

         // The generic text, kept for service-console adapters and when info is null.
         string warningMsg = string.Format(Resource.GetString("FormManageVnics.SureToRemove"), deviceId);

         if (info != null && info.Type == PortGroupType.vMotion)
         {
            // For VMkernel adapters, the generic text is replaced by one built from the adapter's
            // service flags in the manager info.
            warningMsg = ConstructVNicRemoveWarning(deviceId, null, this.mVnicManagerInfo, this.mHost);
         }

         return (DialogResult.Yes == Dialogs.ShowWarning(warningMsg,
            string.Format(Resource.GetString("FormManageVnics.RemoveVnic"), deviceId), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2));
      }

      /// <summary>
      /// Opens the edit dialog on a clone, so cancelled edits leave the listed adapter untouched.
      /// </summary>
      private void mEditLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (this.mListVnics.SelectedItems.Count > 0)
         {
            PortGroupType type = PortGroupType.None;
            ListViewItem selectedItem = this.mListVnics.SelectedItems[0];
            VNicItemInfo info = this.mListVnics.GetItemTag(selectedItem) as VNicItemInfo;

            // The parent row is the category the adapter was placed under in PopulateVnicList.
            ListViewItem pgItem = this.mListVnics.GetParentItem(selectedItem);
            // The edit form takes this dialog, the host and the shared status cache.
            FormEditVnic editVnicForm = new FormEditVnic(this, this.mHost, mVnicStatusCache);
            VirtualNic currentVnic = info.VNic.ValueClone() as VirtualNic;

            // The type comes from the parent category's text, so it has to match the category
            // label used in PopulateVnicList.
            if (pgItem.Text == Resource.GetString("FormManageVnics.ServiceConsole"))
            {
               type = PortGroupType.ServiceConsole;
            }
            else
            {
               type = PortGroupType.vMotion;
            }

            editVnicForm.Init(currentVnic, type);

            // Only an OK result saves the selection and drops the cache entry. Cancel leaves both
            // untouched.
            if (DialogResult.OK == editVnicForm.ShowDialog())
            {
               // Make sure that we preserve the selected item
               this.mSelectedVnicIndex = -1;
               // Saves the selected row so the rebuild triggered by the host change reselects it.
               if (this.mListVnics.SelectedIndices.Count > 0)
                  this.mSelectedVnicIndex = this.mListVnics.SelectedIndices[0];

               // Drops the cached iSCSI status so the next selection queries the edited adapter
               // again.
               if (type == PortGroupType.vMotion && !string.IsNullOrEmpty(currentVnic.Device))
                  mVnicStatusCache.Remove(this.mHost, currentVnic.Device);
            }
         }
      }

      /// <summary>
      /// Watches the network system's NetworkInfo and the VNIC manager's Info. The initial update
      /// from this filter is what first fills the list.
      /// </summary>
      private void CreateFilter()
      {
         // One filter spec holds both objects and both property paths. Each path applies to the
         // object type that defines it.
         PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();

         PropertyCollector.ObjectSpec objectSpec = PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = this.mNetworkSystem;
         filterSpec.ObjectSet.Append(objectSpec);

         objectSpec = PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = this.mVnicManager;
         filterSpec.ObjectSet.Append(objectSpec);

         filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] {
            (PropertyPath)VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo,
            (PropertyPath)VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.PropertyPath.Info });

         // No creation handler is given, so the filter is found again only through the OnUpdate
         // handler that DestroyFilter passes.
         this.mNetworkSystem.Service.UpdatesManager.CreateFilter((FilterCreationHandler)null, filterSpec, false, new UpdatesHandler(OnUpdate));
      }

      private void DestroyFilter()
      {
         try
         {
            // Returns early when Init never stored a network system or the service is not
            // available, so Dispose still works on a form that was never set up.
            if (this.mNetworkSystem == null || this.mNetworkSystem.Service == null || this.mNetworkSystem.Service.UpdatesManager == null)
               return;

            // Filters are looked up by an equivalent OnUpdate handler, matching the one passed to
            // CreateFilter.
            this.mNetworkSystem.Service.UpdatesManager.RemoveAssociatedFilters(new UpdatesHandler(OnUpdate));
         }
         catch (Exception ex)
         {
            // Teardown errors are logged rather than thrown, so Dispose still reaches the base
            // call.
            Log.Trace(ex);
         }
      }

      /// <summary>
      /// Null values are skipped, so a property that becomes unset keeps its last value. The list
      /// is rebuilt once per batch, and only if NetworkInfo changed.
      /// </summary>
      private void OnUpdate(PropertyCollector.FilterUpdateArray fUpdates)
      {
         // Several NetworkInfo changes in one batch still lead to a single rebuild after all
         // changes are applied.
         bool networkInfoChanged = false;

         foreach (PropertyCollector.FilterUpdate filterUpdate in fUpdates)
         {
            foreach (PropertyCollector.ObjectUpdate objectUpdate in filterUpdate.ObjectSet)
            {
               foreach (PropertyCollector.Change change in objectUpdate.ChangeSet)
               {
                  if (change.Val == null)
                     continue;

                  if (change.Name == (PropertyPath)VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo)
                  {
                     // The new object replaces the previous one whole. PopulateVnicList then reads
                     // it when the batch ends.
                     this.mNetworkInfo = (NetworkInfo)change.Val;
                     networkInfoChanged = true;
                  }
                  else if (change.Name == (PropertyPath)VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.PropertyPath.Info)
                  {
                     // Only stored. It takes effect at the next selection or rebuild.
                     this.mVnicManagerInfo = (VirtualNicManagerInfo)change.Val;
                  }
               }
            }
         }

         if (networkInfoChanged)
            this.PopulateVnicList();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Unsubscribes from the shared cache before tearing down the filter, so no callback
            // reaches a form that is being disposed.
            if (this.mVnicStatusCache != null)
               this.mVnicStatusCache.OnQueryStatusComplete -= OnQueryVnicStatusComplete;

            // Removing the filter stops OnUpdate from running against a disposed form.
            this.DestroyFilter();

            if (components != null)
               components.Dispose();
         }
         // The base call runs whether or not disposing is true.
         base.Dispose(disposing);
      }

      /// <summary>
      /// Up to three confirmations run in order: only management adapter, losing vMotion or HA, and
      /// iSCSI binding. A No at any step aborts the migration.
      /// </summary>
      private void mMigrateLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (this.mListVnics.SelectedItems.Count > 0)
         {
            ListViewItem selectedItem = this.mListVnics.SelectedItems[0];
            VNicItemInfo info = this.mListVnics.GetItemTag(selectedItem) as VNicItemInfo;
            ListViewItem pgItem = this.mListVnics.GetParentItem(selectedItem);
            // Handed to the wizard after the user has accepted the management warning.
            bool isTheOnlyManagementVnic = false;

            // Unlike Remove, which refuses outright, migration only warns here and lets the user
            // continue.
            if (VpxClient.DVS.Util.IsVnicTheOnlyManagementVnicOnHost(info.VNic, this.mNetworkInfo, this.mCapabilities))
            {
               isTheOnlyManagementVnic = true;

               // Reword the message that is more suitable for the migration case
               string warnMsg = string.Format(Resource.GetString("FormManageVnics.MigrateVnic.Warning"),
                  GetHostManagementVnicTypeString(this.mCapabilities), VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(this.mProxySwitch.DvsName)
               );

               // Only an explicit No aborts. Button2 makes No the default answer.
               if (DialogResult.No == Dialogs.ShowWarning(warnMsg,
                  Resource.GetString("FormManageVnics.MigrateVnic.Caption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
               {
                  return;
               }
            }


            // Service-console adapters skip the service-flag check and go straight to the iSCSI
            // check.
            if (info.Type == PortGroupType.vMotion)
            {
               // Check we aren't moving the only vMotion port, bug 860258
               VNicConfig currentConfig = GetVNicConfig(info.VNic.Device, this.mVnicManagerInfo);
               VNicConfig desiredConfig = GetVNicConfig(info.VNic.Device, this.mVnicManagerInfo);
               // Clearing vMotion and HA on a copy models the adapter leaving this switch. The
               // current config is compared with that copy, so the warning reflects only that loss.
               desiredConfig.VMotionEnabled = false;
               desiredConfig.HAEnabled = false;
               // Both configs come from the same lookup. The warning is therefore built only from
               // the vMotion and HA flags cleared on the copy, and when the returned text is empty
               // no prompt is shown.
               string warningMessage = ConstructVNicConfigChangeWarning(currentConfig, desiredConfig, this.mHost, true, true);
               if (!String.IsNullOrEmpty(warningMessage))
               {
                  if (DialogResult.No == Dialogs.ShowWarning(warningMessage, Resource.GetString("Common.Util.Warning"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
                  {
                     return;
                  }
               }
            }

            // This check also runs for service-console adapters. It returns true at once on hosts
            // without an iSCSI manager and for adapters that are not bound.
            if (!ConfirmiSCSIAdapterMigration(info.VNic.Device))
               return;

            // The wizard receives the current NetworkInfo, the capabilities, the proxy switch and
            // the row's VNicItemInfo. The resulting changes come back through OnUpdate.
            MigrateVirtualNicWizard.MigrateVnicWizard migrateWizard = new MigrateVirtualNicWizard.MigrateVnicWizard(this.mNetworkSystem, this.mNetworkInfo, 
               this.mCapabilities, this.mProxySwitch, info);
            migrateWizard.IsTheOnlyManagementVnic = isTheOnlyManagementVnic;
            // The wizard is parented to the application rather than to this dialog.
            migrateWizard.Run(VpxClient.Common.Globals.TheApp);
         }
      }
      #endregion

      #region VNIC iSCSI Status Handlers
      /// <summary>
      /// While loading, the status label and the warning icon are hidden and only the spinner
      /// shows.
      /// </summary>
      private void UpdateIscsiStatus(bool loading)
      {
         // Visible and Loading are always set together, so the spinner either shows and animates
         // or neither.
         this.mLoadingiSCSIStatus.Visible = loading;
         this.mLoadingiSCSIStatus.Loading = loading;
         this.mLabeliSCSI.Visible = !loading;

         if (loading)
         {
            this.mPictureBoxiSCSIWarning.Visible = false;
            return;
         }

         // Reached only when not loading, after the caller has set miSCSIStatus.
         if (this.miSCSIStatus.IsBound)
         {
            this.mLabeliSCSI.Text = this.mEnabledText;
            // The warning icon appears only for a bound adapter that has faults.
            this.mPictureBoxiSCSIWarning.Visible = this.miSCSIStatus.AnyFaults;
         }
         else
         {
            this.mLabeliSCSI.Text = this.mDisabledText;
            this.mPictureBoxiSCSIWarning.Visible = false;
         }
      }

      /// <summary>
      /// Only the device name is compared below, not the host, to decide whether the result belongs
      /// to the selected row.
      /// </summary>
      private void OnQueryVnicStatusComplete(object sender, VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache.IscsiStatusEventArgs args)
      {
         // Async results can arrive after the dialog has closed.
         if (this.IsDisposed)
            return;

         VNicItemInfo info = null;
         if (this.mListVnics.SelectedItems.Count > 0 && this.mListVnics.GetItemTag(this.mListVnics.SelectedItems[0]) != null)
         {
            ListViewItem item = this.mListVnics.SelectedItems[0];
            info = this.mListVnics.GetItemTag(item) as VNicItemInfo;
         }

         // Results for any adapter other than the current selection are dropped. That adapter's
         // status stays in the cache and is read synchronously when it is selected.
         if (info == null || args.Device != info.VNic.Device)
            return;

         // Stores the result and leaves the loading state, which shows the label and, for a bound
         // adapter with faults, the icon.
         this.miSCSIStatus = args.Status;
         UpdateIscsiStatus(false);
      }

      private bool ConfirmiSCSIAdapterMigration(string vnicName)
      {
         // Hosts without an iSCSI manager have no binding to warn about.
         if (!IscsiManagerAdapter.HasIscsiManager(mHost))
            return true;

         // Adapters not bound to iSCSI migrate without this prompt.
         if (mVnicStatusCache.QueryStatusSync(mHost, vnicName).IsBound == false)
            return true;

         // A warning owned by this form, with No as the default button.
         DialogResult result = Dialogs.ShowWarning(this,
            Resource.GetString("FormManageVnics.MigrateiSCSIAdapterText"),
            Resource.GetString("FormManageVnics.MigrateiSCSIAdapterCaption"),
            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

         // Anything other than an explicit No lets the migration proceed.
         return (DialogResult.No != result);
      }

      private void mButtonHelp_Click(object sender, EventArgs e)
      {
         // Opens the help topic for this dialog by its ID.
         VmHelp.ShowHTMLHelp("IDH_HOST_DVS_VNIC");
      }
      #endregion

      private void mPictureBoxiSCSIWarning_Click(object sender, EventArgs e)
      {
         // The fault popup is only meaningful for a bound adapter, and the icon is only visible in
         // that case.
         if (!miSCSIStatus.IsBound)
            return;

         // The popup is anchored to the warning icon and lists the current status's faults. It is
         // shown modeless with this form as its owner.
         FormPopupiSCSINotCompliant form_noncompliant = new FormPopupiSCSINotCompliant(this.mPictureBoxiSCSIWarning, this.miSCSIStatus.Faults);
         form_noncompliant.Show(this);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Builds the controls, applies the localized resources and wires the list's selection
      /// handler and the link, button and icon click handlers. mPanelVnicDetails starts with only
      /// the network group, and the selection handler appends the read-only sections after it.
      /// mButtonCancel is the form's cancel button and closes the dialog with a Cancel result.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManageVnics));
         this.mListVnics = new EvteTo.CustomControls.ListViewEx();
         this.mColumnName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mRemoveLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mAddLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mEditLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mPanelVnicDetails = new System.Windows.Forms.FlowLayoutPanel();
         this.mGroupNetwork = new System.Windows.Forms.GroupBox();
         this.mLayoutPanelVnicProperties = new System.Windows.Forms.TableLayoutPanel();
         this.staticPG = new System.Windows.Forms.Label();
         this.staticPort = new System.Windows.Forms.Label();
         this.mPortGroup = new System.Windows.Forms.Label();
         this.staticiSCSI = new System.Windows.Forms.Label();
         this.mPort = new System.Windows.Forms.Label();
         this.mLabelHA = new System.Windows.Forms.Label();
         this.staticVMotion = new System.Windows.Forms.Label();
         this.staticHA = new System.Windows.Forms.Label();
         this.mVMotion = new System.Windows.Forms.Label();
         this.mLabelFT = new System.Windows.Forms.Label();
         this.staticFT = new System.Windows.Forms.Label();
         this.mLayoutPaneliSCSI = new System.Windows.Forms.FlowLayoutPanel();
         this.mPictureBoxiSCSIWarning = new System.Windows.Forms.PictureBox();
         this.mLabeliSCSI = new System.Windows.Forms.Label();
         this.mLoadingiSCSIStatus = new EvteTo.CustomControls.LoadingLabel();
         this.mMigrateLink = new EvteTo.CustomControls.LinkLabelEx();
         this.staticPanelDetails = new System.Windows.Forms.Panel();
         this.mVnicLinksLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mPanelVnicDetails.SuspendLayout();
         this.mGroupNetwork.SuspendLayout();
         this.mLayoutPanelVnicProperties.SuspendLayout();
         this.mLayoutPaneliSCSI.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxiSCSIWarning)).BeginInit();
         this.staticPanelDetails.SuspendLayout();
         this.mVnicLinksLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mListVnics
         // 
         this.mListVnics.AllowColumnReorder = true;
         this.mListVnics.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListVnics.AntiAliasedText = false;
         this.mListVnics.ApplyMultiSelectionChanges = false;
         this.mListVnics.AutoResizeVertical = false;
         this.mListVnics.AutoSizeColumn = false;
         this.mListVnics.AutoSizeLastCol = false;
         this.mListVnics.CacheFilteredItems = false;
         this.mListVnics.CanSelectColumn = true;
         this.mListVnics.CanSelectSubItem = true;
         this.mListVnics.CanShowHeaderContextMenu = true;
         this.mListVnics.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListVnics.CenterDraw = true;
         this.mListVnics.ChangeSelectionOnRightClick = true;
         this.mListVnics.CollapseExpandColumn = null;
         this.mListVnics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnName});
         this.mListVnics.ColumnsEx.Add(this.mColumnName);
         this.mListVnics.ComboBoxAutoSuggest = false;
         this.mListVnics.DefaultFilterColumns = null;
         this.mListVnics.DefaultImageColumn = 0;
         this.mListVnics.DefaultImageColumnIndex = -1;
         this.mListVnics.DefaultInlineEditColumnIndex = -1;
         this.mListVnics.DefaultShowFiltering = false;
         this.mListVnics.DesignProp = true;
         this.mListVnics.DisplayMessage = "";
         this.mListVnics.DoubleBuffer = true;
         this.mListVnics.DrawGrid = false;
         this.mListVnics.EnableClipboardCopying = true;
         this.mListVnics.EnableContextMenu = true;
         this.mListVnics.EnableDelete = false;
         this.mListVnics.EnableDrag = true;
         this.mListVnics.EnableRename = true;
         this.mListVnics.EnableSetRedraw = true;
         this.mListVnics.EnableShowInView = false;
         this.mListVnics.EnableShowInViewColor = false;
         this.mListVnics.EnableSubitemSelection = false;
         this.mListVnics.EndDrag = false;
         this.mListVnics.EndTrack = true;
         this.mListVnics.EscapeEdit = false;
         this.mListVnics.FullRowSelect = true;
         this.mListVnics.HasEmbeddedControls = false;
         this.mListVnics.HasFilterControl = false;
         this.mListVnics.HeaderColumnsWidthProp = "";
         this.mListVnics.HeaderControlHeight = 17;
         this.mListVnics.HeaderControlIntegral = 1;
         this.mListVnics.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListVnics.InitialExpandState = true;
         this.mListVnics.InsertItems = false;
         this.mListVnics.IntegralHeight = false;
         this.mListVnics.ItemHeight = 17;
         this.mListVnics.Loading = false;
         resources.ApplyResources(this.mListVnics, "mListVnics");
         this.mListVnics.MatrixView = false;
         this.mListVnics.MaxLengthInlineEditing = 80;
         this.mListVnics.MultiSelect = false;
         this.mListVnics.Name = "mListVnics";
         this.mListVnics.PropagateCheckboxStates = true;
         this.mListVnics.RemoveSelectionOnClick = true;
         this.mListVnics.RemovingItems = false;
         this.mListVnics.SavePropWhenDestroyed = false;
         this.mListVnics.SavePropWhenModified = true;
         this.mListVnics.ShowLines = false;
         this.mListVnics.SortedColumnProp = "";
         this.mListVnics.SubitemSelectionIndex = -1;
         this.mListVnics.TopLevelContextMenu = true;
         this.mListVnics.UseCompatibleStateImageBehavior = false;
         this.mListVnics.UseDefaultLinkColor = true;
         this.mListVnics.UseHeaderFont = true;
         this.mListVnics.UseInitialExpandState = true;
         this.mListVnics.View = System.Windows.Forms.View.Details;
         this.mListVnics.SelectedIndexChanged += new System.EventHandler(this.mListVnics_SelectedIndexChanged);
         // 
         // mColumnName
         // 
         this.mColumnName.AllowDuplicateText = true;
         this.mColumnName.AntiAliasedText = false;
         this.mColumnName.CanCollapseExpand = false;
         this.mColumnName.CanDisposeFont = true;
         this.mColumnName.CanDrag = true;
         this.mColumnName.CanEdit = false;
         this.mColumnName.CanEditMultiSelect = false;
         this.mColumnName.CanResize = true;
         this.mColumnName.CanShowHide = true;
         this.mColumnName.CanSort = true;
         this.mColumnName.CheckBoxImage = null;
         this.mColumnName.CheckBoxImageCount = 5;
         this.mColumnName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnName.CollapseExpandImage = null;
         this.mColumnName.CollapseExpandImageCount = 2;
         this.mColumnName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnName.ColumnImage = null;
         this.mColumnName.ColumnImageCount = 1;
         this.mColumnName.ColumnImageCountEx = 1;
         this.mColumnName.ColumnImageEx = null;
         this.mColumnName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnName.Custom = false;
         this.mColumnName.Disabled = false;
         this.mColumnName.HasCheckBox = false;
         this.mColumnName.HasMultiLineText = false;
         this.mColumnName.HasRadioButton = false;
         this.mColumnName.HdrColumnImageCount = 1;
         this.mColumnName.HdrImageIndex = 0;
         this.mColumnName.HeaderImage = null;
         this.mColumnName.Hidden = false;
         this.mColumnName.ImageOffset = 4;
         this.mColumnName.IntegralHeight = false;
         this.mColumnName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnName.LinkColor = System.Drawing.Color.Blue;
         this.mColumnName.LinkLabel = false;
         this.mColumnName.RadioButtonImage = null;
         this.mColumnName.RadioButtonImageCount = 4;
         this.mColumnName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnName.Selected = false;
         this.mColumnName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnName.TagEx = null;
         resources.ApplyResources(this.mColumnName, "mColumnName");
         this.mColumnName.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnName.TextEx = "";
         this.mColumnName.TextWrap = false;
         this.mColumnName.ToolTip = null;
         this.mColumnName.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnName.ValidateValue = false;
         this.mColumnName.WidthEx = 242;
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // mRemoveLink
         // 
         resources.ApplyResources(this.mRemoveLink, "mRemoveLink");
         this.mRemoveLink.Name = "mRemoveLink";
         this.mRemoveLink.TabStop = true;
         this.mRemoveLink.VisitedLinkColor = System.Drawing.Color.Blue;
         this.mRemoveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRemoveLink_LinkClicked);
         // 
         // mAddLink
         // 
         resources.ApplyResources(this.mAddLink, "mAddLink");
         this.mAddLink.Name = "mAddLink";
         this.mAddLink.TabStop = true;
         this.mAddLink.VisitedLinkColor = System.Drawing.Color.Blue;
         this.mAddLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mAddLink_LinkClicked);
         // 
         // mEditLink
         // 
         resources.ApplyResources(this.mEditLink, "mEditLink");
         this.mEditLink.Name = "mEditLink";
         this.mEditLink.TabStop = true;
         this.mEditLink.VisitedLinkColor = System.Drawing.Color.Blue;
         this.mEditLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mEditLink_LinkClicked);
         // 
         // mPanelVnicDetails
         // 
         resources.ApplyResources(this.mPanelVnicDetails, "mPanelVnicDetails");
         this.mPanelVnicDetails.Controls.Add(this.mGroupNetwork);
         this.mPanelVnicDetails.Name = "mPanelVnicDetails";
         // 
         // mGroupNetwork
         // 
         resources.ApplyResources(this.mGroupNetwork, "mGroupNetwork");
         this.mGroupNetwork.Controls.Add(this.mLayoutPanelVnicProperties);
         this.mGroupNetwork.MaximumSize = new System.Drawing.Size(400, 0);
         this.mGroupNetwork.MinimumSize = new System.Drawing.Size(400, 0);
         this.mGroupNetwork.Name = "mGroupNetwork";
         this.mGroupNetwork.TabStop = false;
         // 
         // mLayoutPanelVnicProperties
         // 
         resources.ApplyResources(this.mLayoutPanelVnicProperties, "mLayoutPanelVnicProperties");
         this.mLayoutPanelVnicProperties.Controls.Add(this.staticPG, 0, 0);
         this.mLayoutPanelVnicProperties.Controls.Add(this.staticPort, 0, 1);
         this.mLayoutPanelVnicProperties.Controls.Add(this.mPortGroup, 1, 0);
         this.mLayoutPanelVnicProperties.Controls.Add(this.staticiSCSI, 0, 5);
         this.mLayoutPanelVnicProperties.Controls.Add(this.mPort, 1, 1);
         this.mLayoutPanelVnicProperties.Controls.Add(this.mLabelHA, 1, 4);
         this.mLayoutPanelVnicProperties.Controls.Add(this.staticVMotion, 0, 2);
         this.mLayoutPanelVnicProperties.Controls.Add(this.staticHA, 0, 4);
         this.mLayoutPanelVnicProperties.Controls.Add(this.mVMotion, 1, 2);
         this.mLayoutPanelVnicProperties.Controls.Add(this.mLabelFT, 1, 3);
         this.mLayoutPanelVnicProperties.Controls.Add(this.staticFT, 0, 3);
         this.mLayoutPanelVnicProperties.Controls.Add(this.mLayoutPaneliSCSI, 1, 5);
         this.mLayoutPanelVnicProperties.Name = "mLayoutPanelVnicProperties";
         // 
         // staticPG
         // 
         resources.ApplyResources(this.staticPG, "staticPG");
         this.staticPG.MinimumSize = new System.Drawing.Size(0, 22);
         this.staticPG.Name = "staticPG";
         // 
         // staticPort
         // 
         resources.ApplyResources(this.staticPort, "staticPort");
         this.staticPort.MinimumSize = new System.Drawing.Size(0, 22);
         this.staticPort.Name = "staticPort";
         // 
         // mPortGroup
         // 
         this.mPortGroup.AutoEllipsis = true;
         resources.ApplyResources(this.mPortGroup, "mPortGroup");
         this.mPortGroup.Name = "mPortGroup";
         // 
         // staticiSCSI
         // 
         resources.ApplyResources(this.staticiSCSI, "staticiSCSI");
         this.staticiSCSI.MinimumSize = new System.Drawing.Size(0, 22);
         this.staticiSCSI.Name = "staticiSCSI";
         // 
         // mPort
         // 
         resources.ApplyResources(this.mPort, "mPort");
         this.mPort.Name = "mPort";
         // 
         // mLabelHA
         // 
         resources.ApplyResources(this.mLabelHA, "mLabelHA");
         this.mLabelHA.Name = "mLabelHA";
         // 
         // staticVMotion
         // 
         resources.ApplyResources(this.staticVMotion, "staticVMotion");
         this.staticVMotion.MinimumSize = new System.Drawing.Size(0, 22);
         this.staticVMotion.Name = "staticVMotion";
         // 
         // staticHA
         // 
         resources.ApplyResources(this.staticHA, "staticHA");
         this.staticHA.MinimumSize = new System.Drawing.Size(0, 22);
         this.staticHA.Name = "staticHA";
         // 
         // mVMotion
         // 
         resources.ApplyResources(this.mVMotion, "mVMotion");
         this.mVMotion.Name = "mVMotion";
         // 
         // mLabelFT
         // 
         resources.ApplyResources(this.mLabelFT, "mLabelFT");
         this.mLabelFT.Name = "mLabelFT";
         // 
         // staticFT
         // 
         resources.ApplyResources(this.staticFT, "staticFT");
         this.staticFT.MinimumSize = new System.Drawing.Size(0, 22);
         this.staticFT.Name = "staticFT";
         // 
         // mLayoutPaneliSCSI
         // 
         resources.ApplyResources(this.mLayoutPaneliSCSI, "mLayoutPaneliSCSI");
         this.mLayoutPaneliSCSI.Controls.Add(this.mPictureBoxiSCSIWarning);
         this.mLayoutPaneliSCSI.Controls.Add(this.mLabeliSCSI);
         this.mLayoutPaneliSCSI.Controls.Add(this.mLoadingiSCSIStatus);
         this.mLayoutPaneliSCSI.Name = "mLayoutPaneliSCSI";
         // 
         // mPictureBoxiSCSIWarning
         // 
         resources.ApplyResources(this.mPictureBoxiSCSIWarning, "mPictureBoxiSCSIWarning");
         this.mPictureBoxiSCSIWarning.MinimumSize = new System.Drawing.Size(16, 16);
         this.mPictureBoxiSCSIWarning.Name = "mPictureBoxiSCSIWarning";
         this.mPictureBoxiSCSIWarning.TabStop = false;
         this.mPictureBoxiSCSIWarning.Click += new System.EventHandler(this.mPictureBoxiSCSIWarning_Click);
         // 
         // mLabeliSCSI
         // 
         resources.ApplyResources(this.mLabeliSCSI, "mLabeliSCSI");
         this.mLabeliSCSI.Name = "mLabeliSCSI";
         // 
         // mLoadingiSCSIStatus
         // 
         resources.ApplyResources(this.mLoadingiSCSIStatus, "mLoadingiSCSIStatus");
         this.mLoadingiSCSIStatus.ForeColor = System.Drawing.SystemColors.ControlText;
         this.mLoadingiSCSIStatus.Loading = false;
         this.mLoadingiSCSIStatus.Name = "mLoadingiSCSIStatus";
         this.mLoadingiSCSIStatus.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
         // 
         // mMigrateLink
         // 
         resources.ApplyResources(this.mMigrateLink, "mMigrateLink");
         this.mMigrateLink.Name = "mMigrateLink";
         this.mMigrateLink.TabStop = true;
         this.mMigrateLink.VisitedLinkColor = System.Drawing.Color.Blue;
         this.mMigrateLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mMigrateLink_LinkClicked);
         // 
         // staticPanelDetails
         // 
         resources.ApplyResources(this.staticPanelDetails, "staticPanelDetails");
         this.staticPanelDetails.Controls.Add(this.mPanelVnicDetails);
         this.staticPanelDetails.Name = "staticPanelDetails";
         // 
         // mVnicLinksLayoutPanel
         // 
         resources.ApplyResources(this.mVnicLinksLayoutPanel, "mVnicLinksLayoutPanel");
         this.mVnicLinksLayoutPanel.Controls.Add(this.mAddLink);
         this.mVnicLinksLayoutPanel.Controls.Add(this.mEditLink);
         this.mVnicLinksLayoutPanel.Controls.Add(this.mRemoveLink);
         this.mVnicLinksLayoutPanel.Controls.Add(this.mMigrateLink);
         this.mVnicLinksLayoutPanel.Name = "mVnicLinksLayoutPanel";
         // 
         // FormManageVnics
         // 
         this.CancelButton = this.mButtonCancel;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mVnicLinksLayoutPanel);
         this.Controls.Add(this.staticPanelDetails);
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mListVnics);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormManageVnics";
         this.mPanelVnicDetails.ResumeLayout(false);
         this.mPanelVnicDetails.PerformLayout();
         this.mGroupNetwork.ResumeLayout(false);
         this.mGroupNetwork.PerformLayout();
         this.mLayoutPanelVnicProperties.ResumeLayout(false);
         this.mLayoutPanelVnicProperties.PerformLayout();
         this.mLayoutPaneliSCSI.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxiSCSIWarning)).EndInit();
         this.staticPanelDetails.ResumeLayout(false);
         this.staticPanelDetails.PerformLayout();
         this.mVnicLinksLayoutPanel.ResumeLayout(false);
         this.mVnicLinksLayoutPanel.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
