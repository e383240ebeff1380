/*
 * Shows the host's physical network adapters in a multi-column list, with adapters of the same PCI
 * vendor and device grouped under one category row. A refresh first clears all cached state, then
 * sends three asynchronous requests: capabilities, network info and hardware. When the host is
 * connected, the network info reply sends a fourth request, for hints. Each callback matches its
 * reply against the stored invocation, caches the result and calls RefreshPage. RefreshPageData
 * rebuilds the list only once every required piece is cached. ClearPageData serves both refresh
 * and cleanup, and nulls the stored invocations so that late replies are ignored.
 */
namespace VpxClient.HostConfig
{
   using System.Collections;
   using System.Windows.Forms;
   using QuabeVia;
   using EvteTo.CustomControls;
   using VpxClient.Common.Localization;
   using VpxClient.HostConfig.EthernetVSwitches;
   using Vmomi.Fault;
   using Vmomi.Host;
   using VpxClientCommon.Util;
   using QuabeVia.Utils;

   /// <summary>
   /// Displays the list of network adapters on the host.
   /// </summary>
   public class NetworkAdapters : HostConfigPage
   {
      private Panel mTopPanel;
      private Label staticTitle;
      /// <summary>
      /// Holds one row per physical NIC plus one category row per PCI model. Rows carry their
      /// PhysicalNic as the tag.
      /// </summary>
      private ListViewEx mAdaptersList;
      private ColumnHeaderEx mDeviceColumnHeader;
      private ColumnHeaderEx mSpeedColumnHeader;
      private ColumnHeaderEx mConfiguredColumnHeader;
      private ColumnHeaderEx mVSwitchColumnHeader;
      private ColumnHeaderEx mMACAddressColumnHeader;
      private ColumnHeaderEx mNetworksColumnHeader;
      /// <summary>
      /// This is the header of the last column, the wake-on-LAN one, despite its name.
      /// </summary>
      private ColumnHeaderEx mWakeOnLANSupported;
      private System.ComponentModel.IContainer components;

      // model
      private Vmomi.Host.NetworkInfo mNetworkInfo;
      /// <summary>
      /// Kept after the refresh so that OnNetworkInfoReceived can send the hints query to the same
      /// network system.
      /// </summary>
      private NetworkSystem mNetworkSystem;
      /// <summary>
      /// Used only to work out the address type passed to Util.GetNetworkHints.
      /// </summary>
      private NetCapabilities mNetCapabilities;
      /// <summary>
      /// Stays null while the host is disconnected, because no hints query is sent in that state.
      /// </summary>
      private PhysicalNic.NetworkHintArray mNHints;
      /// <summary>
      /// Maps a PCI id to the "vendor device" text used as the category name. It is rebuilt from
      /// each hardware reply.
      /// </summary>
      private Hashtable mPciDevices;

      // invocations in progress
      private PropertyInvocation mNetCapabilitiesInvocation;
      /// <summary>
      /// Each stored invocation is the reference that CheckInvocationResult compares a reply
      /// against. Replacing or nulling it makes any older reply of that kind stale.
      /// </summary>
      private PropertyInvocation mNetInfoInvocation;
      private MethodInvocation mNetHintsInvocation;
      private PropertyInvocation mHardwareInvocation;

      public NetworkAdapters()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         // The networks header text comes from resources and may span several lines.
         mNetworksColumnHeader.Text = Resource.GetString("NetworkHintText");
         mNetworksColumnHeader.HasMultiLineText = true;

         // Gives the device column a single-image strip.
         mDeviceColumnHeader.ColumnImage = (System.Drawing.Bitmap)Resource.GetImage("hostConfig/nic");
         mDeviceColumnHeader.ColumnImageCount = 1;

         // Taken after InitializeComponent, so it holds the designed size.
         mMinSize = this.Size;
      }

      /// <summary>
      /// Built fresh on every get. It registers only the HostSystem property id.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec =
               new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      /// <summary>
      /// Invoked when the HostSystem has connected and the active tab
      /// is this one. Refresh all asynchronous data here.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         // Clearing first drops cached data and pending invocations, so replies to an earlier
         // refresh fail CheckInvocationResult.
         ClearPageData();
         // If one of the requests throws, the requests after it are not sent. RefreshPageData then
         // keeps waiting for their pieces and the list stays empty until the next refresh.
         try
         {
            ConfigManager configMgr = HostConfigManager;
            if (configMgr == null)
            {
               // Returning here also skips the base refresh below.
               return;
            }

            // This must be set before the network info reply arrives, because that callback uses
            // it to send the hints query.
            mNetworkSystem = configMgr.NetworkSystem;
            mNetCapabilitiesInvocation =
               mNetworkSystem.GetCapabilities(OnNetworkCapabilitiesReceived);
            mNetInfoInvocation = mNetworkSystem.GetNetworkInfo(OnNetworkInfoReceived);
            // The cast throws if the managed object is not a HostSystem. The catch below then
            // shows the exception.
            mHardwareInvocation =
               ((Vmomi.HostSystem)mManagedObject).GetHardware(OnHardwareInfoReceived);
         }
         catch (System.Exception ex)
         {
            Dialogs.ShowException(ex);
         }

