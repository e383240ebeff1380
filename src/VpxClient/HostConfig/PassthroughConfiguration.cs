/*
 * Shows a host's PCI devices for passthrough, lets the user change which devices are passed
 * through, and maps PCI class codes to localized device-type names.
 * RefreshManagedObjectRelatedData calls UpdateConfigurationProperties, which caches the host's
 * network and passthrough info and starts an asynchronous storage-info request. Its callback,
 * OnGetStorageDeviceInfo, stores the storage info, subscribes to PciPassthruInfo changes and
 * refreshes the page. RefreshPageData then reads the host's PCI devices and feeds all four data
 * sets to the embedded PassthroughConfigControl. Edits go through a modal
 * FormPassthroughConfiguration and are sent with UpdatePassthruConfig, while OnUpdates replaces
 * the cached passthrough info whenever the host reports a change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The m-prefixed Vmomi fields are a cache of host data that RefreshPageData and
   /// ShowDeviceSelector pass, in the same order, to the configurator control and to the edit
   /// dialog.
   /// </summary>
   public class PassthroughConfiguration : HostConfigPage
   {
      private Vmomi.Host.ConfigManager mConfigManager;
      private Vmomi.Host.NetworkSystem mNetworkSystem;
      private Vmomi.Host.StorageSystem mStorageSystem;
      private Vmomi.Host.PciDeviceArray mPciDevices;
      private Vmomi.Host.PciPassthruSystem mPassthruSystem;
      private Vmomi.Host.NetworkInfo mNetworkInfo;
      private Vmomi.Host.StorageDeviceInfo mStorageInfo;
      /// <summary>
      /// Set in UpdateConfigurationProperties and replaced wholesale by OnUpdates;
      /// HasPassthroughCapableDevices scans it.
      /// </summary>
      private Vmomi.Host.PciPassthruInfoArray mPassthruInfo;
      private PassthroughConfigControl mConfigurator;
      /// <summary>
      /// Starts true in the constructor and flips on each click of the details link.
      /// </summary>
      private bool mDetailsVisible;
      private System.ComponentModel.IContainer components;
      private LinkButton mLnkBtnEdit;
      private Panel mPanelConfiguration;
      private Panel mPanelRebootWarning;
      private PictureBox mPicBxRebootWarning;
      private Label mlblDeviceInfo;
      private LinkButton mLnkBtnDetails;
      private LinkButton mLnkBtnRefresh;
      private Panel mPanelWarning;
      private PictureBox mPicBxWarning;
      private Label lblWarning;
      private Panel mPanelTreeAndDetails;
      private FlowLayoutPanel flowLayoutPanel1;

      #region UI

      /// <summary>
      /// Only HostSystem property ids are requested as this page's context.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl propSpec = new DynamicPropertySpecImpl();
            propSpec.AddPropertyId(typeof(Vmomi.HostSystem));
            return propSpec;
         }
      }

      #endregion

      /// <summary>
      /// InitializeComponent must run first, because LoadIcons, CreateConfigurator and ShowWarning
      /// use controls it creates. Edit stays disabled until host data has been loaded and
      /// RefreshLinkState enables it.
      /// </summary>
      public PassthroughConfiguration()
      {
         InitializeComponent();
         LoadIcons();
         // The page's own configurator is created in non-edit mode; changes are made only in the
         // modal dialog.
         CreateConfigurator(false);
         ShowWarning(false);
         mLnkBtnEdit.Enabled = false;
         mDetailsVisible = true;
         mLnkBtnDetails.Text = Resource.GetString("HostConfig.PCIPassthru.HideDetails");

         // listen to events
         HostConnectionStateChanged += OnConnectionStateChanged;
      }

      public override void InitPage()
      {
         RefreshPage();
      }

      protected override void RefreshPageData()
      {
         base.RefreshPageData();
         // Run before the guard so the links reflect the current state even when no data is loaded
         // yet.
         RefreshLinkState();

         // refresh the page with current data
         Vmomi.HostSystem host = mManagedObject as Vmomi.HostSystem;
         // mPassthruSystem stays null until UpdateConfigurationProperties runs, and also when the
         // config manager has no passthrough system.
         if (host == null || mPassthruSystem == null)
         {
            return;
         }

         Vmomi.Host.HardwareInfo hardwareInfo = host.GetHardware();
         if (hardwareInfo != null && hardwareInfo.PciDevice != null)
         {
            mPciDevices = hardwareInfo.PciDevice;
            // mStorageInfo is set only by the asynchronous callback, so it may still be null on an
            // early refresh; that callback calls RefreshPage again once storage info arrives.
            mConfigurator.Init(mPciDevices, mNetworkInfo, mStorageInfo, mPassthruInfo);
            ShowWarning(mConfigurator.RebootNeeded);
            // Called again because the Edit link's text depends on the device count the
            // configurator has just loaded.
            RefreshLinkState();
         }
      }

      private void RefreshLinkState()
      {
         // Both links are disabled first so every early return below leaves them disabled.
         mLnkBtnEdit.Enabled = false;
         mLnkBtnRefresh.Enabled = false;

         // if data is not available, return
         Vmomi.HostSystem host = mManagedObject as Vmomi.HostSystem;
         if (host == null || mPassthruSystem == null || mConfigurator == null)
         {
            return;
         }

         // Edit needs a connected host and at least one passthrough-capable device.
         mLnkBtnEdit.Enabled = IsHostConnected && HasPassthroughCapableDevices();
         // A tree with one or more devices gets the "Edit" caption; an empty tree gets
         // "Configure".
         mLnkBtnEdit.Text = (mConfigurator.DeviceTree.DeviceCount > 0) ?
                         Resource.GetString("HostConfig.PCIPassthru.Edit") : Resource.GetString("HostConfig.PCIPassthru.Configure");
         // Refresh is offered only when the user holds the Host.Config.Settings privilege on this
         // host.
         mLnkBtnRefresh.Enabled = IsHostConnected && Helper.CheckPrivilegeOnEntity(host, VmomiSupport.PrivilegeIds.Host.Config.Settings);
      }

      /// <summary>
      /// Scans the cached passthrough info and stops at the first capable device; an empty array
      /// gives false.
      /// </summary>
      protected bool HasPassthroughCapableDevices()
      {
         bool hasPassthroughCapable = false;

         foreach (Vmomi.Host.PciPassthruInfo pciDeviceInfo in mPassthruInfo)
         {
            if (pciDeviceInfo.PassthruCapable)
            {
               hasPassthroughCapable = true;
               break;
            }
         }

         return hasPassthroughCapable;
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         // A failure while fetching is shown to the user, and the base refresh still runs
         // afterwards.
         try
         {
            UpdateConfigurationProperties();
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }

         base.RefreshManagedObjectRelatedData();
      }

      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         // Every change in every object of every filter update is checked, but only the
         // PciPassthruInfo path is used; each match replaces the cache and redraws the page, so
         // two matches in one batch redraw twice.
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
         {
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate ou in fUpdate.ObjectSet)
            {
               // refresh the page to reflect current passthrough status
               foreach (Vmomi.Core.PropertyCollector.Change change in ou.ChangeSet)
               {
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.PciPassthruInfo)
                  {
                     mPassthruInfo = (Vmomi.Host.PciPassthruInfoArray)change.Val;
                     RefreshPage();
                  }
               }
            }
         }
      }

      private void UpdateConfigurationProperties()
      {
         // Network and passthrough info are fetched synchronously, while storage info arrives
         // later through OnGetStorageDeviceInfo.
         Vmomi.HostSystem host = mManagedObject as Vmomi.HostSystem;
         if (host != null)
         {
            mConfigManager = host.GetConfigManager();

            if (mConfigManager != null)
            {
               mNetworkSystem = mConfigManager.NetworkSystem;
               mNetworkInfo = mNetworkSystem.GetNetworkInfo();

               mStorageSystem = mConfigManager.StorageSystem;

               mPassthruSystem = mConfigManager.PciPassthruSystem;
               // When the host has no passthrough system, the cache is cleared to null rather than
               // keeping old data.
               mPassthruInfo = (mPassthruSystem != null) ? mPassthruSystem.GetPciPassthruInfo() : null;

               // get storage device info async
               mStorageSystem.GetStorageDeviceInfo(OnGetStorageDeviceInfo);
            }
         }
      }

      /// <summary>
      /// On error the exception is shown and the method returns before any filter is created, so
      /// the page gets no passthrough updates. The disposed check covers a page closed before the
      /// reply arrived; in that case no filter is created and nothing is redrawn.
      /// </summary>
      private void OnGetStorageDeviceInfo(QuabeVia.PropertyInvocation pi)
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

         mStorageInfo = pi.ReturnValue as Vmomi.Host.StorageDeviceInfo;

         // listen for PCI Passthrough system updates
         QuabeVia.PropertyPathArray ppArray = new QuabeVia.PropertyPathArray();
         ppArray.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.PciPassthruInfo);
         // This filter on the current host's PciPassthruInfo is what feeds OnUpdates.
         CreateFilter(mManagedObject, ppArray);

         RefreshPage();
      }

      /// <summary>
      /// The control fills the tree panel, and its DeviceMarked event opens the edit dialog with
      /// the marked device preselected.
      /// </summary>
      private void CreateConfigurator(bool editMode)
      {
         mConfigurator = new PassthroughConfigControl(editMode);
         mConfigurator.Dock = DockStyle.Fill;

         mPanelTreeAndDetails.Controls.Add(mConfigurator);
         mConfigurator.DeviceTree.DeviceMarked += OnDeviceMarked;
      }

      /// <summary>
      /// The reboot icon goes in the reboot panel and the bullet icon in the general warning panel.
      /// </summary>
      private void LoadIcons()
      {
         System.Drawing.Image warningIcon = Resource.GetImage("icons/restartWarning");
         mPicBxRebootWarning.Image = warningIcon;

         System.Drawing.Image vmIcon = Resource.GetImage("icons/dialogBulletWarning");
         mPicBxWarning.Image = vmIcon;
      }

      private void ShowWarning(bool visible)
      {
         // Only the reboot panel is toggled here; the general warning panel is not changed.
         mPanelRebootWarning.Visible = visible;

         // when reboot warning is not displayed, other controls are moved up
         mPanelConfiguration.Top = visible ? mPanelRebootWarning.Bottom : mlblDeviceInfo.Bottom;
      }

      /// <summary>
      /// A connection change only changes which links are enabled; the cached data is not reloaded.
      /// </summary>
      private void OnConnectionStateChanged()
      {
         RefreshLinkState();
      }

      /// <summary>
      /// The dialog gets the same cached data as the page; markedDevice is null when it is opened
      /// from the Edit link. On OK, only a non-empty set of edits is sent to the host, and errors
      /// are shown instead of thrown. No refresh is done here; the page redraws through OnUpdates
      /// or a later refresh.
      /// </summary>
      private void ShowDeviceSelector(Vmomi.Host.PciDevice markedDevice)
      {
         Vmomi.HostSystem host = mManagedObject as Vmomi.HostSystem;
         if (host != null)
         {
            FormPassthroughConfiguration passthroughConfig = new FormPassthroughConfiguration();
            passthroughConfig.Init(mPciDevices, mNetworkInfo, mStorageInfo, mPassthruInfo);
            passthroughConfig.MarkDevice(markedDevice);

            DialogResult btnResult = passthroughConfig.ShowDialog();
            if (btnResult == DialogResult.OK)
            {
               try
               {
                  // update the selected devices
                  Vmomi.Host.PciPassthruConfigArray modifiedDevices = passthroughConfig.EditedDevices;
                  if (modifiedDevices.Count > 0)
                  {
                     mPassthruSystem.UpdatePassthruConfig(modifiedDevices);
                  }
               }
               catch (Exception exc)
               {
                  Dialogs.ShowException(exc);
               }
            }

            // Reached after both OK and Cancel, so the modal form is released either way.
            passthroughConfig.Dispose();
         }
      }

      private void OnEditDevice(object sender, LinkLabelLinkClickedEventArgs e)
      {
         ShowDeviceSelector(null);
      }

      private void OnShowDetails(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Flips the flag, passes it to the configurator, then sets the link caption to offer the
         // opposite action.
         mDetailsVisible = !mDetailsVisible;
         mConfigurator.ShowDetails(mDetailsVisible);

         if (mDetailsVisible)
         {
            mLnkBtnDetails.Text = Resource.GetString("HostConfig.PCIPassthru.HideDetails");
         }
         else
         {
            mLnkBtnDetails.Text = Resource.GetString("HostConfig.PCIPassthru.ShowDetails");
         }
      }

      private void OnDeviceMarked(object sender, EventArgs e)
      {
         // Opens the dialog with whatever device the configurator currently reports as selected.
         Vmomi.Host.PciDevice deviceToMark = mConfigurator.SelectedDevice;
         ShowDeviceSelector(deviceToMark);
      }

      private void OnRefresh(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            // Without a passthrough system, the click does nothing. Otherwise the host-side
            // passthrough state is refreshed before the page is redrawn, and any failure is shown
            // in a dialog.
            if (mPassthruSystem != null)
            {
               mPassthruSystem.Refresh();
               RefreshPage();
            }
         }
         catch (Exception exc)
         {
            Dialogs.ShowException(exc);
         }
      }

      protected override void Dispose(bool disposing)
      {
         // Only designer-owned components are disposed here; the base class handles the rest.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the page layout from the resource file. The Edit, Refresh and Details links share
      /// one link colour and never underline, and the three links sit in a flow panel above the
      /// tree panel that CreateConfigurator later fills.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassthroughConfiguration));
         mlblDeviceInfo = new Label();
         mLnkBtnEdit = new LinkButton();
         mPanelConfiguration = new Panel();
         flowLayoutPanel1 = new FlowLayoutPanel();
         mLnkBtnRefresh = new LinkButton();
         mLnkBtnDetails = new LinkButton();
         mPanelTreeAndDetails = new Panel();
         mPanelRebootWarning = new Panel();
         mPicBxRebootWarning = new PictureBox();
         mPanelWarning = new Panel();
         lblWarning = new Label();
         mPicBxWarning = new PictureBox();
         HeaderLabel staticPassthroughConfigHeader = new HeaderLabel();
         Label lblRebootWarning = new Label();
         mPanelConfiguration.SuspendLayout();
         flowLayoutPanel1.SuspendLayout();
         mPanelRebootWarning.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)mPicBxRebootWarning).BeginInit();
         mPanelWarning.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)mPicBxWarning).BeginInit();
         SuspendLayout();
         //
         // staticPassthroughConfigHeader
         //
         resources.ApplyResources(staticPassthroughConfigHeader, "staticPassthroughConfigHeader");
         staticPassthroughConfigHeader.BorderStyle_ = HeaderLabel.Style.DottedLine;
         staticPassthroughConfigHeader.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         staticPassthroughConfigHeader.Closed = false;
         staticPassthroughConfigHeader.Name = "staticPassthroughConfigHeader";
         //
         // lblRebootWarning
         //
         resources.ApplyResources(lblRebootWarning, "lblRebootWarning");
         lblRebootWarning.Name = "lblRebootWarning";
         //
         // mlblDeviceInfo
         //
         resources.ApplyResources(mlblDeviceInfo, "mlblDeviceInfo");
         mlblDeviceInfo.Name = "mlblDeviceInfo";
         //
         // mLnkBtnEdit
         //
         resources.ApplyResources(mLnkBtnEdit, "mLnkBtnEdit");
         mLnkBtnEdit.LinkBehavior = LinkBehavior.NeverUnderline;
         mLnkBtnEdit.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         mLnkBtnEdit.Name = "mLnkBtnEdit";
         mLnkBtnEdit.TabStop = true;
         mLnkBtnEdit.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         mLnkBtnEdit.LinkClicked += OnEditDevice;
         //
         // mPanelConfiguration
         //
         resources.ApplyResources(mPanelConfiguration, "mPanelConfiguration");
         mPanelConfiguration.Controls.Add(flowLayoutPanel1);
         mPanelConfiguration.Controls.Add(mPanelTreeAndDetails);
         mPanelConfiguration.Name = "mPanelConfiguration";
         //
         // flowLayoutPanel1
         //
         resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
         flowLayoutPanel1.Controls.Add(mLnkBtnEdit);
         flowLayoutPanel1.Controls.Add(mLnkBtnRefresh);
         flowLayoutPanel1.Controls.Add(mLnkBtnDetails);
         flowLayoutPanel1.Name = "flowLayoutPanel1";
         //
         // mLnkBtnRefresh
         //
         resources.ApplyResources(mLnkBtnRefresh, "mLnkBtnRefresh");
         mLnkBtnRefresh.LinkBehavior = LinkBehavior.NeverUnderline;
         mLnkBtnRefresh.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         mLnkBtnRefresh.Name = "mLnkBtnRefresh";
         mLnkBtnRefresh.TabStop = true;
         mLnkBtnRefresh.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         mLnkBtnRefresh.LinkClicked += OnRefresh;
         //
         // mLnkBtnDetails
         //
         resources.ApplyResources(mLnkBtnDetails, "mLnkBtnDetails");
         mLnkBtnDetails.LinkBehavior = LinkBehavior.NeverUnderline;
         mLnkBtnDetails.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         mLnkBtnDetails.Name = "mLnkBtnDetails";
         mLnkBtnDetails.TabStop = true;
         mLnkBtnDetails.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         mLnkBtnDetails.LinkClicked += OnShowDetails;
         //
         // mPanelTreeAndDetails
         //
         resources.ApplyResources(mPanelTreeAndDetails, "mPanelTreeAndDetails");
         mPanelTreeAndDetails.Name = "mPanelTreeAndDetails";
         mPanelTreeAndDetails.TabStop = true;
         //
         // mPanelRebootWarning
         //
         resources.ApplyResources(mPanelRebootWarning, "mPanelRebootWarning");
         mPanelRebootWarning.Controls.Add(lblRebootWarning);
         mPanelRebootWarning.Controls.Add(mPicBxRebootWarning);
         mPanelRebootWarning.Name = "mPanelRebootWarning";
         //
         // mPicBxRebootWarning
         //
         resources.ApplyResources(mPicBxRebootWarning, "mPicBxRebootWarning");
         mPicBxRebootWarning.Name = "mPicBxRebootWarning";
         mPicBxRebootWarning.TabStop = false;
         //
         // mPanelWarning
         //
         resources.ApplyResources(mPanelWarning, "mPanelWarning");
         mPanelWarning.Controls.Add(lblWarning);
         mPanelWarning.Controls.Add(mPicBxWarning);
         mPanelWarning.Name = "mPanelWarning";
         //
         // lblWarning
         //
         resources.ApplyResources(lblWarning, "lblWarning");
         lblWarning.Name = "lblWarning";
         //
         // mPicBxWarning
         //
         resources.ApplyResources(mPicBxWarning, "mPicBxWarning");
         mPicBxWarning.Name = "mPicBxWarning";
         mPicBxWarning.TabStop = false;
         //
         // PassthroughConfiguration
         //
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(mPanelWarning);
         Controls.Add(mPanelRebootWarning);
         Controls.Add(mlblDeviceInfo);
         Controls.Add(mPanelConfiguration);
         Controls.Add(staticPassthroughConfigHeader);
         Name = "PassthroughConfiguration";
         mPanelConfiguration.ResumeLayout(false);
         flowLayoutPanel1.ResumeLayout(false);
         flowLayoutPanel1.PerformLayout();
         mPanelRebootWarning.ResumeLayout(false);
         mPanelRebootWarning.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)mPicBxRebootWarning).EndInit();
         mPanelWarning.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)mPicBxWarning).EndInit();
         ResumeLayout(false);
      }
   }

   /// <summary>
   /// PCI device classification
   /// </summary>
   public static class PCIClassDescriptor
   {
      /// <summary>
      /// Keys put the PCI base class in the high byte and the subclass in the low byte; for
      /// example, 0x0201 is class 0x02, subclass 0x01, which maps to TokenRingController.
      /// </summary>
      private static readonly Dictionary<short, string> mPCIClassTable = new Dictionary<short, string>();

      // initialize static members
      static PCIClassDescriptor()
      {
         // Runs once before the first use of the class, so each string is resolved from resources
         // at that moment and kept afterwards.
         InitPCIClassTable();
      }

      /// <summary>
      /// Looks up the combined class and subclass value; a key that is not in the table, such as
      /// 0x0C05, returns the fixed, unlocalized text "Unknown".
      /// </summary>
      public static string GetDeviceType(short deviceClass)
      {
         string type = "Unknown";
         if (mPCIClassTable.ContainsKey(deviceClass))
         {
            type = mPCIClassTable[deviceClass];
         }

         return type;
      }

      private static void InitPCIClassTable()
      {
         // Dictionary.Add throws on a duplicate key, so each code may appear only once. Subclass
         // 0x80 is the catch-all "other" entry for its class, as in 0x0280 for other network
         // controllers.
         mPCIClassTable.Add(0x0000, Resource.GetString("HostConfig.PCIPassthru.PreVgaDevice"));
         mPCIClassTable.Add(0x0001, Resource.GetString("HostConfig.PCIPassthru.VgaDevice"));

         mPCIClassTable.Add(0x0100, Resource.GetString("HostConfig.PCIPassthru.ScsiController"));
         mPCIClassTable.Add(0x0101, Resource.GetString("HostConfig.PCIPassthru.IdeController"));
         mPCIClassTable.Add(0x0102, Resource.GetString("HostConfig.PCIPassthru.FloppyDiskController"));
         mPCIClassTable.Add(0x0103, Resource.GetString("HostConfig.PCIPassthru.IpiController"));
         mPCIClassTable.Add(0x0104, Resource.GetString("HostConfig.PCIPassthru.RaidController"));
         mPCIClassTable.Add(0x0180, Resource.GetString("HostConfig.PCIPassthru.MassStorageController"));

         mPCIClassTable.Add(0x0200, Resource.GetString("HostConfig.PCIPassthru.EthernetController"));
         mPCIClassTable.Add(0x0201, Resource.GetString("HostConfig.PCIPassthru.TokenRingController"));
         mPCIClassTable.Add(0x0202, Resource.GetString("HostConfig.PCIPassthru.FddiController"));
         mPCIClassTable.Add(0x0203, Resource.GetString("HostConfig.PCIPassthru.AtmController"));
         mPCIClassTable.Add(0x0280, Resource.GetString("HostConfig.PCIPassthru.NetworkController"));

         mPCIClassTable.Add(0x0300, Resource.GetString("HostConfig.PCIPassthru.VgaCompatController"));
         mPCIClassTable.Add(0x0301, Resource.GetString("HostConfig.PCIPassthru.XgaCompatController"));
         mPCIClassTable.Add(0x0380, Resource.GetString("HostConfig.PCIPassthru.DisplayController"));

         mPCIClassTable.Add(0x0400, Resource.GetString("HostConfig.PCIPassthru.VideoDevice"));
         mPCIClassTable.Add(0x0401, Resource.GetString("HostConfig.PCIPassthru.AudioDevice"));
         mPCIClassTable.Add(0x0480, Resource.GetString("HostConfig.PCIPassthru.MultimediaDevice"));

         mPCIClassTable.Add(0x0500, Resource.GetString("HostConfig.PCIPassthru.RamController"));
         mPCIClassTable.Add(0x0501, Resource.GetString("HostConfig.PCIPassthru.FlashMemoryController"));
         mPCIClassTable.Add(0x0580, Resource.GetString("HostConfig.PCIPassthru.MemoryController"));

         mPCIClassTable.Add(0x0600, Resource.GetString("HostConfig.PCIPassthru.HostPciBridge"));
         mPCIClassTable.Add(0x0601, Resource.GetString("HostConfig.PCIPassthru.PciIsaBridge"));
         mPCIClassTable.Add(0x0602, Resource.GetString("HostConfig.PCIPassthru.PciEisaBridge"));
         mPCIClassTable.Add(0x0603, Resource.GetString("HostConfig.PCIPassthru.PciMicroChannelBridge"));
         mPCIClassTable.Add(0x0604, Resource.GetString("HostConfig.PCIPassthru.PciPciBridge"));
         mPCIClassTable.Add(0x0605, Resource.GetString("HostConfig.PCIPassthru.PciPcmciaBridge"));
         mPCIClassTable.Add(0x0606, Resource.GetString("HostConfig.PCIPassthru.PciNubusBridge"));
         mPCIClassTable.Add(0x0607, Resource.GetString("HostConfig.PCIPassthru.PciCardbusBridge"));
         mPCIClassTable.Add(0x0680, Resource.GetString("HostConfig.PCIPassthru.OtherBridgeType"));

         mPCIClassTable.Add(0x0700, Resource.GetString("HostConfig.PCIPassthru.SerialPort"));
         mPCIClassTable.Add(0x0701, Resource.GetString("HostConfig.PCIPassthru.ParallelPort"));
         mPCIClassTable.Add(0x0780, Resource.GetString("HostConfig.PCIPassthru.CommunicationsDevice"));

         mPCIClassTable.Add(0x0800, Resource.GetString("HostConfig.PCIPassthru.PIC"));
         mPCIClassTable.Add(0x0801, Resource.GetString("HostConfig.PCIPassthru.DmaController"));
         mPCIClassTable.Add(0x0802, Resource.GetString("HostConfig.PCIPassthru.SystemTimer"));
         mPCIClassTable.Add(0x0803, Resource.GetString("HostConfig.PCIPassthru.RtcController"));
         mPCIClassTable.Add(0x0880, Resource.GetString("HostConfig.PCIPassthru.SystemPeripheral"));

         mPCIClassTable.Add(0x0900, Resource.GetString("HostConfig.PCIPassthru.KeyboardController"));
         mPCIClassTable.Add(0x0901, Resource.GetString("HostConfig.PCIPassthru.Digitizer"));
         mPCIClassTable.Add(0x0902, Resource.GetString("HostConfig.PCIPassthru.MouseController"));
         mPCIClassTable.Add(0x0980, Resource.GetString("HostConfig.PCIPassthru.InputController"));

         mPCIClassTable.Add(0x0A00, Resource.GetString("HostConfig.PCIPassthru.GenericDockingStation"));
         mPCIClassTable.Add(0x0A80, Resource.GetString("HostConfig.PCIPassthru.DockingStation"));

         mPCIClassTable.Add(0x0B00, Resource.GetString("HostConfig.PCIPassthru.386Processor"));
         mPCIClassTable.Add(0x0B01, Resource.GetString("HostConfig.PCIPassthru.486Processor"));
         mPCIClassTable.Add(0x0B02, Resource.GetString("HostConfig.PCIPassthru.PentiumProcessor"));
         // Processor subclasses here jump from 0x02 to 0x10, 0x20 and 0x40, so values in between
         // return "Unknown".
         mPCIClassTable.Add(0x0B10, Resource.GetString("HostConfig.PCIPassthru.AlphaProcessor"));
         mPCIClassTable.Add(0x0B20, Resource.GetString("HostConfig.PCIPassthru.PowerPcProcessor"));
         mPCIClassTable.Add(0x0B40, Resource.GetString("HostConfig.PCIPassthru.Coprocessor"));

         mPCIClassTable.Add(0x0C00, Resource.GetString("HostConfig.PCIPassthru.Firewire"));
         mPCIClassTable.Add(0x0C01, Resource.GetString("HostConfig.PCIPassthru.AccessBus"));
         mPCIClassTable.Add(0x0C02, Resource.GetString("HostConfig.PCIPassthru.Ssa"));
         mPCIClassTable.Add(0x0C03, Resource.GetString("HostConfig.PCIPassthru.Usb"));
      }
   }
}
