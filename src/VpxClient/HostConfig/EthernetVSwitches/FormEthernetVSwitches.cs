/*
 * Shows and edits one virtual switch of a host in a two-tab dialog: a ports tab listing the switch
 * and its port groups, and an adapters tab listing the physical adapters on the switch. Init
 * stores the host services and the switch, wires the list handlers, builds both tabs through
 * InitTabs, selects the switch row, and then registers a property filter. Through that filter,
 * host NetworkInfo changes reach OnUpdate, which replaces mNetworkInfo and calls RefreshForm to
 * rebuild the tabs. Every list row carries a tag object that the selection handlers read to fill
 * the detail panes, and that the edit and remove actions use when they call the host network
 * system. Adapter binding status arrives asynchronously from a shared status cache, and Dispose
 * removes both the filter and the cache subscription.
 */
using System;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using Resource = VpxClient.Common.Localization.Resource;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   /// <summary>
   /// Summary description for FormEthernetVSwitches.
   /// </summary>
  public class FormEthernetVSwitches : FormPropertiesBase
   {
      /// <summary>
      /// InitPortsTabPage reads mAboutInfo.ProductLineId for each port group, and InitTabs passes
      /// mAboutInfo to Util.IsGSXHost. The caller therefore sets this property before Init. If it
      /// is left null, the first port group row dereferences null during Init.
      /// </summary>
      public Vmomi.AboutInfo AboutInfo
      {
         set
         {
            mAboutInfo = value;
         }
         get
         {
            return mAboutInfo;
         }
      }

      /// <summary>
      /// Recomputed on every read from mNetworkInfo and mCapabilities, so after OnUpdate swaps in
      /// new network info the next read already reflects it. Callers treat the result as bit flags,
      /// testing the IPv4 and IPv6 bits separately.
      /// </summary>
      public Util.NetworkAddressType NetworkAddressType
      {
         get
         {
            return Util.GetNetworkAddressType(mNetworkInfo, mCapabilities);
         }
      }

      public FormEthernetVSwitches()
      {
         InitializeComponent();

         // Read after InitializeComponent has applied the designer size, so the user can enlarge
         // the dialog but never shrink it below its designed size.
         MinimumSize = this.Size;

         // The networks column header gets its text from the resource table at run time instead of
         // the designer, and is allowed to span several lines.
         mNetworksColumnHeader.Text = Resource.GetString("NetworkHintText");
         mNetworksColumnHeader.HasMultiLineText = true;

         Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
         // The default help ID matches the ports tab, which is the tab shown first.
         // DetermineHelpID changes it when the user switches tabs.
         mHelpID = "IDH_HOST_NETWORKING_PORTS";
      }
      
      /// <summary>
      /// Rebuilds the port list from mVSwitch. The first row is always the switch itself, followed
      /// by one row per port group in mVSwitch.Portgroup order. Each row stores a PortListItemTag
      /// that RefreshPortGroupSelection, RefreshWidgets, EditPortGroup and RemovePortGroup cast
      /// back from the row. Runs on every InitTabs call, so it runs again after each RefreshForm.
      /// </summary>
      private void InitPortsTabPage()
      {
         // The switch row passes 0 and the port group rows pass 1 to AddItem, in the same order as
         // these two column images.
         mPortListConfigurationColumnHeader.AddColumnImage(Resource.GetImage("icons/vswitch"));
         mPortListConfigurationColumnHeader.AddColumnImage(Resource.GetImage("icons/network"));
         // Clearing first keeps a rebuild from RefreshForm from appending a second copy of every
         // row.
         mPortList.RemoveItems(false);

         ListViewItem item = mPortList.AddItem(Resource.GetString("Common.Util.vSwitch"), 0);
         mPortList.AddSubItem(item, String.Format(Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.ParamPorts"), mVSwitch.Spec.NumPorts-8), 0);
         // PortGroupType.None together with null port group and null virtual NIC identifies the
         // switch row. The row's policy is the switch's own Spec.Policy.
         PortListItemTag tag = new PortListItemTag(Util.PortGroupType.None, mVSwitch.Spec.Policy, null, null, mVSwitch);
         mPortList.SetItemTag(item, tag);
         mPortList.Items.Add(item);

         string configuration = null;
         foreach (Vmomi.Host.PortGroup portGroup in mVSwitch.Portgroup)
         {
            item = mPortList.AddItem(portGroup.Spec.Name, 1);
            Vmomi.Host.VirtualNic vnic = null;
            // vnic starts null and is filled only through the ref parameter. A port group for
            // which no virtual NIC comes back keeps null in its tag, and EditPortGroup checks for
            // that before cloning.
            Util.PortGroupType portGroupType = Util.GetPortGroupVnic(portGroup, mNetworkInfo, ref vnic, mAboutInfo.ProductLineId);
            switch (portGroupType)
            {
               case Util.PortGroupType.ServiceConsole:
                  configuration = Resource.GetString("AddAdapterWizard.SelectNicOrder.ServiceConsolePort");
                  break;
               case Util.PortGroupType.vMotion:
                  configuration = Resource.GetString("AddAdapterWizard.SelectNicOrder.IPStoragePort");
                  break;
               case Util.PortGroupType.VirtualMachine:
                  configuration = Resource.GetString("AddAdapterWizard.SelectNicOrder.VMPortGroup");
                  break;
               default:
                  break;
            }
            mPortList.AddSubItem(item, configuration, 0);
            // The tag stores ComputedPolicy. RefreshPortGroupSelection still prefers the port
            // group's own Spec.Policy when one is set.
            tag = new PortListItemTag(portGroupType, portGroup.ComputedPolicy, portGroup, vnic, mVSwitch);
            mPortList.SetItemTag(item, tag);
            mPortList.Items.Add(item);
         }
      }

      /// <summary>
      /// Rebuilds the adapter list from mVSwitch.Pnic. Each row shows the device name, the live
      /// speed text and the network hint text. Its AdapterListItemTag keeps the adapter, the
      /// formatted actual and configured speeds, and the hints array, which
      /// mNetworkAdapterList_SelectedIndexChanged shows in the details pane without querying the
      /// host again.
      /// </summary>
      private void InitAdaptersTabPage()
      {
         // Cleared up front so the details pane does not keep the hints of an adapter from before
         // the rebuild.
         mNetworkHintsControl.ClearHints();

         mNetworkAdapterList.RemoveItems(false);
         // The same array is walked twice: first to collect device names for one batched hint
         // query, then to build the rows. Hints and rows therefore follow the same adapter order.
         Vmomi.Host.PhysicalNicArray pNics = mVSwitch.Pnic;
         ListViewItem item = null;
         // These locals are shared across loop iterations. Each one is assigned before it is read
         // within an iteration, so no value carries over from one adapter to the next.
         Vmomi.Host.PhysicalNic.LinkSpeedDuplex linkSpeed = null;
         int speedMb = 0;
         bool fullDuplex = false;
         string device = null;
         string activeLinkSpeed = "";
         Vmomi.Host.PhysicalNic.NetworkHintArray networkHints = null;

         // Collects every device name so a single QueryNetworkHint call covers all adapters on the
         // switch.
         QuabeVia.StringArray pNicDevices = new QuabeVia.StringArray();
         foreach (Vmomi.Host.PhysicalNic pNic in pNics)
         {
            pNicDevices.Append(pNic.Device);
         }

         try
         {
            // Network hints are queried only when capabilities are known and report support;
            // otherwise networkHints stays null and the hint columns render from null.
            networkHints = 
               mCapabilities != null && mCapabilities.SupportsNetworkHints
               ? mNetworkSystem.QueryNetworkHint(pNicDevices)
               : null;
         }
         catch (Vmomi.Fault.ManagedObjectNotFound)
         {
            // These two faults are rethrown, but the finally block below still fills the adapter
            // list before the exception propagates to the caller.
            throw;      // because when this happens, host doesn't exist anymore
         }
         catch (Vmomi.Fault.HostCommunication)
         {
            throw;      // because when this happens, host is disconnected
         }
         catch (Exception e)
         {
            // Any other query failure is shown to the user and swallowed, so the list is still
            // built, just without hints.
            Dialogs.ShowException(e);
         }
         finally
         {
            // The adapter rows are built in finally so the tab is populated whether or not the
            // hint query succeeded.
            foreach (Vmomi.Host.PhysicalNic pNic in pNics)
            {
               // A new tag per row, so rows share nothing except the hints array assigned further
               // down.
               AdapterListItemTag itemDataToStore =
                  new AdapterListItemTag();

               device = pNic.Device;
               // Adapter rows pass 0 to AddItem, like the switch row on the ports tab.
               item = mNetworkAdapterList.AddItem(device, 0);
               itemDataToStore.mNic = pNic;

               linkSpeed = pNic.LinkSpeed;
               // A null LinkSpeed on the live adapter means no link, so the "down" text is the
               // default and is replaced only when a speed is reported.
               activeLinkSpeed = Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.down");
               if (linkSpeed != null)
               {
                  speedMb = linkSpeed.SpeedMb;
                  fullDuplex = linkSpeed.Duplex;
                  activeLinkSpeed = String.Format(fullDuplex ?
                     Resource.GetString("EthernetVSwitches.FormEditVSwitch.FullParams") :
                     Resource.GetString("EthernetVSwitches.FormEditVSwitch.HalfParams"),
                     speedMb);
                  // mActualSpeed stays null when the link is down; the details pane then shows an
                  // empty actual speed.
                  itemDataToStore.mActualSpeed = String.Format(fullDuplex ?
                     Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbFullDuplex") :
                     Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbHalfDuplex"),
                     speedMb);
               }
               // Second column: either the "down" text or the formatted live speed.
               mNetworkAdapterList.AddSubItem(item, activeLinkSpeed, 0);

               // The second column shows the live speed, while the stored configured speed comes
               // from the adapter's Spec, which may be auto-negotiate.
               linkSpeed = pNic.Spec.LinkSpeed;
               // Example: a spec with 1000 Mb full duplex fails the auto check, so the stored
               // configured speed is the MbFullDuplex pattern formatted with 1000. The live column
               // can meanwhile still show another speed or "down".
               if (Util.IsAutoLinkSpeedConfigured(linkSpeed))
               {
                  itemDataToStore.mConfiguredSpeed = Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.Autonegotiate");
               }
               else
               {
                  speedMb = linkSpeed.SpeedMb;
                  fullDuplex = linkSpeed.Duplex;
                  itemDataToStore.mConfiguredSpeed = String.Format(fullDuplex ?
                     Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbFullDuplex") :
                     Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbHalfDuplex"),
                      speedMb);
               }

               // Every row stores the same hints array for all devices; the per-device text is
               // picked out by device name when rendered.
               itemDataToStore.mNetworkHints = networkHints;
               // Reads the NetworkAddressType property once per row, recomputing it from the
               // current network info each time.
               string networkHintsString = Util.GetNetworkHints(pNic.Device, networkHints, NetworkAddressType);
               mNetworkAdapterList.AddSubItem(item, networkHintsString, 0);

               // The tag is attached before the row joins the list, so a selection event raised by
               // adding or selecting the row can already read it.
               mNetworkAdapterList.SetItemTag(item, itemDataToStore);
               mNetworkAdapterList.Items.Add(item);
            }
            // Selecting the first row raises SelectedIndexChanged, which updates the adapter
            // buttons. With no rows that event never fires, so the buttons are updated directly.
            if (mNetworkAdapterList.Items.Count > 0)
            {
               // Selecting this row raises the adapter selection handler, which also starts the
               // binding-status query for this adapter and fills the details pane.
               mNetworkAdapterList.Items[0].Selected = true;
            }
            else
            {
               UpdateAdapterButtons();
            }
         }
      }

      /// <summary>
      /// Must be called once after construction and before the dialog is shown. It is the only
      /// place that sets these references. Afterwards only mNetworkInfo (in OnUpdate), mVSwitch (in
      /// RefreshForm) and mVSwitch.Spec (in RemoveAdapter) are replaced.
      /// </summary>
      public void Init(
         Vmomi.HostSystem host,
         Vmomi.Host.NetworkSystem networkSystem,
         Vmomi.Host.VMotionSystem vmotionSystem,
         Vmomi.Host.VirtualNicManager vnicManager,
         Vmomi.Host.NetworkInfo networkInfo,
         Vmomi.Host.VirtualSwitch vSwitch,
         System.Collections.Hashtable pciHash,
         Vmomi.Host.NetCapabilities capabilities)
      {
         mHost = host;
         mNetworkSystem = networkSystem;
         mVmotionSystem = vmotionSystem;
         mVnicManager = vnicManager;
         mNetworkInfo = networkInfo;
         mVSwitch = vSwitch;
         // Keys are adapter Pci strings and values are PciDevice objects, as the lookup in the
         // adapter selection handler casts them.
         mPciDevices = pciHash;
         mCapabilities = capabilities;

         // The title includes the switch name. It is not updated later, because RefreshForm
         // matches the switch by that same name.
         Text = String.Format(Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.ParamProperties"), vSwitch.Name);
         
         // These handlers are attached here rather than in the designer code, so Init must run
         // only once per form or each event would fire twice.
         mPortList.SelectedIndexChanged += new System.EventHandler(mPortList_SelectedIndexChanged);
         // Double-clicking or activating a port row opens the same edit path as the Edit button.
         mPortList.ItemActivate += new System.EventHandler(mPortList_ItemActivate);
         mNetworkAdapterList.SelectedIndexChanged += new System.EventHandler(mNetworkAdapterList_SelectedIndexChanged);
         
         // The tabs must be built before selecting row 0. Row 0 is always the switch row added by
         // InitPortsTabPage, so the index is valid.
         mCurrentPage = mPortsTabPage;
         InitTabs();
         mPortList.Items[0].Selected = true;

         // The filter is registered after the first build so that OnUpdate, which calls
         // RefreshForm, never runs against an empty form.
         CreateFilter();

         // Without an iSCSI manager on the host the status row is hidden, and miSCSIStatusVisible
         // becomes false so no status queries are issued later.
         if (iSCSIInitiators.IscsiManagerAdapter.HasIscsiManager(mHost))
         {
            // The handler is removed again in Dispose. Until then every binding-status reply from
            // the shared cache reaches this form, and the handler filters replies by the selected
            // device.
            mPnicStatusCache.OnQueryStatusComplete += 
               new iSCSIInitiators.IscsiStatusCache.IscsiStatusCache.QueryStatusComplete(mIscsiStatusCache_OnQueryPnicStatusComplete);
         }
         else
         {
            HideIscsiStatus();
         }
      }
      
      /// <summary>
      /// Runs when the shared cache finishes an asynchronous query started from the adapter
      /// selection handler. It replaces the loading indicator with Enabled or Disabled text
      /// according to args.Status.IsBound.
      /// </summary>
      void mIscsiStatusCache_OnQueryPnicStatusComplete(object sender, iSCSIInitiators.IscsiStatusCache.IscsiStatusCache.IscsiStatusEventArgs args)
      {
         // The status query completes asynchronously and may finish after the dialog is closed.
         if (IsDisposed)
         {
            return;
         }
         // Results for an adapter that is no longer selected are dropped, so a late reply cannot
         // overwrite the status of the current selection.
         if (args.Device != SelectedPnicDevice)
         {
            return;
         }

         // The indicator is hidden before the text is set, so the label is visible by the time its
         // text changes.
         SetIscsiStatusLoading(false);
         if (args.Status.IsBound)
         {
            miSCSI.Text = Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.iSCSI.Enabled");
         }
         else
         {
            miSCSI.Text = Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.iSCSI.Disabled");
         }
         // Re-evaluates the ports tab buttons against the current port selection.
         RefreshWidgets();
      }

      /// <summary>
      /// Builds a property collector filter with one object spec for mNetworkSystem and one
      /// property spec for its NetworkInfo path, then registers it with OnUpdate as the handler.
      /// </summary>
      private void CreateFilter()
      {
         // The filter watches only the NetworkInfo property of this network system; any change
         // there triggers a full form refresh.
         Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         // Only the network system object itself is watched; the object spec adds no traversal to
         // other objects.
         objSpec.Obj = mNetworkSystem;
         filterSpec.ObjectSet.Append(objSpec);

         Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(Vmomi.Host.NetworkSystem);
         // This path constant is the same one OnUpdate compares change names against, so both
         // sides must keep using it.
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo);
         filterSpec.PropSet.Append(propSpec);

         QuabeVia.UpdatesHandler updHandler = new QuabeVia.UpdatesHandler(OnUpdate);
         // The updates manager is taken from the network system's own service, the same one
         // Dispose goes through to remove the filter.
         QuabeVia.UpdatesManager updMgr = mNetworkSystem.Service.UpdatesManager;
         // The UpdatesHandler delegate built from OnUpdate is the key Dispose uses to remove this
         // filter again.
         updMgr.CreateFilter(null, filterSpec, false, updHandler);
      }

      /// <summary>
      /// Walks filter updates, then object updates, then property changes. Each change named
      /// NetworkInfo triggers a full RefreshForm, so a batch with several such changes rebuilds the
      /// tabs several times, and the last value wins.
      /// </summary>
      private void OnUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray oSet = fUpdate.ObjectSet;
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in oSet)
            {
               foreach (Vmomi.Core.PropertyCollector.Change cUpdate in oUpdate.ChangeSet)
               {
                  // Changes to any other property name are ignored.
                  if (cUpdate.Name == VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo)
                  {
                     // The new NetworkInfo replaces the old one wholesale. RefreshForm then looks
                     // up this switch by name inside it.
                     mNetworkInfo = (Vmomi.Host.NetworkInfo)cUpdate.Val;
                     RefreshForm();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Builds the ports tab, then either removes the adapters tab or builds it, and finally sets
      /// the Add button from the port group limit. Init and every RefreshForm call this method.
      /// </summary>
      private void InitTabs()
      {
         // Called outside the try, so if this throws, the finally below is skipped and the Add
         // button keeps its previous state.
         InitPortsTabPage();

         try
         {
            // On GSX hosts the adapters tab is removed, so adapter-list code paths only run on
            // other hosts.
            if (Util.IsGSXHost(mAboutInfo))
            {
               mTabControl.TabPages.Remove(mNetworkAdaptersTabPage);
            }
            else
            {
               InitAdaptersTabPage();
            }
         }
         finally
         {
            // This runs in finally so the Add button state is set even if building the adapters
            // tab throws. When capabilities or the limit are null, adding stays enabled.
            if (mCapabilities != null &&
                mCapabilities.MaxPortGroupsPerVswitch != null &&
                mVSwitch.Portgroup.Count >= mCapabilities.MaxPortGroupsPerVswitch)
            {
               // Example: with a limit of 8 and 8 port groups the count reaches the limit and
               // adding is disabled; with 7 port groups it stays enabled.
               mAddButton.Enabled = false;
            }
            else
            {
               mAddButton.Enabled = true;
            }
         }
      }

      /// <summary>
      /// Re-reads this switch from the current mNetworkInfo and rebuilds both tabs. OnUpdate calls
      /// it after a NetworkInfo change, and the add, edit and remove paths call it after successful
      /// host changes.
      /// </summary>
      protected override void RefreshForm()
      {
         // Restored to the arrow cursor in finally, not to whatever cursor was showing before.
         Cursor = Cursors.WaitCursor;

         try
         {
            // The switch is matched by name. If it is no longer present, mVSwitch keeps the
            // previous object and the tabs are rebuilt from it.
            foreach (Vmomi.Host.VirtualSwitch vSwitch in mNetworkInfo.Vswitch)
            {
               if (mVSwitch.Name == vSwitch.Name)
               {
                  mVSwitch = vSwitch;
                  break;
               }
            }

            InitTabs();
         }
         finally
         {
            Cursor = Cursors.Arrow;
            // Rebuilding the lists clears the selection, so one is restored here: the saved index
            // if it still fits, else the switch row.
            if (mPortList.Items.Count > 0)
            {
               // Example: a saved index of 3 with only 3 rows after the rebuild is out of range,
               // so row 0, the switch row, is selected instead.
               if (mSelectedIndex != -1 &&
                  mSelectedIndex < mPortList.Items.Count)
               {
                  mPortList.Items[mSelectedIndex].Selected = true;
               }
               else
               {
                  mPortList.Items[0].Selected = true;
               }
            }
         }
      }

      /// <summary>
      /// Unhooks the host update filter and the shared cache event before disposing the designer
      /// components.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if (disposing)
         {
            // mNetworkSystem is set only in Init, so a form disposed without Init skips the filter
            // removal.
            if (mNetworkSystem != null)
            {
               // A new delegate over the same target and method compares equal, which lets this
               // remove the filter registered in CreateFilter.
               mNetworkSystem.Service.UpdatesManager.RemoveAssociatedFilters(
                  new QuabeVia.UpdatesHandler(OnUpdate));
            }
            // mPnicStatusCache comes from a shared factory, so the handler is detached here to
            // stop the cache calling into a closed form.
            mPnicStatusCache.OnQueryStatusComplete -=
               new iSCSIInitiators.IscsiStatusCache.IscsiStatusCache.QueryStatusComplete(mIscsiStatusCache_OnQueryPnicStatusComplete);
            if (components != null)
            {
               components.Dispose();
            }
         }
         // The base class is disposed on both the disposing and the finalizer path.
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEthernetVSwitches));
          this.mTabControl = new System.Windows.Forms.TabControl();
          this.mPortsTabPage = new System.Windows.Forms.TabPage();
          this.mLeftPortPanel = new System.Windows.Forms.Panel();
          this.mPortList = new EvteTo.CustomControls.ListViewEx();
          this.mPortListConfigurationColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mPortListSummaryColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mAddButton = new System.Windows.Forms.Button();
          this.mEditButton = new System.Windows.Forms.Button();
          this.mRemoveButton = new System.Windows.Forms.Button();
          this.mRightPanel = new System.Windows.Forms.FlowLayoutPanel();
          this.mNetworkAdaptersTabPage = new System.Windows.Forms.TabPage();
          this.mEditAdapterButton = new System.Windows.Forms.Button();
          this.mNetworkAdaptersRightPanel = new System.Windows.Forms.Panel();
          this.mPNicPropertiesReadOnly = new VpxClient.HostConfig.EthernetVSwitches.PNicPropertiesReadOnly();
          this.mStatusGroupBox = new System.Windows.Forms.GroupBox();
          this.miSCSI = new System.Windows.Forms.Label();
          this.miSCSILoading = new EvteTo.CustomControls.LoadingLabel();
          this.staticiSCSI = new System.Windows.Forms.Label();
          this.mNetworkHintsControl = new VpxClient.HostConfig.EthernetVSwitches.NetworkHintsControl();
          this.mConfiguredSpeed = new System.Windows.Forms.Label();
          this.staticNetworks = new System.Windows.Forms.Label();
          this.mLinkStatus = new System.Windows.Forms.Label();
          this.staticLinkStatus = new System.Windows.Forms.Label();
          this.mActualSpeed = new System.Windows.Forms.Label();
          this.staticActualSpeed = new System.Windows.Forms.Label();
          this.staticConfiguredSpeed = new System.Windows.Forms.Label();
          this.mRemoveNetworkAdapterButton = new System.Windows.Forms.Button();
          this.mAddAdapterButton = new System.Windows.Forms.Button();
          this.mNetworkAdapterList = new EvteTo.CustomControls.ListViewEx();
          this.mNetworkAdapterColumnHeading = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mSpeedColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mNetworksColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mTabControl.SuspendLayout();
          this.mPortsTabPage.SuspendLayout();
          this.mLeftPortPanel.SuspendLayout();
          this.mNetworkAdaptersTabPage.SuspendLayout();
          this.mNetworkAdaptersRightPanel.SuspendLayout();
          this.mStatusGroupBox.SuspendLayout();
          this.SuspendLayout();
          // 
          // mTabControl
          // 
          resources.ApplyResources(this.mTabControl, "mTabControl");
          this.mTabControl.Controls.Add(this.mPortsTabPage);
          this.mTabControl.Controls.Add(this.mNetworkAdaptersTabPage);
          this.mTabControl.Name = "mTabControl";
          this.mTabControl.SelectedIndex = 0;
          this.mTabControl.SelectedIndexChanged += new System.EventHandler(this.mTabControl_SelectedIndexChanged);
          // 
          // mPortsTabPage
          // 
          this.mPortsTabPage.Controls.Add(this.mLeftPortPanel);
          this.mPortsTabPage.Controls.Add(this.mRightPanel);
          resources.ApplyResources(this.mPortsTabPage, "mPortsTabPage");
          this.mPortsTabPage.Name = "mPortsTabPage";
          // 
          // mLeftPortPanel
          // 
          this.mLeftPortPanel.Controls.Add(this.mPortList);
          this.mLeftPortPanel.Controls.Add(this.mAddButton);
          this.mLeftPortPanel.Controls.Add(this.mEditButton);
          this.mLeftPortPanel.Controls.Add(this.mRemoveButton);
          resources.ApplyResources(this.mLeftPortPanel, "mLeftPortPanel");
          this.mLeftPortPanel.Name = "mLeftPortPanel";
          // 
          // mPortList
          // 
          this.mPortList.AllowColumnReorder = true;
          this.mPortList.AlwaysFireBeforeAfterSelectEvent = false;
          resources.ApplyResources(this.mPortList, "mPortList");
          this.mPortList.AntiAliasedText = false;
          this.mPortList.ApplyMultiSelectionChanges = false;
          this.mPortList.AutoResizeVertical = false;
          this.mPortList.AutoSizeColumn = false;
          this.mPortList.AutoSizeLastCol = false;
          this.mPortList.BackColor = System.Drawing.Color.White;
          this.mPortList.CacheFilteredItems = false;
          this.mPortList.CanSelectColumn = true;
          this.mPortList.CanSelectSubItem = true;
          this.mPortList.CanShowHeaderContextMenu = true;
          this.mPortList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.mPortList.CenterDraw = true;
          this.mPortList.ChangeSelectionOnRightClick = true;
          this.mPortList.CollapseExpandColumn = null;
          this.mPortList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mPortListConfigurationColumnHeader,
            this.mPortListSummaryColumnHeader});
          this.mPortList.ColumnsEx.Add(this.mPortListConfigurationColumnHeader);
          this.mPortList.ColumnsEx.Add(this.mPortListSummaryColumnHeader);
          this.mPortList.ComboBoxAutoSuggest = false;
          this.mPortList.DefaultFilterColumns = null;
          this.mPortList.DefaultImageColumn = 0;
          this.mPortList.DefaultImageColumnIndex = -1;
          this.mPortList.DefaultInlineEditColumnIndex = -1;
          this.mPortList.DefaultShowFiltering = false;
          this.mPortList.DesignProp = true;
          this.mPortList.DisplayMessage = "";
          this.mPortList.DoubleBuffer = true;
          this.mPortList.DrawGrid = false;
          this.mPortList.EnableClipboardCopying = true;
          this.mPortList.EnableContextMenu = true;
          this.mPortList.EnableDelete = false;
          this.mPortList.EnableDrag = true;
          this.mPortList.EnableRename = true;
          this.mPortList.EnableSetRedraw = true;
          this.mPortList.EnableShowInView = false;
          this.mPortList.EnableShowInViewColor = false;
          this.mPortList.EnableSubitemSelection = false;
          this.mPortList.EndDrag = false;
          this.mPortList.EndTrack = false;
          this.mPortList.EscapeEdit = false;
          this.mPortList.FullRowSelect = true;
          this.mPortList.HasEmbeddedControls = false;
          this.mPortList.HasFilterControl = false;
          this.mPortList.HeaderColumnsWidthProp = "";
          this.mPortList.HeaderControlHeight = 17;
          this.mPortList.HeaderControlIntegral = 1;
          this.mPortList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.GradientFilled;
          this.mPortList.InitialExpandState = true;
          this.mPortList.InsertItems = false;
          this.mPortList.IntegralHeight = false;
          this.mPortList.ItemHeight = 17;
          this.mPortList.Loading = false;
          this.mPortList.MatrixView = false;
          this.mPortList.MaxLengthInlineEditing = 80;
          this.mPortList.MultiSelect = false;
          this.mPortList.Name = "mPortList";
          this.mPortList.PropagateCheckboxStates = true;
          this.mPortList.RemoveSelectionOnClick = true;
          this.mPortList.RemovingItems = false;
          this.mPortList.SavePropWhenDestroyed = false;
          this.mPortList.SavePropWhenModified = true;
          this.mPortList.ShowLines = false;
          this.mPortList.SortedColumnProp = "";
          this.mPortList.SubitemSelectionIndex = -1;
          this.mPortList.TopLevelContextMenu = true;
          this.mPortList.UseCompatibleStateImageBehavior = false;
          this.mPortList.UseDefaultLinkColor = true;
          this.mPortList.UseHeaderFont = true;
          this.mPortList.UseInitialExpandState = true;
          this.mPortList.View = System.Windows.Forms.View.Details;
          // 
          // mPortListConfigurationColumnHeader
          // 
          this.mPortListConfigurationColumnHeader.AllowDuplicateText = true;
          this.mPortListConfigurationColumnHeader.AntiAliasedText = false;
          this.mPortListConfigurationColumnHeader.CanCollapseExpand = false;
          this.mPortListConfigurationColumnHeader.CanDisposeFont = true;
          this.mPortListConfigurationColumnHeader.CanDrag = true;
          this.mPortListConfigurationColumnHeader.CanEdit = false;
          this.mPortListConfigurationColumnHeader.CanEditMultiSelect = false;
          this.mPortListConfigurationColumnHeader.CanResize = true;
          this.mPortListConfigurationColumnHeader.CanShowHide = true;
          this.mPortListConfigurationColumnHeader.CanSort = true;
          this.mPortListConfigurationColumnHeader.CheckBoxImage = null;
          this.mPortListConfigurationColumnHeader.CheckBoxImageCount = 5;
          this.mPortListConfigurationColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckedStateDisable;
          this.mPortListConfigurationColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mPortListConfigurationColumnHeader.CollapseExpandImage = null;
          this.mPortListConfigurationColumnHeader.CollapseExpandImageCount = 2;
          this.mPortListConfigurationColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mPortListConfigurationColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.GradientFilled;
          this.mPortListConfigurationColumnHeader.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mPortListConfigurationColumnHeader.ColumnImage")));
          this.mPortListConfigurationColumnHeader.ColumnImageCount = 1;
          this.mPortListConfigurationColumnHeader.ColumnImageCountEx = 1;
          this.mPortListConfigurationColumnHeader.ColumnImageEx = null;
          this.mPortListConfigurationColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.mPortListConfigurationColumnHeader.Custom = false;
          this.mPortListConfigurationColumnHeader.Disabled = false;
          this.mPortListConfigurationColumnHeader.HasCheckBox = false;
          this.mPortListConfigurationColumnHeader.HasMultiLineText = false;
          this.mPortListConfigurationColumnHeader.HasRadioButton = false;
          this.mPortListConfigurationColumnHeader.HdrColumnImageCount = 1;
          this.mPortListConfigurationColumnHeader.HdrImageIndex = 0;
          this.mPortListConfigurationColumnHeader.HeaderImage = null;
          this.mPortListConfigurationColumnHeader.Hidden = false;
          this.mPortListConfigurationColumnHeader.ImageOffset = 4;
          this.mPortListConfigurationColumnHeader.IntegralHeight = false;
          this.mPortListConfigurationColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
          this.mPortListConfigurationColumnHeader.LinkColor = System.Drawing.Color.Blue;
          this.mPortListConfigurationColumnHeader.LinkLabel = false;
          this.mPortListConfigurationColumnHeader.RadioButtonImage = null;
          this.mPortListConfigurationColumnHeader.RadioButtonImageCount = 4;
          this.mPortListConfigurationColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mPortListConfigurationColumnHeader.Selected = false;
          this.mPortListConfigurationColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mPortListConfigurationColumnHeader.TagEx = null;
          resources.ApplyResources(this.mPortListConfigurationColumnHeader, "mPortListConfigurationColumnHeader");
          this.mPortListConfigurationColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.CharFilterless;
          this.mPortListConfigurationColumnHeader.TextEx = "";
          this.mPortListConfigurationColumnHeader.TextWrap = false;
          this.mPortListConfigurationColumnHeader.ToolTip = null;
          this.mPortListConfigurationColumnHeader.TransparentColor = System.Drawing.Color.White;
          this.mPortListConfigurationColumnHeader.ValidateValue = false;
          this.mPortListConfigurationColumnHeader.WidthEx = 136;
          // 
          // mPortListSummaryColumnHeader
          // 
          this.mPortListSummaryColumnHeader.AllowDuplicateText = true;
          this.mPortListSummaryColumnHeader.AntiAliasedText = false;
          this.mPortListSummaryColumnHeader.CanCollapseExpand = false;
          this.mPortListSummaryColumnHeader.CanDisposeFont = true;
          this.mPortListSummaryColumnHeader.CanDrag = true;
          this.mPortListSummaryColumnHeader.CanEdit = false;
          this.mPortListSummaryColumnHeader.CanEditMultiSelect = false;
          this.mPortListSummaryColumnHeader.CanResize = true;
          this.mPortListSummaryColumnHeader.CanShowHide = true;
          this.mPortListSummaryColumnHeader.CanSort = true;
          this.mPortListSummaryColumnHeader.CheckBoxImage = null;
          this.mPortListSummaryColumnHeader.CheckBoxImageCount = 5;
          this.mPortListSummaryColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckedStateDisable;
          this.mPortListSummaryColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mPortListSummaryColumnHeader.CollapseExpandImage = null;
          this.mPortListSummaryColumnHeader.CollapseExpandImageCount = 2;
          this.mPortListSummaryColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mPortListSummaryColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.GradientFilled;
          this.mPortListSummaryColumnHeader.ColumnImage = null;
          this.mPortListSummaryColumnHeader.ColumnImageCount = 1;
          this.mPortListSummaryColumnHeader.ColumnImageCountEx = 1;
          this.mPortListSummaryColumnHeader.ColumnImageEx = null;
          this.mPortListSummaryColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.mPortListSummaryColumnHeader.Custom = false;
          this.mPortListSummaryColumnHeader.Disabled = false;
          this.mPortListSummaryColumnHeader.HasCheckBox = false;
          this.mPortListSummaryColumnHeader.HasMultiLineText = false;
          this.mPortListSummaryColumnHeader.HasRadioButton = false;
          this.mPortListSummaryColumnHeader.HdrColumnImageCount = 1;
          this.mPortListSummaryColumnHeader.HdrImageIndex = 0;
          this.mPortListSummaryColumnHeader.HeaderImage = null;
          this.mPortListSummaryColumnHeader.Hidden = false;
          this.mPortListSummaryColumnHeader.ImageOffset = 4;
          this.mPortListSummaryColumnHeader.IntegralHeight = false;
          this.mPortListSummaryColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
          this.mPortListSummaryColumnHeader.LinkColor = System.Drawing.Color.Blue;
          this.mPortListSummaryColumnHeader.LinkLabel = false;
          this.mPortListSummaryColumnHeader.RadioButtonImage = null;
          this.mPortListSummaryColumnHeader.RadioButtonImageCount = 4;
          this.mPortListSummaryColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mPortListSummaryColumnHeader.Selected = false;
          this.mPortListSummaryColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mPortListSummaryColumnHeader.TagEx = null;
          resources.ApplyResources(this.mPortListSummaryColumnHeader, "mPortListSummaryColumnHeader");
          this.mPortListSummaryColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.CharFilterless;
          this.mPortListSummaryColumnHeader.TextEx = "";
          this.mPortListSummaryColumnHeader.TextWrap = false;
          this.mPortListSummaryColumnHeader.ToolTip = null;
          this.mPortListSummaryColumnHeader.TransparentColor = System.Drawing.Color.Empty;
          this.mPortListSummaryColumnHeader.ValidateValue = false;
          this.mPortListSummaryColumnHeader.WidthEx = 114;
          // 
          // mAddButton
          // 
          resources.ApplyResources(this.mAddButton, "mAddButton");
          this.mAddButton.Name = "mAddButton";
          this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
          // 
          // mEditButton
          // 
          resources.ApplyResources(this.mEditButton, "mEditButton");
          this.mEditButton.Name = "mEditButton";
          this.mEditButton.Click += new System.EventHandler(this.mEditButton_Click);
          // 
          // mRemoveButton
          // 
          resources.ApplyResources(this.mRemoveButton, "mRemoveButton");
          this.mRemoveButton.Name = "mRemoveButton";
          this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
          // 
          // mRightPanel
          // 
          resources.ApplyResources(this.mRightPanel, "mRightPanel");
          this.mRightPanel.Name = "mRightPanel";
          // 
          // mNetworkAdaptersTabPage
          // 
          this.mNetworkAdaptersTabPage.Controls.Add(this.mEditAdapterButton);
          this.mNetworkAdaptersTabPage.Controls.Add(this.mNetworkAdaptersRightPanel);
          this.mNetworkAdaptersTabPage.Controls.Add(this.mRemoveNetworkAdapterButton);
          this.mNetworkAdaptersTabPage.Controls.Add(this.mAddAdapterButton);
          this.mNetworkAdaptersTabPage.Controls.Add(this.mNetworkAdapterList);
          resources.ApplyResources(this.mNetworkAdaptersTabPage, "mNetworkAdaptersTabPage");
          this.mNetworkAdaptersTabPage.Name = "mNetworkAdaptersTabPage";
          // 
          // mEditAdapterButton
          // 
          resources.ApplyResources(this.mEditAdapterButton, "mEditAdapterButton");
          this.mEditAdapterButton.Name = "mEditAdapterButton";
          this.mEditAdapterButton.Click += new System.EventHandler(this.mEditAdapterButton_Click);
          // 
          // mNetworkAdaptersRightPanel
          // 
          resources.ApplyResources(this.mNetworkAdaptersRightPanel, "mNetworkAdaptersRightPanel");
          this.mNetworkAdaptersRightPanel.Controls.Add(this.mPNicPropertiesReadOnly);
          this.mNetworkAdaptersRightPanel.Controls.Add(this.mStatusGroupBox);
          this.mNetworkAdaptersRightPanel.Name = "mNetworkAdaptersRightPanel";
          // 
          // mPNicPropertiesReadOnly
          // 
          resources.ApplyResources(this.mPNicPropertiesReadOnly, "mPNicPropertiesReadOnly");
          this.mPNicPropertiesReadOnly.MinimumSize = new System.Drawing.Size(320, 110);
          this.mPNicPropertiesReadOnly.Name = "mPNicPropertiesReadOnly";
          // 
          // mStatusGroupBox
          // 
          resources.ApplyResources(this.mStatusGroupBox, "mStatusGroupBox");
          this.mStatusGroupBox.Controls.Add(this.miSCSI);
          this.mStatusGroupBox.Controls.Add(this.miSCSILoading);
          this.mStatusGroupBox.Controls.Add(this.staticiSCSI);
          this.mStatusGroupBox.Controls.Add(this.mNetworkHintsControl);
          this.mStatusGroupBox.Controls.Add(this.mConfiguredSpeed);
          this.mStatusGroupBox.Controls.Add(this.staticNetworks);
          this.mStatusGroupBox.Controls.Add(this.mLinkStatus);
          this.mStatusGroupBox.Controls.Add(this.staticLinkStatus);
          this.mStatusGroupBox.Controls.Add(this.mActualSpeed);
          this.mStatusGroupBox.Controls.Add(this.staticActualSpeed);
          this.mStatusGroupBox.Controls.Add(this.staticConfiguredSpeed);
          this.mStatusGroupBox.Name = "mStatusGroupBox";
          this.mStatusGroupBox.TabStop = false;
          // 
          // miSCSI
          // 
          resources.ApplyResources(this.miSCSI, "miSCSI");
          this.miSCSI.Name = "miSCSI";
          // 
          // miSCSILoading
          // 
          resources.ApplyResources(this.miSCSILoading, "miSCSILoading");
          this.miSCSILoading.ForeColor = System.Drawing.SystemColors.ControlText;
          this.miSCSILoading.Loading = false;
          this.miSCSILoading.Name = "miSCSILoading";
          this.miSCSILoading.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
          // 
          // staticiSCSI
          // 
          resources.ApplyResources(this.staticiSCSI, "staticiSCSI");
          this.staticiSCSI.Name = "staticiSCSI";
          // 
          // mNetworkHintsControl
          // 
          resources.ApplyResources(this.mNetworkHintsControl, "mNetworkHintsControl");
          this.mNetworkHintsControl.Name = "mNetworkHintsControl";
          // 
          // mConfiguredSpeed
          // 
          resources.ApplyResources(this.mConfiguredSpeed, "mConfiguredSpeed");
          this.mConfiguredSpeed.Name = "mConfiguredSpeed";
          // 
          // staticNetworks
          // 
          resources.ApplyResources(this.staticNetworks, "staticNetworks");
          this.staticNetworks.Name = "staticNetworks";
          // 
          // mLinkStatus
          // 
          resources.ApplyResources(this.mLinkStatus, "mLinkStatus");
          this.mLinkStatus.Name = "mLinkStatus";
          // 
          // staticLinkStatus
          // 
          resources.ApplyResources(this.staticLinkStatus, "staticLinkStatus");
          this.staticLinkStatus.Name = "staticLinkStatus";
          // 
          // mActualSpeed
          // 
          resources.ApplyResources(this.mActualSpeed, "mActualSpeed");
          this.mActualSpeed.Name = "mActualSpeed";
          // 
          // staticActualSpeed
          // 
          resources.ApplyResources(this.staticActualSpeed, "staticActualSpeed");
          this.staticActualSpeed.Name = "staticActualSpeed";
          // 
          // staticConfiguredSpeed
          // 
          resources.ApplyResources(this.staticConfiguredSpeed, "staticConfiguredSpeed");
          this.staticConfiguredSpeed.Name = "staticConfiguredSpeed";
          // 
          // mRemoveNetworkAdapterButton
          // 
          resources.ApplyResources(this.mRemoveNetworkAdapterButton, "mRemoveNetworkAdapterButton");
          this.mRemoveNetworkAdapterButton.Name = "mRemoveNetworkAdapterButton";
          this.mRemoveNetworkAdapterButton.Click += new System.EventHandler(this.mRemoveNetworkAdapterButton_Click);
          // 
          // mAddAdapterButton
          // 
          resources.ApplyResources(this.mAddAdapterButton, "mAddAdapterButton");
          this.mAddAdapterButton.Name = "mAddAdapterButton";
          this.mAddAdapterButton.Click += new System.EventHandler(this.mAddAdapterButton_Click);
          // 
          // mNetworkAdapterList
          // 
          this.mNetworkAdapterList.AllowColumnReorder = true;
          this.mNetworkAdapterList.AlwaysFireBeforeAfterSelectEvent = false;
          resources.ApplyResources(this.mNetworkAdapterList, "mNetworkAdapterList");
          this.mNetworkAdapterList.AntiAliasedText = false;
          this.mNetworkAdapterList.ApplyMultiSelectionChanges = false;
          this.mNetworkAdapterList.AutoResizeVertical = false;
          this.mNetworkAdapterList.AutoSizeColumn = false;
          this.mNetworkAdapterList.AutoSizeLastCol = false;
          this.mNetworkAdapterList.BackColor = System.Drawing.Color.White;
          this.mNetworkAdapterList.CacheFilteredItems = false;
          this.mNetworkAdapterList.CanSelectColumn = true;
          this.mNetworkAdapterList.CanSelectSubItem = true;
          this.mNetworkAdapterList.CanShowHeaderContextMenu = true;
          this.mNetworkAdapterList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.mNetworkAdapterList.CenterDraw = true;
          this.mNetworkAdapterList.ChangeSelectionOnRightClick = true;
          this.mNetworkAdapterList.CollapseExpandColumn = null;
          this.mNetworkAdapterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNetworkAdapterColumnHeading,
            this.mSpeedColumnHeader,
            this.mNetworksColumnHeader});
          this.mNetworkAdapterList.ColumnsEx.Add(this.mNetworkAdapterColumnHeading);
          this.mNetworkAdapterList.ColumnsEx.Add(this.mSpeedColumnHeader);
          this.mNetworkAdapterList.ColumnsEx.Add(this.mNetworksColumnHeader);
          this.mNetworkAdapterList.ComboBoxAutoSuggest = false;
          this.mNetworkAdapterList.DefaultFilterColumns = null;
          this.mNetworkAdapterList.DefaultImageColumn = 0;
          this.mNetworkAdapterList.DefaultImageColumnIndex = -1;
          this.mNetworkAdapterList.DefaultInlineEditColumnIndex = -1;
          this.mNetworkAdapterList.DefaultShowFiltering = false;
          this.mNetworkAdapterList.DesignProp = true;
          this.mNetworkAdapterList.DisplayMessage = "";
          this.mNetworkAdapterList.DoubleBuffer = true;
          this.mNetworkAdapterList.DrawGrid = false;
          this.mNetworkAdapterList.EnableClipboardCopying = true;
          this.mNetworkAdapterList.EnableContextMenu = true;
          this.mNetworkAdapterList.EnableDelete = false;
          this.mNetworkAdapterList.EnableDrag = true;
          this.mNetworkAdapterList.EnableRename = true;
          this.mNetworkAdapterList.EnableSetRedraw = true;
          this.mNetworkAdapterList.EnableShowInView = false;
          this.mNetworkAdapterList.EnableShowInViewColor = false;
          this.mNetworkAdapterList.EnableSubitemSelection = false;
          this.mNetworkAdapterList.EndDrag = false;
          this.mNetworkAdapterList.EndTrack = false;
          this.mNetworkAdapterList.EscapeEdit = false;
          this.mNetworkAdapterList.FullRowSelect = true;
          this.mNetworkAdapterList.HasEmbeddedControls = false;
          this.mNetworkAdapterList.HasFilterControl = false;
          this.mNetworkAdapterList.HeaderColumnsWidthProp = "";
          this.mNetworkAdapterList.HeaderControlHeight = 17;
          this.mNetworkAdapterList.HeaderControlIntegral = 1;
          this.mNetworkAdapterList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.GradientFilled;
          this.mNetworkAdapterList.InitialExpandState = true;
          this.mNetworkAdapterList.InsertItems = false;
          this.mNetworkAdapterList.IntegralHeight = false;
          this.mNetworkAdapterList.ItemHeight = 17;
          this.mNetworkAdapterList.Loading = false;
          this.mNetworkAdapterList.MatrixView = false;
          this.mNetworkAdapterList.MaxLengthInlineEditing = 80;
          this.mNetworkAdapterList.MultiSelect = false;
          this.mNetworkAdapterList.Name = "mNetworkAdapterList";
          this.mNetworkAdapterList.PropagateCheckboxStates = true;
          this.mNetworkAdapterList.RemoveSelectionOnClick = true;
          this.mNetworkAdapterList.RemovingItems = false;
          this.mNetworkAdapterList.SavePropWhenDestroyed = false;
          this.mNetworkAdapterList.SavePropWhenModified = true;
          this.mNetworkAdapterList.ShowLines = false;
          this.mNetworkAdapterList.SortedColumnProp = "";
          this.mNetworkAdapterList.SubitemSelectionIndex = -1;
          this.mNetworkAdapterList.TopLevelContextMenu = true;
          this.mNetworkAdapterList.UseCompatibleStateImageBehavior = false;
          this.mNetworkAdapterList.UseDefaultLinkColor = true;
          this.mNetworkAdapterList.UseHeaderFont = true;
          this.mNetworkAdapterList.UseInitialExpandState = true;
          this.mNetworkAdapterList.View = System.Windows.Forms.View.Details;
          this.mNetworkAdapterList.ItemActivate += new System.EventHandler(this.mNetworkAdapterList_ItemActivate);
          // 
          // mNetworkAdapterColumnHeading
          // 
          this.mNetworkAdapterColumnHeading.AllowDuplicateText = true;
          this.mNetworkAdapterColumnHeading.AntiAliasedText = false;
          this.mNetworkAdapterColumnHeading.CanCollapseExpand = false;
          this.mNetworkAdapterColumnHeading.CanDisposeFont = true;
          this.mNetworkAdapterColumnHeading.CanDrag = true;
          this.mNetworkAdapterColumnHeading.CanEdit = false;
          this.mNetworkAdapterColumnHeading.CanEditMultiSelect = false;
          this.mNetworkAdapterColumnHeading.CanResize = true;
          this.mNetworkAdapterColumnHeading.CanShowHide = true;
          this.mNetworkAdapterColumnHeading.CanSort = true;
          this.mNetworkAdapterColumnHeading.CheckBoxImage = null;
          this.mNetworkAdapterColumnHeading.CheckBoxImageCount = 5;
          this.mNetworkAdapterColumnHeading.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckedStateDisable;
          this.mNetworkAdapterColumnHeading.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mNetworkAdapterColumnHeading.CollapseExpandImage = null;
          this.mNetworkAdapterColumnHeading.CollapseExpandImageCount = 2;
          this.mNetworkAdapterColumnHeading.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mNetworkAdapterColumnHeading.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.GradientFilled;
          this.mNetworkAdapterColumnHeading.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mNetworkAdapterColumnHeading.ColumnImage")));
          this.mNetworkAdapterColumnHeading.ColumnImageCount = 1;
          this.mNetworkAdapterColumnHeading.ColumnImageCountEx = 1;
          this.mNetworkAdapterColumnHeading.ColumnImageEx = null;
          this.mNetworkAdapterColumnHeading.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.mNetworkAdapterColumnHeading.Custom = false;
          this.mNetworkAdapterColumnHeading.Disabled = false;
          this.mNetworkAdapterColumnHeading.HasCheckBox = false;
          this.mNetworkAdapterColumnHeading.HasMultiLineText = false;
          this.mNetworkAdapterColumnHeading.HasRadioButton = false;
          this.mNetworkAdapterColumnHeading.HdrColumnImageCount = 1;
          this.mNetworkAdapterColumnHeading.HdrImageIndex = 0;
          this.mNetworkAdapterColumnHeading.HeaderImage = null;
          this.mNetworkAdapterColumnHeading.Hidden = false;
          this.mNetworkAdapterColumnHeading.ImageOffset = 4;
          this.mNetworkAdapterColumnHeading.IntegralHeight = false;
          this.mNetworkAdapterColumnHeading.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
          this.mNetworkAdapterColumnHeading.LinkColor = System.Drawing.Color.Blue;
          this.mNetworkAdapterColumnHeading.LinkLabel = false;
          this.mNetworkAdapterColumnHeading.RadioButtonImage = null;
          this.mNetworkAdapterColumnHeading.RadioButtonImageCount = 4;
          this.mNetworkAdapterColumnHeading.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mNetworkAdapterColumnHeading.Selected = false;
          this.mNetworkAdapterColumnHeading.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mNetworkAdapterColumnHeading.TagEx = null;
          resources.ApplyResources(this.mNetworkAdapterColumnHeading, "mNetworkAdapterColumnHeading");
          this.mNetworkAdapterColumnHeading.TextBoxType = EvteTo.CustomControls.TextBoxType.CharFilterless;
          this.mNetworkAdapterColumnHeading.TextEx = "";
          this.mNetworkAdapterColumnHeading.TextWrap = false;
          this.mNetworkAdapterColumnHeading.ToolTip = null;
          this.mNetworkAdapterColumnHeading.TransparentColor = System.Drawing.Color.Empty;
          this.mNetworkAdapterColumnHeading.ValidateValue = false;
          this.mNetworkAdapterColumnHeading.WidthEx = 136;
          // 
          // mSpeedColumnHeader
          // 
          this.mSpeedColumnHeader.AllowDuplicateText = true;
          this.mSpeedColumnHeader.AntiAliasedText = false;
          this.mSpeedColumnHeader.CanCollapseExpand = false;
          this.mSpeedColumnHeader.CanDisposeFont = true;
          this.mSpeedColumnHeader.CanDrag = true;
          this.mSpeedColumnHeader.CanEdit = false;
          this.mSpeedColumnHeader.CanEditMultiSelect = false;
          this.mSpeedColumnHeader.CanResize = true;
          this.mSpeedColumnHeader.CanShowHide = true;
          this.mSpeedColumnHeader.CanSort = true;
          this.mSpeedColumnHeader.CheckBoxImage = null;
          this.mSpeedColumnHeader.CheckBoxImageCount = 5;
          this.mSpeedColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckedStateDisable;
          this.mSpeedColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mSpeedColumnHeader.CollapseExpandImage = null;
          this.mSpeedColumnHeader.CollapseExpandImageCount = 2;
          this.mSpeedColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mSpeedColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.GradientFilled;
          this.mSpeedColumnHeader.ColumnImage = null;
          this.mSpeedColumnHeader.ColumnImageCount = 1;
          this.mSpeedColumnHeader.ColumnImageCountEx = 1;
          this.mSpeedColumnHeader.ColumnImageEx = null;
          this.mSpeedColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.mSpeedColumnHeader.Custom = false;
          this.mSpeedColumnHeader.Disabled = false;
          this.mSpeedColumnHeader.HasCheckBox = false;
          this.mSpeedColumnHeader.HasMultiLineText = false;
          this.mSpeedColumnHeader.HasRadioButton = false;
          this.mSpeedColumnHeader.HdrColumnImageCount = 1;
          this.mSpeedColumnHeader.HdrImageIndex = 0;
          this.mSpeedColumnHeader.HeaderImage = null;
          this.mSpeedColumnHeader.Hidden = false;
          this.mSpeedColumnHeader.ImageOffset = 4;
          this.mSpeedColumnHeader.IntegralHeight = false;
          this.mSpeedColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
          this.mSpeedColumnHeader.LinkColor = System.Drawing.Color.Blue;
          this.mSpeedColumnHeader.LinkLabel = false;
          this.mSpeedColumnHeader.RadioButtonImage = null;
          this.mSpeedColumnHeader.RadioButtonImageCount = 4;
          this.mSpeedColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mSpeedColumnHeader.Selected = false;
          this.mSpeedColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mSpeedColumnHeader.TagEx = null;
          resources.ApplyResources(this.mSpeedColumnHeader, "mSpeedColumnHeader");
          this.mSpeedColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.CharFilterless;
          this.mSpeedColumnHeader.TextEx = "";
          this.mSpeedColumnHeader.TextWrap = false;
          this.mSpeedColumnHeader.ToolTip = null;
          this.mSpeedColumnHeader.TransparentColor = System.Drawing.Color.Empty;
          this.mSpeedColumnHeader.ValidateValue = false;
          this.mSpeedColumnHeader.WidthEx = 60;
          // 
          // mNetworksColumnHeader
          // 
          this.mNetworksColumnHeader.AllowDuplicateText = true;
          this.mNetworksColumnHeader.AntiAliasedText = false;
          this.mNetworksColumnHeader.CanCollapseExpand = false;
          this.mNetworksColumnHeader.CanDisposeFont = true;
          this.mNetworksColumnHeader.CanDrag = true;
          this.mNetworksColumnHeader.CanEdit = false;
          this.mNetworksColumnHeader.CanEditMultiSelect = false;
          this.mNetworksColumnHeader.CanResize = true;
          this.mNetworksColumnHeader.CanShowHide = true;
          this.mNetworksColumnHeader.CanSort = true;
          this.mNetworksColumnHeader.CheckBoxImage = null;
          this.mNetworksColumnHeader.CheckBoxImageCount = 5;
          this.mNetworksColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckedStateDisable;
          this.mNetworksColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mNetworksColumnHeader.CollapseExpandImage = null;
          this.mNetworksColumnHeader.CollapseExpandImageCount = 2;
          this.mNetworksColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mNetworksColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.GradientFilled;
          this.mNetworksColumnHeader.ColumnImage = null;
          this.mNetworksColumnHeader.ColumnImageCount = 1;
          this.mNetworksColumnHeader.ColumnImageCountEx = 1;
          this.mNetworksColumnHeader.ColumnImageEx = null;
          this.mNetworksColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
          this.mNetworksColumnHeader.Custom = false;
          this.mNetworksColumnHeader.Disabled = false;
          this.mNetworksColumnHeader.HasCheckBox = false;
          this.mNetworksColumnHeader.HasMultiLineText = false;
          this.mNetworksColumnHeader.HasRadioButton = false;
          this.mNetworksColumnHeader.HdrColumnImageCount = 1;
          this.mNetworksColumnHeader.HdrImageIndex = 0;
          this.mNetworksColumnHeader.HeaderImage = null;
          this.mNetworksColumnHeader.Hidden = false;
          this.mNetworksColumnHeader.ImageOffset = 4;
          this.mNetworksColumnHeader.IntegralHeight = false;
          this.mNetworksColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
          this.mNetworksColumnHeader.LinkColor = System.Drawing.Color.Blue;
          this.mNetworksColumnHeader.LinkLabel = false;
          this.mNetworksColumnHeader.RadioButtonImage = null;
          this.mNetworksColumnHeader.RadioButtonImageCount = 4;
          this.mNetworksColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mNetworksColumnHeader.Selected = false;
          this.mNetworksColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mNetworksColumnHeader.TagEx = null;
          resources.ApplyResources(this.mNetworksColumnHeader, "mNetworksColumnHeader");
          this.mNetworksColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.CharFilterless;
          this.mNetworksColumnHeader.TextEx = "";
          this.mNetworksColumnHeader.TextWrap = false;
          this.mNetworksColumnHeader.ToolTip = null;
          this.mNetworksColumnHeader.TransparentColor = System.Drawing.Color.Empty;
          this.mNetworksColumnHeader.ValidateValue = false;
          this.mNetworksColumnHeader.WidthEx = 163;
          // 
          // FormEthernetVSwitches
          // 
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.mTabControl);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
          this.FormCloseStyle = FormPropertiesBase.FormCloseStyles.Close;
          this.MaximizeBox = true;
          this.Name = "FormEthernetVSwitches";
          this.Controls.SetChildIndex(this.mTabControl, 0);
          this.mTabControl.ResumeLayout(false);
          this.mPortsTabPage.ResumeLayout(false);
          this.mLeftPortPanel.ResumeLayout(false);
          this.mNetworkAdaptersTabPage.ResumeLayout(false);
          this.mNetworkAdaptersRightPanel.ResumeLayout(false);
          this.mNetworkAdaptersRightPanel.PerformLayout();
          this.mStatusGroupBox.ResumeLayout(false);
          this.mStatusGroupBox.PerformLayout();
          this.ResumeLayout(false);

      }
      #endregion

      #region Event handlers
      /// <summary>
      /// Rebuilds mRightPanel for the selected port list row. The switch row gets its properties,
      /// its default policies and the first NAT service bound to it. Port group rows get panes that
      /// depend on their type. Any exception is shown to the user and swallowed, so a failing pane
      /// does not break selection.
      /// </summary>
      private void RefreshPortGroupSelection()
      {
         try
         {
            // Returning before the Clear below leaves the previous panes in place when the
            // selection is momentarily empty.
            if (mPortList.SelectedIndices.Count == 0)
            {
               return;
            }
            // The right panel is rebuilt from scratch on each selection change.
            mRightPanel.Controls.Clear();
            int selectedItemIndex = mPortList.SelectedIndices[0];
            ListViewItem selectedItem = mPortList.SelectedItems[0];
            // Every row's tag is a PortListItemTag because InitPortsTabPage is the only code that
            // fills this list.
            PortListItemTag tag = (PortListItemTag)mPortList.GetItemTag(selectedItem);

            // PortGroupType.None marks the switch row itself, not a port group.
            if (tag.mType == Util.PortGroupType.None)
            {
               // Only disables here. The selection handler calls RefreshWidgets right after this
               // method, and that sets the final Edit button state.
               if (mCapabilities != null && 
                  !mCapabilities.VswitchConfigSupported)
               {
                  mEditButton.Enabled = false;
               }
               // user wants to edit vswitch properties
               //
               VSwitchPortPropertiesReadOnly vSwitchProperties = 
                  new VSwitchPortPropertiesReadOnly(mVSwitch);
               // The switch properties pane always comes first, before the optional policy and NAT
               // panes.
               mRightPanel.Controls.Add(vSwitchProperties);

               if (mVSwitch.Spec.Policy != null)
               {
                  PoliciesReadOnly policyControl = new PoliciesReadOnly(mVSwitch.Spec.Policy, mVSwitch);
                  policyControl.Title = Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.DefaultPolicies");
                  policyControl.Init();
                  mRightPanel.Controls.Add(policyControl);
               }
               // Only the first NAT service bound to this switch by name is shown.
               foreach (Vmomi.Host.NatService natService in mNetworkInfo.Nat)
               {
                  if (natService.Spec.VirtualSwitch == mVSwitch.Name)
                  {
                     NATPoliciesReadOnly natPolicyControl = new NATPoliciesReadOnly(natService);
                     mRightPanel.Controls.Add(natPolicyControl);
                     break;
                  }
               }
            }
            else
            {
               // A policy set on the port group's own spec wins over the computed policy stored in
               // the tag.
               Vmomi.Host.NetworkPolicy policyToUse = tag.mPolicy;
               if (tag.mPortGroup.Spec.Policy != null)
               {
                  policyToUse = tag.mPortGroup.Spec.Policy;
               }

               // Port group rows enable Edit here; RefreshWidgets then sets the same value for
               // them.
               mEditButton.Enabled = true;
               
               // user wants to edit a port group
               // use the how to by which a vnic should be configured to 
               // determine what properties to show (e.g. ip or not)
               // If the user can set the IP address, then we want to display it.
               //
               bool ipv4addrSettable = 
                  ((Util.NetworkAddressType.IPv4 & NetworkAddressType) 
                  != Util.NetworkAddressType.None);
               // Example: when the type holds both the IPv4 and IPv6 bits, both flags are true.
               // IPv4 alone leaves ipv6addrSettable false, so no IPv6 pane can be added.
               bool ipv6addrSettable = 
                  ((Util.NetworkAddressType.IPv6 & NetworkAddressType) 
                  != Util.NetworkAddressType.None);

               // Any type other than the three handled adds no panes, leaving the panel empty
               // after the Clear above.
               switch (tag.mType)
               {
                  case Util.PortGroupType.ServiceConsole:
                     PortPropertiesReadOnly serviceConsolePortProps =
                        new PortPropertiesReadOnly(tag.mPortGroup, mCapabilities);
                     mRightPanel.Controls.Add(serviceConsolePortProps);

                     // The service console panes read tag.mVNic.Spec, so they depend on
                     // GetPortGroupVnic having supplied a virtual NIC for this port group type.
                     NICSettingsReadOnly nicSettingsRO = new NICSettingsReadOnly(tag.mVNic.Spec, false);
                     mRightPanel.Controls.Add(nicSettingsRO);

                     if (ipv4addrSettable)
                     {
                        // The service console IPv4 pane gets only address and mask. The vMotion
                        // pane below also passes the device and the route table.
                        IPReadOnly ipPropertiesRO = new IPReadOnly(tag.mVNic.Spec.Ip.IpAddress, tag.mVNic.Spec.Ip.SubnetMask);
                        mRightPanel.Controls.Add(ipPropertiesRO);
                     }

                     // The IPv6 block is added only when some IPv6 setting is actually present,
                     // even on hosts that support IPv6.
                     if (ipv6addrSettable && Util.AnyIPv6SettingsSet(tag.mVNic.Spec.Ip))
                     {
                        IPv6SettingsReadOnly ipv6SettingsRO =
                           new IPv6SettingsReadOnly
                              (Util.IPv6AddressToString
                                 (Util.ReorderIPv6Addresses(tag.mVNic.Spec.Ip), true));
                        mRightPanel.Controls.Add(ipv6SettingsRO);
                     }

                     // A policy pane is shown only when the switch itself has a policy, even if
                     // the port group has one.
                     if (policyToUse != null && tag.mVSwitch.Spec.Policy != null)
                     {
                        PoliciesReadOnly policyControl = new PoliciesReadOnly(policyToUse, tag.mVSwitch);
                        policyControl.Init();
                        mRightPanel.Controls.Add(policyControl);
                     }
                     break;

                  case Util.PortGroupType.vMotion:
                     // The vMotion pane gets the virtual NIC status cache so it can show port
                     // binding state.
                     VMotionPortPropertiesReadOnly vmotionPortProperties = new VMotionPortPropertiesReadOnly
                        (mVmotionSystem, mVnicManager, mVnicStatusCache, tag.mPortGroup, tag.mVNic, mHost);
                     mRightPanel.Controls.Add(vmotionPortProperties);

                     // Same settings pane as the service console case, constructed with true
                     // instead of false.
                     NICSettingsReadOnly vmkernelNicSettingsRO = new NICSettingsReadOnly(tag.mVNic.Spec, true);
                     mRightPanel.Controls.Add(vmkernelNicSettingsRO);

                     if (ipv4addrSettable)
                     {
                        IPReadOnly ipPropertiesRO = 
                           new IPReadOnly
                           (tag.mVNic.Spec.Ip.IpAddress, 
                           tag.mVNic.Spec.Ip.SubnetMask,
                           tag.mVNic.Device, mNetworkInfo.RouteTableInfo);
                        // The route table comes from the current mNetworkInfo, so it reflects the
                        // last update the filter delivered.
                        mRightPanel.Controls.Add(ipPropertiesRO);
                     }

                     if (ipv6addrSettable && Util.AnyIPv6SettingsSet(tag.mVNic.Spec.Ip))
                     {
                        IPv6SettingsReadOnly ipv6SettingsRO =
                           new IPv6SettingsReadOnly
                              (Util.IPv6AddressToString
                                 (Util.ReorderIPv6Addresses(tag.mVNic.Spec.Ip), true),
                                 tag.mVNic.Device, mNetworkInfo.RouteTableInfo);
                        mRightPanel.Controls.Add(ipv6SettingsRO);
                     }

                     if (policyToUse != null && tag.mVSwitch.Spec.Policy != null)
                     {
                        PoliciesReadOnly policyControl = new PoliciesReadOnly(policyToUse, tag.mVSwitch);
                        policyControl.Init();
                        mRightPanel.Controls.Add(policyControl);
                     }
                     break;

                  case Util.PortGroupType.VirtualMachine:
                     PortPropertiesReadOnly vmGroupPortProps = 
                        new PortPropertiesReadOnly(tag.mPortGroup, mCapabilities);
                     // Only the virtual machine port group pane gets an explicit title; the
                     // service console pane keeps the default.
                     vmGroupPortProps.Title = 
                        Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.PortGroupProperties");
                     mRightPanel.Controls.Add(vmGroupPortProps);

                     if (policyToUse != null && tag.mVSwitch.Spec.Policy != null)
                     {
                        PoliciesReadOnly policyControl = new PoliciesReadOnly(policyToUse, tag.mVSwitch);
                        policyControl.Init();
                        mRightPanel.Controls.Add(policyControl);
                     }
                     break;

                  default:
                     break;
               }
            }
         }
         catch (Exception ex)
         {
            // Shown through the shared dialog helper instead of letting the exception escape the
            // selection event.
            Dialogs.ShowException(ex);
         }

      }

      /// <summary>
      /// Panes first, then buttons, so RefreshWidgets has the last word on the Edit button state.
      /// </summary>
      private void mPortList_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         RefreshPortGroupSelection();
         RefreshWidgets();
      }

      /// <summary>
      /// Sets the ports tab buttons from the selected row. Example: on the switch row with
      /// capabilities null, both buttons are disabled. On the switch row with
      /// VswitchConfigSupported true, only Edit is enabled. Any port group row enables both.
      /// </summary>
      private void RefreshWidgets()
      {
         if (mPortList.SelectedItems.Count == 0)
         {
            mEditButton.Enabled = false;
            mRemoveButton.Enabled = false;
            return;
         }

         ListViewItem selectedItem = mPortList.SelectedItems[0];
         PortListItemTag tag = (PortListItemTag)mPortList.GetItemTag(selectedItem);

         bool editable = true;
         if (tag.mType == Util.PortGroupType.None)
         {
            mRemoveButton.Enabled = false;
            editable =
               mCapabilities != null &&
               mCapabilities.VswitchConfigSupported;
         }
         else
         {
            mRemoveButton.Enabled = true;
         }

         mEditButton.Enabled = editable;
      }

      /// <summary>
      /// Opens the edit flow for the selected port row. A service console port group holding the
      /// host's only console virtual NIC first goes through a chooser. Every other row, or the
      /// chooser after a failed wizard, goes to FormEditVSwitch with cloned data.
      /// </summary>
      private void EditPortGroup()
      {
         if (mPortList.SelectedItems.Count == 0)
         {
            return;
         }
         ListViewItem selectedItem = mPortList.SelectedItems[0];
         if (selectedItem != null)
         {
            // if there is only one service console vnic, and the user double-clicked
            // on it, launch the special SC wizard instead.
            PortListItemTag tag = (PortListItemTag)mPortList.GetItemTag(selectedItem);
            // When the host has exactly one service console virtual NIC and it belongs to this
            // port group, a chooser dialog runs instead of the normal edit form.
            if (tag.mType == Util.PortGroupType.ServiceConsole)
            {
               string portGrp = tag.mPortGroup.Spec.Name;
               // Example: with two console virtual NICs on the host, the chooser is skipped and
               // the normal edit form opens.
               if (mNetworkInfo.ConsoleVnic.Count == 1 && portGrp == mNetworkInfo.ConsoleVnic[0].Portgroup)
               {
                  using (FormEditServiceConsole formEditSC = new FormEditServiceConsole())
                  {
                     formEditSC.ShowDialog(this);
                     // Any Choice value not handled below leaves the switch and continues to the
                     // edit form.
                     switch (formEditSC.Choice)
                     {
                        case FormEditServiceConsole.UserChoice.New:
                           try
                           {
                              Cursor.Current = Cursors.WaitCursor;

                              // The same add wizard as the Add button, set up with this switch's
                              // name, capabilities and about info.
                              using (AddNetworkingWizard.AddEthernetVSwitchWizard wizard =
                                        new AddNetworkingWizard.AddEthernetVSwitchWizard
                                        (mHost, mNetworkSystem, mVmotionSystem, mVnicManager))
                              {
                                 wizard.VSwitchId = mVSwitch.Name;
                                 wizard.Capabilities = mCapabilities;
                                 wizard.AboutInfo = mAboutInfo;

                                 // The arrow cursor is restored before Run so the wizard is not
                                 // shown with the wait cursor.
                                 Cursor.Current = Cursors.Arrow;

                                 if (wizard.Run(Common.Globals.TheApp))
                                 {
                                    RefreshForm();
                                 }
                              }
                              // After the wizard path the method returns, so the normal edit form
                              // is not opened as well. A failure falls through to it instead.
                              return;
                           }
                           catch (Exception ex)
                           {
                              Dialogs.ShowException(ex);
                           }
                           break;
                        
                        case FormEditServiceConsole.UserChoice.Help:
                           // Help is shown and the edit is abandoned without opening the edit
                           // form.
                           VmHelp.ShowHTMLHelp();
                           return;

                        case FormEditServiceConsole.UserChoice.Cancel:
                           return;
                     }
                  }
               }
            }

            // The edit form receives clones, so changes made in it do not alter the objects held
            // by the list tags until the form is refreshed from the host.
            Vmomi.Host.VirtualSwitch vswitch = (Vmomi.Host.VirtualSwitch)tag.mVSwitch.ValueClone();
            Vmomi.Host.VirtualNic vnic = tag.mVNic == null ? 
               null : (Vmomi.Host.VirtualNic)tag.mVNic.ValueClone();
            Vmomi.Host.PortGroup portgrp = tag.mPortGroup == null ? 
               null : (Vmomi.Host.PortGroup)tag.mPortGroup.ValueClone();
            Vmomi.Host.NetworkPolicy vswitchPolicy = null;
            if (tag.mVSwitch.Spec != null 
               && tag.mVSwitch.Spec.Policy != null)
            {
               vswitchPolicy = (Vmomi.Host.NetworkPolicy)tag.mVSwitch.Spec.Policy.ValueClone();
            }
            // The tag passed to the edit form carries a clone of the switch's Spec.Policy, not the
            // computed policy the list tag held for port group rows.
            PortListItemTag itemDataToPassOut =
               new PortListItemTag(tag.mType, vswitchPolicy, portgrp, vnic, vswitch);


            // On OK this method only saves the selection and drops cache entries; it does not
            // rebuild the lists itself.
            using (FormEditVSwitch formVS =
               new FormEditVSwitch(mHost, mNetworkSystem, mVmotionSystem, mVnicManager, mVnicStatusCache, 
               itemDataToPassOut, mNetworkInfo, mCapabilities, AboutInfo, mPciDevices))
            {
               if (DialogResult.OK == formVS.ShowDialog())
               {
                  // save off selected index here, because we're about to refresh and wipe it out
                  // when tabs are rebuilt.
                  mSelectedIndex = -1;
                  if (mPortList.SelectedIndices.Count > 0)
                  {
                     mSelectedIndex = mPortList.SelectedIndices[0];
                  }

                  // The cached binding status for the edited virtual NIC is dropped so the next
                  // query reads it fresh. A switch edit can change many bindings, so the whole
                  // cache is cleared instead.
                  if (tag.mType == Util.PortGroupType.vMotion && vnic != null && !String.IsNullOrEmpty(vnic.Device))
                  {
                     // Removes just this host and device entry, so other virtual NICs keep their
                     // cached status.
                     mVnicStatusCache.Remove(mHost, vnic.Device);
                  }
                  else if (tag.mType == Util.PortGroupType.None)
                  {
                     mVnicStatusCache.Clear();   // vswitch can have various bindings - event monitoring would not work properly
                  }
               }
            }
         }
      }

      /// <summary>
      /// Asks the user to confirm removal and returns true for any dialog result other than No. A
      /// vMotion port group whose virtual NIC is bound gets the binding-specific text with an owner
      /// window. Other port groups get the generic text, which vMotion port groups replace with a
      /// warning built by Util.
      /// </summary>
      private bool ConfirmPortGroupRemoval(string pgName, PortListItemTag tag)
      {
         if (tag == null || String.IsNullOrEmpty(pgName))
         {
            // Null tag or empty name returns false, so RemovePortGroup removes nothing.
            return false;
         }

         // Stays false, skipping the binding warning, whenever the conditions below do not all
         // hold.
         bool portGroupIsBound = false;
         // The binding check runs only for vMotion port groups that have a named virtual NIC, on
         // hosts with an iSCSI manager.
         if (tag.mType == Util.PortGroupType.vMotion && tag.mVNic != null &&
             !String.IsNullOrEmpty(tag.mVNic.Device) && iSCSIInitiators.IscsiManagerAdapter.HasIscsiManager(mHost))
         {
            // QueryStatusSync blocks the UI thread until the host answers.
            portGroupIsBound = mVnicStatusCache.QueryStatusSync(mHost, tag.mVNic.Device).IsBound;
         }

         string confirmMessage;
         if (portGroupIsBound)
         {
            confirmMessage = String.Format(Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.IscsiPortBinding.ConfirmRemoveText"), pgName);
            // A bound port gets its own warning in place of the generic one. Button2, "No", is the
            // default so Enter does not remove it.
            return !(DialogResult.No == Dialogs.ShowWarning(this, confirmMessage,
                                                            Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.IscsiPortBinding.ConfirmRemoveCaption"),
                                                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2));
         }

         // The generic text is the default; for vMotion it is replaced on the next lines by a
         // warning that takes the virtual NIC, the virtual NIC manager and the vMotion system into
         // account.
         confirmMessage = String.Format(Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.SureToRemove"), pgName);
         if (tag.mType == Util.PortGroupType.vMotion)
         {
            confirmMessage = Util.ConstructVNicRemoveWarning(tag.mVNic.Device, pgName, mVnicManager, mVmotionSystem, mHost);
         }

         return !(DialogResult.No == Dialogs.ShowWarning(confirmMessage,
                                                         Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.ConfirmRemove"),
                                                         MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2));
      }

      /// <summary>
      /// Removes the selected port group after the management check and confirmation. For service
      /// console and vMotion types the virtual NIC is removed first, then the port group, then the
      /// lists are rebuilt. Exceptions from any host call are shown and end the operation.
      /// </summary>
      private void RemovePortGroup()
      {
         try
         {
            // Reached from the Remove button, which RefreshWidgets enables only when a port group
            // row is selected.
            ListViewItem selectedItem = mPortList.SelectedItems[0];
            if (selectedItem != null)
            {
               PortListItemTag tag = (PortListItemTag)mPortList.GetItemTag(selectedItem);
               // The switch row has no port group, but Remove is disabled for that row, so this
               // tag always has one here.
               string pgName = tag.mPortGroup.Spec.Name;

               // The port group carrying the host's only management virtual NIC may never be
               // removed from here.
               Vmomi.Host.VirtualNic hostMgmtVnic = Util.GetTheOnlyHostManagementVnic(mNetworkInfo, mCapabilities);
               // Example: when the host's single management virtual NIC sits on port group "A",
               // removing "A" is refused with an error and nothing is sent to the host.
               if (hostMgmtVnic != null && pgName == hostMgmtVnic.Portgroup)
               {
                  string hostMgmtVnicTypeString = Util.GetHostManagementVnicTypeString(mCapabilities);
                  string errMsg = String.Format(Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.ErrorRemoveMgmtPortGroup"), hostMgmtVnicTypeString, hostMgmtVnicTypeString);
                  Dialogs.ShowError(errMsg, Resource.GetString("Common.Util.Error"));
                  return;
               }

               // confirm with the user before removing anything.
               if (ConfirmPortGroupRemoval(pgName, tag))
               {
                  // nuances
                  // If you remove a "Service Console" port group, you are implicitly removing the Service Console vnic too.
                  // If you remove a "VMkernel" port group, you are now required to remove the corresponding vnic too.

                  if (tag.mType == Util.PortGroupType.ServiceConsole)
                  {
                     // The service console virtual NIC is removed without a second prompt, before
                     // the port group.
                     mNetworkSystem.RemoveServiceConsoleVirtualNic(tag.mVNic.Device);
                  }
                  else if (tag.mType == Util.PortGroupType.vMotion)
                  {
                     // vMotion port groups need a second confirmation for their virtual NIC.
                     // Declining returns before the port group itself is removed.
                     DialogResult verifyRemoveVnic = 
                        Dialogs.ShowWarning(Resource.GetString("FormEthernetVSwitches.VMkernelPg.Remove"),
                      pgName, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                     // Only Yes removes the virtual NIC and goes on to the port group; any other
                     // answer takes the else branch and returns.
                     if (verifyRemoveVnic == DialogResult.Yes)
                     {
                        mNetworkSystem.RemoveVirtualNic(tag.mVNic.Device);
                     }
                     else
                     {
                        return;
                     }
                  }                     

                  // now remove the corresponding portgroup as well
                  mNetworkSystem.RemovePortGroup(pgName);

                  // Highlight first element of the port group list
                  if ((mPortList.Items.Count > 0))
                  {
                     // Row 0 is selected before the refresh so a selection still exists after the
                     // removed row disappears.
                     mPortList.Items[0].Selected = true;
                  }
                  // Rebuilds from the network info currently held, with row 0 already selected.
                  RefreshForm();
               }
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Asks the user to confirm removal of an adapter. A null adapter is refused. When the
      /// binding row is visible and the adapter is bound, a binding-specific warning with an owner
      /// window is shown. Otherwise the generic text is used. Any result other than No confirms.
      /// </summary>
      private bool ConfirmPnicRemoval(Vmomi.Host.PhysicalNic pNic)
      {
         if (pNic == null)
         {
            return false;
         }

         if (miSCSIStatusVisible)
         {
            // Binding status is checked only when the iSCSI row is visible, that is, when the host
            // has an iSCSI manager.
            bool isBound = mPnicStatusCache.QueryStatusSync(mHost, pNic.Device).IsBound;
            // Only a bound adapter gets the binding warning; an unbound one falls through to the
            // generic prompt.
            if (isBound)
            {
               string confirmMessage = 
                  String.Format(Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.IscsiPortBinding.ConfirmRemovePNICText"), pNic.Device);
               return !(DialogResult.No == 
                 Dialogs.ShowWarning(this, confirmMessage,
                  Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.IscsiPortBinding.ConfirmRemovePNICCaption"),
                  MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2));
            }
         }

         // Same generic text and caption as the port group prompt, filled with the device name.
         string confirmMsg2 = String.Format(Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.SureToRemove"), pNic.Device);
         return !(DialogResult.No == Dialogs.ShowWarning(confirmMsg2,
                                                         Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.ConfirmRemove"),
                                                         MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2));
      }

      /// <summary>
      /// Returns an empty string, never null, when nothing usable is selected, so it compares
      /// directly against device names from status events.
      /// </summary>
      public string SelectedPnicDevice
      {
         get
         {
            if (mNetworkAdapterList.SelectedItems.Count == 0)
            {
               return string.Empty;
            }

            ListViewItem selectedItem = mNetworkAdapterList.SelectedItems[0];
            if (selectedItem == null)
            {
               return string.Empty;
            }

            // The as cast yields null for a tag of another type, which then returns an empty
            // string instead of throwing.
            AdapterListItemTag tag = mNetworkAdapterList.GetItemTag(selectedItem) as AdapterListItemTag;
            if (tag == null || tag.mNic == null)
            {
               return string.Empty;
            }
            return tag.mNic.Device ?? string.Empty;
         }
      }

      /// <summary>
      /// Removes the selected adapter from this switch. It edits the in-memory spec: bond bridge
      /// devices, the switch teaming order, and each port group's order, which is pushed to the
      /// host at once. It then sends the switch spec with UpdateVirtualSwitch. Any exception is
      /// shown and the switch spec is restored from the copy.
      /// </summary>
      private void RemoveAdapter()
      {
         // The spec is copied before editing so that, on failure, the in-memory spec can be put
         // back. Port group updates already sent to the host are not reverted by this.
         Vmomi.Host.VirtualSwitch.Specification oldValue =
            mVSwitch.Spec.ValueClone() as Vmomi.Host.VirtualSwitch.Specification;

         try
         {
            // The Remove button is enabled only with a selected adapter, as UpdateAdapterButtons
            // sets it.
            ListViewItem selectedItem = mNetworkAdapterList.SelectedItems[0];
            if (selectedItem != null)
            {
               // The management check applies only when this is the switch's last adapter.
               if (mVSwitch.Pnic.Count == 1)
               {
                  // Refuse the removal if this vswitch is the only
                  // backing of the host management vnic.
                  // In this case, the host management vnic needs to be 
                  // backed by at least one adapter.

                  Vmomi.Host.VirtualNic vnic = 
                     Util.GetTheOnlyHostManagementVnic(mNetworkInfo, mCapabilities);
                  if (Util.IsVSwitchBackingVnic(mVSwitch, vnic))
                  {
                     string errMsg =
                        String.Format(
                        Resource.GetString("EthernetVSwitches.Util.ErrorRemoveOnlyPnicFromVSwitchForMgmtVnic"),
                        mVSwitch.Name, Util.GetHostManagementVnicTypeString(mCapabilities), mVSwitch.Name);
                     Dialogs.ShowError(errMsg, Resource.GetString("Common.Util.Error"));
                     return;
                  }
               }

               // mNic is the adapter whose device name is removed from the bridge and the order
               // lists below.
               AdapterListItemTag tag = (AdapterListItemTag)mNetworkAdapterList.GetItemTag(selectedItem);
               // tag.mNic is what needs to be removed from our active bridge
               if (ConfirmPnicRemoval(tag.mNic))
               {      
                  // every vSwitch should have a bond bridge, which in turn
                  // stores the NIC device info. i.e. every vswitch supports bonding
                  // by default.
                  if (mVSwitch.Spec.Bridge is Vmomi.Host.VirtualSwitch.BondBridge)
                  {
                     // Only the first bridge entry equal to the device is removed; the loop stops
                     // there.
                     Vmomi.Host.VirtualSwitch.BondBridge bridge = 
                        (Vmomi.Host.VirtualSwitch.BondBridge)mVSwitch.Spec.Bridge;
                     for (int i = 0; i < bridge.NicDevice.Count; ++i)
                     {
                        if (tag.mNic.Device == bridge.NicDevice[i])
                        {
                           bridge.NicDevice.RemoveAt(i);
                           break;
                        }
                     }
                     // An empty bond bridge is replaced by no bridge at all.
                     if (bridge.NicDevice.Count == 0)
                     {
                        mVSwitch.Spec.Bridge = null;
                     }
                  }
                  else
                  {
                     VpxDebug.Assert(
                        false,
                        "Fix this code to work with simple bridges");
                  }

                  // remove pnic from the vswitch specs active/standby nic lists
                  int activeNicCount = 0;
                  int standbyNicCount = 0;
                  // The adapter is removed from the switch's active and standby order lists; the
                  // remaining counts decide whether the order is cleared below.
                  if (mVSwitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic != null)
                  {
                     if (mVSwitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Contains(tag.mNic.Device))
                     {
                        mVSwitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Remove(tag.mNic.Device);
                     }
                     // Counts what is left after the removal. Example: active [vmnic0, vmnic1] and
                     // standby [] with vmnic1 removed gives 1 and 0, so the order is kept.
                     activeNicCount = mVSwitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count;
                  }
                  if (mVSwitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic != null)
                  {
                     if (mVSwitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Contains(tag.mNic.Device))
                     {
                        mVSwitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Remove(tag.mNic.Device);
                     }
                     standbyNicCount = mVSwitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count;
                  }

                  // remove this adapter from all port groups under this vswitch as well
                  RemoveAdapterFromPortGroup(tag.mNic);

                  // mVSwitch.Pnic is not changed by this method, so it still counts the adapter
                  // being removed when this runs.
                  if ((activeNicCount + standbyNicCount) == 0 &&
                      mVSwitch.Pnic.Count == 0)
                  {
                     // nuke out the nic order itself.
                     mVSwitch.Spec.Policy.NicTeaming.NicOrder = null;
                  }

                  // update the active config
                  mNetworkSystem.UpdateVirtualSwitch(mVSwitch.Name, mVSwitch.Spec);
               }
            }
         }
         catch (Exception e)
         {
            // The error is shown before the spec is restored, and the restored spec is a clone, so
            // oldValue itself stays unchanged.
            Dialogs.ShowException(e);

            // restoring any change done to the spec in memory in case of a failure.
            mVSwitch.Spec =
               oldValue.ValueClone() as Vmomi.Host.VirtualSwitch.Specification;
         }
      }

      /// <summary>
      /// Runs before RemoveAdapter's own switch update. For every port group on this switch with a
      /// teaming NIC order, it drops the device from the active and standby lists and sends the
      /// spec with UpdatePortGroup. One failed call throws into RemoveAdapter's catch, and port
      /// groups already sent keep their new spec.
      /// </summary>
      private void RemoveAdapterFromPortGroup(Vmomi.Host.PhysicalNic pNic)
      {
         foreach (Vmomi.Host.PortGroup portGroup in mVSwitch.Portgroup)
         {
            if (portGroup.Spec.Policy.NicTeaming != null &&
                portGroup.Spec.Policy.NicTeaming.NicOrder != null)
            {
               if (portGroup.Spec.Policy.NicTeaming.NicOrder.ActiveNic != null &&
                   portGroup.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Contains(pNic.Device))
               {
                  portGroup.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Remove(pNic.Device);
               }

               if (portGroup.Spec.Policy.NicTeaming.NicOrder.StandbyNic != null &&
                   portGroup.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Contains(pNic.Device))
               {
                  portGroup.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Remove(pNic.Device);
               }

               // Starts at 2, one for each order list. Each empty list decrements it, so 0 means
               // both active and standby are empty.
               int networkNicCheck = 2;
               if (portGroup.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count == 0)
               {
                  portGroup.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Clear();
                  networkNicCheck--;
               }
               if (portGroup.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count == 0)
               {
                  portGroup.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Clear();
                  networkNicCheck--;
               }
               // Nulls the order only when both lists are empty and the switch's adapter array is
               // empty.
               if (networkNicCheck == 0 && mVSwitch.Pnic.Count == 0)
               {
                  portGroup.Spec.Policy.NicTeaming.NicOrder = null;
               }
               // Every port group that has a NIC order is written back to the host, even if it
               // never listed this adapter.
               mNetworkSystem.UpdatePortGroup(portGroup.Spec.Name, portGroup.Spec);
            }
         }
      }

      /// <summary>
      /// The Edit button and row activation share one path.
      /// </summary>
      private void mEditButton_Click(object sender, System.EventArgs e)
      {
         EditPortGroup();
      }

      private void mPortList_ItemActivate(object sender, System.EventArgs e)
      {
         EditPortGroup();
      }

      /// <summary>
      /// Updates the adapter buttons, then fills the details pane from the selected row's tag. It
      /// starts an asynchronous binding query, looks up PCI details, sets link and speed text, and
      /// places the hints control. With no selection it blanks the pane.
      /// </summary>
      private void mNetworkAdapterList_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         UpdateAdapterButtons();
         if (mNetworkAdapterList.SelectedItems.Count > 0)
         {
            ListViewItem selectedItem = mNetworkAdapterList.SelectedItems[0];
            if (selectedItem != null)
            {
               AdapterListItemTag tag = (AdapterListItemTag)mNetworkAdapterList.GetItemTag(selectedItem);

               // fire off iscsi details call
               if (miSCSIStatusVisible)
               {
                  // The status is fetched asynchronously; the loading indicator stays until the
                  // completion handler fills in the text.
                  mPnicStatusCache.QueryStatusAsync(mHost, tag.mNic.Device);
                  // The indicator goes on after the query is issued; the completion handler turns
                  // it off only for a matching device.
                  SetIscsiStatusLoading(true);
               }

               Vmomi.Host.PciDevice pciDevice = null;
               // The PCI lookup is keyed by the adapter's Pci string. When there is no entry, the
               // properties pane gets a null device.
               if (mPciDevices.ContainsKey(tag.mNic.Pci))
               {
                  // Values in the PCI table are cast to PciDevice here.
                  pciDevice = (Vmomi.Host.PciDevice)mPciDevices[tag.mNic.Pci];
               }
               mPNicPropertiesReadOnly.SetPNic(tag.mNic, pciDevice);

               // The same null LinkSpeed rule that shows "down" in the list decides Disconnected
               // here.
               if (tag.mNic.LinkSpeed == null)
               {
                  mLinkStatus.Text = Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.DisConnected");
               }
               else
               {
                  mLinkStatus.Text = Resource.GetString("VMConfig.HPRemovableDevice.Connected");
               }
               mConfiguredSpeed.Text = tag.mConfiguredSpeed;
               mActualSpeed.Text = tag.mActualSpeed;

               mNetworkHintsControl.SetNetworkHints(tag.mNic.Device, tag.mNetworkHints, NetworkAddressType);
               // The hints control is moved only if it fits between the labels. It is aligned to
               // the link status column when narrower than it, else right-aligned to it, and
               // lifted 5 pixels above the networks label.
               int widthOfHintsArea = mLinkStatus.Right - staticNetworks.Right;
               // Example: a 200-pixel hints area with a 150-pixel control and a 120-pixel link
               // status label. 150 fits in 200 but exceeds 120, so the control's left edge is the
               // label's right edge minus 150. A 250-pixel control is not moved.
               if (mNetworkHintsControl.Width < widthOfHintsArea)
               {
                  if (mNetworkHintsControl.Width <= mLinkStatus.Width)
                  {
                     mNetworkHintsControl.Location = new System.Drawing.Point(mLinkStatus.Left, staticNetworks.Location.Y-5);
                  }
                  else
                  {
                     mNetworkHintsControl.Location = new System.Drawing.Point(mLinkStatus.Right - mNetworkHintsControl.Width, staticNetworks.Location.Y-5);
                  }
               }
            }
         }
         else
         {
            // A null adapter clears the properties pane; labels are blanked rather than hidden.
            mPNicPropertiesReadOnly.SetPNic(null, null);
            mLinkStatus.Text = string.Empty;
            mConfiguredSpeed.Text = string.Empty;
            mActualSpeed.Text = string.Empty;
            if (miSCSIStatusVisible)
            {
               miSCSI.Text = string.Empty;
               SetIscsiStatusLoading(false);
            }
            mNetworkHintsControl.ClearHints();
         }
      }

      /// <summary>
      /// Enables Edit and Remove only when an adapter is selected, then lets the capabilities
      /// override. Example: with a selection, VswitchConfigSupported false and
      /// CanSetPhysicalNicLinkSpeed true, Edit stays enabled while Add and Remove are disabled.
      /// </summary>
      private void UpdateAdapterButtons()
      {
         if (mNetworkAdapterList.SelectedItems.Count > 0)
         {
            mEditAdapterButton.Enabled = true;
            mRemoveNetworkAdapterButton.Enabled = true;
         }
         else
         {
            mEditAdapterButton.Enabled = false;
            mRemoveNetworkAdapterButton.Enabled = false;
         }

         // Capability limits apply after the selection rule, so they can disable buttons a
         // selection would enable.
         if (mCapabilities != null && !mCapabilities.VswitchConfigSupported)
         {
            mAddAdapterButton.Enabled = false;
            mRemoveNetworkAdapterButton.Enabled = false;            
         }
         if (mCapabilities != null && !mCapabilities.CanSetPhysicalNicLinkSpeed)
         {
            mEditAdapterButton.Enabled = false;
         }
      }

      /// <summary>
      /// Hides the binding status row and moves the rows below it up. Clearing miSCSIStatusVisible
      /// stops the adapter selection handler and ConfirmPnicRemoval from querying binding status.
      /// Runs at most once, from Init, since every call moves the rows up by the same offset again.
      /// </summary>
      private void HideIscsiStatus()
      {
         mStatusGroupBox.SuspendLayout();
         
         miSCSIStatusVisible = false;
         staticiSCSI.Visible = false;
         miSCSI.Visible = false;
         miSCSILoading.Visible = false;

         // With the iSCSI row hidden, the rows below it move up by the same fixed offset to close
         // the gap.
         staticNetworks.Top -= 22;
         // Layout is suspended around both moves so the group box lays out once when resumed.
         mNetworkHintsControl.Top -= 22;

         mStatusGroupBox.ResumeLayout(true);
      }

      /// <summary>
      /// The loading indicator and the status text are shown one at a time, never both.
      /// </summary>
      private void SetIscsiStatusLoading(bool loading)
      {
         miSCSILoading.Visible = loading;
         // The indicator's Loading state follows its visibility, so a hidden indicator is also not
         // loading.
         miSCSILoading.Loading = loading;
         miSCSI.Visible = !loading;
      }

      private void mEditAdapterButton_Click(object sender, EventArgs e)
      {
         EditAdapter();
      }

      private void mNetworkAdapterList_ItemActivate(object sender, EventArgs e)
      {
         EditAdapter();
      }

      /// <summary>
      /// Opens the configured speed dialog for the selected adapter, starting from its current
      /// Spec.LinkSpeed. It rebuilds the lists only on OK. Any exception, including one from
      /// reading an empty selection, is shown to the user.
      /// </summary>
      private void EditAdapter()
      {
         try
         {
            ListViewItem selectedItem = mNetworkAdapterList.SelectedItems[0];
            if (selectedItem != null)
            {
               AdapterListItemTag tag = (AdapterListItemTag)mNetworkAdapterList.GetItemTag(selectedItem);
               using (FormConfiguredSpeed formConfiguredSpeed = 
                  new FormConfiguredSpeed(mNetworkSystem, tag.mNic))
               {
                  formConfiguredSpeed.Init(tag.mNic.Spec.LinkSpeed);
                  if (DialogResult.OK == formConfiguredSpeed.ShowDialog())
                  {
                     RefreshForm();
                  }
               }
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Runs the add adapter wizard for this switch. Unlike the Add port group path, the wizard
      /// result is not checked and no RefreshForm follows here.
      /// </summary>
      private void mAddAdapterButton_Click(object sender, System.EventArgs e)
      {
         try
         {
            using (AddAdapterWizard.AddAdapterWizard wizard = new AddAdapterWizard.AddAdapterWizard(mHost, mNetworkSystem, mVSwitch, mNetworkInfo, mPciDevices))
            {
               wizard.Run(Common.Globals.TheApp);
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Same wizard setup as the service console path in EditPortGroup. The wait cursor covers
      /// only construction, and the lists are rebuilt only when Run returns true.
      /// </summary>
      private void mAddButton_Click(object sender, System.EventArgs e)
      {
        try
        {
           Cursor.Current = Cursors.WaitCursor;

           using (AddNetworkingWizard.AddEthernetVSwitchWizard wizard =
              new AddNetworkingWizard.AddEthernetVSwitchWizard
              (mHost, mNetworkSystem, mVmotionSystem, mVnicManager))
           {
              wizard.VSwitchId = mVSwitch.Name;
              wizard.Capabilities = mCapabilities;
              wizard.AboutInfo = mAboutInfo;

              Cursor.Current = Cursors.Arrow;

              if(wizard.Run(Common.Globals.TheApp))
              {
                  
                 RefreshForm();
              }
           }
        }
        catch (Exception ex)
        {
            Dialogs.ShowException(ex);
        }
      }

      private void mRemoveButton_Click(object sender, System.EventArgs e)
      {
         RemovePortGroup();
      }

      private void mRemoveNetworkAdapterButton_Click(object sender, System.EventArgs e)
      {
         RemoveAdapter();
      }

      /// <summary>
      /// Both tabs have buttons, so both button refreshers run whichever tab became current.
      /// </summary>
      private void mTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         RefreshWidgets();
         UpdateAdapterButtons();
      }

      /// <summary>
      /// Help follows the selected tab; other tabs keep the last ID set.
      /// </summary>
      protected override void DetermineHelpID()
      {
         // Compared by reference with the designer's tab pages.
         if (mTabControl.SelectedTab == mPortsTabPage)
         {
            mHelpID = "IDH_HOST_NETWORKING_PORTS";
         }
         else if (mTabControl.SelectedTab == mNetworkAdaptersTabPage)
         {
            mHelpID = "IDH_HOST_NETWORKING_NA";
         }
      }
      #endregion

      #region private fields

      /// <summary>
      /// Both status caches come from the shared InstanceOf factory keyed by cache type, so port
      /// binding status is per physical adapter here and per virtual NIC in the vMotion port group
      /// paths.
      /// </summary>
      private VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache mPnicStatusCache =
         VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache.InstanceOf(typeof(VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.PnicStatusCache));

      /// <summary>
      /// Keyed by virtual NIC device; EditPortGroup removes one entry or clears it all after an
      /// edit.
      /// </summary>
      private VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache mVnicStatusCache =
         VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache.InstanceOf(typeof(VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.VnicStatusCache));

      /// <summary>
      /// Starts true and is set false only by HideIscsiStatus.
      /// </summary>
      private bool miSCSIStatusVisible = true;

      /// <summary>
      /// -1 means no saved port list selection. EditPortGroup sets this after a successful edit,
      /// and RefreshForm reads it to restore the selection if the index is still in range.
      /// </summary>
      private int mSelectedIndex = -1;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TabControl mTabControl;
      private System.Windows.Forms.TabPage mPortsTabPage;
      private System.Windows.Forms.TabPage mNetworkAdaptersTabPage;
      private ListViewEx mPortList;
      private ColumnHeaderEx mPortListSummaryColumnHeader;
      private ColumnHeaderEx mPortListConfigurationColumnHeader;
      private System.Windows.Forms.Button mAddButton;
      private System.Windows.Forms.Button mRemoveButton;
      private System.Windows.Forms.FlowLayoutPanel mRightPanel;
      private System.Windows.Forms.Button mRemoveNetworkAdapterButton;
      private ListViewEx mNetworkAdapterList;
      private System.Windows.Forms.Panel mNetworkAdaptersRightPanel;
      private ColumnHeaderEx mNetworkAdapterColumnHeading;
      private ColumnHeaderEx mSpeedColumnHeader;
      private ColumnHeaderEx mNetworksColumnHeader;
      private System.Windows.Forms.GroupBox mStatusGroupBox;
      private System.Windows.Forms.Label staticConfiguredSpeed;
      private System.Windows.Forms.Label staticActualSpeed;
      private System.Windows.Forms.Label staticLinkStatus;
      private System.Windows.Forms.Label staticNetworks;
      private System.Windows.Forms.Button mEditButton;
      private System.Windows.Forms.Label mConfiguredSpeed;
      private System.Windows.Forms.Label mActualSpeed;
      private System.Windows.Forms.Label mLinkStatus;
      private System.Windows.Forms.Button mAddAdapterButton;
      private System.Windows.Forms.Button mEditAdapterButton;
      private System.Windows.Forms.TabPage mCurrentPage;
      private System.Windows.Forms.Panel mLeftPortPanel;
      private NetworkHintsControl mNetworkHintsControl;
      private PNicPropertiesReadOnly mPNicPropertiesReadOnly;


      /// <summary>
      /// Supplied by Init and passed on to FormEditVSwitch and the add adapter wizard.
      /// </summary>
      private System.Collections.Hashtable mPciDevices;
      private Vmomi.Host.NetworkSystem mNetworkSystem;
      private Vmomi.Host.VMotionSystem mVmotionSystem;
      private Vmomi.Host.VirtualNicManager mVnicManager;
      /// <summary>
      /// Replaced wholesale by OnUpdate; RefreshForm, the detail panes and the removal checks all
      /// read the current value.
      /// </summary>
      private Vmomi.Host.NetworkInfo mNetworkInfo;
      /// <summary>
      /// Rematched by name in RefreshForm, and its Spec is edited in place and possibly restored by
      /// RemoveAdapter.
      /// </summary>
      private Vmomi.Host.VirtualSwitch mVSwitch;
      /// <summary>
      /// May be null. Each check in this form reads null differently: InitTabs keeps Add enabled,
      /// RefreshWidgets makes the switch row non-editable, UpdateAdapterButtons applies no limits,
      /// and no network hints are queried.
      /// </summary>
      private Vmomi.Host.NetCapabilities mCapabilities;
      private Vmomi.AboutInfo mAboutInfo;
      /// <summary>
      /// Passed to the status caches and the iSCSI manager check, and to the wizards and edit forms
      /// opened here.
      /// </summary>
      private Vmomi.HostSystem mHost;
      private System.Windows.Forms.Label miSCSI;
      private System.Windows.Forms.Label staticiSCSI;
      private LoadingLabel miSCSILoading;
      #endregion
   }
}