         // This still runs when a request above threw, after the error has been shown.
         base.RefreshManagedObjectRelatedData();
      }

      #region Callbacks

      /// <summary>
      /// Invoked when we receive a response to the get network capabilities call.
      /// </summary>
      /// <param name="pi">Result of call.</param>
      private void OnNetworkCapabilitiesReceived(PropertyInvocation pi)
      {
         // Stale replies and failed calls stop here. Errors have already been logged or shown by
         // the check.
         if (!CheckInvocationResult(pi, mNetCapabilitiesInvocation))
         {
            return;
         }

         // A reply of another type becomes null through 'as', and the page is not redrawn.
         mNetCapabilities = pi.ReturnValue as NetCapabilities;
         if (mNetCapabilities == null)
         {
            return;
         }
         RefreshPage();
      }

      /// <summary>
      /// Invoked when we receive a response to the query network info call.
      /// </summary>
      /// <param name="pi">Result of call.</param>
      private void OnNetworkInfoReceived(PropertyInvocation pi)
      {
         if (!CheckInvocationResult(pi, mNetInfoInvocation))
         {
            return;
         }

         mNetworkInfo = pi.ReturnValue as Vmomi.Host.NetworkInfo;
         // Without physical NICs no hints are requested and the list is never built for this
         // refresh.
         if (mNetworkInfo == null || mNetworkInfo.Pnic == null)
         {
            return;
         }

         // Device names are collected in Pnic order. They are the keys the hints query is made
         // for.
         StringArray IDArray = new StringArray();
         foreach (PhysicalNic pNic in mNetworkInfo.Pnic)
         {
            IDArray.Append(pNic.Device);
         }

         // While the host is disconnected no hints are requested. The page can be drawn now
         // because RefreshPageData does not wait for hints in that state.
         if (this.HostConnected() == false)
         {
            // We need nothing else from host other than current configuration:
            RefreshPage();
            return;
         }

         // The hints query is issued only here because it needs the device names from the network
         // info, so hints always arrive after it.
         mNetHintsInvocation =
            mNetworkSystem.QueryNetworkHint(IDArray, OnNetworkHintsReceived);
      }

      /// <summary>
      /// Invoked when we receive a response to the query network hints call.
      /// </summary>
      /// <param name="mi">Result of call.</param>
      private void OnNetworkHintsReceived(MethodInvocation mi)
      {
         // A hints reply issued before the last ClearPageData is dropped here even if it arrives
         // late.
         if (!CheckInvocationResult(mi, mNetHintsInvocation))
         {
            return;
         }

         mNHints = mi.ReturnValue as PhysicalNic.NetworkHintArray;
         if (mNHints == null)
         {
            return;
         }
         RefreshPage();
      }

      /// <summary>
      /// Invoked when we receive a response to the get hardware info call.
      /// </summary>
      /// <param name="pi">Result of call.</param>
      private void OnHardwareInfoReceived(PropertyInvocation pi)
      {
         if (!CheckInvocationResult(pi, mHardwareInvocation))
         {
            return;
         }

         // As in the other callbacks, a reply of another type ends handling without a redraw.
         HardwareInfo hardwareInfo = pi.ReturnValue as HardwareInfo;
         if (hardwareInfo == null)
         {
            return;
         }

         // Maps each PCI id to "vendor device", which becomes the category name adapters are
         // grouped under. Each reply builds a fresh table that replaces any earlier one.
         mPciDevices = new Hashtable();
         // For example, vendor name "A" with device name "B" is stored as "A B" under that
         // device's PCI id.
         foreach (PciDevice pci in hardwareInfo.PciDevice)
         {
            mPciDevices.Add(
               pci.Id,
               string.Format(
                  "{0} {1}", pci.VendorName, pci.DeviceName));
         }

         RefreshPage();
      }

      #endregion Callbacks

      /// <summary>
      /// Reads the base class connection flag.
      /// </summary>
      private bool HostConnected()
      {
         return this.IsHostConnected;
      }

      /// <summary>
      /// Tears the page down to its initial state. Invoked when the host
      /// disconnects.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         // Cached data is dropped before the base cleanup runs.
         ClearPageData();
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Drops the cached host data and pending invocations and empties
      /// the adapter list.
      /// </summary>
      protected void ClearPageData()
      {
         // Nulling the invocations together with the data means a reply that arrives after this
         // point fails its reference check. Its old data cannot refill the cleared page.
         mNetworkSystem = null;
         mNetCapabilities = null;
         mNetworkInfo = null;
         mNHints = null;
         mPciDevices = null;
         mNetCapabilitiesInvocation = null;
         mNetInfoInvocation = null;
         mNetHintsInvocation = null;
         mHardwareInvocation = null;

         // With the list emptied, a disconnected host or a pending refresh shows no rows until all
         // pieces arrive again.
         mAdaptersList.Items.Clear();
      }

      /// <summary>
      /// Refreshes the data on the page.
      /// </summary>
      protected override void RefreshPageData()
      {
         // data check. we need the caps, network info and hints. (only have hints at connected-time)
         if (mNetCapabilities == null || mNetworkInfo == null ||
             ((mNHints == null) && HostConnected()) ||
             mPciDevices == null)
         {
            // Each callback calls RefreshPage when its piece arrives, so the list is built only
            // once the last required piece is in, whatever order the replies come in. Hints are
            // required only while the host is connected, which matches the skip in
            // OnNetworkInfoReceived.
            return;
         }

         // The list is rebuilt from scratch, so each RefreshPage call made after the last piece
         // arrives never duplicates rows.
         mAdaptersList.Items.Clear();

         PhysicalNicArray pNicList = mNetworkInfo.Pnic;
         // A fresh table for each pass maps category name to its category row. The capacity of 4
         // is only an initial size.
         Hashtable CategoryList = new Hashtable(4);

         foreach (PhysicalNic pNic in pNicList)
         {
            // Every adapter shares the same category table, so adapters with equal PCI names end
            // up under one category row.
            RefreshPnic(pNic, mPciDevices, CategoryList);
         }

         // The base refresh runs only after the list has been fully built.
         base.RefreshPageData();
      }

      /// <summary>
      /// Builds one row for the adapter: device name, current speed, configured speed, switch, MAC
      /// address, observed networks and wake-on-LAN. It then files the row under its PCI category
      /// when one is known. It reads mNHints, mNetworkInfo and mNetCapabilities, so it relies on
      /// the guard in RefreshPageData.
      /// </summary>
      private void RefreshPnic(PhysicalNic pNic, Hashtable pciDevices, Hashtable categories)
      {
         // add the device to the list:
         string Device = pNic.Device;
         // The sub items below must be added in column order: speed, configured, switch, MAC,
         // networks, wake-on-LAN.
         ListViewItem Adapter = mAdaptersList.AddItem(Device, 0);
         // The tag keeps the PhysicalNic with its row.
         mAdaptersList.SetItemTag(Adapter, pNic);

         // link speed:
         PhysicalNic.LinkSpeedDuplex thisLinkSpeedDuplex;
         int speedMb;
         bool duplex;
         // The "down" text is the default and is kept when no current link speed is reported.
         string speedString = Resource.GetString("HostConfig.NetworkAdapters.down");
         thisLinkSpeedDuplex = pNic.LinkSpeed;
         // With no current link speed the link is down, so the "down" text stays. Otherwise, for
         // example, SpeedMb 1000 with Duplex true is formatted as {0} into the full-duplex text.
         if (thisLinkSpeedDuplex != null)
         {
            speedMb = thisLinkSpeedDuplex.SpeedMb;
            duplex = thisLinkSpeedDuplex.Duplex;
            speedString = string.Format(
               duplex ? Resource.GetString("HostConfig.NetworkAdapters.ParamsFull")
                      : Resource.GetString("HostConfig.NetworkAdapters.ParamsHalf"),
               speedMb);
         }
         mAdaptersList.AddSubItem(Adapter, speedString, 0);

         // configured link speed / duplex:
         thisLinkSpeedDuplex = pNic.Spec.LinkSpeed;
         // Auto-negotiation shows a fixed text instead of a speed.
         if (Util.IsAutoLinkSpeedConfigured(thisLinkSpeedDuplex))
         {
            // The text from the current speed is overwritten here, because the same variable is
            // reused for the configured column.
            speedString = Resource.GetString("HostConfig.NetworkAdapters.Negotiate");
         }
         else
         {
            speedMb = thisLinkSpeedDuplex.SpeedMb;
            duplex = thisLinkSpeedDuplex.Duplex;
            speedString = string.Format(
               duplex ? Resource.GetString("HostConfig.NetworkAdapters.ParamsFull")
                      : Resource.GetString("HostConfig.NetworkAdapters.ParamsHalf"),
               speedMb);
         }
         mAdaptersList.AddSubItem(Adapter, speedString, 0);

         // associated switch:
         string associatedSwitch = Helper.UnescapeSpecialCharacters(AssociatedSwitch(Device));
         // AssociatedSwitch returns the "None" text when no switch lists the device. That text is
         // also passed through the unescape step.
         mAdaptersList.AddSubItem(Adapter, associatedSwitch, 0);

         // mac address:
         mAdaptersList.AddSubItem(Adapter, pNic.Mac, 0);

         // observed networks
         string ObservedNetworks = "";
         // Hints are only fetched while connected, so a disconnected host shows an empty networks
         // cell.
         if (base.IsHostConnected)
         {
            // Gets the hints text for this device from all fetched hints, using an address type
            // derived from the network info and the capabilities.
            ObservedNetworks = Util.GetNetworkHints(
               pNic.Device, mNHints, Util.GetNetworkAddressType(mNetworkInfo, mNetCapabilities));
         }
         mAdaptersList.AddSubItem(Adapter, ObservedNetworks, 0);

         // wake on LAN support:
         string WakeOnLANString;
         // The cell shows the shared Yes or No labels.
         if (pNic.WakeOnLanSupported)
         {
            WakeOnLANString = Resource.GetString("Common.Label.Yes");
         }
         else
         {
            WakeOnLANString = Resource.GetString("Common.Label.No");
         }
         mAdaptersList.AddSubItem(Adapter, WakeOnLANString, 0);

         // add the adapter to the list:
         mAdaptersList.Items.Add(Adapter);

         // Categorize the item
         string categoryName = (string)pciDevices[pNic.Pci];
         // Adapters whose PCI id has no entry, or has an empty name, stay ungrouped.
         if (!string.IsNullOrEmpty(categoryName))
         {
            // Category rows are created lazily, the first time an adapter of that model is seen in
            // this pass.
            ListViewItem category;
            // The categories table lives for one RefreshPageData pass, so all adapters of one
            // model share a single category item.
            if (categories.Contains(categoryName))
            {
               category = (ListViewItem)categories[categoryName];
            }
            else
            {
               category = mAdaptersList.AddCategory(categoryName);
               categories.Add(categoryName, category);
            }
            // The adapter row becomes a child of the category row.
            mAdaptersList.SetParentItem(Adapter, category, true);
         }
      }

      /// --------------------------------------------------------------------
      ///   Function : AssociatedSwitch
      /// --------------------------------------------------------------------
      public string AssociatedSwitch(string nicId)
      {
         // for each vswitch, foreach pnic, if pnic = nicId
         if (mNetworkInfo != null)
         {
            // Each switch's Pnic list is walked in order. The method returns on the first match,
            // so a device on several switches shows only the first switch found.
            if (mNetworkInfo.Vswitch != null)
            {
               // Standard switches are searched before proxy switches, and the first switch
               // listing the device wins. Device names are compared with case-sensitive string
               // equality.
               foreach (VirtualSwitch vswitch in mNetworkInfo.Vswitch)
               {
                  // Switch entries are compared by Device against the name taken from the row.
                  foreach (PhysicalNic pNic in vswitch.Pnic)
                  {
                     if (pNic.Device.Equals(nicId))
                     {
                        return vswitch.Name;
                     }
                  }
               }
            }

            // Reached only when no standard switch lists the device.
            if (mNetworkInfo.ProxySwitch != null)
            {
               foreach (HostProxySwitch hps in mNetworkInfo.ProxySwitch)
               {
                  foreach (PhysicalNic pNic in hps.Pnic)
                  {
                     if (pNic.Device.Equals(nicId))
                     {
                        // For proxy switches the DvsName is shown, not a switch Name.
                        return hps.DvsName;
                     }
                  }
               }
            }
         }

         // This is also returned when no network info is cached.
         return Resource.GetString("HostConfig.NetworkAdapters.None");
      }

      /// During invocation, we Invoke response with result. Returns flag
      /// to know whether to bail out or not from the response-handler.
      private bool CheckInvocationResult(
         Invocation receivedInvocationHandler,
         Invocation expectedInvocationHandler)
      {
         // Replies are matched to their request by reference. A reply to a request made before the
         // last ClearPageData is dropped, because that call nulls or replaces the stored
         // invocation, so stale data never reaches the current host.
         bool isResultToBeProcessed = true;

         // check if there is a invocation in-progress, and this response is for it:
         if (receivedInvocationHandler != expectedInvocationHandler)
         {
            // The reply is simply ignored, with no logging or dialog.
            isResultToBeProcessed = false;
         }
         // check if there is an error and act accordingly
         else if (receivedInvocationHandler.Error != null)
         {
            // A missing managed object is only logged, and any other error is shown to the user.
            // Either way the caller stops handling the reply.
            if (receivedInvocationHandler.Error is ManagedObjectNotFound)
            {
               // This is traced only, so no dialog appears for a managed object that no longer
               // exists.
               Log.Trace(receivedInvocationHandler.Error);
            }
            else
            {
               Dialogs.ShowException(receivedInvocationHandler.Error);
            }

            // A failed call counts as handled, so its caller returns without touching the cached
            // data.
            isResultToBeProcessed = false;
         }

         // True only when the reply is current and carries no error.
         return isResultToBeProcessed;
      }


      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The designer container is disposed only on an explicit dispose, not during
         // finalization.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         // The base dispose runs in both cases.
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkAdapters));
         this.mVSwitchColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mConfiguredColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mWakeOnLANSupported = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mNetworksColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAdaptersList = new EvteTo.CustomControls.ListViewEx();
         this.mDeviceColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mSpeedColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mMACAddressColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticTitle = new System.Windows.Forms.Label();
         this.mTopPanel = new System.Windows.Forms.Panel();
         this.mTopPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mVSwitchColumnHeader
         // 
         this.mVSwitchColumnHeader.AllowDuplicateText = true;
         this.mVSwitchColumnHeader.AntiAliasedText = false;
         this.mVSwitchColumnHeader.CanCollapseExpand = false;
         this.mVSwitchColumnHeader.CanDrag = true;
         this.mVSwitchColumnHeader.CanEdit = false;
         this.mVSwitchColumnHeader.CanEditMultiSelect = false;
         this.mVSwitchColumnHeader.CanResize = true;
         this.mVSwitchColumnHeader.CanSort = true;
         this.mVSwitchColumnHeader.CheckBoxImage = null;
         this.mVSwitchColumnHeader.CheckBoxImageCount = 5;
         this.mVSwitchColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mVSwitchColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mVSwitchColumnHeader.CollapseExpandImage = null;
         this.mVSwitchColumnHeader.CollapseExpandImageCount = 1;
         this.mVSwitchColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mVSwitchColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mVSwitchColumnHeader.ColumnImage = null;
         this.mVSwitchColumnHeader.ColumnImageCount = 1;
         this.mVSwitchColumnHeader.ColumnImageCountEx = 1;
         this.mVSwitchColumnHeader.ColumnImageEx = null;
         this.mVSwitchColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mVSwitchColumnHeader.Custom = false;
         this.mVSwitchColumnHeader.Disabled = false;
         this.mVSwitchColumnHeader.HasCheckBox = false;
         this.mVSwitchColumnHeader.HasMultiLineText = false;
         this.mVSwitchColumnHeader.HasRadioButton = false;
         this.mVSwitchColumnHeader.HdrColumnImageCount = 1;
         this.mVSwitchColumnHeader.HdrImageIndex = 0;
         this.mVSwitchColumnHeader.HeaderImage = null;
         this.mVSwitchColumnHeader.Hidden = false;
         this.mVSwitchColumnHeader.ImageOffset = 4;
         this.mVSwitchColumnHeader.IntegralHeight = false;
         this.mVSwitchColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mVSwitchColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mVSwitchColumnHeader.LinkLabel = false;
         this.mVSwitchColumnHeader.RadioButtonImage = null;
         this.mVSwitchColumnHeader.RadioButtonImageCount = 4;
         this.mVSwitchColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mVSwitchColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mVSwitchColumnHeader.TagEx = null;
         resources.ApplyResources(this.mVSwitchColumnHeader, "mVSwitchColumnHeader");
         this.mVSwitchColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mVSwitchColumnHeader.TextEx = "";
         this.mVSwitchColumnHeader.TextWrap = false;
         this.mVSwitchColumnHeader.ToolTip = null;
         this.mVSwitchColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mVSwitchColumnHeader.ValidateValue = false;
         this.mVSwitchColumnHeader.WidthEx = 80;
         // 
         // mConfiguredColumnHeader
         // 
         this.mConfiguredColumnHeader.AllowDuplicateText = true;
         this.mConfiguredColumnHeader.AntiAliasedText = false;
         this.mConfiguredColumnHeader.CanCollapseExpand = false;
         this.mConfiguredColumnHeader.CanDrag = true;
         this.mConfiguredColumnHeader.CanEdit = false;
         this.mConfiguredColumnHeader.CanEditMultiSelect = false;
         this.mConfiguredColumnHeader.CanResize = true;
         this.mConfiguredColumnHeader.CanSort = true;
         this.mConfiguredColumnHeader.CheckBoxImage = null;
         this.mConfiguredColumnHeader.CheckBoxImageCount = 5;
         this.mConfiguredColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mConfiguredColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mConfiguredColumnHeader.CollapseExpandImage = null;
         this.mConfiguredColumnHeader.CollapseExpandImageCount = 1;
         this.mConfiguredColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mConfiguredColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mConfiguredColumnHeader.ColumnImage = null;
         this.mConfiguredColumnHeader.ColumnImageCount = 1;
         this.mConfiguredColumnHeader.ColumnImageCountEx = 1;
         this.mConfiguredColumnHeader.ColumnImageEx = null;
         this.mConfiguredColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mConfiguredColumnHeader.Custom = false;
         this.mConfiguredColumnHeader.Disabled = false;
         this.mConfiguredColumnHeader.HasCheckBox = false;
         this.mConfiguredColumnHeader.HasMultiLineText = false;
         this.mConfiguredColumnHeader.HasRadioButton = false;
         this.mConfiguredColumnHeader.HdrColumnImageCount = 1;
         this.mConfiguredColumnHeader.HdrImageIndex = 0;
         this.mConfiguredColumnHeader.HeaderImage = null;
         this.mConfiguredColumnHeader.Hidden = false;
         this.mConfiguredColumnHeader.ImageOffset = 4;
         this.mConfiguredColumnHeader.IntegralHeight = false;
         this.mConfiguredColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mConfiguredColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mConfiguredColumnHeader.LinkLabel = false;
         this.mConfiguredColumnHeader.RadioButtonImage = null;
         this.mConfiguredColumnHeader.RadioButtonImageCount = 4;
         this.mConfiguredColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mConfiguredColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mConfiguredColumnHeader.TagEx = null;
         resources.ApplyResources(this.mConfiguredColumnHeader, "mConfiguredColumnHeader");
         this.mConfiguredColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mConfiguredColumnHeader.TextEx = "";
         this.mConfiguredColumnHeader.TextWrap = false;
         this.mConfiguredColumnHeader.ToolTip = null;
         this.mConfiguredColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mConfiguredColumnHeader.ValidateValue = false;
         this.mConfiguredColumnHeader.WidthEx = 96;
         // 
         // mWakeOnLANSupported
         // 
         this.mWakeOnLANSupported.AllowDuplicateText = true;
         this.mWakeOnLANSupported.AntiAliasedText = false;
         this.mWakeOnLANSupported.CanCollapseExpand = false;
         this.mWakeOnLANSupported.CanDrag = true;
         this.mWakeOnLANSupported.CanEdit = false;
         this.mWakeOnLANSupported.CanEditMultiSelect = false;
         this.mWakeOnLANSupported.CanResize = true;
         this.mWakeOnLANSupported.CanSort = true;
         this.mWakeOnLANSupported.CheckBoxImage = null;
         this.mWakeOnLANSupported.CheckBoxImageCount = 5;
         this.mWakeOnLANSupported.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mWakeOnLANSupported.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mWakeOnLANSupported.CollapseExpandImage = null;
         this.mWakeOnLANSupported.CollapseExpandImageCount = 1;
         this.mWakeOnLANSupported.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mWakeOnLANSupported.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mWakeOnLANSupported.ColumnImage = null;
         this.mWakeOnLANSupported.ColumnImageCount = 1;
         this.mWakeOnLANSupported.ColumnImageCountEx = 1;
         this.mWakeOnLANSupported.ColumnImageEx = null;
         this.mWakeOnLANSupported.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mWakeOnLANSupported.Custom = false;
         this.mWakeOnLANSupported.Disabled = false;
         this.mWakeOnLANSupported.HasCheckBox = false;
         this.mWakeOnLANSupported.HasMultiLineText = false;
         this.mWakeOnLANSupported.HasRadioButton = false;
         this.mWakeOnLANSupported.HdrColumnImageCount = 1;
         this.mWakeOnLANSupported.HdrImageIndex = 0;
         this.mWakeOnLANSupported.HeaderImage = null;
         this.mWakeOnLANSupported.Hidden = false;
         this.mWakeOnLANSupported.ImageOffset = 4;
         this.mWakeOnLANSupported.IntegralHeight = false;
         this.mWakeOnLANSupported.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mWakeOnLANSupported.LinkColor = System.Drawing.Color.Blue;
         this.mWakeOnLANSupported.LinkLabel = false;
         this.mWakeOnLANSupported.RadioButtonImage = null;
         this.mWakeOnLANSupported.RadioButtonImageCount = 4;
         this.mWakeOnLANSupported.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mWakeOnLANSupported.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mWakeOnLANSupported.TagEx = null;
         resources.ApplyResources(this.mWakeOnLANSupported, "mWakeOnLANSupported");
         this.mWakeOnLANSupported.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mWakeOnLANSupported.TextEx = "";
         this.mWakeOnLANSupported.TextWrap = false;
         this.mWakeOnLANSupported.ToolTip = null;
         this.mWakeOnLANSupported.TransparentColor = System.Drawing.Color.Empty;
         this.mWakeOnLANSupported.ValidateValue = false;
         this.mWakeOnLANSupported.WidthEx = 60;
         // 
         // mNetworksColumnHeader
         // 
         this.mNetworksColumnHeader.AllowDuplicateText = true;
         this.mNetworksColumnHeader.AntiAliasedText = false;
         this.mNetworksColumnHeader.CanCollapseExpand = false;
         this.mNetworksColumnHeader.CanDrag = true;
         this.mNetworksColumnHeader.CanEdit = false;
         this.mNetworksColumnHeader.CanEditMultiSelect = false;
         this.mNetworksColumnHeader.CanResize = true;
         this.mNetworksColumnHeader.CanSort = true;
         this.mNetworksColumnHeader.CheckBoxImage = null;
         this.mNetworksColumnHeader.CheckBoxImageCount = 5;
         this.mNetworksColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mNetworksColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNetworksColumnHeader.CollapseExpandImage = null;
         this.mNetworksColumnHeader.CollapseExpandImageCount = 1;
         this.mNetworksColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNetworksColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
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
         this.mNetworksColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNetworksColumnHeader.TagEx = null;
         resources.ApplyResources(this.mNetworksColumnHeader, "mNetworksColumnHeader");
         this.mNetworksColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mNetworksColumnHeader.TextEx = "";
         this.mNetworksColumnHeader.TextWrap = false;
         this.mNetworksColumnHeader.ToolTip = null;
         this.mNetworksColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mNetworksColumnHeader.ValidateValue = false;
         this.mNetworksColumnHeader.WidthEx = 160;
         // 
         // mMACAddressColumnHeader
         // 
         this.mMACAddressColumnHeader.AllowDuplicateText = true;
         this.mMACAddressColumnHeader.AntiAliasedText = false;
         this.mMACAddressColumnHeader.CanCollapseExpand = false;
         this.mMACAddressColumnHeader.CanDrag = true;
         this.mMACAddressColumnHeader.CanEdit = false;
         this.mMACAddressColumnHeader.CanEditMultiSelect = false;
         this.mMACAddressColumnHeader.CanResize = true;
         this.mMACAddressColumnHeader.CanSort = true;
         this.mMACAddressColumnHeader.CheckBoxImage = null;
         this.mMACAddressColumnHeader.CheckBoxImageCount = 5;
         this.mMACAddressColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mMACAddressColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mMACAddressColumnHeader.CollapseExpandImage = null;
         this.mMACAddressColumnHeader.CollapseExpandImageCount = 1;
         this.mMACAddressColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mMACAddressColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mMACAddressColumnHeader.ColumnImage = null;
         this.mMACAddressColumnHeader.ColumnImageCount = 1;
         this.mMACAddressColumnHeader.ColumnImageCountEx = 1;
         this.mMACAddressColumnHeader.ColumnImageEx = null;
         this.mMACAddressColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mMACAddressColumnHeader.Custom = false;
         this.mMACAddressColumnHeader.Disabled = false;
         this.mMACAddressColumnHeader.HasCheckBox = false;
         this.mMACAddressColumnHeader.HasMultiLineText = false;
         this.mMACAddressColumnHeader.HasRadioButton = false;
         this.mMACAddressColumnHeader.HdrColumnImageCount = 1;
         this.mMACAddressColumnHeader.HdrImageIndex = 0;
         this.mMACAddressColumnHeader.HeaderImage = null;
         this.mMACAddressColumnHeader.Hidden = false;
         this.mMACAddressColumnHeader.ImageOffset = 4;
         this.mMACAddressColumnHeader.IntegralHeight = false;
         this.mMACAddressColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mMACAddressColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mMACAddressColumnHeader.LinkLabel = false;
         this.mMACAddressColumnHeader.RadioButtonImage = null;
         this.mMACAddressColumnHeader.RadioButtonImageCount = 4;
         this.mMACAddressColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mMACAddressColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mMACAddressColumnHeader.TagEx = null;
         resources.ApplyResources(this.mMACAddressColumnHeader, "mMACAddressColumnHeader");
         this.mMACAddressColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mMACAddressColumnHeader.TextEx = "";
         this.mMACAddressColumnHeader.TextWrap = false;
         this.mMACAddressColumnHeader.ToolTip = null;
         this.mMACAddressColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mMACAddressColumnHeader.ValidateValue = false;
         this.mMACAddressColumnHeader.WidthEx = 110;
         // 
         // mAdaptersList
         // 
         this.mAdaptersList.AntiAliasedText = false;
         this.mAdaptersList.ApplyMultiSelectionChanges = false;
         this.mAdaptersList.AutoResizeVertical = false;
         this.mAdaptersList.AutoSizeColumn = false;
         this.mAdaptersList.AutoSizeLastCol = false;
         this.mAdaptersList.BackColor = System.Drawing.Color.White;
         this.mAdaptersList.CacheFilteredItems = false;
         this.mAdaptersList.CanShowHeaderContextMenu = true;
         this.mAdaptersList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mAdaptersList.CenterDraw = true;
         this.mAdaptersList.ChangeSelectionOnRightClick = true;
         this.mAdaptersList.CollapseExpandColumn = null;
         this.mAdaptersList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mDeviceColumnHeader,
            this.mSpeedColumnHeader,
            this.mConfiguredColumnHeader,
            this.mVSwitchColumnHeader,
            this.mMACAddressColumnHeader,
            this.mNetworksColumnHeader,
            this.mWakeOnLANSupported});
         this.mAdaptersList.ColumnsEx.Add(this.mDeviceColumnHeader);
         this.mAdaptersList.ColumnsEx.Add(this.mSpeedColumnHeader);
         this.mAdaptersList.ColumnsEx.Add(this.mConfiguredColumnHeader);
         this.mAdaptersList.ColumnsEx.Add(this.mVSwitchColumnHeader);
         this.mAdaptersList.ColumnsEx.Add(this.mMACAddressColumnHeader);
         this.mAdaptersList.ColumnsEx.Add(this.mNetworksColumnHeader);
         this.mAdaptersList.ColumnsEx.Add(this.mWakeOnLANSupported);
         this.mAdaptersList.ComboBoxAutoSuggest = false;
         this.mAdaptersList.DefaultFilterColumns = null;
         this.mAdaptersList.DefaultImageColumn = 0;
         this.mAdaptersList.DefaultImageColumnIndex = -1;
         this.mAdaptersList.DefaultInlineEditColumnIndex = -1;
         this.mAdaptersList.DefaultShowFiltering = false;
         this.mAdaptersList.DesignProp = true;
         this.mAdaptersList.DisplayMessage = "";
         resources.ApplyResources(this.mAdaptersList, "mAdaptersList");
         this.mAdaptersList.DoubleBuffer = true;
         this.mAdaptersList.DrawGrid = false;
         this.mAdaptersList.EnableContextMenu = true;
         this.mAdaptersList.EnableDelete = false;
         this.mAdaptersList.EnableDrag = true;
         this.mAdaptersList.EnableRename = true;
         this.mAdaptersList.EnableSetRedraw = true;
         this.mAdaptersList.EnableShowInView = false;
         this.mAdaptersList.EnableShowInViewColor = false;
         this.mAdaptersList.EnableSubitemSelection = false;
         this.mAdaptersList.EndDrag = false;
         this.mAdaptersList.EndTrack = false;
         this.mAdaptersList.EscapeEdit = false;
         this.mAdaptersList.FullRowSelect = true;
         this.mAdaptersList.HasEmbeddedControls = false;
         this.mAdaptersList.HasFilterControl = false;
         this.mAdaptersList.HeaderColumnsWidthProp = "";
         this.mAdaptersList.HeaderControlHeight = 17;
         this.mAdaptersList.HeaderControlIntegral = 1;
         this.mAdaptersList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mAdaptersList.InitialExpandState = true;
         this.mAdaptersList.InsertItems = false;
         this.mAdaptersList.IntegralHeight = false;
         this.mAdaptersList.ItemHeight = 17;
         this.mAdaptersList.Loading = false;
         this.mAdaptersList.MatrixView = false;
         this.mAdaptersList.MaxLengthInlineEditing = 80;
         this.mAdaptersList.Name = "mAdaptersList";
         this.mAdaptersList.PropagateCheckboxStates = true;
         this.mAdaptersList.RemoveSelectionOnClick = true;
         this.mAdaptersList.RemovingItems = false;
         this.mAdaptersList.SavePropWhenDestroyed = false;
         this.mAdaptersList.SavePropWhenModified = true;
         this.mAdaptersList.ShowLines = false;
         this.mAdaptersList.SortedColumnProp = "";
         this.mAdaptersList.SubitemSelectionIndex = -1;
         this.mAdaptersList.UseCompatibleStateImageBehavior = false;
         this.mAdaptersList.UseHeaderFont = true;
         this.mAdaptersList.UseInitialExpandState = true;
         this.mAdaptersList.View = System.Windows.Forms.View.Details;
         // 
         // mDeviceColumnHeader
         // 
         this.mDeviceColumnHeader.AllowDuplicateText = true;
         this.mDeviceColumnHeader.AntiAliasedText = false;
         this.mDeviceColumnHeader.CanCollapseExpand = false;
         this.mDeviceColumnHeader.CanDrag = true;
         this.mDeviceColumnHeader.CanEdit = false;
         this.mDeviceColumnHeader.CanEditMultiSelect = false;
         this.mDeviceColumnHeader.CanResize = true;
         this.mDeviceColumnHeader.CanSort = true;
         this.mDeviceColumnHeader.CheckBoxImage = null;
         this.mDeviceColumnHeader.CheckBoxImageCount = 5;
         this.mDeviceColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mDeviceColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mDeviceColumnHeader.CollapseExpandImage = null;
         this.mDeviceColumnHeader.CollapseExpandImageCount = 1;
         this.mDeviceColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mDeviceColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mDeviceColumnHeader.ColumnImage = null;
         this.mDeviceColumnHeader.ColumnImageCount = 1;
         this.mDeviceColumnHeader.ColumnImageCountEx = 1;
         this.mDeviceColumnHeader.ColumnImageEx = null;
         this.mDeviceColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mDeviceColumnHeader.Custom = false;
         this.mDeviceColumnHeader.Disabled = false;
         this.mDeviceColumnHeader.HasCheckBox = false;
         this.mDeviceColumnHeader.HasMultiLineText = false;
         this.mDeviceColumnHeader.HasRadioButton = false;
         this.mDeviceColumnHeader.HdrColumnImageCount = 1;
         this.mDeviceColumnHeader.HdrImageIndex = 0;
         this.mDeviceColumnHeader.HeaderImage = null;
         this.mDeviceColumnHeader.Hidden = false;
         this.mDeviceColumnHeader.ImageOffset = 4;
         this.mDeviceColumnHeader.IntegralHeight = false;
         this.mDeviceColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mDeviceColumnHeader.LinkColor = System.Drawing.Color.Blue;
         this.mDeviceColumnHeader.LinkLabel = false;
         this.mDeviceColumnHeader.RadioButtonImage = null;
         this.mDeviceColumnHeader.RadioButtonImageCount = 4;
         this.mDeviceColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mDeviceColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDeviceColumnHeader.TagEx = null;
         resources.ApplyResources(this.mDeviceColumnHeader, "mDeviceColumnHeader");
         this.mDeviceColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mDeviceColumnHeader.TextEx = "";
         this.mDeviceColumnHeader.TextWrap = false;
         this.mDeviceColumnHeader.ToolTip = null;
         this.mDeviceColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mDeviceColumnHeader.ValidateValue = false;
         this.mDeviceColumnHeader.WidthEx = 200;
         // 
         // mSpeedColumnHeader
         // 
         this.mSpeedColumnHeader.AllowDuplicateText = true;
         this.mSpeedColumnHeader.AntiAliasedText = false;
         this.mSpeedColumnHeader.CanCollapseExpand = false;
         this.mSpeedColumnHeader.CanDrag = true;
         this.mSpeedColumnHeader.CanEdit = false;
         this.mSpeedColumnHeader.CanEditMultiSelect = false;
         this.mSpeedColumnHeader.CanResize = true;
         this.mSpeedColumnHeader.CanSort = true;
         this.mSpeedColumnHeader.CheckBoxImage = null;
         this.mSpeedColumnHeader.CheckBoxImageCount = 5;
         this.mSpeedColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mSpeedColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mSpeedColumnHeader.CollapseExpandImage = null;
         this.mSpeedColumnHeader.CollapseExpandImageCount = 1;
         this.mSpeedColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mSpeedColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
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
         this.mSpeedColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mSpeedColumnHeader.TagEx = null;
         resources.ApplyResources(this.mSpeedColumnHeader, "mSpeedColumnHeader");
         this.mSpeedColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mSpeedColumnHeader.TextEx = "";
         this.mSpeedColumnHeader.TextWrap = false;
         this.mSpeedColumnHeader.ToolTip = null;
         this.mSpeedColumnHeader.TransparentColor = System.Drawing.Color.Empty;
         this.mSpeedColumnHeader.ValidateValue = false;
         this.mSpeedColumnHeader.WidthEx = 60;
         // 
         // staticTitle
         // 
         resources.ApplyResources(this.staticTitle, "staticTitle");
         this.staticTitle.Name = "staticTitle";
         // 
         // mTopPanel
         // 
         this.mTopPanel.BackColor = System.Drawing.Color.White;
         this.mTopPanel.Controls.Add(this.mAdaptersList);
         this.mTopPanel.Controls.Add(this.staticTitle);
         resources.ApplyResources(this.mTopPanel, "mTopPanel");
         this.mTopPanel.Name = "mTopPanel";
         // 
         // NetworkAdapters
         // 
         this.Controls.Add(this.mTopPanel);
         this.Name = "NetworkAdapters";
         this.mTopPanel.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion
   }
}
