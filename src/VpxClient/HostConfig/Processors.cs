/*
 * A host configuration page that shows processor, system, BIOS, boot device and CPU power
 * management details for one host. Data arrives on two paths: a property-collector filter set up
 * in RefreshManagedObjectRelatedData feeds OnUpdates with config manager, BIOS, power management
 * and hardware summary changes, while listeners on the host's inventory node push the host summary
 * and hyper-threading info. OnUpdates stacks the optional rows top to bottom, with the boot device
 * row first, then the BIOS rows, then the asset and service tag rows, each section starting at the
 * Y where the one above ended. Two links open modal dialogs that receive the cached scheduler,
 * hyper-threading and boot device data, and the node listeners are removed on cleanup and on
 * dispose.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.Util;
using Vim = Vmomi;
using PC = Vmomi.Core.PropertyCollector;
using VmomiSupport;
using V = QuabeVia;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;
using System.Drawing;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// A page which handles the processors
   /// </summary>
   public class Processors : HostConfigPage
   {
      #region visual modules

      private HeaderLabel headerLabel1;
      private HeaderLabel headerLabel2;
      private HeaderLabel headerLabel3;
      private System.ComponentModel.Container components = null;
      private ConfigSummaryRow mRowModel;
      private ConfigSummaryRow mRowPhysicalProcessors;
      private ConfigSummaryRow mRowProcessorSpeed;
      private ConfigSummaryRow mRowLogicalProcessors;
      private ConfigSummaryRow mRowSystemModel;
      private ConfigSummaryRow mRowSystemManufacturer;
      private ConfigSummaryRow mRowHT;
      private ConfigSummaryRow mRowPowerManagementTechnology;
      private ConfigSummaryRow mRowPowerManagementPolicy;

      #endregion

      #region member fields

      /// <summary>
      /// Latest host summary pushed by the node listener; null until the first push, and
      /// EnableEditLink leaves the edit link alone while it or its Hardware is null.
      /// </summary>
      private Vim.Host.Summary mSummary;
      /// <summary>
      /// Taken from the config manager update; EnableEditLink needs it non-null, and it is handed
      /// to the hyper-threading dialog.
      /// </summary>
      private Vim.Host.CpuSchedulerSystem mCpuScheduler;
      private LinkButton mLinkProperties;
      private ConfigSummaryRow mRowCores;
      /// <summary>
      /// Latest hyper-threading info from the node listener; its Available, Active and Config flags
      /// decide the text of the hyper-threading row and whether the edit link can be enabled.
      /// </summary>
      private Vim.Host.CpuSchedulerSystem.HyperThreadScheduleInfo mHTinfo;
      private Label mHTnotActivelbl;
      private LinkButton mBootOptionsLnk;
      private ConfigSummaryRow mBootDeviceRow;
      private HostSystemNode mHNode;
      private Vim.Host.BootDeviceSystem mBootDeviceSystem;
      private Vim.Host.BIOSInfo mBIOSInfo;
      private Vim.Host.CpuPowerManagementInfo mCpuPowerManagementInfo;
      private Vim.Host.Summary.HardwareSummary mHardwareSummary;
      private ConfigSummaryRow mBIOSVersionRow;
      private ConfigSummaryRow mReleaseDateRow;
      private ConfigSummaryRow mServiceTagRow;
      private ConfigSummaryRow mAssetTagRow;
      /// <summary>
      /// Result of the last boot device query, handed to the boot options dialog.
      /// </summary>
      private Vim.Host.BootDeviceInfo mBootDeviceInfo;
      /// <summary>
      /// Top Y of the asset and service tag section, first taken from the designer position of the
      /// service tag row and later set to the Y just below the BIOS rows.
      /// </summary>
      private int mHardwareSummaryY;
      /// <summary>
      /// Top Y of the BIOS section, first taken from the designer position of the BIOS version row
      /// and later set to the Y just below the boot device row.
      /// </summary>
      private int mBiosInfoY;
      /// <summary>
      /// Fixed starting Y passed to UpdateBootDeviceInfo, which only adds the boot row height to it
      /// and never moves the boot row itself.
      /// </summary>
      private int mBootInfoY = 256;
      /// <summary>
      /// When true, UpdatePowerManagementInfo keeps both power management rows hidden.
      /// </summary>
      private bool mIsEsxVersion41 = false;
      /// <summary>
      /// Used only to turn the current power policy into a localized name.
      /// </summary>
      private V.CatalogManager catalogManager;


      #endregion

      #region constructor

      /// <summary>
      /// constructor
      /// </summary>
      public Processors()
      {
         // Must run first, because every caption and row name below is set on controls that
         // InitializeComponent creates.
         InitializeComponent();

         headerLabel1.Caption = Resource.GetString("HostConfig.Processors.Processors");
         headerLabel2.Caption = Resource.GetString("HostConfig.Processors.General");
         headerLabel3.Caption = Resource.GetString("HostConfig.Processors.System");

         mRowModel.RowName = Resource.GetString("HostConfig.Processors.Model");
         mRowSystemModel.RowName = Resource.GetString("HostConfig.Processors.Model");
         mRowPhysicalProcessors.RowName = Resource.GetString("HostConfig.Processors.PhysicalProcesor");
         mRowProcessorSpeed.RowName = Resource.GetString("HostConfig.Processors.ProcessorSpeed");
         mRowHT.RowName = Resource.GetString("HostConfig.Processors.HyperThreading");
         mRowLogicalProcessors.RowName = Resource.GetString("HostConfig.Processors.LogicalProcessor");
         mRowPowerManagementTechnology.RowName = Resource.GetString("HostConfig.Processors.PowerManagementTechnology");
         mRowPowerManagementPolicy.RowName = Resource.GetString("HostConfig.Processors.PowerManagementPolicy");
         mRowSystemManufacturer.RowName = Resource.GetString("HostConfig.Processors.Manufacturer");
         // Makes the whole link text clickable, not just part of it.
         mLinkProperties.LinkArea = new LinkArea(0, mLinkProperties.Text.Length);
         mRowCores.RowName = Resource.GetString("HostConfig.Processors.ProcessorCores");
         mBootDeviceRow.RowName = Resource.GetString("HostConfig.Processor.BootDeviceName");
         // Captures the designer positions as the starting Y of the tag and BIOS sections before
         // any update moves those rows.
         mHardwareSummaryY = mServiceTagRow.Location.Y;
         mBiosInfoY = mBIOSVersionRow.Location.Y;
         mMinSize = Size;
      }
      #endregion

      #region Public properties, operations and events

      /// <summary>
      /// The source of data
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl result = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();

            // Asks the framework for HostSystem data for this page's context.
            result.AddPropertyId(typeof(Vim.HostSystem));

            return result;
         }
      }

      public bool HasModifyPrivilege
      {
         get
         {
            // False whenever there is no managed object; otherwise the result of the
            // hyper-threading configuration privilege check on the host.
            return null != ManagedObject && Helper.CheckPrivilegeOnEntity(ManagedObject as Vim.ManagedEntity, VmomiSupport.PrivilegeIds.Host.Config.HyperThreading);
         }
      }

      #endregion

      #region Overriden ManagedObject related members

      protected override void RefreshManagedObjectRelatedData()
      {
         // The filter goes in first; the rows hidden below stay hidden until OnUpdates finds a
         // value for them.
         CreateFilter();

         mBootOptionsLnk.Enabled = false;
         mRowPowerManagementTechnology.Visible = false;
         mRowPowerManagementPolicy.Visible = false;
         mReleaseDateRow.Visible = false;
         mBIOSVersionRow.Visible = false;
         mServiceTagRow.Visible = false;
         mAssetTagRow.Visible = false;

         catalogManager = base.ManagedObject.Service.CatalogManager;
         // With no inventory node the method returns here, so no listeners are attached and the
         // summary and hyper-threading rows keep their current values.
         mHNode = (HostSystemNode)mVimContext.Service.Inventory.GetNode(base.ManagedObject);

         if (null == mHNode)
         {
            return;
         }

         if (mHNode.AboutInfo != null)
         {
            // Only checked when about info exists; otherwise the flag keeps its previous value.
            mIsEsxVersion41 = VpxClient.Licensing.Util.IsEsxVersion41(mHNode.AboutInfo.Version); 
         }

         mHNode.SummaryChangeListeners += new V.PropertyChangeListener<HostSystemNode, Vim.Host.Summary>(mHNode_SummaryChangeListeners);
         mHNode.HyperThreadChangeListeners += new V.PropertyChangeListener<HostSystemNode, Vim.Host.CpuSchedulerSystem.HyperThreadScheduleInfo>(mHNode_HyperThreadChangeListeners);
         // Shows the hyper-threading row right away only if info was already cached; otherwise the
         // hyper-threading listener reveals it when info arrives.
         mRowHT.Visible = mHTinfo != null;
      }

      private void CreateFilter()
      {
         // Watches four property paths on the managed object alone; every change to them comes
         // back through OnUpdates.
         PC.FilterSpec filterSpec = PC.FilterSpec.NewInstance();
         PC.ObjectSpec objectSpec = PC.ObjectSpec.NewInstance();
         objectSpec.Obj = base.ManagedObject;
         filterSpec.ObjectSet.Append(objectSpec);

         PC.PropertySpec hostSpec = PC.PropertySpec.NewInstance();
         hostSpec.Type = typeof(Vim.HostSystem);
         hostSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager);
         hostSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.BiosInfo);
         hostSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.CpuPowerManagementInfo);
         hostSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware);
         filterSpec.PropSet.Append(hostSpec);

         base.CreateFilter(filterSpec);
      }

      protected override void OnUpdates(PC.FilterUpdateArray fUpdates)
      {
         // Working copies of the section tops; changes in this batch move them, and the checks
         // after the loop re-lay any section whose top moved.
         int oldBiosInfoY = mBiosInfoY;
         int oldHardwareSummaryY = mHardwareSummaryY;

         // Go thru each of the filter results.
         foreach (PC.FilterUpdate fUpdate in fUpdates)
         {
            foreach (PC.ObjectUpdate oUpdate in fUpdate.ObjectSet)
            {
               // Retrieve an array with the changed objects
               foreach (PC.Change change in oUpdate.ChangeSet)
               {
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager && change.Val != null)
                  {
                     mCpuScheduler = ((Vim.Host.ConfigManager)change.Val).CpuScheduler;

                     mBootDeviceSystem = ((Vim.Host.ConfigManager)change.Val).BootDeviceSystem;

                     // The Y below the boot row becomes the new BIOS top; for example, a boot row
                     // 24 pixels high under the starting Y of 256 gives 280.
                     oldBiosInfoY = UpdateBootDeviceInfo(mBootInfoY);
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.BiosInfo && change.Val != null)
                  {
                     mBIOSInfo = change.Val as Vim.Host.BIOSInfo;

                     // Commits the BIOS top, which may already hold a new value from a config
                     // manager change earlier in this batch.
                     mBiosInfoY = oldBiosInfoY;

                     oldHardwareSummaryY = UpdateBiosInfo(mBiosInfoY);
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware && change.Val != null)
                  {
                     mHardwareSummary = change.Val as Vim.Host.Summary.HardwareSummary;

                     mHardwareSummaryY = oldHardwareSummaryY;

                     UpdateHardwareSummary(mHardwareSummaryY);
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.CpuPowerManagementInfo && change.Val != null)
                  {
                     mCpuPowerManagementInfo = change.Val as Vim.Host.CpuPowerManagementInfo;

                     UpdatePowerManagementInfo();
                  }
               }
            }
         }

         // Handles a boot row change whose batch had no BIOS change, or where the BIOS change came
         // first: the BIOS rows are laid out again at the new top using the stored BIOS info.
         if (oldBiosInfoY != mBiosInfoY)
         {
            mBiosInfoY = oldBiosInfoY;
            oldHardwareSummaryY = UpdateBiosInfo(mBiosInfoY);
         }

         // Moves the tag rows only when the BIOS section's bottom changed and hardware summary
         // data already exists, since UpdateHardwareSummary reads it without a null check.
         if (oldHardwareSummaryY != mHardwareSummaryY)
         {
            mHardwareSummaryY = oldHardwareSummaryY;
            if (mHardwareSummary != null)
            {
               UpdateHardwareSummary(mHardwareSummaryY);
            }
         }
      }

      /// <summary>
      /// Hides both rows first, then shows each one only when its trimmed value is non-empty and
      /// the host is not version 4.1; HardwareSupport and CurrentPolicy must be non-null because
      /// Trim is called on both.
      /// </summary>
      private void UpdatePowerManagementInfo()
      {
         mRowPowerManagementTechnology.Visible = false;
         mRowPowerManagementPolicy.Visible = false;

         if (mCpuPowerManagementInfo != null)
         {
            string hardwareSupport = mCpuPowerManagementInfo.HardwareSupport.Trim();
            string currentPolicy = mCpuPowerManagementInfo.CurrentPolicy.Trim();

            // The technology value is set even when the row stays hidden.
            mRowPowerManagementTechnology.RowValue = hardwareSupport;
            if (!string.IsNullOrEmpty(hardwareSupport) && !mIsEsxVersion41) 
            {
               mRowPowerManagementTechnology.Visible = true;
            }

            if (!string.IsNullOrEmpty(currentPolicy) && !mIsEsxVersion41)
            {
               // A policy of "Custom" gives the catalog key "PowerPolicy.Custom.name".
               string key = string.Format("PowerPolicy.{0}.name", currentPolicy);
               mRowPowerManagementPolicy.RowValue = catalogManager.LocalizedMessageFor(key, null);
               mRowPowerManagementPolicy.Visible = true;
            }
         }
      }

      /// <summary>
      /// Shows the boot link and row only when the config manager reported a boot device system,
      /// and returns the Y below the boot row when it is shown, or topY unchanged when it is not.
      /// </summary>
      private int UpdateBootDeviceInfo(int topY)
      {
         bool visible = (mBootDeviceSystem != null);
         if (visible)
         {
            // The current device is queried, and the Maintenance privilege is checked for the
            // link, only while the host is connected; a disconnected host keeps the link disabled.
            if (base.IsHostConnected)
            {
               GetCurrentBootDevice();
               mBootOptionsLnk.Enabled = Helper.CheckPrivilegeOnEntity((Vim.HostSystem)mManagedObject, VmomiSupport.PrivilegeIds.Host.Config.Maintenance);
            }
            else
            {
               mBootOptionsLnk.Enabled = false;
            }
         }

         mBootOptionsLnk.Visible = visible;
         mBootDeviceRow.Visible = visible;

         // Called here because the scheduler field has just been set from the same config manager
         // update.
         EnableEditLink();

         if (mBootDeviceRow.Visible == true)
            return (topY + mBootDeviceRow.Height);
         else
            return topY;
      }

      /// <summary>
      /// Stacks the BIOS version and release date rows from topY, showing each only when its value
      /// is present, and returns the Y below the last row shown. Rows shown here are hidden again
      /// only by RefreshManagedObjectRelatedData.
      /// </summary>
      private int UpdateBiosInfo(int topY)
      {
         if (mBIOSInfo != null && mBIOSInfo.BiosVersion != null)
         {
            mBIOSVersionRow.Visible = true;
            mBIOSVersionRow.RowValue = mBIOSInfo.BiosVersion;
            mBIOSVersionRow.Location = new Point(0, topY);
            topY += mBIOSVersionRow.Height;
         }

         if (mBIOSInfo != null && mBIOSInfo.ReleaseDate != null)
         {
            mReleaseDateRow.Visible = true;
            mReleaseDateRow.Location = new Point(0, topY);
            topY += mReleaseDateRow.Height;
            DateTime releaseDate = mBIOSInfo.ReleaseDate.Value;
            // The release date is converted to UTC and shown with the default DateTime text format
            // of the current culture.
            DateTime utcReleaseDate = releaseDate.ToUniversalTime();
            mReleaseDateRow.RowValue = utcReleaseDate.ToString();
         }

         return topY;
      }

      /// <summary>
      /// Expects mHardwareSummary to be non-null. Places the asset tag and service tag rows in the
      /// order their entries appear, starting at topY, and returns the Y below the last one placed;
      /// entries with other keys are skipped.
      /// </summary>
      private int UpdateHardwareSummary(int topY)
      {
         if (mHardwareSummary.OtherIdentifyingInfo == null)
         {
            return topY;
         }

         foreach( Vim.Host.SystemIdentificationInfo otherInfo in mHardwareSummary.OtherIdentifyingInfo )
         {
            if (otherInfo.IdentifierType.Key == "AssetTag")
            {
               mAssetTagRow.Visible = true;
               mAssetTagRow.RowValue = otherInfo.IdentifierValue.Trim();
               mAssetTagRow.Location = new Point(0, topY);
               topY += mAssetTagRow.Height;
            }

            // A separate if, not an else, so an entry is matched against both keys; a key that
            // appears twice moves its row to the later position and adds its height twice.
            if (otherInfo.IdentifierType.Key == "ServiceTag")
            {
               mServiceTagRow.Visible = true;
               mServiceTagRow.RowValue = otherInfo.IdentifierValue.Trim();
               mServiceTagRow.Location = new Point(0, topY);
               topY += mServiceTagRow.Height;
            }
            
         }

         return topY;
      }

      private void GetCurrentBootDevice()
      {
         try
         {
            // Asks the host for its boot devices and shows the description of the one whose key
            // equals the current boot device key.
            mBootDeviceInfo = mBootDeviceSystem.QueryBootDevices();

            Vim.Host.BootDeviceSystem.BootDeviceArray bootDevices = mBootDeviceInfo.BootDevices;

            bool flag = false;

            foreach (Vim.Host.BootDeviceSystem.BootDevice bootDevice in bootDevices)
            {
               if (bootDevice.Key == mBootDeviceInfo.CurrentBootDeviceKey)
               {
                  mBootDeviceRow.RowValue = bootDevice.Description;
                  flag = true;
                  break;
               }
            }

            // No matching key shows the no-data text instead.
            if (!flag)
            {
               mBootDeviceRow.RowValue = Resource.GetString("vpxClient.NoData");
            }
         }
         catch (Exception ex)
         {
            // Any failure of the query or lookup is shown in a dialog, and the row keeps its
            // previous value.
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Builds the hyper-threading row text. For example, Active true with Config false gives the
      /// enabled text followed by "(disabled text plus restart text)" and shows the restart
      /// warning; an inactive state also adds the inactive text and shows the extra label.
      /// </summary>
      private void UpdatePage()
      {
         try
         {
            // Unavailable or missing info shows the not-applicable text and disables the edit
            // link.
            if (!(mHTinfo != null && mHTinfo.Available))
            {
               mLinkProperties.Enabled = false;
               mRowHT.RowValue = Resource.GetString("vpxClient.NA");
               return;
            }

            mLinkProperties.Enabled = HasModifyPrivilege && base.IsHostConnected;
            mRowHT.RowValue = mHTinfo.Active ? Resource.GetString("HostConfig.Processors.Enabled")
                                          : Resource.GetString("HostConfig.Processors.Disabled");

            if (mHTinfo.Config != mHTinfo.Active)
            {
               mRowHT.ShowRestartWarning(true);
               mRowHT.RowValue += " (" + (mHTinfo.Config ? Resource.GetString("HostConfig.Processors.Enabled")
                                                       : Resource.GetString("HostConfig.Processors.Disabled")) + " " + Resource.GetString("Processor.Restart") + ")";
            }
            else
            {
               mRowHT.ShowRestartWarning(false);
            }

            if (false == mHTinfo.Active)
            {
               mRowHT.RowValue += " " + Resource.GetString("Processors.HyperThreadingInactive");
               mHTnotActivelbl.Visible = true;
            }
            else
            {
               mHTnotActivelbl.Visible = false;
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Fills the processor and system rows from the summary's hardware data and does nothing
      /// while that data is null.
      /// </summary>
      private void UpdateSummary()
      {
         if (mSummary.Hardware == null)
         {
            return;
         }

         mRowModel.RowValue = mSummary.Hardware.CpuModel;

         // Megahertz become gigahertz with one decimal place, for example 2666 MHz gives 2.666 and
         // is shown as "2.7".
         float GHz = ((float)mSummary.Hardware.CpuMhz) / 1000f;
         mRowProcessorSpeed.RowValue = string.Format(Resource.GetString("HostConfig.Processors.GHz"), GHz.ToString("#.#"));

         mRowPhysicalProcessors.RowValue = mSummary.Hardware.NumCpuPkgs.ToString();
         // Cores per package through integer division, so 8 cores on 2 packages shows 4 and 6
         // cores on 4 packages shows 1.
         mRowCores.RowValue = (mSummary.Hardware.NumCpuCores / mSummary.Hardware.NumCpuPkgs).ToString();
         mRowLogicalProcessors.RowValue = mSummary.Hardware.NumCpuThreads.ToString();
         mRowSystemModel.RowValue = mSummary.Hardware.Model;
         mRowSystemManufacturer.RowValue = mSummary.Hardware.Vendor;
      }

      /// <summary>
      /// Leaves the link unchanged until a summary with hardware data has arrived; after that, the
      /// link needs the privilege, a connected host, a scheduler and available hyper-threading
      /// info.
      /// </summary>
      private void EnableEditLink()
      {
         if (mSummary == null || mSummary.Hardware == null)
         {
            return;
         }

         mLinkProperties.Enabled = HasModifyPrivilege && base.IsHostConnected && (mCpuScheduler != null) && (mHTinfo != null) && (mHTinfo.Available);
      }

      private void mLinkProperties_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         EditProperties();
      }

      private void EditProperties()
      {
         // Processor counts go to the dialog as the strings currently shown in their rows; the
         // dialog result is not checked.
         using (FormProcessors f = new FormProcessors())
         {
            f.Init(mCpuScheduler,
                     mHTinfo,
                     mRowPhysicalProcessors.RowValue,
                     mRowLogicalProcessors.RowValue);
            f.ShowDialog();
         }
      }

      /// <summary>
      /// Removing with new delegate instances still detaches the handlers, because delegates
      /// compare equal when their target and method match.
      /// </summary>
      private void UndoHostNodeHandlers()
      {
         if (ManagedObject == null || mHNode == null)
         {
            return;
         }

         mHNode.SummaryChangeListeners -= new V.PropertyChangeListener<HostSystemNode, Vim.Host.Summary>(mHNode_SummaryChangeListeners);
         mHNode.HyperThreadChangeListeners -= new V.PropertyChangeListener<HostSystemNode, Vim.Host.CpuSchedulerSystem.HyperThreadScheduleInfo>(mHNode_HyperThreadChangeListeners);
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         // Listeners are removed while mHNode still refers to the node; clearing it first would
         // make the guard skip the removal.
         UndoHostNodeHandlers();

         mCpuScheduler = null;
         mLinkProperties.Enabled = false;
         mHNode = null;

         base.CleanupManagedObjectRelatedData();
      }

      #endregion

      #region "Dispose"
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }

            // Also detaches the node listeners so the node no longer calls into this page.
            UndoHostNodeHandlers();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Processors));
         this.headerLabel1 = new HeaderLabel();
         this.headerLabel2 = new HeaderLabel();
         this.headerLabel3 = new HeaderLabel();
         this.mLinkProperties = new LinkButton();
         this.mRowModel = new ConfigSummaryRow();
         this.mRowPhysicalProcessors = new ConfigSummaryRow();
         this.mRowProcessorSpeed = new ConfigSummaryRow();
         this.mRowHT = new ConfigSummaryRow();
         this.mRowLogicalProcessors = new ConfigSummaryRow();
         this.mRowSystemModel = new ConfigSummaryRow();
         this.mRowSystemManufacturer = new ConfigSummaryRow();
         this.mRowCores = new ConfigSummaryRow();
         this.mHTnotActivelbl = new System.Windows.Forms.Label();
         this.mBootOptionsLnk = new LinkButton();
         this.mBootDeviceRow = new ConfigSummaryRow();
         this.mBIOSVersionRow = new ConfigSummaryRow();
         this.mReleaseDateRow = new ConfigSummaryRow();
         this.mServiceTagRow = new ConfigSummaryRow();
         this.mAssetTagRow = new ConfigSummaryRow();
         this.mRowPowerManagementTechnology = new ConfigSummaryRow();
         this.mRowPowerManagementPolicy = new ConfigSummaryRow();
         this.SuspendLayout();
         // 
         // headerLabel1
         // 
         resources.ApplyResources(this.headerLabel1, "headerLabel1");
         this.headerLabel1.BorderStyle_ = HeaderLabel.Style.Line;
         this.headerLabel1.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.headerLabel1.Closed = false;
         this.headerLabel1.Name = "headerLabel1";
         // 
         // headerLabel2
         // 
         resources.ApplyResources(this.headerLabel2, "headerLabel2");
         this.headerLabel2.BorderStyle_ = HeaderLabel.Style.DottedLine;
         this.headerLabel2.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.headerLabel2.Closed = false;
         this.headerLabel2.Name = "headerLabel2";
         // 
         // headerLabel3
         // 
         resources.ApplyResources(this.headerLabel3, "headerLabel3");
         this.headerLabel3.BorderStyle_ = HeaderLabel.Style.DottedLine;
         this.headerLabel3.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.headerLabel3.Closed = false;
         this.headerLabel3.Name = "headerLabel3";
         // 
         // mLinkProperties
         // 
         resources.ApplyResources(this.mLinkProperties, "mLinkProperties");
         this.mLinkProperties.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mLinkProperties.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkProperties.Name = "mLinkProperties";
         this.mLinkProperties.TabStop = true;
         this.mLinkProperties.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkProperties.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkProperties_LinkClicked);
         // 
         // mRowModel
         // 
         resources.ApplyResources(this.mRowModel, "mRowModel");
         this.mRowModel.Name = "mRowModel";
         this.mRowModel.NameLeft = 16;
         this.mRowModel.NameWidth = 250;
         this.mRowModel.RowValue = "--";
         // 
         // mRowPhysicalProcessors
         // 
         resources.ApplyResources(this.mRowPhysicalProcessors, "mRowPhysicalProcessors");
         this.mRowPhysicalProcessors.Name = "mRowPhysicalProcessors";
         this.mRowPhysicalProcessors.NameLeft = 16;
         this.mRowPhysicalProcessors.NameWidth = 250;
         this.mRowPhysicalProcessors.RowValue = "--";
         // 
         // mRowProcessorSpeed
         // 
         resources.ApplyResources(this.mRowProcessorSpeed, "mRowProcessorSpeed");
         this.mRowProcessorSpeed.Name = "mRowProcessorSpeed";
         this.mRowProcessorSpeed.NameLeft = 16;
         this.mRowProcessorSpeed.NameWidth = 250;
         this.mRowProcessorSpeed.RowValue = "--";
         // 
         // mRowHT
         // 
         resources.ApplyResources(this.mRowHT, "mRowHT");
         this.mRowHT.Name = "mRowHT";
         this.mRowHT.NameLeft = 16;
         this.mRowHT.NameWidth = 250;
         this.mRowHT.RowValue = "--";
         // 
         // mRowLogicalProcessors
         // 
         resources.ApplyResources(this.mRowLogicalProcessors, "mRowLogicalProcessors");
         this.mRowLogicalProcessors.Name = "mRowLogicalProcessors";
         this.mRowLogicalProcessors.NameLeft = 16;
         this.mRowLogicalProcessors.NameWidth = 250;
         this.mRowLogicalProcessors.RowValue = "--";
         // 
         // mRowSystemModel
         // 
         resources.ApplyResources(this.mRowSystemModel, "mRowSystemModel");
         this.mRowSystemModel.Name = "mRowSystemModel";
         this.mRowSystemModel.NameLeft = 16;
         this.mRowSystemModel.NameWidth = 250;
         this.mRowSystemModel.RowValue = "--";
         // 
         // mRowSystemManufacturer
         // 
         resources.ApplyResources(this.mRowSystemManufacturer, "mRowSystemManufacturer");
         this.mRowSystemManufacturer.Name = "mRowSystemManufacturer";
         this.mRowSystemManufacturer.NameLeft = 16;
         this.mRowSystemManufacturer.NameWidth = 250;
         this.mRowSystemManufacturer.RowValue = "--";
         // 
         // mRowCores
         // 
         resources.ApplyResources(this.mRowCores, "mRowCores");
         this.mRowCores.Name = "mRowCores";
         this.mRowCores.NameLeft = 16;
         this.mRowCores.NameWidth = 250;
         this.mRowCores.RowValue = "--";
         // 
         // mHTnotActivelbl
         // 
         resources.ApplyResources(this.mHTnotActivelbl, "mHTnotActivelbl");
         this.mHTnotActivelbl.Name = "mHTnotActivelbl";
         // 
         // mBootOptionsLnk
         // 
         resources.ApplyResources(this.mBootOptionsLnk, "mBootOptionsLnk");
         this.mBootOptionsLnk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mBootOptionsLnk.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mBootOptionsLnk.Name = "mBootOptionsLnk";
         this.mBootOptionsLnk.TabStop = true;
         this.mBootOptionsLnk.UseCompatibleTextRendering = true;
         this.mBootOptionsLnk.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mBootOptionsLnk.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mBootOptionsLnk_LinkClicked);
         // 
         // mBootDeviceRow
         // 
         resources.ApplyResources(this.mBootDeviceRow, "mBootDeviceRow");
         this.mBootDeviceRow.Name = "mBootDeviceRow";
         this.mBootDeviceRow.NameLeft = 16;
         this.mBootDeviceRow.NameWidth = 250;
         this.mBootDeviceRow.RowValue = "--";
         // 
         // mBIOSVersionRow
         // 
         resources.ApplyResources(this.mBIOSVersionRow, "mBIOSVersionRow");
         this.mBIOSVersionRow.Name = "mBIOSVersionRow";
         this.mBIOSVersionRow.NameLeft = 16;
         this.mBIOSVersionRow.NameWidth = 250;
         this.mBIOSVersionRow.RowValue = "--";
         // 
         // mReleaseDateRow
         // 
         resources.ApplyResources(this.mReleaseDateRow, "mReleaseDateRow");
         this.mReleaseDateRow.Name = "mReleaseDateRow";
         this.mReleaseDateRow.NameLeft = 16;
         this.mReleaseDateRow.NameWidth = 250;
         this.mReleaseDateRow.RowValue = "--";
         // 
         // mServiceTagRow
         // 
         resources.ApplyResources(this.mServiceTagRow, "mServiceTagRow");
         this.mServiceTagRow.Name = "mServiceTagRow";
         this.mServiceTagRow.NameLeft = 16;
         this.mServiceTagRow.NameWidth = 250;
         this.mServiceTagRow.RowValue = "--";
         // 
         // mAssetTagRow
         // 
         resources.ApplyResources(this.mAssetTagRow, "mAssetTagRow");
         this.mAssetTagRow.Name = "mAssetTagRow";
         this.mAssetTagRow.NameLeft = 16;
         this.mAssetTagRow.NameWidth = 250;
         this.mAssetTagRow.RowValue = "--";
         // 
         // mRowPowerManagementTechnology
         // 
         resources.ApplyResources(this.mRowPowerManagementTechnology, "mRowPowerManagementTechnology");
         this.mRowPowerManagementTechnology.Name = "mRowPowerManagementTechnology";
         this.mRowPowerManagementTechnology.NameLeft = 16;
         this.mRowPowerManagementTechnology.NameWidth = 250;
         this.mRowPowerManagementTechnology.RowValue = "--";
         // 
         // mRowPowerManagementPolicy
         // 
         resources.ApplyResources(this.mRowPowerManagementPolicy, "mRowPowerManagementPolicy");
         this.mRowPowerManagementPolicy.Name = "mRowPowerManagementPolicy";
         this.mRowPowerManagementPolicy.NameLeft = 16;
         this.mRowPowerManagementPolicy.NameWidth = 250;
         this.mRowPowerManagementPolicy.RowValue = "--";
         // 
         // Processors
         // 
         this.Controls.Add(this.mRowPowerManagementPolicy);
         this.Controls.Add(this.mRowPowerManagementTechnology);
         this.Controls.Add(this.mAssetTagRow);
         this.Controls.Add(this.mServiceTagRow);
         this.Controls.Add(this.mReleaseDateRow);
         this.Controls.Add(this.mBIOSVersionRow);
         this.Controls.Add(this.mBootDeviceRow);
         this.Controls.Add(this.mBootOptionsLnk);
         this.Controls.Add(this.mHTnotActivelbl);
         this.Controls.Add(this.mRowCores);
         this.Controls.Add(this.mRowSystemModel);
         this.Controls.Add(this.mRowSystemManufacturer);
         this.Controls.Add(this.mRowLogicalProcessors);
         this.Controls.Add(this.mRowHT);
         this.Controls.Add(this.mRowProcessorSpeed);
         this.Controls.Add(this.mRowPhysicalProcessors);
         this.Controls.Add(this.mRowModel);
         this.Controls.Add(this.mLinkProperties);
         this.Controls.Add(this.headerLabel3);
         this.Controls.Add(this.headerLabel2);
         this.Controls.Add(this.headerLabel1);
         resources.ApplyResources(this, "$this");
         this.Name = "Processors";
         this.ResumeLayout(false);
      }
      #endregion Designer Code

      #region Event Handling

      protected override void SetLinkState()
      {
          // The AND assignment can only turn the link off when the host is disconnected; it never
          // turns it on.
          mLinkProperties.Enabled &= IsHostConnected;

          base.SetLinkState();
      }

      void mHNode_SummaryChangeListeners(HostSystemNode node, Vim.Host.Summary summary)
      {
         // Ignores null and repeated pushes of the same summary object, so the rows are rebuilt
         // only for a new instance.
         if (summary != null && mSummary != summary)
         {
            mSummary = summary;
            UpdateSummary();
            EnableEditLink();
         }
      }

      void mHNode_HyperThreadChangeListeners(HostSystemNode node, Vim.Host.CpuSchedulerSystem.HyperThreadScheduleInfo HTinfo)
      {
         if (HTinfo != null && mHTinfo != HTinfo)
         {
            // Hyper-threading info arriving for the first time also reveals the row that
            // RefreshManagedObjectRelatedData may have hidden.
            mRowHT.Visible = true;
            mHTinfo = HTinfo;
            UpdatePage();
         }
      }

      private void mBootOptionsLnk_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         using (FormBootDeviceOptions form = new FormBootDeviceOptions(mBootDeviceSystem, mBootDeviceInfo, base.ManagedObject as Vim.HostSystem))
         {
            // The current boot device is queried again only after the dialog closes with OK.
            if (form.ShowDialog() == DialogResult.OK)
            {
               GetCurrentBootDevice();
            }
         }
      }
      #endregion
   }
}
