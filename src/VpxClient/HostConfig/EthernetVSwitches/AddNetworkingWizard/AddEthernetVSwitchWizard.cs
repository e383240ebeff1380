/*
 * Drives a Windows Forms wizard that adds a port group to a host, either on a new virtual switch
 * or on the existing switch named by VSwitchId, and optionally adds a virtual NIC with its IP
 * route settings. The constructor fetches the host's network info and PCI devices in one
 * property-collector call, then builds every page with a back-reference to the wizard. Pages share
 * the working objects held here: InitNewPortGroup fills them, UpdatePagesList and
 * ClearSkippedVnicIPSettings adjust them to the chosen address family, and DoFinish sends
 * everything in one UpdateNetworkConfig call before assigning NIC services and checking gateways.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using DialogsDisplayParams = VpxClient.Common.Util.DialogsDisplayParams;

using static Vmomi.Core.PropertyCollector;
using QuabeVia.Utils;

namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard 
{

   public class AddEthernetVSwitchWizard : TocWizard
   {
      #region Private Data Members

      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Page instances are created once in the constructor and reused; UpdatePagesList and
      /// InvalidateAccumulatedInformation depend on these same references to inject, skip or redo
      /// pages.
      /// </summary>
      protected EnableNetworkConnectionsPg mEnableNetworkConnectionsPg;
      protected VMAccessMethodPg           mVMAccessMethodPg;
      protected VMConnectionSettingsPg     mVmConnectionSettingsPg;
      protected IPv4SettingsPg             mIPv4SettingsPg;
      protected IPv6SettingsPg             mIPv6SettingsPg;
      protected SummaryPg                  mSummaryPg;
      protected PreviewControl             mPreviewControl;

      // contextual data members
      private Vmomi.Host.NetworkSystem mNetworkSystem;
      private Vmomi.Host.VMotionSystem mVmotionSystem;
      private Vmomi.Host.VirtualNicManager mVnicManager;
      private Vmomi.Host.NetworkInfo mNetworkInfo;
      private Vmomi.Host.NetCapabilities mCapabilities;
      private Vmomi.HostSystem mHost;
      /// <summary>
      /// PCI devices keyed by their Id string; each Id keeps only the last device seen. It is
      /// created before RetrieveHostProperties fills it, and the constructor throws if it stays
      /// empty.
      /// </summary>
      private readonly Dictionary<string, Vmomi.Host.PciDevice> mPciDevices;
      private Vmomi.AboutInfo mAboutInfo;

      // working data members
      private Vmomi.Host.VirtualSwitch.Config mNewVSwitchConfig;
      /// <summary>
      /// Working objects built by InitNewPortGroup and edited by the pages; DoFinish and
      /// UpdateNetworkConfig read them when the wizard completes.
      /// </summary>
      private Vmomi.Host.PortGroup.Config mNewPortGroup;
      private Vmomi.Host.VirtualNic.Config mNewVnicConfig;
      private Vmomi.Host.IpRouteConfig mNewIpRouteConfig;
      /// <summary>
      /// Address family the user chose for the new virtual NIC;
      /// InvalidateSelectedNetworkAddressType resets it to IPv4 when the host supports IPv4,
      /// otherwise to IPv6.
      /// </summary>
      private Util.NetworkAddressType mSelectedNetworkAddressType;
      /// <summary>
      /// Service flags read by DoFinish only when Type is vMotion, and only after the new NIC
      /// exists on the host.
      /// </summary>
      private bool mEnableFTLogging;
      private bool mEnableHACommunication;
      private bool mEnableVmotion;
      #endregion

      #region Public Properties

      public Vmomi.HostSystem Host
      {
         get
         {
            return this.mHost;
         }
      }

      public Vmomi.Host.NetworkSystem NetworkSystem
      {
         get
         {
            return this.mNetworkSystem;
         }
      }

      public Vmomi.Host.NetworkInfo NetworkInfo
      {
         get
         {
            return this.mNetworkInfo;
         }
      }

      public Vmomi.Host.VirtualNicManager VnicManager
      {
         get
         {
            return this.mVnicManager;
         }
      }

      public Dictionary<string, Vmomi.Host.PciDevice> PciDevices
      {
         get
         {
            return this.mPciDevices;
         }
      }

      /// <summary>
      /// Fetched from the network system on first read and cached; a null result is fetched again
      /// on the next read, and the setter can replace the cached value.
      /// </summary>
      public Vmomi.Host.NetCapabilities Capabilities
      {
         get
         {
            if (this.mCapabilities == null && this.mNetworkSystem != null)
            {
               this.mCapabilities = this.mNetworkSystem.GetCapabilities();
            }
            return this.mCapabilities;
         }
         set
         {
            this.mCapabilities = value;
         }
      }

      public Vmomi.AboutInfo AboutInfo
      {
         get
         {
            return this.mAboutInfo;
         }
         // Also passes the value on to the preview control, so the setter needs the preview
         // control the constructor creates.
         set
         {
            this.mAboutInfo = value;
            this.mPreviewControl.AboutInfo = value;
         }
      }

      #region data Memebers being set after intializetion

      /// <summary>
      /// Starts as None; InitNewPortGroup, UpdatePagesList and DoFinish all branch on it, so it
      /// needs to be set before those run.
      /// </summary>
      public Util.PortGroupType Type
      {
         get
         {
            return this.mNewPortGroupType;
         }
         set
         {
            this.mNewPortGroupType = value;
         }
      }

      /// <summary>
      /// Empty means a new switch is being created; AddPages adds the access-method page only in
      /// that case, so this must be assigned before AddPages runs.
      /// </summary>
      public string VSwitchId
      {
         get
         {
            return this.mVSwitchId;
         }
         set
         {
            this.mVSwitchId = value;
         }
      }

      public Vmomi.Host.VirtualSwitch.Config NewVSwitch
      {
         get
         {
            return this.mNewVSwitchConfig;
         }
         set
         {
            this.mNewVSwitchConfig = value;
         }
      }

      public Vmomi.Host.PortGroup.Config NewPortGroup
      {
         get
         {
            return this.mNewPortGroup;
         }
         set
         {
            this.mNewPortGroup = value;
         }
      }

      public Vmomi.Host.VirtualNic.Config NewVnic
      {
         get
         {
            return this.mNewVnicConfig;
         }
         set
         {
            this.mNewVnicConfig = value;
         }
      }

      /// <summary>
      /// Read-only because only InitNewPortGroup sets it, and only for ServiceConsole and vMotion
      /// types; for other types it stays null and DoFinish skips the route update.
      /// </summary>
      public Vmomi.Host.IpRouteConfig NewIpRouteConfig
      {
         get
         {
            return this.mNewIpRouteConfig;
         }
      }

      public bool EnableVmotion
      {
         get
         {
            return this.mEnableVmotion;
         }
         set
         {
            this.mEnableVmotion = value;
         }
      }

      public bool EnableFTLogging
      {
         get
         {
            return this.mEnableFTLogging;
         }
         set
         {
            this.mEnableFTLogging = value;
         }
      }

      public bool EnableHA
      {
         get
         {
            return this.mEnableHACommunication;
         }
         set
         {
            this.mEnableHACommunication = value;
         }
      }

      public PreviewControl Preview
      {
         get
         {
            return this.mPreviewControl;
         }
      }

      /// <summary>
      /// Recomputed on every read from the cached network info and Capabilities, so it can trigger
      /// the lazy capabilities fetch.
      /// </summary>
      public Util.NetworkAddressType HostSupportedNetworkAddressType
      {
         get
         {
            return Util.GetNetworkAddressType(this.mNetworkInfo, this.Capabilities);
         }
      }

      public Util.NetworkAddressType SelectedNetworkAddressType
      {
         get
         {
            return this.mSelectedNetworkAddressType;
         }
         set
         {
            this.mSelectedNetworkAddressType = value;
         }
      }
      #endregion

      #endregion

      #region Ctors

      /// <summary>
      /// Defaults meaning no port-group type yet and a new switch rather than an existing one.
      /// </summary>
      private Util.PortGroupType mNewPortGroupType = Util.PortGroupType.None;
      private string mVSwitchId = "";

      public AddEthernetVSwitchWizard(Vmomi.HostSystem host, Vmomi.Host.NetworkSystem networkSystem, Vmomi.Host.VMotionSystem vmotionSystem, Vmomi.Host.VirtualNicManager vnicManager)
      {

         // Designer setup and display parameters run before the networkSystem check, so the form
         // is built even when that check returns early.
         InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);

         this.mTocWidth = 175;

         if (networkSystem == null)
         {
            VpxDebug.Assert(networkSystem == null, "NetworkSystem is null");
            return;
         }

         this.mHost = host;
         mNetworkSystem = networkSystem;
         mVmotionSystem = vmotionSystem;
         mVnicManager = vnicManager;

         mPciDevices = new Dictionary<string, Vmomi.Host.PciDevice>();
         // Host data must be loaded before the pages are created and before the address type is
         // chosen, because HostSupportedNetworkAddressType reads mNetworkInfo.
         this.RetrieveHostProperties(networkSystem, host);
         // Without network info or any PCI device the wizard cannot go on, so construction fails
         // with a localized ApplicationException.
         if (this.mNetworkInfo == null || this.mPciDevices.Count == 0)
         {
            throw new System.ApplicationException(Resource.GetString("AddNetworkingWizard.AddEthernetVSwitchWizard.InitializationExceptionMessage"));
         }

         mEnableNetworkConnectionsPg = new EnableNetworkConnectionsPg(this);
         mVMAccessMethodPg = new VMAccessMethodPg(this);
         mVmConnectionSettingsPg = new VMConnectionSettingsPg(this);
         mIPv4SettingsPg = new IPv4SettingsPg(this);
         mIPv6SettingsPg = new IPv6SettingsPg(this);
         mSummaryPg = new SummaryPg(this);

         this.InvalidateSelectedNetworkAddressType();

         // The preview control gets the same network info and capabilities that the pages see.
         mPreviewControl = new PreviewControl();
         mPreviewControl.Init(this.NetworkInfo, this.Capabilities);

         mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_HOST_NETWORKING_ADD";
      }
      #endregion

      #region Private methods for Preps

      /// <summary>
      /// Asks for the host's PCI device list and the network system's network info in a single
      /// RetrieveContents call. Results are matched by property path name, not by their order, and
      /// any property missing from the reply leaves its field unchanged.
      /// </summary>
      private void RetrieveHostProperties(Vmomi.Host.NetworkSystem networkSystem, Vmomi.HostSystem host)
      {
         QuabeVia.ManagedObject[] pciDevicesMobs = { host };
         FilterSpec pciDevices = PropertyCollectorOps.ToFilterSpec(pciDevicesMobs, VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.PciDevice);
         QuabeVia.ManagedObject[] networkInfoMobs = { networkSystem };
         FilterSpec networkInfo = PropertyCollectorOps.ToFilterSpec(networkInfoMobs, VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo);
         FilterSpecArray filterSpecArray = new FilterSpecArray();
         filterSpecArray.Append(pciDevices);
         filterSpecArray.Append(networkInfo);
         try
         {
            // The wait cursor is reset in the finally block even when the retrieval throws; the
            // exception itself goes up to the constructor.
            this.Cursor = Cursors.WaitCursor;
            ObjectContentArray result = host.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray);
            if (result != null)
            {
               foreach (ObjectContent content in result)
               {
                  if (content.PropSet != null)
                  {
                     foreach (Vmomi.DynamicProperty dynamicProperty in content.PropSet)
                     {
                        if (dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo)
                        {
                           this.mNetworkInfo = dynamicProperty.Val as Vmomi.Host.NetworkInfo;
                        }
                        else if (dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.PciDevice)
                        {
                           Vmomi.Host.PciDeviceArray pciDeviceArray = dynamicProperty.Val as Vmomi.Host.PciDeviceArray;
                           // The map is cleared before filling, so a second PCI result replaces
                           // the first one instead of merging with it.
                           this.mPciDevices.Clear();
                           if (pciDeviceArray != null)
                           {
                              foreach (Vmomi.Host.PciDevice pciDevice in pciDeviceArray)
                              {
                                 this.mPciDevices[(string)pciDevice.Id] = pciDevice;
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
         finally
         {
            this.Cursor = Cursors.Default;
         }
      }

      /// <summary>
      /// Builds a new port-group config with an add operation and a unique default name based on
      /// Type. For ServiceConsole and vMotion it also builds a matching virtual NIC config and a
      /// route config, which the IP settings pages and DoFinish later use.
      /// </summary>
      public void InitNewPortGroup()
      {
         NewPortGroup = Vmomi.Host.PortGroup.Config.NewInstance();
         NewPortGroup.Spec = Vmomi.Host.PortGroup.Specification.NewInstance();
         NewPortGroup.ChangeOperation = Util.OPERATION_ADD;
         string defaultPortGroupName = null;
         switch (this.Type)
         {
            case Util.PortGroupType.ServiceConsole:
               defaultPortGroupName = this.GetUniquePortGroupName(Resource.GetString("AddNetworkingWizard.AddEthernetVSwitchWizard.ServiceConsole"));
               break;
            case Util.PortGroupType.vMotion:
               defaultPortGroupName = this.GetUniquePortGroupName(Resource.GetString("AddNetworkingWizard.AddEthernetVSwitchWizard.VMkernel"));
               break;
            default:
               defaultPortGroupName = this.GetUniquePortGroupName(Resource.GetString("AddNetworkingWizard.AddEthernetVSwitchWizard.VMNetwork"));
               break;
         }

         NewPortGroup.Spec.Name = defaultPortGroupName;

         //HANDLE 0 Vlans per spec

         if (NewPortGroup.Spec.VlanId < 0)
         {
            NewPortGroup.Spec.VlanId = 0;
         }

         if (this.Type == Util.PortGroupType.ServiceConsole || this.Type == Util.PortGroupType.vMotion)
         {
            NewVnic = new Vmomi.Host.VirtualNic.Config();
            NewVnic.ChangeOperation = Util.OPERATION_ADD;
            NewVnic.Spec = new Vmomi.Host.VirtualNic.Specification();
            NewVnic.Spec.Ip = new Vmomi.Host.IpConfig();

            // IPv4 settings are always reset; an IPv6 block is created only when the host supports
            // IPv6, so for IPv4-only hosts IpV6Config keeps whatever the new IpConfig holds.
            VNicIPv4SettingsEdit.SetNoIPv4Settings(NewVnic.Spec.Ip);
            if ((this.HostSupportedNetworkAddressType & Util.NetworkAddressType.IPv6) != Util.NetworkAddressType.None)
            {
               NewVnic.Spec.Ip.IpV6Config = new Vmomi.Host.IpConfig.IpV6AddressConfiguration();
               VNicIPv6SettingsEdit.SetNoIPv6Settings(NewVnic.Spec.Ip);
            }

            // The NIC is tied to the port group by name, using the name as it stands at this
            // moment.
            NewVnic.Portgroup = NewPortGroup.Spec.Name;
            //default gateway to the new port group
            if (this.Type == Util.PortGroupType.ServiceConsole)
            {
               this.mNewIpRouteConfig = (Vmomi.Host.IpRouteConfig)((QuabeVia.DataObject)NetworkInfo.ConsoleIpRouteConfig).ValueClone();
            }
            else
            {
               this.mNewIpRouteConfig = (Vmomi.Host.IpRouteConfig)((QuabeVia.DataObject)NetworkInfo.IpRouteConfig).ValueClone();
            }
         }
      }

      /// <summary>
      /// Collects every port-group name on every switch and adds a numeric suffix to the prefix
      /// until the name is unused. Numbering starts at 2: with prefix "X" and existing "X" and "X
      /// 2", the loop tries "X 2" and then returns "X 3". Matching is exact and case-sensitive.
      /// </summary>
      public string GetUniquePortGroupName(string prefix)
      { 
         ArrayList names = new ArrayList();
         foreach (Vmomi.Host.VirtualSwitch vswitch in NetworkInfo.Vswitch)
         {
            foreach (Vmomi.Host.PortGroup pgroup in vswitch.Portgroup)
            {
               names.Add(pgroup.Spec.Name);
            }
         }

         string name = prefix;
         for (int i = 2; names.Contains(name); i++)
         {
            name = prefix + " " + i;
         }

         return name;

      }

      /// <summary>
      /// Formats the localized switch-name pattern with 0, 1, 2 and so on, and returns the first
      /// result no existing switch uses; if 0 and 1 are taken, i reaches 2. The loop only stops
      /// when it finds a free name.
      /// </summary>
      public string GetUniqueVSwitchName()
      {
         ArrayList names = new ArrayList();

         foreach (Vmomi.Host.VirtualSwitch vswitch in NetworkInfo.Vswitch)
         {
            names.Add(vswitch.Name);
         }

         String name = "";
         for (int i = 0; true; i++)
         {
            name = String.Format(Resource.GetString("Common.Util.vSwitchParam"), i);
            if (!names.Contains(name))
            {
               break;
            }
         }

         return name;
      }


      #endregion

      #region Public Methods
      /// <summary>
      /// Resets everything collected after the first page, so it may only run while that page is
      /// current, as the assert checks. The new port group and new switch configs are not cleared
      /// here; the NIC and route config are, and pages from the first page on are redone.
      /// </summary>
      public void InvalidateAccumulatedInformation()
      {
         VpxDebug.Assert(mPages.CurrentPage == mEnableNetworkConnectionsPg);

         mPreviewControl.ClearAll();
         mNewVnicConfig = null;
         mNewIpRouteConfig = null;
         this.InvalidateSelectedNetworkAddressType();
         mVMAccessMethodPg.PnicsInUse.Clear();
         mVMAccessMethodPg.IsFirstActive = true;
         ForceRedoFrom(mEnableNetworkConnectionsPg);
         RepopulateToc();
      }

      /// <summary>
      /// Copies the current page's title and subtitle into the heading and repaints it, for pages
      /// whose heading text changes while they are shown.
      /// </summary>
      public void InvalidateHeading()
      {

         lblTitle.Text = mPages.CurrentPage.Title;
         lblSubtitle.Text = mPages.CurrentPage.Subtitle;
         pnlHeading.Invalidate();

      }

      /// <summary>
      /// Keeps the IP settings pages in step with Type and the selected address family. IPv4 goes
      /// in right after the connection settings page; IPv6 goes after IPv4 if that page is
      /// reachable, otherwise after the connection settings page. Example: if only IPv6 is
      /// selected, the IPv4 page is skipped and IPv6 follows connection settings. Other types skip
      /// both pages.
      /// </summary>
      public void UpdatePagesList()
      {
         if (Util.PortGroupType.vMotion == this.Type || Util.PortGroupType.ServiceConsole == this.Type)
         {
            Util.NetworkAddressType selectednetWorkAddressType = this.SelectedNetworkAddressType;
            bool ipv4NeedConfigurataion = ((Util.NetworkAddressType.IPv4 & selectednetWorkAddressType) != Util.NetworkAddressType.None);
            bool ipv6NeedConfigurataion = ((Util.NetworkAddressType.IPv6 & selectednetWorkAddressType) != Util.NetworkAddressType.None);

            if (ipv4NeedConfigurataion)
            {
               if (!mPages.IsReachable(mIPv4SettingsPg))
               {
                  mPages.InjectPage(mIPv4SettingsPg, mVmConnectionSettingsPg);
               }
            }
            else if (mPages.IsReachable(mIPv4SettingsPg))
            {
               mPages.SkipPage(mIPv4SettingsPg);
            }

            if (ipv6NeedConfigurataion)
            {
               if (!mPages.IsReachable(mIPv6SettingsPg))
               {
                  if (mPages.IsReachable(mIPv4SettingsPg))
                  {
                     mPages.InjectPage(mIPv6SettingsPg, mIPv4SettingsPg);
                  }
                  else
                  {
                     mPages.InjectPage(mIPv6SettingsPg, mVmConnectionSettingsPg);
                  }
               }
            }
            else if (mPages.IsReachable(mIPv6SettingsPg))
            {
               mPages.SkipPage(mIPv6SettingsPg);
            }
         }
         else
         {
            if (mPages.IsReachable(mIPv4SettingsPg))
            {
               mPages.SkipPage(mIPv4SettingsPg);
            }
            if (mPages.IsReachable(mIPv6SettingsPg))
            {
               mPages.SkipPage(mIPv6SettingsPg);
            }
         }
         // The table of contents is rebuilt after every change so it shows the current page
         // sequence.
         RepopulateToc();
      }

      /// <summary>
      /// For hosts that support both families, clears the NIC and route settings of the family the
      /// user did not select, so values typed on a page that is now skipped are not sent. It uses
      /// NewVnic.Spec.Ip and the route config, so InitNewPortGroup must have run first.
      /// </summary>
      public void ClearSkippedVnicIPSettings()
      {
         if (this.HostSupportedNetworkAddressType == Util.NetworkAddressType.Mixed)
         {
            if (this.Type == Util.PortGroupType.ServiceConsole || this.Type == Util.PortGroupType.vMotion)
            {
               if (this.SelectedNetworkAddressType == Util.NetworkAddressType.IPv4)
               {
                  VNicIPv6SettingsEdit.SetNoIPv6Settings(this.NewVnic.Spec.Ip);
                  Util.ResetIpRouteConfig(this.mNewIpRouteConfig, this.Type, this.mNetworkInfo, Util.NetworkAddressType.IPv6);
               }
               else if (this.SelectedNetworkAddressType == Util.NetworkAddressType.IPv6)
               {
                  VNicIPv4SettingsEdit.SetNoIPv4Settings(this.NewVnic.Spec.Ip);
                  Util.ResetIpRouteConfig(this.mNewIpRouteConfig, this.Type, this.mNetworkInfo, Util.NetworkAddressType.IPv4);
               }

               if (this.mPreviewControl != null)
               {
                  this.mPreviewControl.RefreshDiagram();
                  this.mPreviewControl.CurrentSwitch.Invalidate();
               }
            }
         }
      }

      /// <summary>
      /// Uses the new switch's spec when one is being created; otherwise it looks up the existing
      /// switch by exact name. If no name matches, a null spec is passed to the preview.
      /// </summary>
      public void AddSwitchToPreviewControl()
      {
         Vmomi.Host.VirtualSwitch.Specification vswitchSpec = null;

         if (NewVSwitch != null)
         {
            vswitchSpec = NewVSwitch.Spec;
         }
         else
         {
            foreach (Vmomi.Host.VirtualSwitch vswitch in NetworkInfo.Vswitch)
            {
               if (vswitch.Name == this.VSwitchId)
               {
                  vswitchSpec = vswitch.Spec;
                  break;
               }
            }
         }

         mPreviewControl.AddSwitch(mHost, this.VSwitchId, vswitchSpec, Type, NewPortGroup, NewVnic);

      }
      #endregion

      #region Wizard Overidden Members
      public override void AddPages()
      {
         this.mPages.AddPage(mEnableNetworkConnectionsPg);
         
         if (this.mVSwitchId == "")
         {
            this.mPages.AddPage(mVMAccessMethodPg);
         }

         this.mPages.AddPage(mVmConnectionSettingsPg);
         this.mPages.AddPage(mIPv4SettingsPg);
         this.mPages.AddPage(mIPv6SettingsPg);
         this.mPages.AddPage(mSummaryPg);
         this.mPages.Initialize();
         this.UpdatePagesList();
         
      }

      /// <summary>
      /// Sends the network config first because the service assignments need the new NIC's device
      /// name from the result. Any exception shows a dialog and skips base.DoFinish; the cursor is
      /// restored in the inner finally before that dialog appears.
      /// </summary>
      public override void DoFinish()
      {
         try
         {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
               Vmomi.Host.NetworkConfig.Result result = this.UpdateNetworkConfig();
               if (Type == Util.PortGroupType.vMotion)
               {
                  if (this.mEnableVmotion)
                  {
                     // With no NIC manager, vMotion falls back to the VMotion system;
                     // fault-tolerance logging and HA are assigned only through the NIC manager,
                     // and those two calls pass the async error handler while the vMotion call
                     // does not.
                     if (this.mVnicManager == null)
                     {
                        // Takes the first NIC device from the result; this path expects
                        // UpdateNetworkConfig to have returned at least one.
                        this.mVmotionSystem.SelectVnic(result.VnicDevice[0]);
                     }
                     else
                     {
                        this.mVnicManager.SelectVnic(TypeOps.ServerGivenEnumName(Vmomi.Host.VirtualNicManager.NicType.vmotion), result.VnicDevice[0]);
                     }
                  }
                  if (this.mVnicManager != null)
                  {
                     if (this.mEnableFTLogging)
                     {
                        this.mVnicManager.SelectVnic(TypeOps.ServerGivenEnumName(Vmomi.Host.VirtualNicManager.NicType.faultToleranceLogging), result.VnicDevice[0], VpxClient.Common.Util.AsyncError.Handler);
                     }
                     if (this.mEnableHACommunication)
                     {
                        this.mVnicManager.SelectVnic(TypeOps.ServerGivenEnumName(Vmomi.Host.VirtualNicManager.NicType.management), result.VnicDevice[0], VpxClient.Common.Util.AsyncError.Handler);
                     }
                  }
               }

               if (this.mNewIpRouteConfig != null)
               {
                  Util.UpdateIpRouteConfig(this.mNetworkSystem, this.mNewIpRouteConfig, Type, this.mNetworkInfo);
               }
               // The route config is read back from the host after the update. Only families the
               // user selected are checked: with IPv4 selected and an empty DefaultGateway,
               // noIPv4Gateway is true and the user is warned and asked for a gateway.
               if (Type == Util.PortGroupType.vMotion)
               {
                  Vmomi.Host.IpRouteConfig currentConfiguration = this.mNetworkSystem.GetIpRouteConfig();
                  Util.NetworkAddressType selectednetWorkAddressType = this.SelectedNetworkAddressType;
                  bool ipv4NeedConfigurataion = ((Util.NetworkAddressType.IPv4 & selectednetWorkAddressType) != Util.NetworkAddressType.None);
                  bool ipv6NeedConfigurataion = ((Util.NetworkAddressType.IPv6 & selectednetWorkAddressType) != Util.NetworkAddressType.None);
                  bool noIPv4Gateway = ipv4NeedConfigurataion && string.IsNullOrEmpty(currentConfiguration.DefaultGateway);
                  bool noIPv6Gateway = ipv6NeedConfigurataion && string.IsNullOrEmpty(currentConfiguration.IpV6DefaultGateway);
                  if (noIPv4Gateway || noIPv6Gateway)
                  {
                     if (Util.WarnAboutVMkernelGateway())
                     {
                        Util.QueryAndUpdateVMkernelIpRouteConfig(this.NetworkSystem, currentConfiguration, noIPv4Gateway, noIPv6Gateway, this.NetworkInfo, this.Capabilities, Util.IsEmbeddedESXHost(this.mAboutInfo));
                     }
                  }
               }
               base.DoFinish();
            }
            finally
            {
               Cursor.Current = Cursors.Arrow;
            }
         }
         catch (System.Exception e)
         {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }
      #endregion

      #region Ctors related helpers
      /// <summary>
      /// Prefers IPv4 whenever the host supports it; otherwise it picks IPv6 without checking
      /// whether the host supports that either.
      /// </summary>
      private void InvalidateSelectedNetworkAddressType()
      {
         if ((this.HostSupportedNetworkAddressType & Util.NetworkAddressType.IPv4) != Util.NetworkAddressType.None)
         {
            this.mSelectedNetworkAddressType = Util.NetworkAddressType.IPv4;
         }
         else
         {
            this.mSelectedNetworkAddressType = Util.NetworkAddressType.IPv6;
         }
      }
      #endregion Ctors related helpers

      #region DoFinish related helpers
      /// <summary>
      /// Puts the port group, the optional NIC and the optional new switch into one NetworkConfig
      /// and applies it in modify mode. Service-console NICs go in the console NIC list, every
      /// other type in the regular NIC list.
      /// </summary>
      private Vmomi.Host.NetworkConfig.Result UpdateNetworkConfig()
      {
         // now update the network
         Vmomi.Host.NetworkConfig networkConfig = Vmomi.Host.NetworkConfig.NewInstance();
         networkConfig.Portgroup.Append(this.NewPortGroup);
         if (this.NewVnic != null)
         {
            if (Type == Util.PortGroupType.ServiceConsole)
            {
               networkConfig.ConsoleVnic.Append(this.NewVnic);
            }
            else
            {
               networkConfig.Vnic.Append(this.NewVnic);
            }
         }

         if (NewVSwitch != null)
         {
            // The explicit cast requires a bridge that is set to be a BondBridge; a bridge with no
            // NICs is removed so the switch is created with no uplinks.
            Vmomi.Host.VirtualSwitch.BondBridge bridge = (Vmomi.Host.VirtualSwitch.BondBridge)NewVSwitch.Spec.Bridge;
            if (bridge != null && bridge.NicDevice.Count == 0) //on the first wizard page we are not allowed to do so, 
            {                                                  //to lesave the choice for the future
               NewVSwitch.Spec.Bridge = null;
            }

            networkConfig.Vswitch.Append(NewVSwitch);
         }

         return mNetworkSystem.UpdateNetworkConfig(networkConfig, Util.MODE_MODIFY);

      }
      #endregion DoFinish related helpers

      #region Dispose and InitializeComponent
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Only the designer container is disposed here; the base class handles the rest.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region InitializeComponent
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddEthernetVSwitchWizard));
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.SuspendLayout();
         // 
         // picWatermark
         // 
         this.picWatermark.Location = ((System.Drawing.Point)(resources.GetObject("picWatermark.Location")));
         this.picWatermark.Name = "picWatermark";
         // 
         // tocTOC
         // 
         this.tocTOC.Name = "tocTOC";
         this.tocTOC.Size = ((System.Drawing.Size)(resources.GetObject("tocTOC.Size")));
         // 
         // pnlHeading
         // 
         this.pnlHeading.Name = "pnlHeading";
         this.pnlHeading.Size = ((System.Drawing.Size)(resources.GetObject("pnlHeading.Size")));
         // 
         // lblTitle
         // 
         this.lblTitle.Name = "lblTitle";
         this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
         // 
         // lblSubtitle
         // 
         this.lblSubtitle.Name = "lblSubtitle";
         this.lblSubtitle.Size = ((System.Drawing.Size)(resources.GetObject("lblSubtitle.Size")));
         // 
         // mGrayText
         // 
         this.mGrayText.Location = ((System.Drawing.Point)(resources.GetObject("mGrayText.Location")));
         this.mGrayText.Name = "mGrayText";
         // 
         // pnlButtons
         // 
         this.pnlButtons.Location = ((System.Drawing.Point)(resources.GetObject("pnlButtons.Location")));
         this.pnlButtons.Name = "pnlButtons";
         this.pnlButtons.Size = ((System.Drawing.Size)(resources.GetObject("pnlButtons.Size")));
         // 
         // btnBack
         // 
         this.btnBack.Location = ((System.Drawing.Point)(resources.GetObject("btnBack.Location")));
         this.btnBack.Name = "btnBack";
         // 
         // btnNext
         // 
         this.btnNext.Location = ((System.Drawing.Point)(resources.GetObject("btnNext.Location")));
         this.btnNext.Name = "btnNext";
         // 
         // BtnCancel
         // 
         this.BtnCancel.Location = ((System.Drawing.Point)(resources.GetObject("BtnCancel.Location")));
         this.BtnCancel.Name = "BtnCancel";
         // 
         // pnlPage
         // 
         this.pnlPage.Name = "pnlPage";
         this.pnlPage.Size = ((System.Drawing.Size)(resources.GetObject("pnlPage.Size")));
         // 
         // AddEthernetVSwitchWizard
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "AddEthernetVSwitchWizard";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion InitializeComponent
      #endregion
   }
}
