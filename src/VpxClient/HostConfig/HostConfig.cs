/*
 * Builds a host's configuration view: a Hardware panel and a Software panel of clickable labels,
 * one for each page the host and the user's privileges allow, plus a content area to their right
 * that shows one page at a time. Setting VimContext first asks the host for its config manager
 * asynchronously, and only the reply sets the base context. A refresh requested in the meantime is
 * held back through mNeedsDataRefresh. A refresh caches the inventory node, capability and
 * connection state, then asks for network capabilities, whose reply rebuilds both link lists
 * through LayoutPage. A storage warning banner can push both panels down and leads into the
 * add-datastore wizard.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClient.Licensing;
using VpxClientCommon;
using VpxClientCommon.Util;
using DialogBox = VpxClientCommon.Util.DialogBox;
using QuabeVia.Utils;

namespace VpxClient.HostConfig
{

   /// <summary>
   /// This class provides the main layout for the configuration tab. For a multiple host 
   /// it allows changing selection between host inventory objects, otherwise (single host)
   /// it is used when that host is selected within the tree.
   /// </summary>
   public class HostConfig : ViewData
   {
      #region public interface

      /// 
      /// Page selectors
      /// 
      public enum CommandPage
      {
         /// <summary>
         /// ConfigPages sits after the real entries and equals their count, 3, in the same way as
         /// the sentinels of the other page enums.
         /// </summary>
         ConfigureAdvancedSettings = 0, // Configure Advanced Settings...
         RestartHost = 1, // Restart Host
         ShutDownHost = 2, // Shut Down Host
         ConfigPages = 3,
      }

      /// <summary>
      /// The numeric order is the order of the Software links, because InitSoftwareContents loops
      /// from LicensedFeatures up to, but not including, ConfigPages. A new page needs a value
      /// below ConfigPages, with ConfigPages raised to match. The value is stored as an int in the
      /// label's ConfigPageInfo.Tag and cast back in OnSoftwareLinkClicked.
      /// </summary>
      public enum SoftwareConfigPageType
      {
         LicensedFeatures = 0, // "Licensed Features"
         TimeConfiguration = 1, // "Time Configuration"
         DNSConfiguration = 2, // "DNS and Routing"
         DirectoryMgmtConfig = 3, // "Authentication Services"
         IPMISettings = 4, // "IPMI/ILO Management Network",
         VMStartupShutdown = 5, // "Virtual Machine Startup/Shutdown"
         VMSwapfileLocation = 6, // "Virtual Machine Swapfile Location"
         SecurityProfile = 7, // "Security Profile"
         HostCacheConfiguration = 8, // "Host Cache Configuration"
         SystemResourceAllocation = 9, // "Service Console Memory"
         AgentVMSettings = 10,  // "Agent VM Settings"
         /// <summary>
         /// There is no dedicated page class for this entry. SwitchSoftwareLink shows the default
         /// empty HostConfigPage and then opens the modal advanced settings dialog, but only when
         /// mShowAdvancedSettingsDialog is set.
         /// </summary>
         AdvancedSettings = 11, // "Advanced Settings"
         Snapshots = 12, // Snapshots
         /// <summary>
         /// Sentinel that ends the loop in InitSoftwareContents. It must stay the highest value and
         /// is never shown as a link.
         /// </summary>
         ConfigPages = 13,
      }
      #endregion

      #region constructor

      /// <summary>
      /// The designer assigns literal header texts. The localized strings below replace them, and
      /// both panels stay hidden until LayoutPage runs.
      /// </summary>
      public HostConfig(): base()
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();

         // Manually
         mHardwarePanel.HeaderText = Resource.GetString("HostConfig.HostConfig.Hardware");
         mSoftwarePanel.HeaderText = Resource.GetString("HostConfig.HostConfig.Software");

         // The images have to exist before any label is created, because CreateHostConfigLabel
         // points every label at mImages.
         InitImages();
         // Both panels stay hidden until LayoutPage makes them visible. On a connected host that
         // happens in the network capabilities reply.
         mHardwarePanel.Visible = false;
         mSoftwarePanel.Visible = false;

         // A null banner means none is shown. AddStorageWarning, ResizeStorageWarning and the
         // wizard callbacks all test this field before acting.
         mStorageWarning = null;
      }
      #endregion

      #region ViewData init
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // A new spec is built on each read, holding one property id for the host system type.
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      /// <summary>
      /// Initializes all the content images.
      /// </summary>
      private void InitImages()
      {
         // The order of Add calls fixes the image indices. Index 0 is the blank image and index 1
         // is the caret, which must match ContentsImages.Blank and ContentsImages.Selected.
         mImages = new ImageList();
         mImages.Images.Add(Resource.GetImage("icons/blank"));
         mImages.Images.Add(Resource.GetImage("icons/rightCaret"));
         mImages.Images.Add(Resource.GetImage("hostConfig/towerAndMonitor"));
         mImages.Images.Add(Resource.GetImage("hostConfig/restart"));
         mImages.Images.Add(Resource.GetImage("hostConfig/shutDown"));
      }

      public override VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }

         set
         {
            // If the provider behind the new context is not a host system, the setter returns and
            // the previous context stays in place.
            var hostNode = LookupPropertyProvider(value) as Vmomi.HostSystem;
            if (hostNode == null)
               return;

            // The cached manager is cleared first, so any layout done before the reply treats
            // manager-dependent pages as unavailable and never uses the old host's manager.
            mConfigManager = null;
            // The pending invocation is kept in a field. When a later assignment of VimContext
            // replaces it, the earlier reply sees the mismatch in the check below and is dropped.
            mGetConfigManagerAsyncInvocation =
               hostNode.GetConfigManager(
                  new PropertyInvocationReturnHandler(
                     (pi) =>
                     {
                        // The reply is ignored once the control is disposed or a newer request has
                        // been issued. The newer reply will finish setting the context instead.
                        if (IsDisposed || mGetConfigManagerAsyncInvocation != pi)
                           return; // there is a new invocation handler - that got invoked in between

                        // Clearing the field tells RefreshManagedObjectRelatedData that no request
                        // is pending, so refreshes stop being deferred from here on.
                        mGetConfigManagerAsyncInvocation = null;

                        if (pi.Error == null)
                        {
                           mConfigManager = pi.ReturnValue as Vmomi.Host.ConfigManager;

                           // if config manager is null need to handle this gracefully in HostConfig pages
                           if (mCurrentVisiblePage != null)
                              mCurrentVisiblePage.HostConfigManager = mConfigManager;
                        }
                        else
                        {
                           // On an error the manager stays null. The context is still set below,
                           // so the view loads and every page that needs the manager is left out
                           // of the link lists.
                           Dialogs.ShowException(pi.Error);
                        }

                        // do the rest of the SetVimContext work - avoid recursion
                        this.SetBaseVimContext(value);

                        // A refresh that came in while the request was pending only set this flag.
                        // It is carried out now that the manager and the base context are in
                        // place.
                        if (mNeedsDataRefresh)
                        {
                           RefreshManagedObjectRelatedData();
                        }
                     }));
         }
      }

      /// <summary>
      /// Assigns the base property directly. Setting this.VimContext here would enter the override
      /// again and start another config manager request.
      /// </summary>
      private void SetBaseVimContext(VimContext ctx)
      {
         base.VimContext = ctx;
      }

      /// <summary>
      /// Gathers host data for the current managed object. The links are not laid out here:
      /// LayoutPage runs from the network capabilities reply, or from HostConnectionRefresh when
      /// the host disconnects.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         try
         {
            // While the config manager request started by the VimContext setter is pending, the
            // refresh is deferred. The setter's reply handler calls this method again.
            if (mGetConfigManagerAsyncInvocation != null)
            {
               mNeedsDataRefresh = true;
               return;
            }

            mNeedsDataRefresh = false;

            var hostSystem = ManagedObject as Vmomi.HostSystem;
            // Looks up the inventory node of the host. Its capability, connection state and config
            // issues feed the filtering rules in InitHardwareContents and InitSoftwareContents.
            mHostNode = (VmomiSupport.HostSystemNode)mVimContext.Service.Inventory.GetNode(hostSystem);
            if (mHostNode != null)
            {
               mCapability = mHostNode.Capability;
               // The listener is removed in CleanupManagedObjectRelatedData. Through
               // OnHostNodeDataChanged, it lets the view react to changes in connection state.
               mHostNode.DataChangeListeners += OnHostNodeDataChanged;
               // The IsHostConnected setter also pushes the new value into any HostConfigPage that
               // is already shown.
               IsHostConnected = mHostNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected;
               // Stored so that HostConnectionRefresh can tell a real change in connection state
               // from a plain data change notification.
               mConnectionState = mHostNode.ConnectionState;

               // post storage notification banner if applicable
               if (null != Parent)
               {
                  // The parent is cast to HostPropView. When its datastore check reports a
                  // matching config issue for this host, the add-storage banner is shown above the
                  // panels.
                  if (((HostPropView)Parent).CheckForDatastoreEvent(mHostNode.ConfigIssues, mHostNode))
                  {
                     AddStorageWarning();
                  }
               }
            }

            // Turn off pages depending on configuration
            if (mConfigManager != null && mConfigManager.NetworkSystem != null)
            {
               // Without a config manager or a network system, no capabilities request is made, so
               // this path leaves the link lists as they were.
               var networkSystem = mConfigManager.NetworkSystem;
               networkSystem.GetCapabilities(
                  (pi) =>
                  {
                     // The host is captured when the request is made. OnGetNetworkCapabilities
                     // compares it with ManagedObject so that a reply for a host that is no longer
                     // selected does not rebuild the links.
                     OnGetNetworkCapabilities(pi, ManagedObject as Vmomi.HostSystem);
                  });
            }
         }
         catch (Exception e)
         {
            // Errors are shown to the user, and the base refresh below still runs.
            Dialogs.ShowException(e);
         }

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Reply handler for the network capabilities request. It stores the capabilities and
      /// rebuilds the links, keeping the current selection, but only if the reply still belongs to
      /// the selected host.
      /// </summary>
      private void OnGetNetworkCapabilities(PropertyInvocation pi, Vmomi.HostSystem host)
      {
         if (pi.Error != null)
         {
            Dialogs.ShowException(pi.Error);
            return;
         }

         if (IsDisposed)
         {
            return;
         }

         // A reply for a host that is no longer selected is dropped, but the base refresh at the
         // end still runs.
         if (ManagedObject == host)
         {
            mNetCapabilities = pi.ReturnValue as Vmomi.Host.NetCapabilities;            
            if (mNetCapabilities != null)
            {
               // The capabilities have to be stored before LayoutPage runs, because the DNS and
               // Routing link depends on mNetCapabilities.DnsConfigSupported.
               LayoutPage(true);
            }
         }

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Undoes what a refresh set up: it detaches the node listener, drops the network
      /// capabilities, removes the banner and forgets the node. mCapability and mConfigManager are
      /// kept until a later refresh or reply replaces them.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         if (mHostNode != null)
         {
            mHostNode.DataChangeListeners -= OnHostNodeDataChanged;
         }

         mNetCapabilities = null;
         RemoveWarningBox();
         mHostNode = null;

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// This method builds up the UI based on the current managed object.
      /// </summary>
      /// <param name="bRetainSelection">A boolean flag indicating whether retain selection.</param>
      private void LayoutPage(bool bRetainSelection)
      {
         // clear the software and hardware views
         mHardwarePanel.Visible = true;
         // Clearing a panel's Controls only detaches the old labels. The loop below disposes them
         // through mLinkLabelList, which holds the labels of both panels.
         mHardwarePanel.Controls.Clear();
         mSoftwarePanel.Visible = true;
         mSoftwarePanel.Controls.Clear();

         // dispose of all the links
         foreach (Label label in mLinkLabelList)
         {
            label.Dispose();
         }

         // The list must be empty before the Init methods run, because each created label is
         // appended to it and the list order becomes the traverse index order.
         mLinkLabelList.Clear();

         // lay out the controls based on the filtering rules
         InitHardwareContents();
         // The hardware links are created first, so mLinkLabelList holds all hardware labels
         // before all software labels. Index 0 is therefore the first hardware link unless that
         // panel ended up empty.
         InitSoftwareContents();

         // only retain selection if the hostsystem hasn't changed.
         if ((mCurrentVisiblePage != null) && (bRetainSelection))
         {
            // The match uses the numeric Tag and the LinkType together, because hardware and
            // software values overlap. For example, HealthStatus and LicensedFeatures are both 0.
            // Only the highlight is restored here, and the page that is already shown is kept as
            // it is.
            ConfigPageInfo currVisibleInfo = (ConfigPageInfo)mCurrentVisiblePage.Tag;
            foreach (Label label in mLinkLabelList)
            {
               ConfigPageInfo info = (ConfigPageInfo)label.Tag;
               if (info.Tag == currVisibleInfo.Tag && info.Type == currVisibleInfo.Type)
               {
                  UpdateLinkViewState(label);
                  return;
               }
            }
         }

         // Select the first link.
         if (mLinkLabelList.Count > 0)
         {
            // Falls back to the first link when nothing was retained. Null event args make the
            // click look programmatic, so the software handler neither records its text nor opens
            // the advanced settings dialog.
            Label label = (Label)mLinkLabelList[0];
            if (((ConfigPageInfo)(label.Tag)).Type == LinkType.Hardware)
            {
               OnHardwareLinkClicked(mLinkLabelList[0], null);
            }
            else if (((ConfigPageInfo)(label.Tag)).Type == LinkType.Software)
            {
               OnSoftwareLinkClicked(mLinkLabelList[0], null);
            }
         }
      }

      /// <summary>
      /// This creates the list of Hardware contents.
      /// </summary>
      private void InitHardwareContents()
      {
         // Holds the previous label so that each new label is placed below it. It stays null until
         // the first link is created, which puts that link just under the panel title.
         Label hardwareLbl = null;
         var hostSys = (Vmomi.HostSystem)ManagedObject;

         // Walks the hardware page types in enum order, from HealthStatus up to but not including
         // ConfigPages. That order is the order of the links in the panel.
         for (HardwareConfigPageType pageTag = HardwareConfigPageType.HealthStatus;
                  pageTag < HardwareConfigPageType.ConfigPages;
                  ++pageTag)
         {
            // An empty text means the page is not offered. Each case fills in the text only when
            // its conditions hold.
            string text = "";

            switch (pageTag)
            {
               case HardwareConfigPageType.Processors: // "Processors"
                  // The Processors link depends on the read privilege for the hyperthreading
                  // setting, not on a dedicated processor privilege.
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.HyperThreading))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.Processor");
                  }
                  break;

               case HardwareConfigPageType.Memory: // "Memory"
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.Memory))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.Memory");
                  }
                  break;

               case HardwareConfigPageType.SCSIAdapters: // "Storage Controllers", 
                  // Storage adapters are left out for hosts where Helper.IsEvteToServerHost
                  // returns true, even when the user has the storage read privilege.
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.Storage)
                     && !Helper.IsEvteToServerHost(hostSys))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.StorageAdapter");
                  }
                  break;

               case HardwareConfigPageType.Storage: // "Storage",
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.Storage))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.StorageSCSISANNFS");
                  }
                  break;

               case HardwareConfigPageType.PCIPassthru: // "Passthrough",
                  // This case uses CheckPrivilegeOnEntity, unlike the read-privilege checks in the
                  // other cases, and it also needs the manager's PCI passthrough system.
                  bool hasPassthroughPrivilege = Helper.CheckPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.PciPassthru);
                  if (hasPassthroughPrivilege
                     && mConfigManager != null
                     && mConfigManager.PciPassthruSystem != null)
                  {
                     text = Resource.GetString("HostConfig.HostConfig.Passthrough");
                  }
                  break;

               case HardwareConfigPageType.NetworkAdapters: // "Network Adapters",
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.Network)
                     && !Helper.IsEvteToServerHost(hostSys))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.NetworkAdapter");
                  }
                  break;

               case HardwareConfigPageType.Networking: // "Networking",
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.Network))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.Networking");
                  }
                  break;

               case HardwareConfigPageType.HealthStatus: // "System Health Status", 
                  // Health status is offered only when the inventory is a single host and the
                  // config manager exposes a health status system.
                  if (mVimContext.Service.Inventory.IsSingleHost
                         && (ManagedObject != null)
                         && (mConfigManager != null)
                         && (mConfigManager.HealthStatusSystem != null))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.HealthStatus");
                  }
                  break;

               case HardwareConfigPageType.PowerConfig: // "Power",
                  var hostNode = (ManagedObject == null) ? null : (VmomiSupport.HostSystemNode)ManagedObject.Service.Inventory.GetNode(ManagedObject);
                  // Needs both the power read privilege and a passing IsEsxVersion41 check on the
                  // node's AboutInfo version.
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.Power)
                         && Licensing.Util.IsEsxVersion41(hostNode.AboutInfo.Version))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.PowerConfig");
                  }
                  break;

               default:
                  break;
            }

            // Init the control if not ""
            if (!text.Equals(""))
            {
               // The new label becomes the anchor for the next one, so the links stack downward
               // with no gaps for pages that were skipped.
               hardwareLbl = CreateHostConfigLabel(mHardwarePanel, hardwareLbl, LinkType.Hardware, text, (int)pageTag);
            }
         }

         // If no pages are created, hide the panel
         if (mHardwarePanel.Controls.Count == 0)
         {
            // Hides the Hardware panel when no hardware page passed its checks. The Software panel
            // is not hidden this way.
            mHardwarePanel.Visible = false;
         }
      }

      /// <summary>
      /// This creates the Software contents.
      /// </summary>
      private void InitSoftwareContents()
      {
         Label softwareLbl = null;
         // Without an inventory node, the method returns before the loop, leaving the Software
         // panel visible but empty.
         var hostNode = (ManagedObject == null) ? null : (VmomiSupport.HostSystemNode)ManagedObject.Service.Inventory.GetNode(ManagedObject);
         if (hostNode == null)
         {
            return;
         }

         // The legacy flag is read once here. It removes the Licensed Features and Advanced
         // Settings links.
         bool isLegacyHost = hostNode.IsLegacy;
         var hostSys = (Vmomi.HostSystem)ManagedObject;
         // Walks the software page types in enum order. Each case appends its link only when its
         // conditions hold.
         for (SoftwareConfigPageType pageTag = SoftwareConfigPageType.LicensedFeatures;
                  pageTag < SoftwareConfigPageType.ConfigPages;
                  ++pageTag)
         {
            string text = "";

            switch (pageTag)
            {
               case SoftwareConfigPageType.TimeConfiguration: // "Time Configuration", 
                  // Time configuration needs a connected host as well as the privilege and the
                  // manager's date-time system.
                  if (mIsHostConnected &&
                     Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.DateTime)
                         && mConfigManager != null
                         && mConfigManager.DateTimeSystem != null)
                  {
                     text = Resource.GetString("HostConfig.TimeConfiguration");
                  }
                  break;

               case SoftwareConfigPageType.LicensedFeatures: // "Licensed Features", 
                  if (mIsHostConnected && !isLegacyHost
                      && Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Global.Licenses))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.LicFeatures");
                  }

                  break;

               case SoftwareConfigPageType.IPMISettings: // "IPMI/iLO Management Network",
                  // The IPMI capability is asked for only when the inventory is not a single host.
                  // GetCapability is called synchronously on the UI thread.
                  if (!mVimContext.Service.Inventory.IsSingleHost)
                  {
                     try
                     {
                        bool? b = ((Vmomi.HostSystem)ManagedObject).GetCapability().IpmiSupported;
                        if (b.HasValue && b.Value && b.HasValue)
                        {
                           text = Resource.GetString("HostConfig.HostConfig.IPMISettings");
                        }
                     }
                     catch (Vmomi.Fault.ManagedObjectNotFound mex)
                     {
                        // A host object that is no longer found is only traced. Any other error is
                        // shown in a dialog. In both cases the link is left out.
                        Log.Trace(mex);
                     }
                     catch (Exception ex)
                     {
                        Dialogs.ShowException(ex);
                     }
                  }
                  break;

               case SoftwareConfigPageType.DNSConfiguration: // "DNS and Routing", 
                  // This link depends on mNetCapabilities, which is set from the network
                  // capabilities reply just before LayoutPage. In a layout triggered by a
                  // disconnect it is null, so the link is absent.
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.Network)
                         && mNetCapabilities != null
                         && mNetCapabilities.DnsConfigSupported)
                  {
                     text = Resource.GetString("HostConfig.HostConfig.DNSRouting");
                  }
                  break;

               case SoftwareConfigPageType.DirectoryMgmtConfig: // "Authentication Services", 
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.AuthenticationStore)
                         && Licensing.Util.IsEsxVersion41(hostNode.AboutInfo.Version))
                  {
                     text = Resource.GetString("HostConfig.AuthSettings.AuthSettings");
                  }
                  break;

               case SoftwareConfigPageType.HostCacheConfiguration:
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.Storage))
                  {
                     text = Resource.GetString("HostConfig.HostCacheConfig.HostCacheConfig");
                  }
                  break;

               case SoftwareConfigPageType.AdvancedSettings: // "Advanced Settings", 
                  // Needs the advanced-config read privilege, a non-legacy host and a config
                  // manager that exposes AdvancedOption.
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.AdvancedConfig)
                         && !isLegacyHost && mConfigManager != null && (mConfigManager.AdvancedOption != null))
                  {
                     text = Resource.GetString("HostConfig.HostConfig.AdvSetting");
                  }
                  break;

               case SoftwareConfigPageType.VMStartupShutdown: // "Virtual Machine Startup/Shutdown", 
                  // The startup/shutdown link has no conditions and appears whenever the host node
                  // was found.
                  text = Resource.GetString("HostConfig.HostConfig.VMStartShut");
                  break;

               case SoftwareConfigPageType.VMSwapfileLocation: // "Virtual Machine Swapfile Location"
                  // Both swapfile location and system resource allocation read mCapability, which
                  // is cached from the node during refresh. They stay hidden if the node was not
                  // found.
                  if (mCapability != null && mCapability.LocalSwapDatastoreSupported)
                  {
                     text = Resource.GetString("HostConfig.HostConfig.VirtualMachineSwapfileLocation");
                  }
                  break;

               case SoftwareConfigPageType.SecurityProfile: // "Security Profile",
                  if (Helper.CheckReadPrivilegeOnEntity(hostSys, VmomiSupport.PrivilegeIds.Host.Config.NetService)
                         && mConfigManager != null
                         && mConfigManager.ServiceSystem != null)
                  {
                     text = Resource.GetString("HostConfig.HostConfig.SecurityProfile");
                  }
                  break;

               case SoftwareConfigPageType.SystemResourceAllocation: // "Host CPU/Memory"
                  if (mCapability != null && mCapability.CpuMemoryResourceConfigurationSupported)
                  {
                     text = Resource.GetString("HostConfig.HostConfig.SystemResAlloc");
                  }
                  break;

               case SoftwareConfigPageType.Snapshots: // "Snapshots"
                  if (mCapability != null && mCapability.BackgroundSnapshotsSupported)
                  {
                     text = Resource.GetString("HostConfig.HostConfig.Snapshots");
                  }
                  break;

               case SoftwareConfigPageType.AgentVMSettings: // "Agent VM Settings"
                  // Like VMStartupShutdown, the agent VM link is added without any check.
                  text = Resource.GetString("HostConfig.HostConfig.AgentVMSettings");
                  break;

               default:
                  break;
            }

            //  Init the control if not ""
            if (!text.Equals(""))
            {
               softwareLbl = CreateHostConfigLabel(mSoftwarePanel, softwareLbl, LinkType.Software, text, (int)pageTag);
            }
         }
      }

      /// <summary>
      /// This updates the label visibility state, highlighting the currently
      /// selected page.
      /// </summary>
      /// <param name="selectedLink">A Link label.</param>
      protected void UpdateLinkViewState(Label selectedLink)
      {
         // Repaints every link in the normal blue with the blank image, then marks the chosen one
         // in black with the caret. The blank image has the caret's size, so the text does not
         // shift.
         try
         {
            Label label = null;
            foreach (object obj in mLinkLabelList)
            {
               label = (Label)obj;
               label.ForeColor = mContentsNodeColor;
               label.ImageIndex = (int)ContentsImages.Blank;
            }

            selectedLink.ImageIndex = (int)ContentsImages.Selected;
            selectedLink.ForeColor = Color.Black;
            // Remembers the highlighted label. Only this method writes it.
            mCurrentSelection = selectedLink;
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// This updates the view to the appropriate Config page.
      /// </summary>
      /// <param name="sender">An object.</param>
      /// <param name="e">An EventsArgs object.</param>
      private void OnHardwareLinkClicked(object sender, EventArgs e)
      {
         try
         {
            // The padded label text is recorded on every hardware click, programmatic ones
            // included. After LayoutPage creates new labels, CreateHostConfigLabel finds the
            // matching one through this text.
            var link = (Label)sender;
            mLastLinkClickedText = link.Text;
            bool userInitiatedRefresh = true;
            RefreshHardwarePage(link, userInitiatedRefresh);
         }
         catch (Exception)
         {
         }
      }

      private void RefreshHardwarePage(Label pageLink, bool userInitiatedRefresh)
      {
         // Shows the page for a hardware link. If that page is already visible, it is refreshed
         // instead of recreated, which keeps its state.
         UpdateLinkViewState(pageLink);

         var hardwarePageInfo = (ConfigPageInfo)pageLink.Tag;
         if (mCurrentVisiblePage != null)
         {
            var currInfo = (ConfigPageInfo)mCurrentVisiblePage.Tag;
            // Matching uses ConfigPageInfo Tag and Type, so clicking the visible page's link again
            // calls RefreshPage with the given flag.
            if (currInfo.Tag == hardwarePageInfo.Tag && currInfo.Type == hardwarePageInfo.Type)
            {
               mCurrentVisiblePage.RefreshPage(userInitiatedRefresh);
               return;
            }
         }

         // Otherwise a new page of the matching type is created. The label's ConfigPageInfo
         // becomes the page's Tag, which LayoutPage and the traverser later use to find its link.
         var newVisiblePage = NewHardwareConfigPage((HardwareConfigPageType)hardwarePageInfo.Tag);
         SetVisiblePage(newVisiblePage, pageLink.Tag);
      }

      /// <summary>
      /// Maps a hardware page type to a new page instance. Types without a case, including the
      /// sentinel, get an empty HostConfigPage.
      /// </summary>
      private HostConfigPage NewHardwareConfigPage(HardwareConfigPageType pageTag)
      {
         switch (pageTag)
         {
            case HardwareConfigPageType.Processors: // "Processors"
               return new Processors();
            case HardwareConfigPageType.Memory: // "Memory"
               return new Memory();
            case HardwareConfigPageType.SCSIAdapters: // "Storage Controllers", 
               return new SCSIAdapters();
            case HardwareConfigPageType.Storage: // "Storage",
               return new StorageView();
            case HardwareConfigPageType.PCIPassthru: // Passthrough
               return new PassthroughConfiguration();
            case HardwareConfigPageType.NetworkAdapters: // "Network Adapters",
               return new NetworkAdapters();
            case HardwareConfigPageType.Networking: // "Networking",
               return new Networking();
            case HardwareConfigPageType.HealthStatus: // "System Health Status"
               return new SystemHealthStatus();
            case HardwareConfigPageType.PowerConfig: // Power
               return new PowerConfig();
            default:
               return new HostConfigPage();
         }
      }

      /// <summary>
      /// Replaces the page in the content area. The old page is removed and disposed first, and a
      /// null new page leaves the area empty.
      /// </summary>
      private void SetVisiblePage(HostConfigPage newVisiblePage, object pageTag)
      {
         // A page swap during disposal would add a child to a control that is going away, so the
         // method returns at once.
         if (this.IsDisposing || this.IsDisposed)
            return;
         if (null != mCurrentVisiblePage)
         {
            Log.Trace(String.Format("HostConfig.Controls is null = {0}", Controls == null));
            Controls.Remove(mCurrentVisiblePage);
            // Disposing the replaced page here means every page swap releases the old page's
            // resources. The field is cleared before the new page is assigned.
            mCurrentVisiblePage.Dispose();
            mCurrentVisiblePage = null;
         }

         if (null == newVisiblePage)
         {
            return;
         }

         // Connection state and config manager must be set before InitPage, because the page can
         // use them while it initializes.
         newVisiblePage.IsHostConnected = IsHostConnected;
         newVisiblePage.HostConfigManager = mConfigManager;
         newVisiblePage.InitPage();
         // The page is placed right of the Hardware panel and sized before it is added, so it
         // never appears at the wrong place or size.
         newVisiblePage.Location = GetPageLocation();
         newVisiblePage.Tag = pageTag;
         ResizeConfigPage(newVisiblePage);

         Controls.Add(newVisiblePage);
         // AfterPageAdded runs only once the page is a child of this control, and before it
         // becomes mCurrentVisiblePage.
         newVisiblePage.AfterPageAdded();

         mCurrentVisiblePage = newVisiblePage;
         //make sure this new page gets focus 
         if (null != newVisiblePage.TopLevelControl)
         {
            // Focus goes to the page's top-level control when it has one.
            newVisiblePage.TopLevelControl.Focus();
         }
      }

      /// <summary>
      /// Creates and shows the page for a software type. It is public and is also reached through
      /// SelectObject, so a page can be shown without a label click.
      /// </summary>
      public void SwitchSoftwareLink(SoftwareConfigPageType pageTag)
      {
         try
         {
            HostConfigPage newVisiblePage = null;
            switch (pageTag)
            {
               case SoftwareConfigPageType.TimeConfiguration: // "Time Configuration", 
                  newVisiblePage = new TimeConfiguration();
                  break;
               case SoftwareConfigPageType.LicensedFeatures: // "License Related", 
                  newVisiblePage = new LicenseConfig();
                  break;
               case SoftwareConfigPageType.DNSConfiguration: // "DNS and Routing", 
                  newVisiblePage = new DNSConfig();
                  break;
               case SoftwareConfigPageType.IPMISettings: // "IPMI/iLO Management Network",
                  newVisiblePage = new IPMISettings();
                  break;
               case SoftwareConfigPageType.VMStartupShutdown: // "Virtual Machine Startup/Shutdown", 
                  newVisiblePage = new VMStartupShutdown();
                  break;
               case SoftwareConfigPageType.VMSwapfileLocation: // "Virtual Machine Swapfile Location"
                  newVisiblePage = new VMSwapfileLocation();
                  break;
               case SoftwareConfigPageType.SecurityProfile: // "Security Profile",
                  newVisiblePage = new SecurityProfile();
                  break;
               case SoftwareConfigPageType.HostCacheConfiguration: // "Host Cache Configuration",
                  newVisiblePage = new HostCacheConfiguration();
                  break;
               case SoftwareConfigPageType.SystemResourceAllocation: // "System Resource Allocation"
                  newVisiblePage = new ServiceConsoleResources();
                  break;
               case SoftwareConfigPageType.Snapshots: // "Snapshot"
                  newVisiblePage = new Snapshot();
                  break;
               case SoftwareConfigPageType.DirectoryMgmtConfig: // "Authentication Services", 
                  newVisiblePage = new AuthSettings();
                  break;
               case SoftwareConfigPageType.AgentVMSettings: // "Agent VM Settings",
                  newVisiblePage = new AgentVMConfig();
                  break;
               default:
                  // AdvancedSettings and any type without its own class fall through to an empty
                  // HostConfigPage.
                  newVisiblePage = new HostConfigPage();
                  break;
            }
            // A new ConfigPageInfo with the same Tag and Type as the label's is enough for the
            // Tag-and-Type matching in LayoutPage and the traverser to find the link.
            SetVisiblePage(newVisiblePage, new ConfigPageInfo((int)pageTag, LinkType.Software));

            // The dialog opens after the placeholder page is shown. ShowAdvancedSettings decides
            // from mShowAdvancedSettingsDialog whether it actually appears.
            if (pageTag == SoftwareConfigPageType.AdvancedSettings)
            {
               this.ShowAdvancedSettings();
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      public override void SelectObject(object selectionObject)
      {
         // Only a SoftwareConfigPageType value switches pages. Any other selection object is
         // ignored.
         if (selectionObject is SoftwareConfigPageType)
            SwitchSoftwareLink((SoftwareConfigPageType)selectionObject);
      }

      private void ShowAdvancedSettings()
      {
         // The flag is cleared by programmatic selections of Advanced Settings, so the dialog
         // appears only after a real click or when SwitchSoftwareLink is called directly while the
         // flag is still set.
         if (mShowAdvancedSettingsDialog)
         {
            // The wait cursor covers the form's construction and is reset to an arrow before the
            // modal dialog opens. The using block disposes the form when it closes.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            using (FormHostAdvancedSettings advSettingsForm = new FormHostAdvancedSettings((Vmomi.HostSystem)ManagedObject))
            {
               System.Windows.Forms.Cursor.Current = Cursors.Arrow;

               advSettingsForm.ShowDialog();
            }
         }
      }

      /// <summary>
      /// This updates the view to the appropriate config page.
      /// </summary>
      /// <param name="sender">An object.</param>
      /// <param name="e">An EventsArgs object.</param>
      private void OnSoftwareLinkClicked(object sender, EventArgs e)
      {
         var link = (Label)sender;

         UpdateLinkViewState(link);
         // Null event args mark a programmatic call from LayoutPage, the traverser or
         // HostConnectionRefresh. Only real clicks update the remembered link text.
         if (null != e)
         {
            mLastLinkClickedText = link.Text;
         }

         // The stored int goes back to a SoftwareConfigPageType through the ConfigPageInfo
         // attached in CreateHostConfigLabel.
         var softwarePageInfo = (SoftwareConfigPageType)((ConfigPageInfo)link.Tag).Tag;

         // Keep track whether user intentionally clicked on the link.
         if (softwarePageInfo == SoftwareConfigPageType.AdvancedSettings)
         {
            // Only a real click sets the flag to true. A programmatic reselection of Advanced
            // Settings, for example after a relayout, shows its page without opening the dialog.
            if (e == null) //this means that the click event was not fired from the UI
            {
               mShowAdvancedSettingsDialog = false;
            }
            else
            {
               mShowAdvancedSettingsDialog = true;
            }
         }

         SwitchSoftwareLink(softwarePageInfo);
      }

      /// <summary>
      /// Creates one link label under the previous one in the given panel, wires its click handler
      /// and registers it in mLinkLabelList. It returns the label so the caller can stack the next
      /// one below it.
      /// </summary>
      private Label CreateHostConfigLabel(Panel panel, Label prev, LinkType type, string text, int nTag)
      {
         Label label = null;

         try
         {
            label = new Label();
            // A label whose text equals the localized SNMP agents string is created disabled. It
            // is still listed and still gets a click handler.
            if (text == Resource.GetString("HostConfig.HostConfig.SNMPAgents"))
            {
               label.Enabled = false;
            }
            // The leading spaces leave room for the left-aligned image. Code that compares against
            // the bare text must trim first, as GoToStoragePageAndOpenStorageWizard does.
            label.Text = "       " + text;

            //mLastLinkClicked is null at the start. When the label is created
            //if we encounter the text, we set mLastLinkClicked to this label, which 
            //is what we pass to UpdateLinkViewState
            if (label.Text == mLastLinkClickedText)
            {
               mLastLinkClicked = label;
            }

            label.AutoSize = true;
            // A Command label gets no click handler and is not added to mLinkLabelList, so
            // LayoutPage would neither dispose nor select it.
            switch (type)
            {
               case LinkType.Hardware:
                  label.Click += new EventHandler(OnHardwareLinkClicked);
                  mLinkLabelList.Add(label);
                  break;
               case LinkType.Software:
                  label.Click += new EventHandler(OnSoftwareLinkClicked);
                  mLinkLabelList.Add(label);
                  break;
            }

            // The first label starts at 24 + 6 = 30, just under the title. Each later label starts
            // 6 below the previous bottom, so a previous label ending at 50 puts the next one at
            // 56.
            int verticalOffset = 24; // height of the panel title
            if (prev != null)
            {
               verticalOffset = prev.Bottom;
            }

            label.Location = new Point(3, verticalOffset + 6);
            // The page type and the link type travel with the label. Click handlers, LayoutPage
            // and the traverser read them back from Tag.
            label.Tag = new ConfigPageInfo(nTag, type);
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.ImageAlign = ContentAlignment.MiddleLeft;
            label.ImageList = mImages;
            label.ImageIndex = (int)ContentsImages.Blank;
            label.Cursor = System.Windows.Forms.Cursors.Hand;
            // The control name is the untrimmed page text without the padding spaces.
            label.Name = text.Trim();
            panel.Controls.Add(label);
         }
         catch (Exception)
         {
         }

         return label;
      }

      protected override void OnResize(EventArgs e)
      {
         // The page and the banner are resized before the base handler raises the Resize event.
         DoResize();
         base.OnResize(e);
      }

      public void DoResize()
      {
         // Public, so a container can force the content page and the banner to follow the current
         // size.
         ResizeConfigPage(mCurrentVisiblePage);
         ResizeStorageWarning();
      }

      private void ResizeConfigPage(HostConfigPage page)
      {
         if (page == null)
         {
            return;
         }

         Point pageLocation = GetPageLocation();
         // Fills the area right of and below the page origin, keeping a 16-pixel margin. With
         // Width 900 and X 220, the width is 900 - 220 - 16 = 664, raised to the page's MinSize
         // width when that is larger.
         Size pageAreaSize = new Size(Width - pageLocation.X - 16, Height - pageLocation.Y - 16); // Take out margin
         page.Size = new Size(Math.Max(pageAreaSize.Width, page.MinSize.Width), Math.Max(pageAreaSize.Height, page.MinSize.Height));
      }

      private Point GetPageLocation()
      {
         // Because it follows the Hardware panel's position, the page moves down with the panels
         // when the banner is added and back up when it is removed.
         return new Point(mHardwarePanel.Right + 16, mHardwarePanel.Top);
      }

      private void ResizeStorageWarning()
      {
         if (mStorageWarning == null)
         {
            return;
         }

         // The banner spans the view minus 24 pixels but never goes below its minimum width. Its
         // height is always its minimum height.
         int width = Width - 24;
         mStorageWarning.Size = new Size(Math.Max(width, mStorageWarning.MinimumSize.Width), mStorageWarning.MinimumSize.Height);
      }

      /// <summary>
      /// Shows the add-storage banner above both panels, or reuses the one that is already shown. A
      /// banner whose processing is not done is left alone.
      /// </summary>
      public void AddStorageWarning()
      {
         // if this is being re-initialized by clicking the 'reset to default' link, but 
         // the user has already completed the add storage wizard, return
         if (mStorageWarning != null && !mStorageWarning.IsDoneProcessing())
         {
            return;
         }

         // if this is being re-initialized by clicking the 'reset to default' link, re-show
         // the add storage panel
         if (mStorageWarning != null)
         {
            // A banner that has finished processing is not rebuilt. It is switched back to its
            // add-storage panel.
            mStorageWarning.ShowAddStoragePanel();
            return;
         }

         // Layout is suspended while the banner is added and the panels are moved, so the view is
         // not redrawn in between.
         this.SuspendLayout();

         mStorageWarning = new StorageWarning();
         // The banner's two events lead to the storage wizard and to the Getting Started view.
         // RemoveWarningBox detaches them again.
         mStorageWarning.OnAddStorageLinkClicked += new StorageWarning.AddStorageLinkClicked(mStorageWarning_OnAddStorageLinkClicked);
         mStorageWarning.OnGoToGettingStarted += new StorageWarning.GoToGettingStarted(mStorageWarning_OnGoToGettingStarted);

         mStorageWarning.Location = new System.Drawing.Point(8, 8);
         this.ResizeStorageWarning();
         this.Controls.Add(mStorageWarning);

         // The panels move down relative to where they are, by the banner height plus 8. A banner
         // 60 high moves a panel from y 8 to y 76. RemoveWarningBox restores absolute positions
         // instead.
         mHardwarePanel.Location = new Point(mHardwarePanel.Location.X, mHardwarePanel.Location.Y + mStorageWarning.Size.Height + 8);
         mSoftwarePanel.Location = new Point(mSoftwarePanel.Location.X, mSoftwarePanel.Location.Y + mStorageWarning.Size.Height + 8);
         if (mCurrentVisiblePage != null)
         {
            mCurrentVisiblePage.Location = GetPageLocation();
         }

         this.ResumeLayout(false);  // We need the layout to process the positions.
      }

      /// <summary>
      /// Removes the banner only while it is waiting for the user's action. In any other state it
      /// stays.
      /// </summary>
      public void RemoveStorageWarning()
      {
         if (mStorageWarning == null)
         {
            return;
         }

         if (!mStorageWarning.WaitingForUserAction())
         {
            return;
         }

         this.RemoveWarningBox();
      }

      /// <summary>
      /// Removes the banner unconditionally and moves the panels back to their default positions.
      /// It is also used on cleanup and when the user leaves for Getting Started.
      /// </summary>
      private void RemoveWarningBox()
      {
         if (mStorageWarning == null)
         {
            return;
         }

         this.SuspendLayout();

         // Removing with new delegates works because delegates compare equal by target and method.
         mStorageWarning.OnAddStorageLinkClicked -= new StorageWarning.AddStorageLinkClicked(mStorageWarning_OnAddStorageLinkClicked);
         mStorageWarning.OnGoToGettingStarted -= new StorageWarning.GoToGettingStarted(mStorageWarning_OnGoToGettingStarted);

         this.Controls.Remove(mStorageWarning);
         mStorageWarning = null;

         // Absolute positions: the Hardware panel goes back to (8, 8) and the Software panel sits
         // 8 pixels below its bottom.
         mHardwarePanel.Location = new Point(8, 8);
         mSoftwarePanel.Location = new Point(8, (mHardwarePanel.Location.Y + mHardwarePanel.Height) + 8);

         if (mCurrentVisiblePage != null)
         {
            mCurrentVisiblePage.Location = GetPageLocation();
         }

         // Scrolls the Hardware panel into view, since the content may have been scrolled while
         // the banner was shown.
         this.ScrollControlIntoView(mHardwarePanel);
         this.ResumeLayout(false);
      }

      public void GoToStoragePageAndOpenStorageWizard()
      {
         Label storageHardwareLink = null;
         // The storage link is found by its localized text. With no match (the user may not read
         // the host's storage), nothing opens; the permission message shows if the privilege is
         // missing.
         foreach (Label link in mLinkLabelList)
         {
            // The loop does not stop at a match, so if several labels had this text the last one
            // would be kept.
            if (link.Text.Trim().Equals(Resource.GetString("HostConfig.HostConfig.StorageSCSISANNFS")))
            {
               storageHardwareLink = link;
            }
         }

         VpxDebug.Assert(storageHardwareLink != null, "We can't find the storage link!");

         if (storageHardwareLink == null)
         {
            if (!Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.ManagedEntity, VmomiSupport.PrivilegeIds.Host.Config.Storage))
            {
               DialogBox.ShowDialog(MessageBoxIcon.Warning, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1,
                                    Resource.GetString("HostConfig.HostConfig.NoStoragePermissionMessage"),
                                    Resource.GetString("HostConfig.HostConfig.NoStoragePermissionCaption"));
            }
            return;
         }

         this.UpdateLinkViewState(storageHardwareLink);

         var hardwarePageInfo = (ConfigPageInfo)storageHardwareLink.Tag;
         VpxDebug.Assert(mCurrentVisiblePage != null, "current page shouldn't be null.");
         var storageView = mCurrentVisiblePage as StorageView;
         // An existing storage page is reused. Otherwise a new StorageView is shown with the
         // storage link's ConfigPageInfo, so the link highlight and the page agree.
         if (!(mCurrentVisiblePage is StorageView))
         {
            storageView = new StorageView();
            this.SetVisiblePage(storageView, storageHardwareLink.Tag);
         }

         DatastoresAndVolumes.DatastoresAndVolumes view = storageView.DatastoresView;

         // The privilege is checked after the storage page is shown, so a user without it still
         // sees the page but gets the warning instead of the wizard.
         if (!Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.ManagedEntity, VmomiSupport.PrivilegeIds.Host.Config.Storage))
         {
            DialogBox.ShowDialog(MessageBoxIcon.Warning, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1,
                                 Resource.GetString("HostConfig.HostConfig.NoStoragePermissionMessage"),
                                 Resource.GetString("HostConfig.HostConfig.NoStoragePermissionCaption"));
            return;
         }

         VpxDebug.Assert(ManagedObject != null, "The managed object is null!");

         // Storage info can still be null on a newly created page. In that case the wizard opens
         // from the first change notification instead of now.
         Vmomi.Host.StorageDeviceInfo curStorage = view.Storage;
         if (curStorage == null)
         {
            // Until the data refreshes, wait a bit before opening the wizard
            view.OnStorageDevInfoChanged += new DatastoresAndVolumes.DatastoresAndVolumes.StorageInfoChangeHandler(newVisiblePage_OnStorageDevInfoChanged);
         }
         else
         {
            OpenNewStorageWizard(curStorage);
         }
      }

      /// <summary>
      /// One-shot handler: it removes itself before opening the wizard, so later storage updates do
      /// not open it again.
      /// </summary>
      void newVisiblePage_OnStorageDevInfoChanged(Vmomi.Host.StorageDeviceInfo storage, DatastoresAndVolumes.DatastoresAndVolumes page)
      {
         VpxDebug.Assert(storage != null, "StorageDeviceInfo is null!");
         page.OnStorageDevInfoChanged -= new DatastoresAndVolumes.DatastoresAndVolumes.StorageInfoChangeHandler(newVisiblePage_OnStorageDevInfoChanged);
         OpenNewStorageWizard(storage);
      }

      private void OpenNewStorageWizard(Vmomi.Host.StorageDeviceInfo sto)
      {
         // Calls the host's GetConfigManager directly here instead of using the cached
         // mConfigManager.
         Vmomi.Host.ConfigManager cfgMgr = ((Vmomi.HostSystem)ManagedObject).GetConfigManager();
         using (AddDatastoreWizard wizard = new AddDatastoreWizard(cfgMgr.StorageSystem, cfgMgr.DatastoreSystem, false))
         {
            wizard.StorageInfo = sto;
            wizard.DiagnosticSystem = cfgMgr.DiagnosticSystem;
            wizard.HostSystem = (Vmomi.HostSystem)ManagedObject;
            // The datacenter comes from the inventory's DatacenterFor lookup for the wizard's
            // host.
            wizard.Datacenter = wizard.HostSystem.Service.Inventory.DatacenterFor[wizard.HostSystem];
            wizard.OnFinish += new EventHandler(wizard_OnFinish);
            wizard.OnStorageCreated += new AddDatastoreWizard.StorageCreated(wizard_OnStorageCreated);
            // The wizard is disposed by the using block once Run returns. Its finish and
            // storage-created events update the banner.
            wizard.Run(Globals.TheApp);
         }
      }

      /// <summary>
      /// Detaches itself first. When no banner is shown, the result is ignored.
      /// </summary>
      void wizard_OnStorageCreated(AddDatastoreWizard wz, bool success)
      {
         wz.OnStorageCreated -= new AddDatastoreWizard.StorageCreated(wizard_OnStorageCreated);
         if (mStorageWarning == null)
         {
            return;
         }
         if (success)
         {
            SuspendLayout();
            this.mStorageWarning.ShowCongratulationsPanel();

            PropViewBase propView = (this.Parent as PropViewBase);
            // After a successful creation the banner shows its congratulations panel. If the
            // Getting Started tab is disabled in the registry, the banner is removed at once.
            if (propView.TabDisabledInRegistry(Resource.GetString("GroupPropView.AddTab.GettingStarted")))
            {
               this.RemoveWarningBox();
            }
            this.ResumeLayout(true);
         }
         else
         {
            // After a failed creation the banner goes back to its add-storage panel so the user
            // can try again.
            mStorageWarning.ShowAddStoragePanel();
         }
      }

      void wizard_OnFinish(object sender, EventArgs e)
      {
         // When the wizard finishes, the banner shows its waiting panel until OnStorageCreated
         // reports the result.
         AddDatastoreWizard wz = sender as AddDatastoreWizard;
         wz.OnFinish -= new EventHandler(wizard_OnFinish);
         if (mStorageWarning != null)
         {
            mStorageWarning.ShowWaitingPanel();
         }
      }

      void mStorageWarning_OnGoToGettingStarted()
      {
         // The banner is removed first. The view then switches to the novice guide unless that tab
         // is disabled in the registry.
         this.RemoveWarningBox();
         PropViewBase propView = (this.Parent as PropViewBase);
         if (propView.TabDisabledInRegistry(Resource.GetString("GroupPropView.AddTab.GettingStarted")) == false)
         {
            HostPropView hostPropView = this.Parent as HostPropView;
            VpxDebug.Assert(hostPropView != null, "The parent is not a host prop view!");
            hostPropView.SetActiveView(ViewID.NoviceGuide);
         }
      }

      void mStorageWarning_OnAddStorageLinkClicked()
      {
         // Opening the storage page and the wizard is the banner's main action. This handler only
         // forwards to that method.
         this.GoToStoragePageAndOpenStorageWizard();
      }

      /// <summary>
      /// This method controls the initialization of the component itself.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostConfig));
         this.mSoftwarePanel = new EvteTo.CustomControls.SlidePanel();
         this.mHardwarePanel = new EvteTo.CustomControls.SlidePanel();
         this.SuspendLayout();
         // 
         // mSoftwarePanel
         // 
         this.mSoftwarePanel.AllowDrop = true;
         resources.ApplyResources(this.mSoftwarePanel, "mSoftwarePanel");
         this.mSoftwarePanel.BackColor = System.Drawing.Color.White;
         this.mSoftwarePanel.HeaderText = "Software";
         this.mSoftwarePanel.Name = "mSoftwarePanel";
         this.mSoftwarePanel.SlideDownOnCollapse = false;
         // 
         // mHardwarePanel
         // 
         this.mHardwarePanel.AllowDrop = true;
         resources.ApplyResources(this.mHardwarePanel, "mHardwarePanel");
         this.mHardwarePanel.BackColor = System.Drawing.Color.White;
         this.mHardwarePanel.HeaderText = "Hardware";
         this.mHardwarePanel.Name = "mHardwarePanel";
         this.mHardwarePanel.SlideDownOnCollapse = false;
         // 
         // HostConfig
         // 
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mSoftwarePanel);
         this.Controls.Add(this.mHardwarePanel);
         this.Name = "HostConfig";
         this.ResumeLayout(false);

      }
      #endregion

      #region Event Handlers
      /// <summary>
      /// Runs whenever the cached host node changes. If the host is connected but no config manager
      /// has arrived yet, the manager is requested again. Otherwise the connection state is
      /// compared.
      /// </summary>
      private void OnHostNodeDataChanged(VmomiSupport.InventoryTreeNode node)
      {
         if (mHostNode == null)
         {
            return;
         }

         // Is the GetConfigManager call really complete ?
         if (mConfigManager == null && mHostNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected)
         {
            // This request is not stored in mGetConfigManagerAsyncInvocation, so it does not defer
            // refreshes. Its reply is checked against the node instead.
            Vmomi.HostSystem hostSystem = ManagedObject as Vmomi.HostSystem;
            VmomiSupport.HostSystemNode requestNode = mHostNode;
            hostSystem.GetConfigManager(
               (pi) =>
               {
                  // The node is captured at the time of the call, so the check in
                  // OnGetConfigManager compares it against mHostNode when the reply arrives.
                  OnGetConfigManager(pi, requestNode);
               });
         }
         else
         {
            HostConnectionRefresh();
         }
      }

      /// <summary>
      /// Reply for the config manager request made in OnHostNodeDataChanged. It is applied only
      /// while this view still shows the same host.
      /// </summary>
      private void OnGetConfigManager(PropertyInvocation pi, VmomiSupport.HostSystemNode hostNode)
      {
         if (IsDisposed)
         {
            return;
         }

         if (mHostNode == null || hostNode == null)
         {
            // The sent arg is not enough to know if the call belongs to this (or other) view, 
            // so just give up on mHostNode == null
            return;
         }

         // If the returned node does not match the current one, this return is for another HostConfig
         if (((VmomiSupport.InventoryTreeNode)hostNode).ManagedObject != ((VmomiSupport.InventoryTreeNode)mHostNode).ManagedObject)
         {
            // The captured node and the current one are compared by managed object. A reply for a
            // host the view has moved away from is dropped.
            return;
         }

         if (pi.Error != null)
         {
            Dialogs.ShowException(pi.Error);
            return;
         }

         // A null manager is passed on to the visible page as well. The link rebuild that follows
         // leaves out the pages that need it.
         mConfigManager = pi.ReturnValue as Vmomi.Host.ConfigManager;

         // if config manager is null need to handle this gracefully in HostConfig pages
         if (mCurrentVisiblePage != null)
            mCurrentVisiblePage.HostConfigManager = mConfigManager;

         HostConnectionRefresh();
      }

      /// <summary>
      /// This method is recalled when the host connection state changes.
      /// We need it because whether to create storage warning panel depends on the connection state.
      /// </summary>
      private void HostConnectionRefresh()
      {
         // IsHostConnected is updated on every call. The heavier work below runs only when the
         // connection state actually changed.
         IsHostConnected = mHostNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected;

         // When the stored state equals the node's state, nothing else happens, so repeated data
         // changes do not rebuild the links.
         if (mConnectionState == mHostNode.ConnectionState)
            return;

         mConnectionState = mHostNode.ConnectionState;
         if (IsHostConnected)
         {
            // On connect, a full refresh runs and the links are rebuilt when network capabilities
            // arrive. On disconnect they are rebuilt at once without keeping the selection, so the
            // first available link is chosen.
            RefreshManagedObjectRelatedData();
         }
         else
         {
            LayoutPage(false);
         }

         // The last clicked page is then reopened. Hardware pages are refreshed without a user
         // flag, and software pages are reselected with null args, so the advanced settings dialog
         // stays closed.
         if (mLastLinkClicked != null)
         {
            if (mLastLinkClicked.Parent == mHardwarePanel)
            {
               bool userInitiatedRefresh = false;
               RefreshHardwarePage(mLastLinkClicked, userInitiatedRefresh);
            }
            else if (mLastLinkClicked.Parent == mSoftwarePanel)
            {
               OnSoftwareLinkClicked(mLastLinkClicked, null);
            }
         }
      }
      #endregion

      public override IEnumerator GetTraverser(TraverseSpec spec)
      {
         // The traverser walks the link list through the strategy below instead of walking child
         // controls.
         return new ViewTraverser(new HostConfigTraverseStrategy(this, spec));
      }

      /// <summary>
      /// We override the Traverser to use selection semantics instead
      /// </summary>
      private class HostConfigTraverseStrategy : IViewTraverseStrategy
      {
         readonly HostConfig mOwner;
         readonly TraverseSpec mSpec;

         public HostConfigTraverseStrategy(HostConfig owner, TraverseSpec spec)
         {
            mOwner = owner;
            mSpec = spec;
         }

         /// <summary>
         /// The getter finds the visible page's link by Type and Tag and returns -1 when no page is
         /// shown or none matches. The setter acts as a programmatic click on that index.
         /// </summary>
         public int ActiveViewIndex
         {
            get
            {
               HostConfigPage currPage = mOwner.mCurrentVisiblePage;
               if (currPage == null)
                  return -1;
               ConfigPageInfo currInfo = (ConfigPageInfo)currPage.Tag;
               for (int i = 0; i < mOwner.mLinkLabelList.Count; ++i)
               {
                  Label label = (Label)mOwner.mLinkLabelList[i];
                  ConfigPageInfo info = (ConfigPageInfo)label.Tag;
                  if (info.Type == currInfo.Type && info.Tag == currInfo.Tag)
                     return i;
               }
               return -1;
            }
            set
            {
               int index = value;
               Label label = (Label)mOwner.mLinkLabelList[index];
               LinkType type = ((ConfigPageInfo)label.Tag).Type;
               switch (type)
               {
                  case LinkType.Hardware:
                     mOwner.OnHardwareLinkClicked(label, null);
                     break;
                  case LinkType.Software:
                     mOwner.OnSoftwareLinkClicked(label, null);
                     break;
                  default:
                     // Only hardware and software links are in the list. Any other link type is
                     // rejected.
                     throw new ArgumentException();
               }
            }
         }

         public IEnumerator GetActiveViewTraverser()
         {
            // Returns the visible page's own traverser with the same spec, or null when no page is
            // shown.
            return mOwner.mCurrentVisiblePage != null
                      ? mOwner.mCurrentVisiblePage.GetTraverser(mSpec)
                      : null;
         }

         public int ViewCount
         {
            // The count covers the links of both panels, matching the index range used by
            // ActiveViewIndex.
            get { return mOwner.mLinkLabelList.Count; }
         }
      }

      /// <summary>
      /// Holds a page's enum value as an int together with its panel. Both are needed to tell pages
      /// apart, because hardware and software values both start at 0.
      /// </summary>
      private class ConfigPageInfo
      {
         public int Tag;
         public LinkType Type;
         public ConfigPageInfo(int tag, LinkType type)
         {
            Tag = tag;
            Type = type;
         }
      }

      #region private vars

      //  Images
      //  These must correspond to the images added to mImages ImageList.
      //  if the ImagesList changes, this MUST change.
      enum ContentsImages
      {
         /// <summary>
         /// Each value is an index into mImages, so it must follow the order of the Add calls in
         /// InitImages.
         /// </summary>
         Blank = 0, // An image with the same size as the contents image
         Selected = 1 // forward-facing caret
      };

      private enum LinkType
      {
         Hardware = 0,
         Software = 1,
         /// <summary>
         /// Command has no handling in CreateHostConfigLabel or in the traverser, which throws for
         /// it.
         /// </summary>
         Command = 2,
      }

      /// <summary>
      /// The order here is the order of the Hardware links, through the loop in
      /// InitHardwareContents. ConfigPages must stay last as the loop's end.
      /// </summary>
      enum HardwareConfigPageType
      {
         HealthStatus = 0, // "Health Status", 
         Processors = 1, // Processor Information", 
         Memory = 2, // "Memory Information",
         Storage = 3, // "Storage",
         Networking = 4, // "Networking",
         SCSIAdapters = 5, // "SCSI Adapters", 
         NetworkAdapters = 6, // "Network Adapters", 
         PCIPassthru = 7, // "Passthrough"
         PowerConfig = 8, // "Power"
         ConfigPages = 9,
      }

      /// <summary>
      /// The blue used for links that are not selected. The selected link is drawn in black.
      /// </summary>
      private Color mContentsNodeColor = Color.FromArgb(0, 102, 255);

      /// <summary>
      /// Holds the labels of both panels in creation order. LayoutPage disposes and clears it, and
      /// the traverser treats its index as the view index.
      /// </summary>
      private System.Collections.ArrayList mLinkLabelList = new System.Collections.ArrayList();

      private HostConfigPage mCurrentVisiblePage;
      /// <summary>
      /// Set in UpdateLinkViewState to the highlighted label.
      /// </summary>
      private Label mCurrentSelection;

      // Whether to popup the advanced settings dialog
      private bool mShowAdvancedSettingsDialog = true;

      private SlidePanel mHardwarePanel;
      private SlidePanel mSoftwarePanel;
      private ImageList mImages;

      private bool mIsHostConnected = false;
      /// <summary>
      /// The setter pushes the value into every HostConfigPage among the direct child controls
      /// before storing it. In practice that is only the visible page.
      /// </summary>
      public bool IsHostConnected
      {
         get
         {
            return mIsHostConnected;
         }
         set
         {
            foreach (Control control in this.Controls)
            {
               if (control is HostConfigPage)
               {
                  ((HostConfigPage)control).IsHostConnected = value;
               }
            }
            mIsHostConnected = value;
         }
      }

      //Internal cache of the current HostSystem node
      private VmomiSupport.HostSystemNode mHostNode;
      
      // Storing the connnection state for checking whether host connection state gets changed in between.
      private Vmomi.HostSystem.ConnectionState mConnectionState = Vmomi.HostSystem.ConnectionState.disconnected;

      //Internal cache of the current host's capabilities
      private Vmomi.Host.Capability mCapability = null;

      //Internal cache of the current host's config manager
      private Vmomi.Host.ConfigManager mConfigManager = null;

      //Internal cache of the current host's network capabilities.
      private Vmomi.Host.NetCapabilities mNetCapabilities = null;

      //Adding a warning info in this view.
      private StorageWarning mStorageWarning;
      //Reference to the last link clicked label control 
      private Label mLastLinkClicked = null;

      //Saving the last link clicked text, because LayoutPage always re-creates the labels
      private string mLastLinkClickedText = "";
      /// <summary>
      /// Non-null while a config manager request started by the VimContext setter is pending. Its
      /// reply handler compares against it to drop stale replies.
      /// </summary>
      private PropertyInvocation mGetConfigManagerAsyncInvocation;
      /// <summary>
      /// Set when a refresh is deferred because of the pending request. The request's reply handler
      /// checks it and runs the refresh.
      /// </summary>
      private bool mNeedsDataRefresh;
      #endregion
   }
}
