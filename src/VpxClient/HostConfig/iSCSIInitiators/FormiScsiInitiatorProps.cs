/*
 * Shows one iSCSI adapter's properties on tabbed pages: General, Network Configuration, Dynamic
 * Discovery and Static Discovery. The adapter, storage system and host set on the form are passed
 * on to each page. Setting Host also subscribes, through the host's updates manager, to the host's
 * reboot-required flag, storage device configuration and hardware, and puts the form into wait
 * mode. The first update ends wait mode and can warn that a reboot is needed, refresh the adapter
 * from the storage configuration and give the network page a table of PCI devices. While waiting,
 * mouse and key input is dropped and closing is cancelled. The pages share one delegate to switch
 * wait mode and to request a rescan.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using QuabeVia;
using VmomiSupport;

using PropertyCollector = Vmomi.Core.PropertyCollector;

using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClientCommon.Util;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   public class FormiScsiInitiatorProps : System.Windows.Forms.Form
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      private System.Windows.Forms.Button mHelpButton;
      private System.Windows.Forms.Button mCloseButton;
      private System.Windows.Forms.TabPage mStaticDiscTab;
      private System.Windows.Forms.TabPage mDynamicDiscTab;
      private System.Windows.Forms.TabPage mNetworkConfigTab;
      private System.Windows.Forms.TabPage mGeneralTab;
      private System.Windows.Forms.TabControl miScsiTabHost;
      private PageiScsiGeneral miScsiGeneral;
      private PageiScsiDynamicDiscovery mDynamicDiscovery;
      private PageiSCSINetworkConfig mNetworkConfig;
      private PageiScsiStaticDiscovery mStaticDiscovery;
      private Vmomi.Host.InternetScsiHba miScsiHba = null;
      private Vmomi.Host.StorageSystem mStorageSystem = null;
      private Vmomi.HostSystem mHost = null;
      private Vmomi.Host.ScsiTopology.Interface mInterface = null;

      private bool miScsiSoftwareInitEnabled = false;
      /// <summary>
      /// Last reboot-required value seen, so the warning on the initial update appears at most
      /// once.
      /// </summary>
      private bool mInitRebootNeededState = false;

      /// <summary>
      /// The form's only live update subscription; it is disposed when replaced and in Dispose.
      /// </summary>
      private FilterTicket mFilter = null;
      /// <summary>
      /// Set when Host is assigned and by the pages; it drives the cursor, input blocking and close
      /// cancelling.
      /// </summary>
      private bool mWait = false;
      /// <summary>
      /// Sticky: once any page asks for a rescan it stays true for RescanRequired.
      /// </summary>
      private bool mRescanRequired = false;

      private Hashtable mPciDevices = null;

      public Vmomi.Host.InternetScsiHba iSCSIHba
      {
         get
         {
            return miScsiHba;
         }
         set
         {
            miScsiHba = value;

            string adapterName;

            if (null != miScsiHba)
            {
               adapterName = miScsiHba.Device;
            }
            else
            {
               adapterName = Resource.GetString("HostConfig.SCSIAdapters.iSCSISoftwareAdapter");
            }

            this.Text = String.Format(Resource.GetString("iSCSIInitiators.FormiScsiInitiatorProps.InitiatorParamProperties"), adapterName);

            // The network page is not given the adapter here;
            // SetNetworkConfigurationPageAttributes decides whether it gets the adapter at all.
            miScsiGeneral.iSCSIHba = value;
            mDynamicDiscovery.iSCSIHba = value;
            mStaticDiscovery.iSCSIHba = value;

            // Also called from the Host setter, because it needs both host and adapter; whichever
            // of the two is assigned last does the work.
            SetNetworkConfigurationPageAttributes();

         }
      }

      public Vmomi.Host.StorageSystem StorageSystem
      {
         get
         {
            return mStorageSystem;
         }
         set
         {
            mStorageSystem = value;
            miScsiGeneral.StorageSystem = value;
            mDynamicDiscovery.StorageSystem = value;
            mStaticDiscovery.StorageSystem = value;
         }
      }

      public Vmomi.Host.ScsiTopology.Interface ScsiInterface
      {
         get
         {
            return mInterface;
         }
      }

      public Vmomi.HostSystem Host
      {
         set
         {
            mHost = value;

            miScsiGeneral.Host = value;
            mDynamicDiscovery.Host = value;
            mStaticDiscovery.Host = value;

            SetNetworkConfigurationPageAttributes();

            // Subscribe before entering wait mode; OnStorageUpdate clears mWait when the first
            // object update arrives.
            CreateStorageFilter();

            mWait = true;
         }
      }

      public bool iSCSIInitiatorEnabled
      {
         set
         {
            miScsiSoftwareInitEnabled = value;
            miScsiGeneral.SoftwareiSCSIEnabled = value;
            return;
         }
         get
         {
            return miScsiSoftwareInitEnabled;
         }
      }

      public override Cursor Cursor
      {
         get
         {
            // The wait cursor is reported for as long as mWait is set, whatever was last assigned.
            if (mWait) return Cursors.WaitCursor;
            return Cursors.Default;
         }
         set
         {
            base.Cursor = value;
         }
      }

      private Vmomi.Host.PciDeviceArray PciDevices
      {
         set
         {

            // A null array leaves the previous table and the network page as they were.
            if (value == null)
            {
               VpxDebug.Log.Trace("FormiScsiInitiatorProps: PciDevices is null");
               return;
            }

            mPciDevices = new Hashtable();

            // Keyed by device Id; if two devices share an Id, the later one is kept.
            foreach (Vmomi.Host.PciDevice pciDevice in value)
            {
               mPciDevices[pciDevice.Id] = pciDevice;
            }

            mNetworkConfig.PciDevicesHash = mPciDevices;
            VpxDebug.Log.Trace("FormiScsiInitiatorProps: mNetworkConfig.PciDevicesHash set");
         }
      }

      public FormiScsiInitiatorProps()
      {
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);

         // All four pages share this delegate, so any of them can put the whole form into or out
         // of wait mode.
         SetWaitModeHandler WaitHandler = new SetWaitModeHandler(SetWaitMode);

         this.miScsiGeneral = new PageiScsiGeneral();
         this.mDynamicDiscovery = new PageiScsiDynamicDiscovery();
         this.mNetworkConfig = new PageiSCSINetworkConfig();
         this.mStaticDiscovery = new PageiScsiStaticDiscovery();

         miScsiGeneral.WaitHandler = WaitHandler;
         mDynamicDiscovery.WaitHandler = WaitHandler;
         mNetworkConfig.WaitHandler = WaitHandler;
         mStaticDiscovery.WaitHandler = WaitHandler;


         miScsiGeneral.Dock = DockStyle.Fill;
         mDynamicDiscovery.Dock = DockStyle.Fill;
         mNetworkConfig.Dock = DockStyle.Fill;
         mStaticDiscovery.Dock = DockStyle.Fill;
         mStaticDiscovery.Dock = DockStyle.Fill;

         mGeneralTab.Controls.Add(miScsiGeneral);
         mDynamicDiscTab.Controls.Add(mDynamicDiscovery);
         mNetworkConfigTab.Controls.Add(mNetworkConfig);
         mStaticDiscTab.Controls.Add(mStaticDiscovery);
      }

      private void SetNetworkConfigurationPageAttributes()
      {

         // Nothing happens until both the host and the adapter are known.
         if ((null == mHost) || (null == miScsiHba))
         {
            return;
         }

         // The network tab stays only for software-based adapters on hosts with an iSCSI manager;
         // otherwise it is removed from the tab control.
         if (miScsiHba.IsSoftwareBased
             && IscsiManagerAdapter.HasIscsiManager(mHost))
         {
            mNetworkConfig.Host = mHost;
            mNetworkConfig.iSCSIHba = miScsiHba;
            // The tab is shown but disabled when the user lacks the network configuration
            // privilege on the host.
            mNetworkConfigTab.Enabled = Helper.CheckPrivilegeOnEntity(mHost,
                                                           VmomiSupport.PrivilegeIds.Host.Config.Network);
         }
         else
         {
            miScsiTabHost.TabPages.Remove(mNetworkConfigTab);
         }
      }

      protected override void WndProc(ref System.Windows.Forms.Message m)
      {
         // Only these two messages are swallowed; painting and other messages still reach the form
         // while it waits.
         if (mWait)
         {
            if (m.Msg == 0x201 ||   // WM_LBUTTONDOWN
               m.Msg == 0x100)   //WM_KEYDOWN
            {
               return;
            }
         }

         base.WndProc(ref m);
      }

      public delegate void SetWaitModeHandler(bool bWait, bool bRescan);
      private void SetWaitMode(bool bWait, bool bRescan)
      {
         mWait = bWait;
         // ORed, so a later call passing false cannot clear a rescan another page requested.
         mRescanRequired |= bRescan;
      }

      public bool RescanRequired
      {
         get
         {
            return mRescanRequired;
         }
      }

      void CreateStorageFilter()
      {
         if (null != mHost)
         {
            // The old subscription is dropped first, so assigning Host again leaves only one
            // filter active.
            if (null != mFilter)
            {
               mFilter.Dispose();
               mFilter = null;
            }

            PropertyCollector.FilterSpec filterSpec = CreateStorageFilterSpec();

            UpdatesHandler handler = new UpdatesHandler(OnStorageUpdate);
            UpdatesManager umgr = mHost.Service.UpdatesManager;

            mFilter = umgr.CreateFilter(filterSpec, false, handler);
         }
      }
      /// <summary>
      /// Watches only the host object and just three of its properties.
      /// </summary>
      PropertyCollector.FilterSpec CreateStorageFilterSpec()
      {
         PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
         PropertyCollector.ObjectSpec objectSpec = PropertyCollector.ObjectSpec.NewInstance();

         objectSpec.Obj = mHost;
         filterSpec.ObjectSet.Append(objectSpec);

         PropertyCollector.PropertySpec propSpec = PropertyCollector.PropertySpec.NewInstance();

         propSpec.Type = typeof(Vmomi.HostSystem);
         propSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.RebootRequired);
         propSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Config.StorageDevice);
         propSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware);

         filterSpec.PropSet.Append(propSpec);

         return filterSpec;
      }

      void OnStorageUpdate(PropertyCollector.FilterUpdateArray fUpdates)
      {
         try
         {
            // Only the first filter update's object set is examined.
            PropertyCollector.ObjectUpdateArray oUpdateArray = fUpdates[0].ObjectSet;

            foreach (PropertyCollector.ObjectUpdate oUpdate in oUpdateArray)
            {
               // Any object update ends wait mode and resets the application cursor.
               mWait = false;
               VpxClient.Common.Globals.TheApp.Cursor = Cursors.Default;

               foreach (PropertyCollector.Change change in oUpdate.ChangeSet)
               {
                  if (PropertyCollector.Change.Op.assign == change.Op_)
                  {
                     if (MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.RebootRequired == change.Name)
                     {
                        bool rebootNeeded = (bool)change.Val;

                        // On the initial (enter) update the warning appears if a reboot is already
                        // needed; later modify updates only record the flag. Example: enter with
                        // true warns and stores true; a later modify with false stores false
                        // silently.
                        if (oUpdate.Kind_ == PropertyCollector.ObjectUpdate.Kind.enter)
                        {
                           if (!mInitRebootNeededState)
                           {
                              if (rebootNeeded)
                              {
                                 mInitRebootNeededState = true;
                                 ShowRebootWarning();
                              }
                           }
                        }
                        else if (oUpdate.Kind_ == PropertyCollector.ObjectUpdate.Kind.modify)
                        {
                           mInitRebootNeededState = rebootNeeded;
                        }

                     }
                     else if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Config.StorageDevice)
                     {
                        // The adapter is refreshed only from the initial snapshot, matched by the
                        // current adapter's device name or, with no adapter yet, by optional port
                        // binding.
                        if (oUpdate.Kind_ == PropertyCollector.ObjectUpdate.Kind.enter)
                        {
                           string sID = (null == iSCSIHba) ? null : iSCSIHba.Device;

                           Vmomi.Host.InternetScsiHba iScsiHba = GetiSCSIHBA(change.Val as
                                                     Vmomi.Host.StorageDeviceInfo, sID);
                           // Assigning through the property re-titles the form and forwards the
                           // new adapter to the pages; if nothing matches, the current adapter is
                           // kept.
                           if (null != iScsiHba)
                              iSCSIHba = iScsiHba;
                        }
                     }
                     else if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware
                              && change.Val is Vmomi.Host.HardwareInfo)
                     {
                        PciDevices = (change.Val as Vmomi.Host.HardwareInfo).PciDevice;
                     }
                  }
               }
            }
         }
         catch (Exception e)
         {
            // Errors inside the update callback are shown to the user and are not rethrown.
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      private void ShowRebootWarning()
      {
         string caption = Resource.GetString(
                               "iSCSIInitiators.FormiScsiInitiatorProps.ConfigurationChange");
         string txt = Resource.GetString(
                               "iSCSIInitiators.FormiScsiInitiatorProps.RebootRequired");
         VpxClientCommon.Util.Dialogs.ShowWarning(caption, txt,
                                    MessageBoxButtons.OK,
                                    MessageBoxDefaultButton.Button1);
      }

      protected override void OnClosing(CancelEventArgs e)
      {
         // Closing is refused while the form is waiting.
         e.Cancel = mWait;
      }
      /// <summary>
      /// With sID given, matches the iSCSI adapter whose Device equals it; with sID null, takes the
      /// first adapter whose port binding is optional. It also stores the matching topology
      /// interface in mInterface, which keeps its old value when no interface matches.
      /// </summary>
      private Vmomi.Host.InternetScsiHba GetiSCSIHBA(Vmomi.Host.StorageDeviceInfo cfg, string sID)
      {

         Vmomi.Host.InternetScsiHba hba = null;

         foreach (Vmomi.Host.HostBusAdapter host in cfg.HostBusAdapter)
         {
            hba = host as Vmomi.Host.InternetScsiHba;

            if (null != hba
               &&
               ((sID == null && VpxClient.HostConfig.DatastoresAndVolumes.Util.IsPortBindingOptional(hba))
                || hba.Device == sID))
            {
               break;
            }
            // Reset after each non-match so the loop returns null when no adapter qualifies.
            hba = null;
         }

         if (null != hba)
         {
            foreach (Vmomi.Host.ScsiTopology.Interface itf in cfg.ScsiTopology.Adapter)
            {
               // Picks the topology entry whose Adapter equals the adapter just found.
               if (hba == itf.Adapter)
               {
                  mInterface = itf;
                  break;
               }
            }
         }

         return hba;

      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // The update subscription is released before the designer components.
            if (null != mFilter)
            {
               mFilter.Dispose();
               mFilter = null;
            }

            if (components != null)
            {
               components.Dispose();
            }

         }

         base.Dispose(disposing);
      }
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormiScsiInitiatorProps));
         this.mHelpButton = new System.Windows.Forms.Button();
         this.mCloseButton = new System.Windows.Forms.Button();
         this.mStaticDiscTab = new System.Windows.Forms.TabPage();
         this.mDynamicDiscTab = new System.Windows.Forms.TabPage();
         this.mNetworkConfigTab = new System.Windows.Forms.TabPage();
         this.mGeneralTab = new System.Windows.Forms.TabPage();
         this.miScsiTabHost = new System.Windows.Forms.TabControl();
         this.miScsiTabHost.SuspendLayout();
         this.SuspendLayout();
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         // 
         // mCloseButton
         // 
         resources.ApplyResources(this.mCloseButton, "mCloseButton");
         this.mCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCloseButton.Name = "mCloseButton";
         // 
         // mStaticDiscTab
         // 
         resources.ApplyResources(this.mStaticDiscTab, "mStaticDiscTab");
         this.mStaticDiscTab.Name = "mStaticDiscTab";
         this.mStaticDiscTab.UseVisualStyleBackColor = true;
         // 
         // mDynamicDiscTab
         // 
         resources.ApplyResources(this.mDynamicDiscTab, "mDynamicDiscTab");
         this.mDynamicDiscTab.Name = "mDynamicDiscTab";
         this.mDynamicDiscTab.UseVisualStyleBackColor = true;
         // 
         // mNetworkConfigTab
         // 
         resources.ApplyResources(this.mNetworkConfigTab, "mNetworkConfigTab");
         this.mNetworkConfigTab.Name = "mNetworkConfigTab";
         this.mNetworkConfigTab.UseVisualStyleBackColor = true;
         // 
         // mGeneralTab
         // 
         resources.ApplyResources(this.mGeneralTab, "mGeneralTab");
         this.mGeneralTab.Name = "mGeneralTab";
         this.mGeneralTab.UseVisualStyleBackColor = true;
         // 
         // miScsiTabHost
         // 
         resources.ApplyResources(this.miScsiTabHost, "miScsiTabHost");
         this.miScsiTabHost.Controls.Add(this.mGeneralTab);
         this.miScsiTabHost.Controls.Add(this.mNetworkConfigTab);
         this.miScsiTabHost.Controls.Add(this.mDynamicDiscTab);
         this.miScsiTabHost.Controls.Add(this.mStaticDiscTab);
         this.miScsiTabHost.Name = "miScsiTabHost";
         this.miScsiTabHost.SelectedIndex = 0;
         // 
         // FormiScsiInitiatorProps
         // 
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mCloseButton;
         this.Controls.Add(this.mCloseButton);
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.miScsiTabHost);
         this.MinimizeBox = false;
         this.Name = "FormiScsiInitiatorProps";
         this.ShowInTaskbar = false;
         this.miScsiTabHost.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      private void mHelpButton_Click(object sender, EventArgs e)
      {
         // Context sensitive help.
         TabPage tpage = miScsiTabHost.SelectedTab;

         // Used when the selected tab matches none of the four pages.
         string sHelpID = "IDH_ISCSI_CHAP";
         if (tpage == mGeneralTab)
         {
            sHelpID = "IDH_ISCSI_SWGEN";
            // With no adapter the general tab gets the software topic; hardware adapters and
            // software adapters that require port binding get their own topics.
            if (null != miScsiHba)
            {
               if (!miScsiHba.IsSoftwareBased)
               {
                  sHelpID = "IDH_ISCSI_HWGEN";
               }
               else if (VpxClient.HostConfig.DatastoresAndVolumes.Util.IsPortBindingRequired(miScsiHba))
               {
                  sHelpID = "IDH_ISCSI_OFFLDGEN";
               }
            }
         }
         else if (tpage == mDynamicDiscTab)
            sHelpID = "IDH_ISCSI_DYNAMIC";
         else if (tpage == mStaticDiscTab)
            sHelpID = "IDH_ISCSI_STATIC";
         else if (tpage == mNetworkConfigTab)
            sHelpID = "IDH_ISCSI_NETWORK";
         VmHelp.ShowHTMLHelp(sHelpID);
      }
   }
}
