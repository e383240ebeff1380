/*
 * Shows a storage pod's summary: datastore count, capacity, consumed and free space, largest
 * datastore free space, type, VM, disk and snapshot totals, DRS settings, storage capabilities and
 * a command list filtered by privilege. A refresh builds three property collector filters. The pod
 * filter and the per-datastore filter feed OnUpdates, and a filter from pod to datastore to VM
 * feeds OnVMPropertiesUpdates. Per-object numbers live in four dictionaries keyed by Suid, so
 * repeated updates replace values, and each batch recomputes the totals from them.
 * OnFirstVimContext must run before a refresh, because it builds the command list and the handler
 * that the refresh registers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VmomiMeta = VmomiSupport.MetaTypes.Vmomi;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using static VpxClient.Common.UiCommands;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon.Util;
using VpxClient.Common.Controls;

namespace VpxClient.StoragePod.Tabs
{
   /// <summary>
   /// The view derives from ViewData and overrides its first-context, refresh, update, cleanup and
   /// dispose hooks. The base class decides when these hooks run, and each override calls the base
   /// once its own work is done.
   /// </summary>
   public class StoragePodSummaryView : VpxClientCommon.ViewData
   {
      #region non-public members
      /// <summary>
      /// This handler is null until OnFirstVimContext creates it. RefreshManagedObjectRelatedData
      /// registers it for the current pod, and both CleanupManagedObjectRelatedData and
      /// BeforeDispose unregister it.
      /// </summary>
      private QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs> mDisabledMethodHandler;

      /// <summary>
      /// Keyed by datastore Suid, this holds the length of that datastore's Vm array. OnUpdates
      /// sums all values for the VM label, so a datastore that leaves must be removed from here or
      /// it keeps counting.
      /// </summary>
      private readonly Dictionary<string, int> mDatastoreToVMCountMap;
      /// <summary>
      /// Keyed by datastore Suid, this holds the last FreeSpace value received for that datastore.
      /// Only the maximum over all entries is shown.
      /// </summary>
      private readonly Dictionary<string, Int64> mDatastoreToFreeSpaceMap;
      /// <summary>
      /// Keyed by VM Suid, this holds how many VirtualDisk devices the last device list of that VM
      /// contained.
      /// </summary>
      private readonly Dictionary<string, int> mVMToDiskCountMap;
      /// <summary>
      /// Keyed by VM Suid, this holds the number of nodes in that VM's snapshot trees, as counted
      /// by GetTotalSnapshotsCountInTree.
      /// </summary>
      private readonly Dictionary<string, int> mVMToSnapshotCountMap;

      #endregion non-public members

      #region constructors

      /// <summary>
      /// InitializeComponent has to run first, because the panels whose header texts are set below
      /// are created there. The localized strings replace the fixed header texts that the designer
      /// code assigns.
      /// </summary>
      public StoragePodSummaryView()
      {
         InitializeComponent();

         // The maps are readonly and created once here, so they are never null. Cleanup only
         // clears them and never replaces them.
         mDatastoreToVMCountMap = new Dictionary<string, int>();
         mDatastoreToFreeSpaceMap = new Dictionary<string, Int64>();
         mVMToDiskCountMap = new Dictionary<string, int>();
         mVMToSnapshotCountMap = new Dictionary<string, int>();

         mStorageProfilesSlidePanel.HeaderText = Resource.GetString("StoragePBM.SlidePanel.HeaderText.StorageProfiles"); 
         mGeneralSlidePanel.HeaderText = Resource.GetString("vpxClient.StoragePOD.SummaryView.General"); 
         mCommandsSlidePanel.HeaderText = Resource.GetString("vpxClient.StoragePOD.SummaryView.Commands"); 
         mStorageDrsSlidePanel.HeaderText = Resource.GetString("vpxClient.StoragePOD.SummaryView.StorageDRS");
      }

      #endregion constructors

      #region VimContext

      // =======================
      //
      //     VimContext
      //
      // =======================

      /// <summary>
      /// VirtualInfrastructure calls these method when initializing the application.
      /// </summary>
      public override void OnFirstVimContext()
      {
         // The command list has to exist before the handler is created, because the handler hides
         // and shows its items.
         InitCommandList();
         // The handler wraps OnDisabledMethodChange, but it is not registered here. Registration
         // is done per pod in RefreshManagedObjectRelatedData.
         mDisabledMethodHandler = new QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>(OnDisabledMethodChange);
         base.OnFirstVimContext();   
      }

      /// <summary>
      /// Used by the VimContext to determine what data to send.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();

            // Only the StoragePod type is added to the spec. The properties that this view shows
            // come from the filters that RefreshManagedObjectRelatedData builds.
            spec.AddPropertyId(typeof(Vmomi.StoragePod));

            return spec;
         }
      }

      #endregion VimContext

      #region VimClientTab

      // ============================
      //
      //     VimClientTab
      //
      // ============================

      protected override void RefreshManagedObjectRelatedData()
      {
         // An exception in any step skips the steps after it in this block and is shown in a
         // dialog. The base refresh still runs afterwards.
         try
         {
            // The filters are created only when there is a managed object. The handler and profile
            // refresh below still run without one.
            if (ManagedObject != null)
            {
               // CreateStoragePodFilter and CreateVmFilter go through CreateFilter and deliver
               // their changes to OnUpdates. CreateVirtualDeviceFilterSpec registers
               // OnVMPropertiesUpdates as its own callback.
               CreateStoragePodFilter();
               CreateVirtualDeviceFilterSpec();
               CreateVmFilter();

            }
            // Each refresh adds the permissions handler again, and it is removed in
            // CleanupManagedObjectRelatedData and BeforeDispose.
            VIService.PermissionsManager.AddHandler(ManagedObject as Vmomi.StoragePod, mDisabledMethodHandler);            
            // When no managed object is set, this only disables the profiles link, because
            // RefreshStorageProfileData loads capabilities only for a pod.
            RefreshStorageProfileData();
         }
         catch (Exception exc)
         {
            VpxClientCommon.Util.Dialogs.ShowException(exc);
         }

         // The base call sits outside the try block, so it runs whether or not the filter creation
         // above succeeded.
         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// This method is called through mDisabledMethodHandler when the disabled methods of the
      /// registered pod change. It is virtual, so a subclass can add its own reaction and still
      /// call this one.
      /// </summary>
      protected virtual void OnDisabledMethodChange(VmomiSupport.EntityDisabilityUpdateArgs e)
      {
         OnDisabledMethodChangeForCommandsPanel(e);

      }

      /// <summary>
      /// This method receives the batches from both CreateFilter filters. Pod properties and the
      /// datastore VM count and type go through UpdateUI, while datastore FreeSpace is kept in
      /// mDatastoreToFreeSpaceMap and turned into a maximum after the loop.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         try
         {
            // Each datastore's FreeSpace is kept until it changes or the datastore leaves, and the
            // largest of them is shown. For example, free space of 200 GB and 350 GB shows 350 GB.
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fu in fUpdates)
            {
               Vmomi.Core.PropertyCollector.ObjectUpdateArray os = fu.ObjectSet;
               foreach (Vmomi.Core.PropertyCollector.ObjectUpdate ou in os)
               {
                  // A datastore leaving the filter drops its VM count, so the VM total below stops
                  // including it. The ContainsKey check keeps a second leave for the same
                  // datastore harmless.
                  if (ou.Kind_ == Vmomi.Core.PropertyCollector.ObjectUpdate.Kind.leave
                     && ou.Obj != null && ou.Obj is Vmomi.Datastore
                     && mDatastoreToVMCountMap.ContainsKey(ou.Obj.Suid))
                     mDatastoreToVMCountMap.Remove(ou.Obj.Suid);
                  // Dictionary.Remove returns false for a missing key, so no ContainsKey check is
                  // needed before this removal.
                  if (ou.Kind_ == Vmomi.Core.PropertyCollector.ObjectUpdate.Kind.leave && ou.Obj is Vmomi.Datastore)
                     mDatastoreToFreeSpaceMap.Remove(ou.Obj.Suid);

                  foreach (Vmomi.Core.PropertyCollector.Change c in ou.ChangeSet)
                  {
                     // Changes whose paths are not listed in ShouldHandleChange are skipped here,
                     // so they never reach the map or UpdateUI.
                     if (ShouldHandleChange(c))
                     {
                        // FreeSpace is kept here instead of shown in UpdateUI because the label
                        // needs the maximum over all datastores, not the last value received.
                        if (c.Name == VmomiMeta.Datastore.PropertyPath.Summary_.FreeSpace)
                        {
                           // The indexer adds the entry on the first value and overwrites it
                           // later, so each datastore keeps exactly one figure. The value is
                           // unboxed as Int64.
                           mDatastoreToFreeSpaceMap[ou.Obj.Suid] = (Int64)c.Val;
                        }
                        else
                           UpdateUI(c, ou.Obj);
                     }
                  }
               }
            }
            // The maximum starts at zero, so an empty map, for example after every datastore has
            // left, shows a formatted zero instead of the last value.
            Int64 freeSpace = 0;
            foreach (Int64 capturedFreeSpace in mDatastoreToFreeSpaceMap.Values)
               if (capturedFreeSpace > freeSpace)
                  freeSpace = capturedFreeSpace;
            // This uses the same formatting arguments as the pod capacity and free space labels,
            // so the largest free space value reads in the same units.
            mValueDSLargestFreeSpace.Text = EvteTo.CustomControls.Format.Storage(freeSpace, 2, null, null, "B", 1024L);
         }
         catch (Exception e)
         {
            // When an exception is shown here, the maximum may have been computed from a map that
            // was only partly updated by the batch.
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
         // This runs outside the try block, so the VM total is rewritten even when handling the
         // updates threw. It sums the per-datastore Vm.Length values, so a VM stored on two
         // datastores counts twice.
         UpdateLabelsCount(mDatastoreToVMCountMap.Values, mValueVMsLabel);
      }

      /// <summary>
      /// This method is also called by the Refresh command right before
      /// RefreshManagedObjectRelatedData, so that the new filters start from empty maps.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         // Without a managed object nothing is cleared, and the base cleanup is skipped as well.
         if (mManagedObject == null)
            return;

         // The count maps must be cleared together with the labels. Otherwise a new pod's totals
         // would include datastores and VMs from the previous one.
         mDatastoreToVMCountMap.Clear();
         mDatastoreToFreeSpaceMap.Clear();
         mVMToDiskCountMap.Clear();
         mVMToSnapshotCountMap.Clear();
         
         mValueDatastoreLabel.Text = String.Empty;
         mValueCapacityLabel.Text = String.Empty;
         mValueConsumedSpaceLabel.Text = String.Empty;
         mValueFreeSpaceLabel.Text = String.Empty;
         mValueSnapshotsLabel.Text = String.Empty;
         mValueVMsLabel.Text = String.Empty;
         mValueVMDKsLabel.Text = String.Empty;

         mValueIoMetricsLabel.Text = String.Empty;
         mValueAutomationLevelLabel.Text = String.Empty;
         mValueUtilizedSpaceTriggerLabel.Text = String.Empty;
         mValueIoLatencyTriggerLabel.Text = String.Empty;
         // This removal pairs with the AddHandler in RefreshManagedObjectRelatedData for the same
         // pod cast. Without it, a refresh would register the handler once more.
         VIService.PermissionsManager.RemoveHandler(ManagedObject as Vmomi.StoragePod, mDisabledMethodHandler);

         // The base cleanup runs last, after the handler has been removed while ManagedObject
         // still refers to the pod.
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// The permissions handler is removed here as well, for the pod that is current at dispose
      /// time, in the same way as during cleanup.
      /// </summary>
      public override void BeforeDispose()
      {
          base.BeforeDispose();
         VIService.PermissionsManager.RemoveHandler(ManagedObject as Vmomi.StoragePod, mDisabledMethodHandler);
      }

      #endregion VimClient Tab
           
      #region non-public UI Methods

      /// <summary>
      /// Called from OnUpdates for every accepted change except datastore FreeSpace. The mo
      /// parameter is the object that the change belongs to, and it is read only to key the VM
      /// count by datastore Suid.
      /// </summary>
      private void UpdateUI(Vmomi.Core.PropertyCollector.Change change, QuabeVia.ManagedObject mo)
      {
         QuabeVia.PropertyPath propName = change.Name;
         object propVal = change.Val;
         // Null values are ignored, so a property cleared on the server leaves the last shown text
         // in place.
         if (propVal == null)
            return;

         // The pod's datastore count is the length of its ChildEntity array, read through the
         // Folder path on the pod.
         if (propName == ((VmomiMeta.Folder)VmomiMeta.StoragePod.PropertyPath).ChildEntity)
         {
            // A pod with three child datastores shows "3". The label is overwritten on each
            // update, not summed.
            Vmomi.ManagedEntityArray datastores = (Vmomi.ManagedEntityArray)propVal;
            mValueDatastoreLabel.Text = datastores.Count.ToString();
         }
         else if (propName == VmomiMeta.StoragePod.PropertyPath.PodStorageDrsEntry.StorageDrsConfig)
         {
            Vmomi.StorageDrs.ConfigInfo configInfo = propVal as Vmomi.StorageDrs.ConfigInfo;
            UpdateStorageDrsPanel(configInfo);
         }
         else if (propName == VmomiMeta.StoragePod.PropertyPath.Summary_)
         {
            // change.Val is the same object as propVal, so it is already known to be non-null
            // here.
            Vmomi.StoragePod.Summary summary = (Vmomi.StoragePod.Summary)change.Val;
            RefreshDatastoreSummaryData(summary);
         }
         else if (propName == VmomiMeta.Datastore.PropertyPath.Vm.Length)
         {
            // Storing the count under mo.Suid ties it to the datastore that reported it, so a
            // later leave update for that datastore can remove it.
            Int32 count = (Int32)propVal;
            // Stored per datastore by Suid so that repeated updates replace the value instead of
            // adding to it. OnUpdates sums these values for the VM label.
            mDatastoreToVMCountMap[mo.Suid] = count;
         }
         else if (propName == VmomiMeta.Datastore.PropertyPath.Summary_.Type)
         {
            // Each datastore reports its own type, so the label shows the type from the most
            // recent datastore update.
            mValueTypeLabel.Text = ((string)propVal);
         }
      }

      /// <summary>
      /// The pod-level summary is used here, not the per-datastore FreeSpace values, so this free
      /// space is the pod total while mValueDSLargestFreeSpace shows a single datastore.
      /// </summary>
      private void RefreshDatastoreSummaryData(Vmomi.StoragePod.Summary summary)
      {
         // Sizes are formatted with two decimals using 1024-based units.
         mValueCapacityLabel.Text = EvteTo.CustomControls.Format.Storage(summary.Capacity, 2, null, null, "B", 1024L);

         mValueFreeSpaceLabel.Text = EvteTo.CustomControls.Format.Storage(summary.FreeSpace, 2, null, null, "B", 1024L);

         // Consumed space is derived here rather than read from the server. For example, a
         // capacity of 1000 GB with 250 GB free shows 750 GB.
         Int64 consumedSpace = summary.Capacity - summary.FreeSpace;
        mValueConsumedSpaceLabel.Text = EvteTo.CustomControls.Format.Storage(consumedSpace, 2, null, null, "B", 1024L);
      }

      private void UpdateStorageDrsPanel(Vmomi.StorageDrs.ConfigInfo configInfo)
      {
         // PodConfig, SpaceLoadBalanceConfig and IoLoadBalanceConfig are used without null checks.
         // UpdateUI passes configInfo from an "as" cast, so it can be null here.
         Vmomi.StorageDrs.PodConfigInfo podConfigInfo = configInfo.PodConfig;
         // Each boolean is shown as the localized "enabled" or "disabled" text.
         mValueIoMetricsLabel.Text = podConfigInfo.IoLoadBalanceEnabled ? Resource.GetString("enabled") : Resource.GetString("disabled");
         mValueStorageDRS.Text = podConfigInfo.Enabled ? Resource.GetString("enabled") : Resource.GetString("disabled");
         // Behavior strings other than the two that GetDefaultVmBehavior knows leave the
         // automation label empty.
         mValueAutomationLevelLabel.Text = GetDefaultVmBehavior(podConfigInfo.DefaultVmBehavior);

         int? spaceThreshold = podConfigInfo.SpaceLoadBalanceConfig.SpaceUtilizationThreshold;
         // Thresholds are nullable, and FormatNullableInt turns the value into the text placed in
         // the unit format string.
         string spaceUnit = Util.FormatNullableInt(spaceThreshold);
         // The localized unit string is the format template, and the formatted threshold is passed
         // as its only argument.
         mValueUtilizedSpaceTriggerLabel.Text = String.Format(Resource.GetString("StoragePod.Percentage.Unit"), spaceUnit);
         int? latencyThreshold = podConfigInfo.IoLoadBalanceConfig.IoLatencyThreshold;
         string latencyUnit = Util.FormatNullableInt(latencyThreshold);
         mValueIoLatencyTriggerLabel.Text = String.Format(Resource.GetString("StoragePod.Miliseconds.Unit"), latencyUnit);
      }

      /// <summary>
      /// Maps the behavior string to display text. Only "automated" and "manual" are recognised;
      /// any other value, including null, gives an empty string.
      /// </summary>
      private string GetDefaultVmBehavior(string behavior)
      {
         // A C# string switch compares ordinally and is case-sensitive, so "Automated" with a
         // capital letter falls through to the empty string.
         switch (behavior)
         {
            case "automated": return Resource.GetString("StoragePodSummaryView.FullyAuto");
            case "manual": return Resource.GetString("StoragePodSummaryView.Manual");
        }
        return string.Empty;
      }

      #endregion non-public UI Methods

      #region properties

      /// <summary>
      /// Lists every property path the update handlers react to. A path added to a filter must also
      /// be added here, or OnUpdates drops it without a trace.
      /// </summary>
      protected bool ShouldHandleChange(Vmomi.Core.PropertyCollector.Change change)
      {
         QuabeVia.PropertyPath propName = change.Name;

         // The first three paths come from CreateStoragePodFilter and the last three from
         // CreateVmFilter. FreeSpace is accepted here but handled by OnUpdates itself, while the
         // other five reach UpdateUI.
         return propName == ((VmomiMeta.Folder)VmomiMeta.StoragePod.PropertyPath).ChildEntity
             || propName == VmomiMeta.StoragePod.PropertyPath.PodStorageDrsEntry.StorageDrsConfig
             || propName == VmomiMeta.StoragePod.PropertyPath.Summary_
             || propName == VmomiMeta.Datastore.PropertyPath.Vm.Length
             || propName == VmomiMeta.Datastore.PropertyPath.Summary_.Type
             || propName == VmomiMeta.Datastore.PropertyPath.Summary_.FreeSpace;

      }
      
      #endregion properties

      #region non-public Methods

      /// <summary>
      /// Every command is made visible first, then hidden again when the privilege check fails.
      /// This way a command that was hidden earlier reappears once its method is enabled again.
      /// Redraw is switched off during the loop and switched back on before the invalidate, so the
      /// list repaints only once.
      /// </summary>
      private void OnDisabledMethodChangeForCommandsPanel(VmomiSupport.EntityDisabilityUpdateArgs e)
      {
         // Reading Handle creates the window handle if it does not exist yet, so the redraw flag
         // can always be set.
         Helper.SetRedraw(mCommandList.Handle, 0);
         foreach (CommandListItem cmd in mCommandList.Items)
         {
            cmd.Visible = true;
            // The Refresh item carries a string tag, so after being made visible above it is never
            // hidden.
            if (cmd.Tag is CommandListItemInfo)
            {
               QuabeVia.MethodName method = ((CommandListItemInfo)cmd.Tag).Method;
               ArrayList privilege = ((CommandListItemInfo)cmd.Tag).Privilege;

               // The disabled methods come from the event and the method and privilege from the
               // item's tag. A false result hides only this item.
               if (Helper.HasPrivilege((Vmomi.ManagedEntity)this.mManagedObject, e.DisabledMethods, method, privilege) == false)
               {
                  cmd.Visible = false;
               }
            }
         }

         // Items are laid out before ShrinkWrap, so the panel is sized from the layout of the
         // items that are now visible.
         mCommandList.LayoutItems();
         mCommandsSlidePanel.ShrinkWrap();
         Helper.SetRedraw(mCommandList.Handle, 1);
         mCommandList.Invalidate(true);
      }

      /// <summary>
      /// The image indexes 0, 1 and 2 used by the items must match the order in which the icons are
      /// added. The Refresh item is tagged with the string "Refresh", while the others carry a
      /// CommandListItemInfo holding the method and privilege that
      /// OnDisabledMethodChangeForCommandsPanel checks.
      /// </summary>
      private void InitCommandList()
      {
         try
         {
            //To remove the flickering.
            Helper.SetRedraw(mCommandList.Handle, 0);

            // Create the imagelist.
            ImageList imageList = new ImageList();
            // Each icon is drawn at 16 by 16 pixels with 16-bit color depth.
            imageList.ImageSize = new Size(16, 16);
            imageList.ColorDepth = ColorDepth.Depth16Bit;
            imageList.Images.Add(Resource.GetImage("icons/refresh"));
            imageList.Images.Add(Resource.GetImage("icons/datastore-pod-edit"));
            imageList.Images.Add(Resource.GetImage("icons/datastore_add"));
            mCommandList.ImageList = imageList;

            // The Refresh item is matched in OnCommandListItemClicked by its "Refresh" tag, so the
            // tag string and the check there must stay equal.
            mCommandList.Items.Add(Resource.GetString("vpxClient.Refresh"), 0, "Refresh");
            // This item's method is ConfigureStorageDrsForPod. A click on it opens the pod edit
            // command, and its visibility depends on the pod Config privilege.
            mCommandList.Items.Add(Resource.GetString("StoragePodSummaryView.EditStoragePodLink"), 1, new CommandListItemInfo(VmomiMeta.StorageResourceManager.ConfigureStorageDrsForPod,
                 VmomiSupport.PrivilegeIds.StoragePod.Config));
            // This item's method is MoveInto. A click on it opens AddStorageForm for the pod, and
            // it needs the same Config privilege as the edit item.
            mCommandList.Items.Add(Resource.GetString("StoragePodSummaryView.AddStorageLink"), 2, new CommandListItemInfo(VmomiMeta.StoragePod.MoveInto,
                 VmomiSupport.PrivilegeIds.StoragePod.Config));
            // This method is called from OnFirstVimContext, so the click handler is attached once
            // per first context.
            mCommandList.ItemClicked += OnCommandListItemClicked;

            mCommandList.LayoutItems();

            mCommandsSlidePanel.ShrinkWrap();

            Helper.SetRedraw(mCommandList.Handle, 1);
            mCommandList.Invalidate(true);
            mCommandsSlidePanel.Controls.Add(this.mCommandList);
         }
         catch (Exception e)
         {
            // Any failure while the list is built is only traced, so the view still appears,
            // possibly with an incomplete command list.
            Log.Trace(e);
         }
      }

      private void mDrsTroubleshootingGuideLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Opens a help topic chosen by these fixed arguments. Nothing from the pod is passed.
         VmHelp.ShowHTMLHelp("index.html", "DRS51", "IDH_TSMAIN", "drs_troubleshooting");
      }

      private void OnCommandListItemClicked(object sender, CommandListItem item)
      {
         // podObj is null when ManagedObject is not a StoragePod, and it is passed to the form or
         // the edit command as it is.
         Vmomi.StoragePod podObj = this.ManagedObject as Vmomi.StoragePod;

         if (item.Tag is CommandListItemInfo)
         {
            CommandListItemInfo cliInfo = (CommandListItemInfo)item.Tag;
            QuabeVia.MethodName method = cliInfo.Method;
            if (method == VmomiMeta.StoragePod.MoveInto)
            {
               // The using block disposes the form once the modal dialog has closed.
               using (AddStorageForm popUp = new AddStorageForm(podObj))
               {
                  popUp.ShowDialog();
               }
            }
            else if (method == VmomiMeta.StorageResourceManager.ConfigureStorageDrsForPod)
            {
               VpxClient.Common.UiCommands.StoragePod.Edit(podObj);
            }
         }
         else if (item.Tag.Equals("Refresh"))
         {
            // Cleanup runs first, so the maps and labels are emptied and the handler is removed
            // before the refresh builds the filters and adds the handler again.
            this.CleanupManagedObjectRelatedData();
            this.RefreshManagedObjectRelatedData();
         }

      }

      private void CreateStoragePodFilter()
      {
         Vmomi.Core.PropertyCollector.FilterSpec filter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec oSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         // The pod is the root object of this filter, and the traversal below extends it to the
         // pod's child entities.
         oSpec.Obj = this.ManagedObject as Vmomi.StoragePod;

         // This traversal follows the pod's ChildEntity, so that the pod's own properties and the
         // objects it contains can be reported by this filter.
         Vmomi.Core.PropertyCollector.TraversalSpec hostToVMs = QuabeVia.Utils.PropertyCollectorOps.ToTraversalSpec(
                 ((VmomiMeta.Folder)VmomiMeta.StoragePod.PropertyPath).ChildEntity);

         // These three paths are the first three that ShouldHandleChange accepts. A new path added
         // here must be listed there too.
         Vmomi.Core.PropertyCollector.PropertySpecArray propSpecs = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(
             ((VmomiMeta.Folder)VmomiMeta.StoragePod.PropertyPath).ChildEntity,
             VmomiMeta.StoragePod.PropertyPath.PodStorageDrsEntry.StorageDrsConfig,
             VmomiMeta.StoragePod.PropertyPath.Summary_);

         oSpec.SelectSet.Append(hostToVMs);
         filter.ObjectSet.Append(oSpec);

         // PropSet is replaced by the built array here, while CreateVmFilter appends to the
         // existing set.
         filter.PropSet = propSpecs;
         CreateFilter(filter);
      }

      /// <summary>
      /// Watches each datastore in the pod for its VM count, free space and type. These changes
      /// arrive in OnUpdates, which is why ShouldHandleChange lists Datastore paths.
      /// </summary>
      private void CreateVmFilter()
      {
         Vmomi.StoragePod podObj = this.ManagedObject as Vmomi.StoragePod;

         Vmomi.Core.PropertyCollector.FilterSpec filter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = podObj;
         Vmomi.Core.PropertyCollector.TraversalSpec hostToVMs = QuabeVia.Utils.PropertyCollectorOps.ToTraversalSpec(
             ((VmomiMeta.Folder)VmomiMeta.StoragePod.PropertyPath).ChildEntity);

         objectSpec.SelectSet.Append(hostToVMs);
         filter.ObjectSet.Append(objectSpec);

         Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();

         // With Type set to Datastore, these three paths are read from each datastore reached
         // through ChildEntity and not from the pod itself.
         propSpec.Type = typeof(Vmomi.Datastore);
         propSpec.PathSet.Append(VmomiMeta.Datastore.PropertyPath.Vm.Length);
         propSpec.PathSet.Append(VmomiMeta.Datastore.PropertyPath.Summary_.FreeSpace);
         propSpec.PathSet.Append(VmomiMeta.Datastore.PropertyPath.Summary_.Type);

         // This filter asks for no pod properties, only datastore properties, so its updates carry
         // the three Datastore paths that OnUpdates handles.
         filter.PropSet.Append(propSpec);

         CreateFilter(filter);
      }

      /// <summary>
      /// Builds a two-step traversal, from the pod to its datastores and from each datastore to its
      /// VMs. It reads each VM's devices and root snapshot list, and its updates go to
      /// OnVMPropertiesUpdates instead of OnUpdates.
      /// </summary>
      private void CreateVirtualDeviceFilterSpec()
      {
         Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         Vmomi.StoragePod podMo = this.ManagedObject as Vmomi.StoragePod;
         Vmomi.Core.PropertyCollector.ObjectSpec podOSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         podOSpec.Obj = podMo;
         filterSpec.ObjectSet.Append(podOSpec);

         // The traversal specs are built by hand because the second hop has to be nested inside
         // the first, which the ToTraversalSpec helper used by the other filters does not show.
         Vmomi.Core.PropertyCollector.TraversalSpec datastoreTravSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         datastoreTravSpec.Type = typeof(Vmomi.StoragePod);
         datastoreTravSpec.Path = ((VmomiMeta.Folder)VmomiMeta.StoragePod.PropertyPath).ChildEntity;
         podOSpec.SelectSet.Append(datastoreTravSpec);

         Vmomi.Core.PropertyCollector.TraversalSpec vmTravSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         vmTravSpec.Type = typeof(Vmomi.Datastore);
         vmTravSpec.Path = VmomiMeta.Datastore.PropertyPath.Vm;
         // Appending vmTravSpec to the datastore spec, rather than to the pod object spec, makes
         // the traversal go from pod to datastore to VM.
         datastoreTravSpec.SelectSet.Append(vmTravSpec);

         Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         // Only VirtualMachine properties are requested. The device list feeds the disk count and
         // the root snapshot list feeds the snapshot count.
         propSpec.Type = typeof(Vmomi.VirtualMachine);
         propSpec.PathSet.Append(VmomiMeta.VirtualMachine.PropertyPath.Config.Hardware.Device);
         propSpec.PathSet.Append(VmomiMeta.VirtualMachine.PropertyPath.Snapshot.RootSnapshotList);

         filterSpec.PropSet.Append(propSpec);

         // Unlike CreateFilter used by the other two filters, this call registers
         // OnVMPropertiesUpdates as the update callback, so these changes never pass through
         // OnUpdates or ShouldHandleChange.
         this.mVimContext.Service.UpdatesManager.CreateFilter(AsyncError.FilterCreationHandler, filterSpec, false, OnVMPropertiesUpdates);
      }

      protected void OnVMPropertiesUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fu in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray os = fu.ObjectSet;
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate ou in os)
            {
               // Any object in the update that is not a VirtualMachine ends the whole method at
               // once. When that happens, the remaining updates and the disk and snapshot label
               // refresh below are skipped for that call.
               Vmomi.VirtualMachine vm = null;
               if (ou.Obj != null && ou.Obj is Vmomi.VirtualMachine)
                  vm = (Vmomi.VirtualMachine)ou.Obj;
               else
                  return;

               // A VM that leaves loses both of its counts, so the totals written after the loop
               // no longer include it.
               if (ou.Kind_ == Vmomi.Core.PropertyCollector.ObjectUpdate.Kind.leave)
               {
                  if (mVMToDiskCountMap.ContainsKey(ou.Obj.Suid))
                     mVMToDiskCountMap.Remove(ou.Obj.Suid);
                  if (mVMToSnapshotCountMap.ContainsKey(ou.Obj.Suid))
                     mVMToSnapshotCountMap.Remove(ou.Obj.Suid);
               }

               foreach (Vmomi.Core.PropertyCollector.Change c in ou.ChangeSet)
               {
                  if (c.Name == VmomiMeta.VirtualMachine.PropertyPath.Config.Hardware.Device)
                  {
                     // The count is reset to zero before the devices are counted, because a later
                     // device list replaces the earlier one and must not add to it. A null or
                     // non-array value leaves the VM at zero disks.
                     mVMToDiskCountMap[vm.Suid] = 0;
                     // Only VirtualDisk devices are counted. For example, a VM with two disks, one
                     // network adapter and one CD drive gets 2.
                     Vmomi.Vm.Device.VirtualDeviceArray propVal = c.Val as Vmomi.Vm.Device.VirtualDeviceArray;
                     if (propVal != null)
                     {
                        foreach (Vmomi.Vm.Device.VirtualDevice device in propVal)
                        {
                           if (device is Vmomi.Vm.Device.VirtualDisk)
                              mVMToDiskCountMap[vm.Suid]++;
                        }
                     }
                  }
                  else if (c.Name == VmomiMeta.VirtualMachine.PropertyPath.Snapshot.RootSnapshotList)
                  {
                     // The snapshot count is reset on each change, the same way as the disks, so
                     // an empty snapshot list gives zero rather than a stale count.
                     mVMToSnapshotCountMap[vm.Suid] = 0;
                     Vmomi.Vm.SnapshotTreeArray treesArray = c.Val as Vmomi.Vm.SnapshotTreeArray;
                     if (treesArray != null)
                        mVMToSnapshotCountMap[vm.Suid] = GetTotalSnapshotsCountInTree(treesArray);
                  }
               }
            }
         }
         // The totals are recomputed from the maps after each batch, so every label always shows
         // the sum over all VMs seen so far.
         UpdateLabelsCount(mVMToDiskCountMap.Values, mValueVMDKsLabel);
         UpdateLabelsCount(mVMToSnapshotCountMap.Values, mValueSnapshotsLabel);
      }

      /// <summary>
      /// Counts every node in the snapshot forest by recursion: one for each tree, plus all of its
      /// descendants. For example, two roots where the first has one child, and that child has one
      /// child, give 4.
      /// </summary>
      private int GetTotalSnapshotsCountInTree(Vmomi.Vm.SnapshotTreeArray snapshotTreeArray)
      {
         int count = 0;
         foreach (Vmomi.Vm.SnapshotTree tree in snapshotTreeArray)
         {
            count++;
            // A null or empty child list ends the recursion for that tree, and the tree itself
            // still counts as one.
            if (tree.ChildSnapshotList != null && tree.ChildSnapshotList.Count > 0)
            {
               count += GetTotalSnapshotsCountInTree(tree.ChildSnapshotList);
            }
         }
         return count;
      }

      /// <summary>
      /// Sums all per-object counts and writes the total to the label. An empty collection shows
      /// "0".
      /// </summary>
      private void UpdateLabelsCount(IEnumerable<int> counts, Label labelToUpdate)
      {
         // The total is an int, and the counts are added in whatever order the collection yields
         // them.
         int totalCount = 0;
         foreach (int count in counts)
            totalCount += count;
         labelToUpdate.Text = totalCount.ToString();
      }

      private void RefreshStorageProfileData()
      {
         // The link stays disabled while the capabilities load.
         // mPodCapabilitiesControl_StorageCapabilitiesLoaded enables it again only if the user has
         // the view privilege.
         mStorageProfilesLinkLabel.Enabled = false;

         // For any other object, or none, the link simply stays disabled and no capabilities are
         // loaded.
         if (ManagedObject is Vmomi.StoragePod)
         {
            // Loading finishes through the StorageCapabilitiesLoaded event, which
            // InitializeComponent wires to mPodCapabilitiesControl_StorageCapabilitiesLoaded.
            mPodCapabilitiesControl.LoadStorageCapabilitiesForPod((Vmomi.StoragePod)this.ManagedObject);
         }
      }

      private void mStorageProfilesLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
            // A click reloads the capabilities and leaves the link disabled until the loaded event
            // enables it again.
            RefreshStorageProfileData();
      }


      private void mPodCapabilitiesControl_StorageCapabilitiesLoaded(object sender, EventArgs e)
      {
         // The link is enabled only when HasViewPrivilege returns true for the current service.
         // Otherwise it stays disabled after the load.
         mStorageProfilesLinkLabel.Enabled = VpxClient.StoragePBM.StoragePbmUtil.HasViewPrivilege(base.VIService);
      }


      #endregion non-public Methods


      #region Component Designer generated code

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoragePodSummaryView));
         this.mLeftPlaceHolderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mCommandsSlidePanel = new EvteTo.CustomControls.SlidePanel();
         this.mCommandList = new EvteTo.CustomControls.CommandList();
         this.mGeneralSlidePanel = new EvteTo.CustomControls.SlidePanel();
         this.mGeneralTblLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mStaticSnapshotsLabel = new System.Windows.Forms.Label();
         this.mValueSnapshotsLabel = new System.Windows.Forms.Label();
         this.mValueDatastoreLabel = new System.Windows.Forms.Label();
         this.mStaticCapacityLabel = new System.Windows.Forms.Label();
         this.mValueCapacityLabel = new System.Windows.Forms.Label();
         this.mStaticConsumedSpaceLabel = new System.Windows.Forms.Label();
         this.mValueConsumedSpaceLabel = new System.Windows.Forms.Label();
         this.mValueFreeSpaceLabel = new System.Windows.Forms.Label();
         this.mStaticFreeSpaceLabel = new System.Windows.Forms.Label();
         this.mStaticVMsLabel = new System.Windows.Forms.Label();
         this.mValueVMsLabel = new System.Windows.Forms.Label();
         this.mValueVMDKsLabel = new System.Windows.Forms.Label();
         this.mStaticVmdkLabel = new System.Windows.Forms.Label();
         this.mStaticDatastoresLabel = new System.Windows.Forms.Label();
         this.mStaticTypeLabel = new System.Windows.Forms.Label();
         this.mValueTypeLabel = new System.Windows.Forms.Label();
         this.mRightPlaceHolderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mStorageProfilesSlidePanel = new EvteTo.CustomControls.SlidePanel();
         this.mStorageProfilesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mStorageProfilesLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mPodCapabilitiesControl = new VpxClient.StoragePBM.StorageCapabilies.DatastoreCapabilitiesControl();
         this.mStorageDrsSlidePanel = new EvteTo.CustomControls.SlidePanel();
         this.mStorageDrsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mValueIoMetricsLabel = new System.Windows.Forms.Label();
         this.mStaticAutomationLevel = new System.Windows.Forms.Label();
         this.mValueAutomationLevelLabel = new System.Windows.Forms.Label();
         this.mValueIoLatencyTriggerLabel = new System.Windows.Forms.Label();
         this.mStaticIoLatencyTriggerLabel = new System.Windows.Forms.Label();
         this.mDrsTroubleshootingGuideLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mValueUtilizedSpaceTriggerLabel = new System.Windows.Forms.Label();
         this.mStaticUtilizedSpaceTriggerLabel = new System.Windows.Forms.Label();
         this.mStaticStorageDRS = new System.Windows.Forms.Label();
         this.mValueStorageDRS = new System.Windows.Forms.Label();
         this.mStaticIoMetricsLabel = new System.Windows.Forms.Label();
         this.mStaticDSLargestFreeSpace = new System.Windows.Forms.Label();
         this.mValueDSLargestFreeSpace = new System.Windows.Forms.Label();
         this.mLeftPlaceHolderTableLayoutPanel.SuspendLayout();
         this.mCommandsSlidePanel.SuspendLayout();
         this.mGeneralSlidePanel.SuspendLayout();
         this.mGeneralTblLayout.SuspendLayout();
         this.mRightPlaceHolderTableLayoutPanel.SuspendLayout();
         this.mStorageProfilesSlidePanel.SuspendLayout();
         this.mStorageProfilesTableLayoutPanel.SuspendLayout();
         this.mStorageDrsSlidePanel.SuspendLayout();
         this.mStorageDrsTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLeftPlaceHolderTableLayoutPanel
         // 
         resources.ApplyResources(this.mLeftPlaceHolderTableLayoutPanel, "mLeftPlaceHolderTableLayoutPanel");
         this.mLeftPlaceHolderTableLayoutPanel.Controls.Add(this.mCommandsSlidePanel, 0, 1);
         this.mLeftPlaceHolderTableLayoutPanel.Controls.Add(this.mGeneralSlidePanel, 0, 0);
         this.mLeftPlaceHolderTableLayoutPanel.Name = "mLeftPlaceHolderTableLayoutPanel";
         // 
         // mCommandsSlidePanel
         // 
         resources.ApplyResources(this.mCommandsSlidePanel, "mCommandsSlidePanel");
         this.mCommandsSlidePanel.BackColor = System.Drawing.Color.White;
         this.mCommandsSlidePanel.Controls.Add(this.mCommandList);
         this.mCommandsSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mCommandsSlidePanel.HeaderLink = null;
         this.mCommandsSlidePanel.HeaderText = "Commands";
         this.mCommandsSlidePanel.Loading = false;
         this.mCommandsSlidePanel.Name = "mCommandsSlidePanel";
         this.mCommandsSlidePanel.SlideDownOnCollapse = false;
         // 
         // mCommandList
         // 
         this.mCommandList.BackColor = System.Drawing.Color.White;
         this.mCommandList.ImageList = null;
         resources.ApplyResources(this.mCommandList, "mCommandList");
         this.mCommandList.Name = "mCommandList";
         // 
         // mGeneralSlidePanel
         // 
         resources.ApplyResources(this.mGeneralSlidePanel, "mGeneralSlidePanel");
         this.mGeneralSlidePanel.BackColor = System.Drawing.Color.White;
         this.mGeneralSlidePanel.Controls.Add(this.mGeneralTblLayout);
         this.mGeneralSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mGeneralSlidePanel.HeaderLink = null;
         this.mGeneralSlidePanel.HeaderText = "General";
         this.mGeneralSlidePanel.Loading = false;
         this.mGeneralSlidePanel.Name = "mGeneralSlidePanel";
         this.mGeneralSlidePanel.SlideDownOnCollapse = false;
         // 
         // mGeneralTblLayout
         // 
         resources.ApplyResources(this.mGeneralTblLayout, "mGeneralTblLayout");
         this.mGeneralTblLayout.Controls.Add(this.mStaticDSLargestFreeSpace, 0, 4);
         this.mGeneralTblLayout.Controls.Add(this.mStaticSnapshotsLabel, 0, 9);
         this.mGeneralTblLayout.Controls.Add(this.mValueSnapshotsLabel, 1, 9);
         this.mGeneralTblLayout.Controls.Add(this.mValueDatastoreLabel, 1, 0);
         this.mGeneralTblLayout.Controls.Add(this.mStaticCapacityLabel, 0, 1);
         this.mGeneralTblLayout.Controls.Add(this.mValueCapacityLabel, 1, 1);
         this.mGeneralTblLayout.Controls.Add(this.mStaticConsumedSpaceLabel, 0, 2);
         this.mGeneralTblLayout.Controls.Add(this.mValueConsumedSpaceLabel, 1, 2);
         this.mGeneralTblLayout.Controls.Add(this.mValueFreeSpaceLabel, 1, 3);
         this.mGeneralTblLayout.Controls.Add(this.mStaticFreeSpaceLabel, 0, 3);
         this.mGeneralTblLayout.Controls.Add(this.mStaticVMsLabel, 0, 7);
         this.mGeneralTblLayout.Controls.Add(this.mValueVMsLabel, 1, 7);
         this.mGeneralTblLayout.Controls.Add(this.mValueVMDKsLabel, 1, 8);
         this.mGeneralTblLayout.Controls.Add(this.mStaticVmdkLabel, 0, 8);
         this.mGeneralTblLayout.Controls.Add(this.mStaticDatastoresLabel, 0, 0);
         this.mGeneralTblLayout.Controls.Add(this.mStaticTypeLabel, 0, 5);
         this.mGeneralTblLayout.Controls.Add(this.mValueTypeLabel, 1, 5);
         this.mGeneralTblLayout.Controls.Add(this.mValueDSLargestFreeSpace, 1, 4);
         this.mGeneralTblLayout.Name = "mGeneralTblLayout";
         // 
         // mStaticSnapshotsLabel
         // 
         resources.ApplyResources(this.mStaticSnapshotsLabel, "mStaticSnapshotsLabel");
         this.mStaticSnapshotsLabel.Name = "mStaticSnapshotsLabel";
         // 
         // mValueSnapshotsLabel
         // 
         resources.ApplyResources(this.mValueSnapshotsLabel, "mValueSnapshotsLabel");
         this.mValueSnapshotsLabel.Name = "mValueSnapshotsLabel";
         // 
         // mValueDatastoreLabel
         // 
         resources.ApplyResources(this.mValueDatastoreLabel, "mValueDatastoreLabel");
         this.mValueDatastoreLabel.Name = "mValueDatastoreLabel";
         // 
         // mStaticCapacityLabel
         // 
         resources.ApplyResources(this.mStaticCapacityLabel, "mStaticCapacityLabel");
         this.mStaticCapacityLabel.Name = "mStaticCapacityLabel";
         // 
         // mValueCapacityLabel
         // 
         resources.ApplyResources(this.mValueCapacityLabel, "mValueCapacityLabel");
         this.mValueCapacityLabel.Name = "mValueCapacityLabel";
         // 
         // mStaticConsumedSpaceLabel
         // 
         resources.ApplyResources(this.mStaticConsumedSpaceLabel, "mStaticConsumedSpaceLabel");
         this.mStaticConsumedSpaceLabel.Name = "mStaticConsumedSpaceLabel";
         // 
         // mValueConsumedSpaceLabel
         // 
         resources.ApplyResources(this.mValueConsumedSpaceLabel, "mValueConsumedSpaceLabel");
         this.mValueConsumedSpaceLabel.Name = "mValueConsumedSpaceLabel";
         // 
         // mValueFreeSpaceLabel
         // 
         resources.ApplyResources(this.mValueFreeSpaceLabel, "mValueFreeSpaceLabel");
         this.mValueFreeSpaceLabel.Name = "mValueFreeSpaceLabel";
         // 
         // mStaticFreeSpaceLabel
         // 
         resources.ApplyResources(this.mStaticFreeSpaceLabel, "mStaticFreeSpaceLabel");
         this.mStaticFreeSpaceLabel.Name = "mStaticFreeSpaceLabel";
         // 
         // mStaticVMsLabel
         // 
         resources.ApplyResources(this.mStaticVMsLabel, "mStaticVMsLabel");
         this.mStaticVMsLabel.Name = "mStaticVMsLabel";
         // 
         // mValueVMsLabel
         // 
         resources.ApplyResources(this.mValueVMsLabel, "mValueVMsLabel");
         this.mValueVMsLabel.Name = "mValueVMsLabel";
         // 
         // mValueVMDKsLabel
         // 
         resources.ApplyResources(this.mValueVMDKsLabel, "mValueVMDKsLabel");
         this.mValueVMDKsLabel.Name = "mValueVMDKsLabel";
         // 
         // mStaticVmdkLabel
         // 
         resources.ApplyResources(this.mStaticVmdkLabel, "mStaticVmdkLabel");
         this.mStaticVmdkLabel.Name = "mStaticVmdkLabel";
         // 
         // mStaticDatastoresLabel
         // 
         resources.ApplyResources(this.mStaticDatastoresLabel, "mStaticDatastoresLabel");
         this.mStaticDatastoresLabel.Name = "mStaticDatastoresLabel";
         // 
         // mStaticTypeLabel
         // 
         resources.ApplyResources(this.mStaticTypeLabel, "mStaticTypeLabel");
         this.mStaticTypeLabel.Name = "mStaticTypeLabel";
         // 
         // mValueTypeLabel
         // 
         resources.ApplyResources(this.mValueTypeLabel, "mValueTypeLabel");
         this.mValueTypeLabel.Name = "mValueTypeLabel";
         // 
         // mRightPlaceHolderTableLayoutPanel
         // 
         resources.ApplyResources(this.mRightPlaceHolderTableLayoutPanel, "mRightPlaceHolderTableLayoutPanel");
         this.mRightPlaceHolderTableLayoutPanel.Controls.Add(this.mStorageProfilesSlidePanel, 0, 1);
         this.mRightPlaceHolderTableLayoutPanel.Controls.Add(this.mStorageDrsSlidePanel, 0, 0);
         this.mRightPlaceHolderTableLayoutPanel.Name = "mRightPlaceHolderTableLayoutPanel";
         // 
         // mStorageProfilesSlidePanel
         // 
         resources.ApplyResources(this.mStorageProfilesSlidePanel, "mStorageProfilesSlidePanel");
         this.mStorageProfilesSlidePanel.BackColor = System.Drawing.Color.White;
         this.mStorageProfilesSlidePanel.Controls.Add(this.mStorageProfilesTableLayoutPanel);
         this.mStorageProfilesSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mStorageProfilesSlidePanel.HeaderLink = null;
         this.mStorageProfilesSlidePanel.HeaderText = "Storage Profiles";
         this.mStorageProfilesSlidePanel.Loading = false;
         this.mStorageProfilesSlidePanel.Name = "mStorageProfilesSlidePanel";
         this.mStorageProfilesSlidePanel.SlideDownOnCollapse = false;
         // 
         // mStorageProfilesTableLayoutPanel
         // 
         resources.ApplyResources(this.mStorageProfilesTableLayoutPanel, "mStorageProfilesTableLayoutPanel");
         this.mStorageProfilesTableLayoutPanel.Controls.Add(this.mStorageProfilesLinkLabel, 0, 0);
         this.mStorageProfilesTableLayoutPanel.Controls.Add(this.mPodCapabilitiesControl, 0, 1);
         this.mStorageProfilesTableLayoutPanel.Name = "mStorageProfilesTableLayoutPanel";
         // 
         // mStorageProfilesLinkLabel
         // 
         resources.ApplyResources(this.mStorageProfilesLinkLabel, "mStorageProfilesLinkLabel");
         this.mStorageProfilesLinkLabel.Name = "mStorageProfilesLinkLabel";
         this.mStorageProfilesLinkLabel.TabStop = true;
         this.mStorageProfilesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mStorageProfilesLinkLabel_LinkClicked);
         // 
         // mPodCapabilitiesControl
         // 
         resources.ApplyResources(this.mPodCapabilitiesControl, "mPodCapabilitiesControl");
         this.mPodCapabilitiesControl.Name = "mPodCapabilitiesControl";
         this.mPodCapabilitiesControl.StorageCapabilitiesLoaded += new System.EventHandler(this.mPodCapabilitiesControl_StorageCapabilitiesLoaded);
         // 
         // mStorageDrsSlidePanel
         // 
         resources.ApplyResources(this.mStorageDrsSlidePanel, "mStorageDrsSlidePanel");
         this.mStorageDrsSlidePanel.BackColor = System.Drawing.Color.White;
         this.mStorageDrsSlidePanel.Controls.Add(this.mStorageDrsTableLayoutPanel);
         this.mStorageDrsSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mStorageDrsSlidePanel.HeaderLink = null;
         this.mStorageDrsSlidePanel.HeaderText = "EvteTo Storage DRS";
         this.mStorageDrsSlidePanel.Loading = false;
         this.mStorageDrsSlidePanel.Name = "mStorageDrsSlidePanel";
         this.mStorageDrsSlidePanel.SlideDownOnCollapse = false;
         // 
         // mStorageDrsTableLayoutPanel
         // 
         resources.ApplyResources(this.mStorageDrsTableLayoutPanel, "mStorageDrsTableLayoutPanel");
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mValueIoMetricsLabel, 1, 0);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mStaticAutomationLevel, 0, 2);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mValueAutomationLevelLabel, 1, 2);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mValueIoLatencyTriggerLabel, 1, 5);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mStaticIoLatencyTriggerLabel, 0, 5);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mDrsTroubleshootingGuideLinkLabel, 0, 7);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mValueUtilizedSpaceTriggerLabel, 1, 4);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mStaticUtilizedSpaceTriggerLabel, 0, 4);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mStaticStorageDRS, 0, 1);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mValueStorageDRS, 1, 1);
         this.mStorageDrsTableLayoutPanel.Controls.Add(this.mStaticIoMetricsLabel, 0, 0);
         this.mStorageDrsTableLayoutPanel.Name = "mStorageDrsTableLayoutPanel";
         // 
         // mValueIoMetricsLabel
         // 
         resources.ApplyResources(this.mValueIoMetricsLabel, "mValueIoMetricsLabel");
         this.mValueIoMetricsLabel.Name = "mValueIoMetricsLabel";
         // 
         // mStaticAutomationLevel
         // 
         resources.ApplyResources(this.mStaticAutomationLevel, "mStaticAutomationLevel");
         this.mStaticAutomationLevel.Name = "mStaticAutomationLevel";
         // 
         // mValueAutomationLevelLabel
         // 
         resources.ApplyResources(this.mValueAutomationLevelLabel, "mValueAutomationLevelLabel");
         this.mValueAutomationLevelLabel.Name = "mValueAutomationLevelLabel";
         // 
         // mValueIoLatencyTriggerLabel
         // 
         resources.ApplyResources(this.mValueIoLatencyTriggerLabel, "mValueIoLatencyTriggerLabel");
         this.mValueIoLatencyTriggerLabel.Name = "mValueIoLatencyTriggerLabel";
         // 
         // mStaticIoLatencyTriggerLabel
         // 
         resources.ApplyResources(this.mStaticIoLatencyTriggerLabel, "mStaticIoLatencyTriggerLabel");
         this.mStaticIoLatencyTriggerLabel.Name = "mStaticIoLatencyTriggerLabel";
         // 
         // mDrsTroubleshootingGuideLinkLabel
         // 
         resources.ApplyResources(this.mDrsTroubleshootingGuideLinkLabel, "mDrsTroubleshootingGuideLinkLabel");
         this.mDrsTroubleshootingGuideLinkLabel.Name = "mDrsTroubleshootingGuideLinkLabel";
         this.mStorageDrsTableLayoutPanel.SetRowSpan(this.mDrsTroubleshootingGuideLinkLabel, 2);
         this.mDrsTroubleshootingGuideLinkLabel.TabStop = true;
         this.mDrsTroubleshootingGuideLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mDrsTroubleshootingGuideLinkLabel_LinkClicked);
         // 
         // mValueUtilizedSpaceTriggerLabel
         // 
         resources.ApplyResources(this.mValueUtilizedSpaceTriggerLabel, "mValueUtilizedSpaceTriggerLabel");
         this.mValueUtilizedSpaceTriggerLabel.Name = "mValueUtilizedSpaceTriggerLabel";
         // 
         // mStaticUtilizedSpaceTriggerLabel
         // 
         resources.ApplyResources(this.mStaticUtilizedSpaceTriggerLabel, "mStaticUtilizedSpaceTriggerLabel");
         this.mStaticUtilizedSpaceTriggerLabel.Name = "mStaticUtilizedSpaceTriggerLabel";
         // 
         // mStaticStorageDRS
         // 
         resources.ApplyResources(this.mStaticStorageDRS, "mStaticStorageDRS");
         this.mStaticStorageDRS.Name = "mStaticStorageDRS";
         // 
         // mValueStorageDRS
         // 
         resources.ApplyResources(this.mValueStorageDRS, "mValueStorageDRS");
         this.mValueStorageDRS.Name = "mValueStorageDRS";

         // 
         // mStaticIoMetricsLabel
         // 
         resources.ApplyResources(this.mStaticIoMetricsLabel, "mStaticIoMetricsLabel");
         this.mStaticIoMetricsLabel.Name = "mStaticIoMetricsLabel";
         // 
         // mStaticDSLargestFreeSpace
         // 
         resources.ApplyResources(this.mStaticDSLargestFreeSpace, "mStaticDSLargestFreeSpace");
         this.mStaticDSLargestFreeSpace.Name = "mStaticDSLargestFreeSpace";
         // 
         // mValueDSLargestFreeSpace
         // 
         resources.ApplyResources(this.mValueDSLargestFreeSpace, "mValueDSLargestFreeSpace");
         this.mValueDSLargestFreeSpace.Name = "mValueDSLargestFreeSpace";
         // 
         // StoragePodSummaryView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mRightPlaceHolderTableLayoutPanel);
         this.Controls.Add(this.mLeftPlaceHolderTableLayoutPanel);
         this.Name = "StoragePodSummaryView";
         this.mLeftPlaceHolderTableLayoutPanel.ResumeLayout(false);
         this.mLeftPlaceHolderTableLayoutPanel.PerformLayout();
         this.mCommandsSlidePanel.ResumeLayout(false);
         this.mGeneralSlidePanel.ResumeLayout(false);
         this.mGeneralTblLayout.ResumeLayout(false);
         this.mGeneralTblLayout.PerformLayout();
         this.mRightPlaceHolderTableLayoutPanel.ResumeLayout(false);
         this.mRightPlaceHolderTableLayoutPanel.PerformLayout();
         this.mStorageProfilesSlidePanel.ResumeLayout(false);
         this.mStorageProfilesSlidePanel.PerformLayout();
         this.mStorageProfilesTableLayoutPanel.ResumeLayout(false);
         this.mStorageProfilesTableLayoutPanel.PerformLayout();
         this.mStorageDrsSlidePanel.ResumeLayout(false);
         this.mStorageDrsTableLayoutPanel.ResumeLayout(false);
         this.mStorageDrsTableLayoutPanel.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion Component Designer generated code

      /// <summary>
      /// The controls below are created and placed by InitializeComponent. The value labels among
      /// them are the ones that the update handlers and cleanup write.
      /// </summary>
      private IContainer components;
      private TableLayoutPanel mGeneralTblLayout;
      private Label mStaticDatastoresLabel;
      private Label mValueDatastoreLabel;
      private Label mStaticCapacityLabel;
      private Label mValueCapacityLabel;
      private Label mStaticConsumedSpaceLabel;
      private Label mValueConsumedSpaceLabel;
      private Label mStaticFreeSpaceLabel;
      private Label mValueFreeSpaceLabel;
      private Label mStaticVMsLabel;
      private Label mValueVMsLabel;
      private Label mStaticVmdkLabel;
      private Label mValueVMDKsLabel;
      private SlidePanel mGeneralSlidePanel;
      private SlidePanel mCommandsSlidePanel;
      private CommandList mCommandList;
      private SlidePanel mStorageDrsSlidePanel;
      private TableLayoutPanel mStorageDrsTableLayoutPanel;
      private Label mStaticIoMetricsLabel;
      private Label mValueIoMetricsLabel;
      private Label mStaticAutomationLevel;
      private Label mValueAutomationLevelLabel;
      private Label mValueUtilizedSpaceTriggerLabel;
      private Label mValueIoLatencyTriggerLabel;
      private Label mStaticIoLatencyTriggerLabel;
      private LinkLabelEx mDrsTroubleshootingGuideLinkLabel;
      private Label mStaticUtilizedSpaceTriggerLabel;
      private Label mStaticSnapshotsLabel;
      private Label mValueSnapshotsLabel;
      private Label mStaticStorageDRS;
      private Label mValueStorageDRS;
      private StoragePBM.StorageCapabilies.DatastoreCapabilitiesControl mPodCapabilitiesControl;
      private Label mStaticTypeLabel;
      private Label mValueTypeLabel;

      private LinkLabelEx mStorageProfilesLinkLabel;
      private TableLayoutPanel mLeftPlaceHolderTableLayoutPanel;
      private TableLayoutPanel mRightPlaceHolderTableLayoutPanel;
      private SlidePanel mStorageProfilesSlidePanel;
      private TableLayoutPanel mStorageProfilesTableLayoutPanel;

      private Label mStaticDSLargestFreeSpace;
      /// <summary>
      /// This label is written only at the end of OnUpdates, with the largest value in
      /// mDatastoreToFreeSpaceMap.
      /// </summary>
      private Label mValueDSLargestFreeSpace;
   }
}
