/*
 * Shows Storage DRS placement recommendations and placement faults, either for one placement
 * result or for a map of results keyed by VM, and stores the recommendations the user keeps so the
 * caller can read them after the dialog closes. Each constructor runs Init or InitMulti. These
 * fill one recommendation view per VM, collect non-empty fault lists into mVmFaults, set tabs and
 * buttons through SetInitialControlStates, and then call FillOrRemoveFaultsTab. When faults exist,
 * VM names, hosts and disks are fetched asynchronously through the property collector, and the
 * reply path ends in FinishActivation, which fills the fault list and releases Apply. The Apply
 * state is recomputed from every view when a recommendation check or the acknowledgement checkbox
 * changes, and Apply runs ProcessRecommendations on the single view or on every cached view.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Cluster.Migration;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.StoragePod.Tabs.Migration;
using VpxClientCommon.Util;

using Vim      = Vmomi;
using VimCluster = Vmomi.Cluster;
using VimStoragePod = Vmomi.StorageDrs;

using VmPropertyPath  = VmomiSupport.MetaTypes.Vmomi.VirtualMachine;
using QuabeVia;
using QuabeVia.Utils;

#endregion

namespace VpxClient.StoragePod
{
   /// <summary>
   /// Dialog that lists storage placement recommendations for one VM (single constructors) or
   /// several VMs (dictionary constructor), plus the faults that blocked placement. In single mode
   /// mSinglePlacementView is set and mResultMap is null; in multi mode it is the other way round,
   /// and the code branches on that throughout.
   /// </summary>
   public class StoragePlacementRecommendationsForm : Form
   {
      #region Setters/Getters

      /// <summary>
      /// Set by Apply in single mode only; otherwise null.
      /// </summary>
      public VimCluster.RecommendationArray RecommendationsPerPod
      {
         get { return mRecommendations; }
      }

      /// <summary>
      /// Set by Apply in multi mode only, with one entry per VM view; otherwise null.
      /// </summary>
      public Dictionary<Vim.VirtualMachine, VimCluster.RecommendationArray> RecommendationsPerVm
      {
         get { return mRecommendationsPerVm; }
      }

      /// <summary>
      /// VMs that have faults but no recommendation. Filled only in multi mode.
      /// </summary>
      public Set<Vim.VirtualMachine> FailedVmSet
      {
         // The same set instance serves the whole life of the form. InitMulti clears it before
         // refilling, and callers read it after the dialog closes.
         get { return mFailedVmSet; }
      }

      /// <summary>
      /// In multi mode every view is created inside InitMulti, before the constructor returns, so
      /// setting this afterwards reaches each per-VM view.
      /// </summary>
      public bool MutuallyExclusiveMode
      {
         get { return mMutuallyExclusiveMode; }
         // In single mode only the flag is forwarded. Extra stats columns are toggled only for
         // per-VM views and appear only when both modes are on.
         set
         {
            mMutuallyExclusiveMode = value;
            if (mSinglePlacementView != null)
            {
               mSinglePlacementView.MutualyExclusiveMode = value;
            }
            else
            {
               foreach (var view in mViewMap.Values)
               {
                  view.MutualyExclusiveMode = value;
                  // Both setters compute the same condition, so the columns follow whichever flag
                  // changed last. For example, turning StorageInitialPlacementMode on while
                  // MutuallyExclusiveMode is off keeps the columns hidden.
                  view.ShowHideExtraStatsColumns(mStorageInitialPlacementMode && mMutuallyExclusiveMode);
               }
            }
         }
      }

      /// <summary>
      /// Mirrors MutuallyExclusiveMode: the value goes to the single view, or to each cached per-VM
      /// view with the extra stats columns re-evaluated.
      /// </summary>
      public bool StorageInitialPlacementMode
      {
         get { return mStorageInitialPlacementMode; }
         set
         {
            mStorageInitialPlacementMode = value;
            if (mSinglePlacementView != null)
            {
               mSinglePlacementView.StorageInitialPlacementMode = value;
            }
            else
            {
               foreach (var view in mViewMap.Values)
               {
                  view.StorageInitialPlacementMode = value;
                  view.ShowHideExtraStatsColumns(mStorageInitialPlacementMode && mMutuallyExclusiveMode);
               }
            }
         }
      }

      #endregion

      #region Constants

      /// <summary>
      /// Index into the first column's image list, which FillOrRemoveFaultsTab builds.
      /// </summary>
      private const int IMAGE_VIRTUAL_MACHINE = 0;
      /// <summary>
      /// Indexes a column's own image list, so sharing 0 with IMAGE_VIRTUAL_MACHINE does not clash.
      /// </summary>
      private const int IMAGE_HOST = 0;
      /// <summary>
      /// Chosen in CreateFaultItem when VmHelper reports a fault tolerance primary. The secondary
      /// index also adds a suffix to the name column.
      /// </summary>
      private const int IMAGE_VIRTUAL_MACHINE_FT_PRIMARY = 1;
      private const int IMAGE_VIRTUAL_MACHINE_FT_SECONDARY = 2;

      #endregion

      #region Data Members

      /// <summary>
      /// Holds VMs that have faults but no recommendation, so a caller can tell them apart from VMs
      /// it can still place.
      /// </summary>
      private Set<Vim.VirtualMachine>             mFailedVmSet = new Set<Vim.VirtualMachine>();
      /// <summary>
      /// Suffix for fault row ids. It is never reset for the lifetime of the form.
      /// </summary>
      private int                                 mUniqueCount;

      /// <summary>
      /// Stays null until Apply succeeds in single mode, including when ProcessRecommendations
      /// throws InvalidArgument or the dialog is closed another way.
      /// </summary>
      private VimCluster.RecommendationArray      mRecommendations;
      private Dictionary<Vim.VirtualMachine,
                  VimCluster.RecommendationArray> mRecommendationsPerVm;

      /// <summary>
      /// Written here only through the public setters.
      /// </summary>
      protected bool                              mMutuallyExclusiveMode;
      protected bool                              mStorageInitialPlacementMode;

      /// <summary>
      /// The mode setters and the check handlers branch on this field being null, while
      /// SetInitialControlStates and mButtonApply_Click test mResultMap instead. Both must stay in
      /// step.
      /// </summary>
      private StorageDRSRecommendationView        mSinglePlacementView;
      /// <summary>
      /// Null in single mode. In multi mode it is the caller's dictionary, which this form only
      /// reads.
      /// </summary>
      private Dictionary<Vim.VirtualMachine,
               VimStoragePod.StoragePlacementResult> mResultMap;
      /// <summary>
      /// Holds a view only for VMs with at least one recommendation, because InitMulti calls
      /// GetViewFor only in that case. It stays empty in single mode.
      /// </summary>
      private Dictionary<Vim.VirtualMachine, 
               StorageDRSRecommendationView> mViewMap;
      /// <summary>
      /// Filled from the property-collector reply. The name, host and disk lookups fall back to the
      /// inventory, to live calls or to N/A for VMs missing here.
      /// </summary>
      private Dictionary<Vim.VirtualMachine, VmFaultInfo> mVmFaultInfoMap;

      /// <summary>
      /// Every non-empty DrsFaults from the results, in result order. ExtractVmTargets and
      /// PopulateFaultsList both walk it.
      /// </summary>
      private VimCluster.DrsFaultsArray           mVmFaults;

      /// <summary>
      /// The Apply state to restore once activation finishes. It is computed in
      /// SetInitialControlStates.
      /// </summary>
      private bool                                mEnableAcceptingButton;
      /// <summary>
      /// In multi mode this becomes true as soon as any VM has at least one recommendation.
      /// </summary>
      private bool                                mHasRecommendations;
      /// <summary>
      /// True when at least one result carried a non-empty FaultsByVm_ list. It decides whether the
      /// faults tab stays and whether activation waits for the property retrieval.
      /// </summary>
      private bool                                mHasFaults;

      #endregion

      #region Constructors

      /*********************************************************************
       * Constructors
       * 
       */

      public StoragePlacementRecommendationsForm()
      {
         // Every other constructor chains here first, so these collections exist before Init or
         // InitMulti reads or appends to them.
         mViewMap = new Dictionary<Vmomi.VirtualMachine, StorageDRSRecommendationView>();
         mVmFaultInfoMap = new Dictionary<Vmomi.VirtualMachine, VmFaultInfo>();
         mVmFaults = new VimCluster.DrsFaultsArray();

         InitializeComponent();
         // Hidden until InitMulti knows how many VMs have recommendations.
         ShowVmSwitch(false);
      }

      /// <summary>
      /// Single VM outside maintenance mode: the Apply state comes entirely from
      /// SetInitialControlStates and the check handlers.
      /// </summary>
      public StoragePlacementRecommendationsForm(VimStoragePod.StoragePlacementResult result)
         : this()
      {
         Init(result, false);
      }

      public StoragePlacementRecommendationsForm(
         VimStoragePod.StoragePlacementResult result,
         bool maintenanceMode)
         : this()
      {
         // Init runs first so the single view exists and the buttons are set. The lines below then
         // override the title, the stats columns and Apply.
         Init(result, maintenanceMode);

         // The maintenance-mode dialog never shows the extra stats columns.
         mSinglePlacementView.ShowHideExtraStatsColumns(false);

         // mButtonHelp_Click compares against this exact text to choose the help topic.
         this.Text = Resource.GetString("StorageMigration.DatastoreMaintenanceMode.MigrationFormTitle");
         VimCluster.DrsFaults vmFaults = result.DrsFault;
         // Here faults mean a non-empty FaultsByVm_, the same test Init uses to set mHasFaults.
         if(maintenanceMode && (vmFaults != null) &&
            (vmFaults.FaultsByVm_ != null) && (vmFaults.FaultsByVm_.Count > 0))
         {
            mPnlManualFaultsResolution.Visible = true;
            // The checkbox is enabled only in FinishActivation, once the fault list has been
            // filled, so the user cannot acknowledge faults before seeing them.
            mChkBxManualFaultsResolution.Enabled = false;
            // Re-disabled after Init because acknowledgement is required first.
            // OnManualFaultsResolutionStateChanged re-enables it.
            mButtonApply.Enabled = false;
            // With recommendations, the button applies and then continues. Without them,
            // SetInitialControlStates has already labelled it Continue.
            if (result.Recommendations != null && result.Recommendations.Count > 0)
               mButtonApply.Text = Resource.GetString("StoragePod.StoragePlacementRecommendationsForm.Buttons.ApplyAndContinue");
         }
         else
         {
            // With the panel hidden, OnRecommendationItemCheckChanged ignores the checkbox and
            // OnManualFaultsResolutionStateChanged does nothing.
            mPnlManualFaultsResolution.Visible = false;
         }
      }

      /// <summary>
      /// Each dictionary entry becomes a selectable VM only if it has recommendations. InitMulti
      /// passes false for maintenance mode.
      /// </summary>
      public StoragePlacementRecommendationsForm(
         Dictionary<Vim.VirtualMachine, VimStoragePod.StoragePlacementResult> results)
         : this()
      {
         mResultMap = results;
         InitMulti();
      }

      #endregion

      /// <summary>
      /// The steps must stay in this order. SetInitialControlStates reads mHasRecommendations,
      /// mHasFaults and the single view, and FillOrRemoveFaultsTab may finish activation at once.
      /// </summary>
      private void Init(VimStoragePod.StoragePlacementResult result, bool maintenanceMode)
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);

         // Created before any fill so mSinglePlacementView is non-null for the privilege check in
         // SetInitialControlStates.
         CreateSinglePlacementView();

         // The autos tab is never filled by this form, so it is removed in every mode.
         mTabControl.TabPages.Remove(mTabPageAutos);

         // A null list and an empty list are treated the same.
         mHasRecommendations = (result.Recommendations != null) &&
            (result.Recommendations.Count > 0);
         if(mHasRecommendations)
         {
            mSinglePlacementView.FillRecommendationTable(
               result.Recommendations, 
               null);
         }

         // Clean
         mVmFaults.Clear();
         // Null and empty fault lists both count as no faults.
         mHasFaults = (result.DrsFault != null) &&
            (result.DrsFault.FaultsByVm_ != null) &&
            (result.DrsFault.FaultsByVm_.Count > 0);
         if(mHasFaults)
         {
            // Stored as one DrsFaults entry. ExtractVmTargets and PopulateFaultsList iterate its
            // FaultsByVm_ list.
            mVmFaults.Append(result.DrsFault);
         }

         SetInitialControlStates(maintenanceMode);

         FillOrRemoveFaultsTab();
      }

      /// <summary>
      /// Walks every result once: VMs with recommendations get a combo entry and a filled cached
      /// view, and any non-empty fault list is appended. The shared button and faults-tab setup
      /// then runs.
      /// </summary>
      private void InitMulti()
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);

         mTabControl.TabPages.Remove(mTabPageAutos);

         // The Tag array holds the VMs in the same order as the combo items, so an item index is
         // also an index into this array. GetSelectedVm relies on that.
         mCmbBxVmSwitch.Tag = new Vim.VirtualMachineArray();

         mFailedVmSet.Clear();
         // Example: A has two recommendations and no faults, B has faults only, C has one
         // recommendation and faults. The combo then lists A and C, views exist for A and C,
         // mFailedVmSet is {B}, and both flags are true.
         foreach(var vm in mResultMap.Keys)
         {
            VimStoragePod.StoragePlacementResult result = mResultMap[vm];
            if((result.Recommendations != null) &&
               (result.Recommendations.Count > 0))
            {
               // No properties have been retrieved yet, so this name comes from the inventory
               // cache, a live call or the N/A text.
               mCmbBxVmSwitch.Items.Add(GetVmName(vm));
               ((Vim.VirtualMachineArray) mCmbBxVmSwitch.Tag).Append(vm);

               var view = GetViewFor(vm);
               view.FillRecommendationTable(result.Recommendations, null);

               mHasRecommendations = true;
            }

            if(result.DrsFault != null)
            {
               VimCluster.DrsFaults vmFaults = result.DrsFault;
               if((vmFaults.FaultsByVm_ != null) &&
                  (vmFaults.FaultsByVm_.Count > 0))
               {
                  mVmFaults.Append(vmFaults);

                  if(((result.Recommendations == null) ||
                     (result.Recommendations.Count <= 0)))
                  {
                     // A VM counts as failed only when it has faults and no recommendation. VMs
                     // with both stay in the combo.
                     mFailedVmSet.Add(vm);
                  }
                  mHasFaults = true;
               }
            }
         }

         // Multi mode passes false, so faults never hold Apply back through the acknowledgement
         // path here.
         SetInitialControlStates(false);

         FillOrRemoveFaultsTab();
      }

      /// <summary>
      /// Chooses tabs, captions, the Accept and Cancel buttons and the deferred Apply state from
      /// the two flags and the maintenance flag. Apply is left disabled, and its target state is
      /// only recorded in mEnableAcceptingButton.
      /// </summary>
      private void SetInitialControlStates(bool maintenanceMode)
      {
         // Setup states and tabs
         if (mHasRecommendations)
         {
            // Only recommendations show by default
            mTabControl.SelectTab(mTabPageRecs);

            // Buttons available at this point
            mButtonApply.Visible = true; 
            // Kept disabled until FinishActivation or FillOrRemoveFaultsTab copies
            // mEnableAcceptingButton in. That happens only after the fault details have been
            // retrieved, or at once when there are no faults.
            mButtonApply.Enabled = false;
            mButtonCancelOrOK.Text = Resource.GetString(
               "StoragePod.StoragePlacementRecommendationsForm.Buttons.Cancel");

            // With faults in maintenance mode, Apply stays disabled until the acknowledgement
            // checkbox is ticked. In multi mode the privilege check is skipped here and done per
            // view in OnRecommendationItemCheckChanged.
            mEnableAcceptingButton = !mHasFaults || !maintenanceMode;
            // In single mode the privilege check is ANDed in. For example, no faults but missing
            // privileges for one recommendation gives false, and Apply stays disabled after
            // activation.
            mEnableAcceptingButton &= (mResultMap != null) ||
               mSinglePlacementView.HaveApplyPrivilegesForAllRecs();

            //Set the accept and cancel button
            AcceptButton = mButtonApply;
            CancelButton = mButtonCancelOrOK;

            // Faults available if needed later
            if (mHasFaults)
            {
               // The label on the recommendations tab appears only when recommendations and faults
               // both exist.
               mApplyRecommendationsWithFaults.Visible = true;
               mApplyRecommendationsWithFaults.Enabled = true;
            }
            else
            {
               mApplyRecommendationsWithFaults.Visible = false;
               mApplyRecommendationsWithFaults.Enabled = false;
            }
         }
         else
         {
            // Hide Recs tab
            mTabControl.TabPages.Remove(mTabPageRecs);

            // With the recommendations tab removed, the faults tab is the first remaining page
            // whenever faults exist.
            if (mHasFaults)
            {
               if (maintenanceMode)
               {
                  mButtonApply.Visible = true;
                  mButtonApply.Enabled = false;
                  mButtonApply.Text = Resource.GetString(
                     "StoragePod.StoragePlacementRecommendationsForm.Buttons.Continue");

               }
               else
               {
                  // Outside maintenance mode there is nothing to continue with, so Cancel is the
                  // only way out.
                  mButtonApply.Visible = false;
               }

               mButtonCancelOrOK.Text = Resource.GetString(
                  "StoragePod.StoragePlacementRecommendationsForm.Buttons.Cancel");

               // Without recommendations, Apply is shown only in maintenance mode, as Continue,
               // and it waits for the acknowledgement.
               mEnableAcceptingButton = !maintenanceMode;

               // Set the accept and cancel buttons
               CancelButton = mButtonCancelOrOK;
               AcceptButton = mButtonApply;
               // With no recommendations, Apply acts as a plain Continue. mButtonApply_Click sees
               // Ignore and closes without processing anything.
               mButtonApply.DialogResult = DialogResult.Ignore;
            }
            else
            {
               // Closing is the only action left, so the button reads OK instead of Cancel.
               mButtonCancelOrOK.Text = Resource.GetString(
                  "StoragePod.StoragePlacementRecommendationsForm.Buttons.OK");

               // Apply stays hidden from the designer layout in this case, and nothing re-enables
               // it.
               mEnableAcceptingButton = false;

               // Nothing to apply and no faults: the dialog is informational and Enter closes it.
               AcceptButton = mButtonCancelOrOK;
            }
         }
      }

      #region View Management

      /// <summary>
      /// Places the single view in the panel once. In single mode the combo stays empty, so
      /// SwitchRecommendationView never replaces it.
      /// </summary>
      private void CreateSinglePlacementView()
      {
         mSinglePlacementView = CreateStoragePlacementView();

         // Layout is suspended while the panel's only child is swapped.
         mPnlRecommendationView.SuspendLayout();
         mPnlRecommendationView.Controls.Clear();
         mPnlRecommendationView.Controls.Add(mSinglePlacementView);
         mPnlRecommendationView.ResumeLayout();
      }

      /// <summary>
      /// Clear only detaches the previous view, which stays in mViewMap with its check state. The
      /// panel therefore holds one view at a time.
      /// </summary>
      private StorageDRSRecommendationView SwitchRecommendationView(Vim.VirtualMachine vm)
      {
         var view = GetViewFor(vm);

         SuspendLayout();
         mPnlRecommendationView.Controls.Clear();
         mPnlRecommendationView.Controls.Add(view);
         ResumeLayout();

         return view;
      }

      /// <summary>
      /// Views are cached per VM, so checked recommendations survive switching between VMs in the
      /// combo.
      /// </summary>
      private StorageDRSRecommendationView GetViewFor(Vim.VirtualMachine vm)
      {
         StorageDRSRecommendationView view = null;
         if(mViewMap.ContainsKey(vm))
         {
            view = mViewMap[vm];
         }
         else
         {
            // A view is created only when missing, so each VM has exactly one view and one
            // ItemCheckChanged subscription.
            view = CreateStoragePlacementView();
            mViewMap[vm] = view;
         }
         return view;
      }

      /// <summary>
      /// Builds a view configured the same way for single and multi mode: it fills the panel, the
      /// priority column and extra panels are hidden, and override mode is on.
      /// </summary>
      private StorageDRSRecommendationView CreateStoragePlacementView()
      {
         var view = new StorageDRSRecommendationView();
         // Every view reports to the same handler, which re-evaluates all views.
         view.ItemCheckChanged += OnRecommendationItemCheckChanged;
         view.Dock = DockStyle.Fill;
         view.HidePriorityColumn = true;
         view.RemovePanels();
         view.EnableOverrideMode(true);
         return view;
      }

      /// <summary>
      /// Completes the setup deferred by SetInitialControlStates once the fault data has arrived or
      /// failed. When there are no faults, FillOrRemoveFaultsTab repeats these last steps inline
      /// instead.
      /// </summary>
      private void FinishActivation()
      {
         PopulateFaultsList();

         if (mChkBxManualFaultsResolution.Visible)
            mChkBxManualFaultsResolution.Enabled = true;
         // Releases the recorded Apply state. In maintenance mode with faults this is false, and
         // Apply waits for the acknowledgement.
         mButtonApply.Enabled = mEnableAcceptingButton;

         // The VM picker is shown only when there is more than one VM to choose from.
         ShowVmSwitch(mCmbBxVmSwitch.Items.Count > 1);

         if(mCmbBxVmSwitch.Items.Count > 0)
         {
            // Setting the index raises SelectedIndexChanged, which places the first VM's view into
            // the panel. In single mode the combo is empty and the single view is already in
            // place.
            mCmbBxVmSwitch.SelectedIndex = 0;
         }
      }

      private void ShowVmSwitch(bool visible)
      {
         mPnlVmSwitch.Visible = visible;
      }

      /// <summary>
      /// Maps the combo index to the VM at the same position in the Tag array filled by InitMulti.
      /// </summary>
      private Vim.VirtualMachine GetSelectedVm()
      {
         var vms = (Vim.VirtualMachineArray) mCmbBxVmSwitch.Tag;
         // This throws if SelectedIndex is -1. It is reached only from SelectedIndexChanged after
         // an index has been set.
         var vm = (Vim.VirtualMachine) vms.GetElement(mCmbBxVmSwitch.SelectedIndex);

         return vm;
      }

      #endregion

      #region Retrieve and process VM property collection

      /// <summary>
      /// Starts one asynchronous property-collector request for the name, host and device list of
      /// every faulted VM. The reply reaches OnVirtualMachinePropertiesRetrieved, which calls
      /// FinishActivation on both its error and success paths.
      /// </summary>
      private void RetrieveVirtualMachineProperties(Vim.VirtualMachineArray vms)
      {
         // With nothing to fetch, the dialog is finished at once so the Apply state and VM switch
         // are still set up.
         if((vms == null) || (vms.Count == 0))
         {
            FinishActivation();
            return;
         }

         mVmFaultInfoMap.Clear();

         // All VMs are fetched through the first VM's service, so the list is expected to come
         // from one server.
         UpdatesManager updatesManager = vms[0].Service.UpdatesManager;

         // One filter spec covers the three property paths for all VMs. These paths are the ones
         // matched in the reply handler, so a path added here needs a branch there or it trips the
         // assertion.
         Vim.Core.PropertyCollector.FilterSpecArray filterSpecArray =
            PropertyCollectorOps.ToFilterSpecArray(vms, new[] {
               VmPropertyPath.PropertyPath.Config.Name,
               VmPropertyPath.PropertyPath.Runtime.Host,
               VmPropertyPath.PropertyPath.Config.Hardware.Device
            });

         // Kick off processing by requesting the properties from all VMs
         updatesManager.PropertyCollector.RetrieveContents(
            filterSpecArray, 
            OnVirtualMachinePropertiesRetrieved);
      }

      /// <summary>
      /// Turns each returned ObjectContent into a VmFaultInfo keyed by its VM. VMs missing from the
      /// reply keep using the fallbacks in the lookup helpers.
      /// </summary>
      private void OnVirtualMachinePropertiesRetrieved(MethodInvocation mi)
      {
         // On failure the list is still populated. Names, hosts and disks then fall back to
         // inventory lookups or the N/A text.
         if(mi.Error != null)
         {
            VpxDebug.Log.Trace(mi.Error);
            FinishActivation();
            return;
         }

         // A reply that is not an ObjectContentArray is treated as empty, and FinishActivation
         // still runs.
         var result = mi.ReturnValue as Vim.Core.PropertyCollector.ObjectContentArray;
         if(result != null)
         {
            foreach(Vim.Core.PropertyCollector.ObjectContent content in result)
            {
               // Contents for objects other than virtual machines are skipped.
               var vm = content.Obj as Vim.VirtualMachine;
               if(vm != null)
               {
                  var info = new VmFaultInfo();
                  info.VirtualMachine = vm;

                  foreach(Vim.DynamicProperty property in content.PropSet)
                  {
                     if(property.Name == VmPropertyPath.PropertyPath.Config.Name)
                     {
                        info.Name = (string) property.Val;
                     }
                     else if(property.Name == VmPropertyPath.PropertyPath.Runtime.Host)
                     {
                        info.HostSystem = (Vim.HostSystem)property.Val;
                     }
                     else if(property.Name == VmPropertyPath.PropertyPath.Config.Hardware.Device)
                     {
                        // Only the virtual disks are kept from the full device list.
                        var devices = (Vim.Vm.Device.VirtualDeviceArray)property.Val;
                        info.VirtualDisks = GetVirtualDisks(devices);
                     }
                     else
                     {
                        // Only the three properties requested in RetrieveVirtualMachineProperties
                        // should arrive.
                        VpxDebug.Assert(false, "Unexpected property type!");
                     }
                  }

                  // Add throws on a duplicate key. ExtractVmTargets removes duplicates, and the
                  // map is cleared before each request.
                  mVmFaultInfoMap.Add(vm, info);
               }
            }
         }

         FinishActivation();
      }

      /// <summary>
      /// Filters a device array down to its VirtualDisk entries in their original order. A null
      /// array gives an empty list, not null.
      /// </summary>
      private Vim.Vm.Device.VirtualDiskArray GetVirtualDisks(
         Vim.Vm.Device.VirtualDeviceArray devices)
      {
         var disks = new Vim.Vm.Device.VirtualDiskArray();
         if(devices != null)
         {
            foreach(Vim.Vm.Device.VirtualDevice device in devices)
            {
               if(device is Vim.Vm.Device.VirtualDisk)
               {
                  disks.Append((Vim.Vm.Device.VirtualDisk) device);
               }
            }
         }
         return disks;
      }

      #endregion

      #region Misc helper methods

      /// <summary>
      /// Returns null when the VM has no retrieved data or no disk has a Key equal to diskId.
      /// </summary>
      private Vim.Vm.Device.VirtualDisk FindVirtualDisk(Vim.VirtualMachine vm, int diskId)
      {
         Vim.Vm.Device.VirtualDisk disk = null;
         if(vm != null && mVmFaultInfoMap.ContainsKey(vm) && mVmFaultInfoMap[vm].VirtualDisks != null)
         {
            Vim.Vm.Device.VirtualDiskArray disks = mVmFaultInfoMap[vm].VirtualDisks;
            foreach(Vim.Vm.Device.VirtualDisk d in disks)
            {
               // The DiskId from the fault's disk is compared with the device Key, and the first
               // match wins.
               if(diskId == d.Key)
               {
                  disk = d;
                  break;
               }
            }
         }
         return disk;
      }

      /// <summary>
      /// Fallback order: retrieved config name, then inventory cache, then a live GetName call
      /// (failures are logged), then the N/A text.
      /// </summary>
      private string GetVmName(Vim.VirtualMachine vm)
      {
         string name = string.Empty;
         if(vm != null)
         {
            if(mVmFaultInfoMap.ContainsKey(vm))
            {
               name = mVmFaultInfoMap[vm].Name;
            }

            if(string.IsNullOrEmpty(name))
            {
               name = vm.Service.Inventory.GetName(vm);

               if(string.IsNullOrEmpty(name))
               {
                  try
                  {
                     name = vm.GetName();
                  }
                  catch(Exception e)
                  {
                     VpxDebug.Log.Trace(e);
                  }
               }
            }
         }

         // Example: a VM with no retrieved data and no cached inventory name, whose GetName
         // throws, ends up showing the N/A text.
         if(string.IsNullOrEmpty(name))
         {
            name = Resource.GetString("vpxClient.NA");
         }

         return name;
      }

      /// <summary>
      /// Same fallback chain for the VM's host: inventory name, then live GetName, then N/A. A VM
      /// without a host goes straight to N/A.
      /// </summary>
      private string GetHostName(Vim.VirtualMachine vm)
      {
         string name = string.Empty;
         if(vm != null)
         {
            Vim.HostSystem host = GetVmHost(vm);

            if(host != null)
            {
               name = host.Service.Inventory.GetName(host);

               if(string.IsNullOrEmpty(name))
               {
                  try
                  {
                     name = host.GetName();
                  }
                  catch(Exception e)
                  {
                     VpxDebug.Log.Trace(e);
                  }
               }
            }
         }

         if(string.IsNullOrEmpty(name))
         {
            name = Resource.GetString("vpxClient.NA");
         }

         return name;
      }

      /// <summary>
      /// The host is looked up only for VMs whose properties were retrieved. Otherwise it stays
      /// null and GetHostName shows N/A.
      /// </summary>
      private Vim.HostSystem GetVmHost(Vim.VirtualMachine vm)
      {
         Vim.HostSystem host = null;
         if(vm != null && mVmFaultInfoMap.ContainsKey(vm))
         {
            host = mVmFaultInfoMap[vm].HostSystem;

            if(host == null)
            {
               // Order of lookup: retrieved host, then the inventory's host map, then a live
               // runtime query.
               host = vm.Service.Inventory.HostFor[vm];
               if(host == null)
               {
                  try
                  {
                     host = vm.GetRuntime().Host;
                  }
                  catch(Exception e)
                  {
                     VpxDebug.Log.Trace(e);
                  }
               }
            }
         }
         return host;
      }

      /// <summary>
      /// Starts from N/A and keeps it when the disk is not found or has no DeviceInfo.
      /// </summary>
      private string GetVirtualDiskLabel(Vim.VirtualMachine vm, int diskId)
      {
         string label = Resource.GetString("vpxClient.NA");
         Vim.Vm.Device.VirtualDisk disk = FindVirtualDisk(vm, diskId);
         if(disk != null && disk.DeviceInfo != null)
         {
            label = disk.DeviceInfo.Label;
         }
         return label;
      }

      #endregion

      #region Events

      /// <summary>
      /// Recomputes Apply from scratch whenever any view's check state changes, so the result does
      /// not depend on which VM is shown.
      /// </summary>
      private void OnRecommendationItemCheckChanged(object sender, EventArgs args)
      {
         // Both start true so that a hidden acknowledgement panel imposes no condition.
         bool recommendationSelected = true;
         bool acknowledgementChecked = true;

         if(mSinglePlacementView != null)
         {
            recommendationSelected = 
               mSinglePlacementView.IsAnyRecommendationChecked() && 
               mSinglePlacementView.HaveApplyPrivilegesForAllRecs();
         }
         else
         {
            // Example: views for A and B, where A has a checked recommendation and B has none.
            // recommendationSelected becomes false, and Apply stays disabled even with the
            // acknowledgement ticked.
            foreach(var view in mViewMap.Values)
            {
               // In multi mode, every VM's view needs at least one checked recommendation and
               // apply privileges for all of them.
               if(!view.IsAnyRecommendationChecked() || !view.HaveApplyPrivilegesForAllRecs())
               {
                  recommendationSelected = false;
                  break;
               }
            }
         }

         if(mPnlManualFaultsResolution.Visible)
         {
            acknowledgementChecked = mChkBxManualFaultsResolution.Checked;
         }

         // This overrides mEnableAcceptingButton once the user changes a selection.
         mButtonApply.Enabled = (recommendationSelected) ? acknowledgementChecked : false;
      }

      #region Faults list management

      /// <summary>
      /// Pairs a sub-item carrying the text and sort value with a TextObject holding the same text
      /// plus image index and indentation, and registers the pair with the faults list. Sorting
      /// uses uniqueOrderValue, not the text.
      /// </summary>
      private EvteTo.CustomControls.ListViewSubItemEx CreateItemExtendedInfo(string subItemText,
         IComparable uniqueOrderValue, int imgIndex, int indent)
      {
         EvteTo.CustomControls.ListViewSubItemEx subItem = new EvteTo.CustomControls.ListViewSubItemEx();
         subItem.Text = subItemText;
         subItem.SortValue = uniqueOrderValue;

         EvteTo.CustomControls.TextObject obj = new EvteTo.CustomControls.TextObject();
         obj.Owner = this.mListViewExFailed;
         obj.Add(subItemText);
         obj.ImageIndex = imgIndex;
         obj.Indentation = indent;

         this.mListViewExFailed.AddObject(subItem, obj);

         return subItem;
      }

      /// <summary>
      /// Either starts the asynchronous fault-detail retrieval, or, with no faults, removes the tab
      /// and does at once what FinishActivation would otherwise do.
      /// </summary>
      private void FillOrRemoveFaultsTab()
      {
         // The order of these three calls fixes image indexes 0, 1 and 2, which must match
         // IMAGE_VIRTUAL_MACHINE, _FT_PRIMARY and _FT_SECONDARY.
         mListViewExFailed.ColumnsEx[0].AddColumnImage(Resource.GetImage("icons/virtualMachine"));
         mListViewExFailed.ColumnsEx[0].AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         mListViewExFailed.ColumnsEx[0].AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         // The host column gets a single image at index 0, which is IMAGE_HOST.
         mListViewExFailed.ColumnsEx[1].AddColumnImage(Resource.GetImage("icons/host"));

         if(mHasFaults)
         {
            // Display loading message while gathering data
            mListViewExFailed.Loading = true;

            // Get all virtual machines that need to be retrieved (excluding duplicates)
            var vms = ExtractVmTargets();

            // Retrieve all of the properties necessary (asynchronously)
            RetrieveVirtualMachineProperties(vms);
         }
         else
         {
            // Hide faults tab
            mTabControl.TabPages.Remove(mTabPageFails);

            // Configure dialog
            mButtonApply.Enabled = mEnableAcceptingButton;

            // Mirrors the end of FinishActivation, so a change to one needs the same change in the
            // other.
            ShowVmSwitch(mCmbBxVmSwitch.Items.Count > 1);

            if(mCmbBxVmSwitch.Items.Count > 0)
            {
               mCmbBxVmSwitch.SelectedIndex = 0;
            }
         }
      }

      /// <summary>
      /// Each VM is returned once even when several disks or results report faults for it.
      /// </summary>
      private Vim.VirtualMachineArray ExtractVmTargets()
      {
         var uniqueVms = new Vim.VirtualMachineArray();
         if(mVmFaults != null)
         {
            foreach(VimCluster.DrsFaults vmFaults in mVmFaults)
            {
               foreach(VimCluster.DrsFaults.FaultsByVirtualDisk diskFaults in vmFaults.FaultsByVm_)
               {
                  // Entries with a null Vm are skipped here, and their rows later show N/A for
                  // both name and host.
                  var vm = diskFaults.Vm;
                  if(vm != null)
                  {
                     // Just add the virtual machine if it has not already been found!
                     if(!uniqueVms.Contains(vm))
                     {
                        uniqueVms.Append(vm);
                     }
                  }
               }
            }
         }
         return uniqueVms;
      }

      /// <summary>
      /// Runs after the VmFaultInfo data is in place, so each row can show the retrieved names,
      /// hosts and disk labels.
      /// </summary>
      private void PopulateFaultsList()
      {
         // Causes the display message to be removed
         mListViewExFailed.Loading = false;

         // One row is added per MethodFault, so a disk with two faults produces two rows.
         foreach(VimCluster.DrsFaults fault in mVmFaults)
         {
            // Example: one DrsFaults with two disks, the first carrying two faults and the second
            // a null Fault list, yields two rows.
            foreach(VimCluster.DrsFaults.FaultsByVirtualDisk info in fault.FaultsByVm_)
            {
               // Check for null, some faults might not have a reason!
               if(info.Fault != null)
               {
                  foreach(QuabeVia.MethodFault item in info.Fault)
                  {
                     // For NoDiskSpace faults this carries the fault's datastore. CreateFaultItem
                     // uses it only to decide whether the host column gets an icon.
                     string hostname = item is Vim.Fault.NoDiskSpace ? 
                        ((Vim.Fault.NoDiskSpace) item).Datastore : string.Empty;

                     // The fault's Message becomes the description column text.
                     string desc = item.Message;

                     // isParent is true, so every row gets indentation 0.
                     ListViewItem itemFault = CreateFaultItem(info, hostname, desc, true);
                     mListViewExFailed.AddChildItem(itemFault, -1);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Builds one four-column row: VM with its FT icon, disk label, host name and fault message.
      /// mUniqueCount is then bumped.
      /// </summary>
      private ListViewItem CreateFaultItem(VimCluster.DrsFaults.FaultsByVirtualDisk vmInfo,
         string host, string desc, bool isParent)
      {
         Vim.VirtualMachine vm = vmInfo.Vm;
         string vmName = GetVmName(vm);
         string hostName = GetHostName(vm);
         // Disk labels come from the retrieved device list, matched by device key. Without a disk
         // or retrieved data the label is N/A.
         string virtualDiskName = (vmInfo.Disk != null) ?
            GetVirtualDiskLabel(vm, vmInfo.Disk.DiskId) :
            Resource.GetString("vpxClient.NA");

         // display vm with the appropriate icon if primary or secondary
         int icon = IMAGE_VIRTUAL_MACHINE;

         // default to parent indentation
         int indent = (isParent) ? 0 : 25;

         // Primary is tested first, so a VM reported as both gets the primary icon and no
         // secondary suffix.
         if(VpxClientCommon.Util.VmHelper.IsPrimaryVm(vm))
         {
            icon = IMAGE_VIRTUAL_MACHINE_FT_PRIMARY;
         }
         else if(VpxClientCommon.Util.VmHelper.IsSecondaryVm(vm))
         {
            icon = IMAGE_VIRTUAL_MACHINE_FT_SECONDARY;

            // Append '(Secondary)' on the name column
            vmName += string.Format("{0}", Resource.GetString("vpxClient.VMList.Secondary"));
         }

         // Create the item 
         ListViewItem itemFault = this.mListViewExFailed.AddItem(vmName, icon);
         itemFault.Tag = new EvteTo.CustomControls.ItemInfo();

         // Generate unique ID
         string uniqueID = vmName + mUniqueCount;

         EvteTo.CustomControls.ListViewSubItemEx idCol = CreateItemExtendedInfo(vmName, uniqueID, icon, indent);
         itemFault.SubItems[0] = idCol;
         this.mListViewExFailed.AddObject(itemFault.SubItems[0], (EvteTo.CustomControls.TextObject) idCol.Tag);
         // The sub-item text and sort value carry vmName plus a running counter, so rows for the
         // same VM stay distinct. For example, "web01" with mUniqueCount 3 becomes "web013". The
         // visible text comes from the TextObject built in CreateItemExtendedInfo.
         itemFault.SubItems[0].Text = uniqueID;

         // Create virtual disk name column
         this.mListViewExFailed.AddTextSubItem(itemFault, "", 1, virtualDiskName);

         // Create host name column
         EvteTo.CustomControls.TextObject colHost = this.mListViewExFailed.AddTextSubItem(itemFault, "", 2, hostName);
         // host here is the datastore string from PopulateFaultsList, not hostName. For example, a
         // NoDiskSpace fault with a non-empty datastore gets the host icon, and any other fault
         // type gets none.
         if(!string.IsNullOrEmpty(host))
         {
            colHost.ImageIndex = IMAGE_HOST;
         }

         // Create description (reason) column
         this.mListViewExFailed.AddTextSubItem(itemFault, "", 3, desc);

         // Incremented after each row, so the next row gets a different suffix.
         mUniqueCount++;

         return itemFault;
      }

      #endregion

      /// <summary>
      /// The Ignore result set for the no-recommendation Continue case closes at once. Otherwise
      /// the processed recommendations are collected from the single view or from every cached
      /// view, and then the form closes.
      /// </summary>
      private void mButtonApply_Click(object sender, EventArgs e)
      {
         Button button = sender as Button;

         if(button == null && button.DialogResult == DialogResult.Abort)
         {
            // No button
            return;
         }

         if(button.DialogResult == DialogResult.Ignore)
         {
            Close();
            return;
         }

         try
         {
            // mResultMap is null exactly in single mode.
            if(mResultMap == null)
            {
               // May throw InvalidArgument when the recommendations are stale. The catch below
               // keeps the dialog open with Apply disabled.
               mRecommendations = mSinglePlacementView.ProcessRecommendations();
            }
            else
            {
               // Built from every cached view, including VMs the user never switched to.
               mRecommendationsPerVm = new Dictionary<Vim.VirtualMachine, VimCluster.RecommendationArray>();
               foreach(var vm in mViewMap.Keys)
               {
                  mRecommendationsPerVm[vm] = mViewMap[vm].ProcessRecommendations();
               }
            }
            // Reached only if every view processed without InvalidArgument. In multi mode a throw
            // from any view leaves mRecommendationsPerVm holding only the entries processed before
            // it.
            Close();
         }
         catch(Vim.Fault.InvalidArgument)
         {
            DialogBox.ShowError(Resource.GetString("Cluster.Migration.GroupPowerOnResultForm.StaleRecommendations"),
               Resource.GetString("Cluster.Migration.GroupPowerOnResultForm.StaleRecommendations.Caption"));
            // The button's DialogResult is copied to the form before the Click handler runs.
            // Resetting it to None keeps the modal form open.
            DialogResult = DialogResult.None;
            // Apply stays disabled until a check change or the acknowledgement handler recomputes
            // it.
            mButtonApply.Enabled = false;
         }
      }

      private void mButtonHelp_Click(object sender, EventArgs e)
      {
         // The help topic is chosen by comparing against the title set by the maintenance-mode
         // constructor.
         if (this.Text == Resource.GetString("StorageMigration.DatastoreMaintenanceMode.MigrationFormTitle"))
            VmHelp.ShowHTMLHelp("IDH_SDRS_MAINT");
         else
            VmHelp.ShowHTMLHelp("IDH_SDRS_RECS");
      }

      /// <summary>
      /// Closes without setting either recommendation result.
      /// </summary>
      private void mButtonCancelOrOK_Click(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// Recomputes Apply when the acknowledgement checkbox toggles, using the same per-view checks
      /// as OnRecommendationItemCheckChanged. Example: with recommendations but none checked,
      /// ticking the box still leaves Apply disabled, and unticking it always disables Apply.
      /// </summary>
      private void OnManualFaultsResolutionStateChanged(object sender, EventArgs e)
      {
         // Does nothing while the acknowledgement panel is hidden.
         if(mPnlManualFaultsResolution.Visible)
         {
            bool haveSelectedRecommendations = true;
            if(mSinglePlacementView != null)
            {
               haveSelectedRecommendations =
                  mSinglePlacementView.IsAnyRecommendationChecked() &&
                  mSinglePlacementView.HaveApplyPrivilegesForAllRecs();
            }
            else
            {
               foreach(var view in mViewMap.Values)
               {
                  if(!view.IsAnyRecommendationChecked() || !view.HaveApplyPrivilegesForAllRecs())
                  {
                     haveSelectedRecommendations = false;
                     break;
                  }
               }
            }

            // With no recommendations at all, ticking the acknowledgement alone enables Continue.
            mButtonApply.Enabled = 
               mChkBxManualFaultsResolution.Checked && (!mHasRecommendations ? true : haveSelectedRecommendations);
         }
      }

      /// <summary>
      /// Wired to the combo's SelectedIndexChanged. It is first raised when activation sets
      /// SelectedIndex to 0.
      /// </summary>
      private void OnVirtualMachineSelectionChanged(object sender, EventArgs e)
      {
         SwitchRecommendationView(GetSelectedVm());
      }

      /********************************************************************************/
      /* Helper Classes                                                               */
      /********************************************************************************/

      private class VmFaultInfo
      {
         /// <summary>
         /// Set from the ObjectContent's Obj. The other fields stay null when their property is
         /// missing from the reply.
         /// </summary>
         public Vim.VirtualMachine             VirtualMachine;
         public string                         Name;
         public Vim.HostSystem                 HostSystem;
         public Vim.Vm.Device.VirtualDiskArray VirtualDisks;
      }

      #endregion

      #region VS Designer Code

      /// <summary>
      /// Releases the designer components container before the base Form disposal.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if(disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout. It builds the tabs and the faults list with four columns in the order VM,
      /// disk, host and description, which the ColumnsEx indexes in FillOrRemoveFaultsTab and
      /// CreateFaultItem depend on. It also wires the button, combo and checkbox events.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         EvteTo.CustomControls.ColumnHeaderEx ColumnHeaderEx4;
         System.ComponentModel.ComponentResourceManager resources = 
            new System.ComponentModel.ComponentResourceManager(typeof(StoragePlacementRecommendationsForm));
         this.mTabControl = new System.Windows.Forms.TabControl();
         this.mTabPageRecs = new System.Windows.Forms.TabPage();
         this.mPnlRecommendations = new System.Windows.Forms.TableLayoutPanel();
         this.staticLabelRecInfo = new System.Windows.Forms.Label();
         this.mPnlRecommendationView = new System.Windows.Forms.Panel();
         this.mPnlVmSwitch = new System.Windows.Forms.Panel();
         this.mCmbBxVmSwitch = new System.Windows.Forms.ComboBox();
         this.mLblVmSwitch = new System.Windows.Forms.Label();
         this.mApplyRecommendationsWithFaults = new System.Windows.Forms.Label();
         this.mTabPageFails = new System.Windows.Forms.TabPage();
         this.mListViewExFailed = new EvteTo.CustomControls.ListViewEx();
         this.staticColumnHeaderExFailed = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticColumnHeaderExVirtualDisks = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticColumnHeaderExHost = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticColumnHeaderExDesc = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticLabelFailed = new System.Windows.Forms.Label();
         this.mTabPageAutos = new System.Windows.Forms.TabPage();
         this.mListViewExSuccess = new EvteTo.CustomControls.ListViewEx();
         this.staticLabelAttempted = new System.Windows.Forms.Label();
         this.mButtonApply = new System.Windows.Forms.Button();
         this.mButtonCancelOrOK = new System.Windows.Forms.Button();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.mPnlMain = new System.Windows.Forms.TableLayoutPanel();
         this.mPnlManualFaultsResolution = new System.Windows.Forms.TableLayoutPanel();
         this.mLblManualFaultsResolution = new System.Windows.Forms.Label();
         this.mChkBxManualFaultsResolution = new System.Windows.Forms.CheckBox();
         ColumnHeaderEx4 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTabControl.SuspendLayout();
         this.mTabPageRecs.SuspendLayout();
         this.mPnlRecommendations.SuspendLayout();
         this.mPnlVmSwitch.SuspendLayout();
         this.mTabPageFails.SuspendLayout();
         this.mTabPageAutos.SuspendLayout();
         this.mPnlMain.SuspendLayout();
         this.mPnlManualFaultsResolution.SuspendLayout();
         this.SuspendLayout();
         // 
         // ColumnHeaderEx4
         // 
         ColumnHeaderEx4.AllowDuplicateText = true;
         ColumnHeaderEx4.AntiAliasedText = false;
         ColumnHeaderEx4.CanCollapseExpand = false;
         ColumnHeaderEx4.CanDisposeFont = true;
         ColumnHeaderEx4.CanDrag = false;
         ColumnHeaderEx4.CanEdit = false;
         ColumnHeaderEx4.CanEditMultiSelect = false;
         ColumnHeaderEx4.CanResize = false;
         ColumnHeaderEx4.CanShowHide = true;
         ColumnHeaderEx4.CanSort = false;
         ColumnHeaderEx4.CheckBoxImage = null;
         ColumnHeaderEx4.CheckBoxImageCount = 5;
         ColumnHeaderEx4.CheckBoxState = EvteTo.CustomControls.CheckBoxState.FalseAndDisabled;
         ColumnHeaderEx4.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         ColumnHeaderEx4.CollapseExpandImage = null;
         ColumnHeaderEx4.CollapseExpandImageCount = 1;
         ColumnHeaderEx4.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         ColumnHeaderEx4.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         ColumnHeaderEx4.ColumnImage = null;
         ColumnHeaderEx4.ColumnImageCount = 1;
         ColumnHeaderEx4.ColumnImageCountEx = 1;
         ColumnHeaderEx4.ColumnImageEx = null;
         ColumnHeaderEx4.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         ColumnHeaderEx4.Custom = false;
         ColumnHeaderEx4.Disabled = false;
         ColumnHeaderEx4.HasCheckBox = false;
         ColumnHeaderEx4.HasMultiLineText = false;
         ColumnHeaderEx4.HasRadioButton = false;
         ColumnHeaderEx4.HdrColumnImageCount = 1;
         ColumnHeaderEx4.HdrImageIndex = 0;
         ColumnHeaderEx4.HeaderImage = null;
         ColumnHeaderEx4.Hidden = false;
         ColumnHeaderEx4.ImageOffset = 4;
         ColumnHeaderEx4.IntegralHeight = false;
         ColumnHeaderEx4.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         ColumnHeaderEx4.LinkColor = System.Drawing.Color.Blue;
         ColumnHeaderEx4.LinkLabel = false;
         ColumnHeaderEx4.RadioButtonImage = null;
         ColumnHeaderEx4.RadioButtonImageCount = 4;
         ColumnHeaderEx4.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         ColumnHeaderEx4.Selected = false;
         ColumnHeaderEx4.SortOrder = System.Windows.Forms.SortOrder.None;
         ColumnHeaderEx4.TagEx = null;
         resources.ApplyResources(ColumnHeaderEx4, "staticColumnHeaderExSucc");
         ColumnHeaderEx4.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         ColumnHeaderEx4.TextEx = "";
         ColumnHeaderEx4.TextWrap = false;
         ColumnHeaderEx4.ToolTip = null;
         ColumnHeaderEx4.TransparentColor = System.Drawing.Color.Empty;
         ColumnHeaderEx4.ValidateValue = false;
         ColumnHeaderEx4.WidthEx = 600;
         // 
         // mTabControl
         // 
         this.mTabControl.Controls.Add(this.mTabPageRecs);
         this.mTabControl.Controls.Add(this.mTabPageFails);
         this.mTabControl.Controls.Add(this.mTabPageAutos);
         resources.ApplyResources(this.mTabControl, "mTabControl");
         this.mTabControl.Name = "mTabControl";
         this.mTabControl.SelectedIndex = 0;
         // 
         // mTabPageRecs
         // 
         this.mTabPageRecs.Controls.Add(this.mPnlRecommendations);
         resources.ApplyResources(this.mTabPageRecs, "mTabPageRecs");
         this.mTabPageRecs.Name = "mTabPageRecs";
         this.mTabPageRecs.UseVisualStyleBackColor = true;
         // 
         // mPnlRecommendations
         // 
         resources.ApplyResources(this.mPnlRecommendations, "mPnlRecommendations");
         this.mPnlRecommendations.Controls.Add(this.staticLabelRecInfo, 0, 0);
         this.mPnlRecommendations.Controls.Add(this.mPnlRecommendationView, 0, 3);
         this.mPnlRecommendations.Controls.Add(this.mPnlVmSwitch, 0, 2);
         this.mPnlRecommendations.Controls.Add(this.mApplyRecommendationsWithFaults, 0, 1);
         this.mPnlRecommendations.Name = "mPnlRecommendations";
         // 
         // staticLabelRecInfo
         // 
         resources.ApplyResources(this.staticLabelRecInfo, "staticLabelRecInfo");
         this.staticLabelRecInfo.Name = "staticLabelRecInfo";
         // 
         // mPnlRecommendationView
         // 
         this.mPnlRecommendationView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         resources.ApplyResources(this.mPnlRecommendationView, "mPnlRecommendationView");
         this.mPnlRecommendationView.Name = "mPnlRecommendationView";
         // 
         // mPnlVmSwitch
         // 
         resources.ApplyResources(this.mPnlVmSwitch, "mPnlVmSwitch");
         this.mPnlVmSwitch.Controls.Add(this.mCmbBxVmSwitch);
         this.mPnlVmSwitch.Controls.Add(this.mLblVmSwitch);
         this.mPnlVmSwitch.Name = "mPnlVmSwitch";
         // 
         // mCmbBxVmSwitch
         // 
         this.mCmbBxVmSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mCmbBxVmSwitch.FormattingEnabled = true;
         resources.ApplyResources(this.mCmbBxVmSwitch, "mCmbBxVmSwitch");
         this.mCmbBxVmSwitch.Name = "mCmbBxVmSwitch";
         this.mCmbBxVmSwitch.SelectedIndexChanged += new System.EventHandler(this.OnVirtualMachineSelectionChanged);
         // 
         // mLblVmSwitch
         // 
         resources.ApplyResources(this.mLblVmSwitch, "mLblVmSwitch");
         this.mLblVmSwitch.Name = "mLblVmSwitch";
         // 
         // mApplyRecommendationsWithFaults
         // 
         resources.ApplyResources(this.mApplyRecommendationsWithFaults, "mApplyRecommendationsWithFaults");
         this.mApplyRecommendationsWithFaults.Name = "mApplyRecommendationsWithFaults";
         // 
         // mTabPageFails
         // 
         this.mTabPageFails.Controls.Add(this.mListViewExFailed);
         this.mTabPageFails.Controls.Add(this.staticLabelFailed);
         resources.ApplyResources(this.mTabPageFails, "mTabPageFails");
         this.mTabPageFails.Name = "mTabPageFails";
         this.mTabPageFails.UseVisualStyleBackColor = true;
         // 
         // mListViewExFailed
         // 
         this.mListViewExFailed.AllowColumnReorder = true;
         this.mListViewExFailed.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mListViewExFailed, "mListViewExFailed");
         this.mListViewExFailed.AntiAliasedText = false;
         this.mListViewExFailed.ApplyMultiSelectionChanges = false;
         this.mListViewExFailed.AutoResizeVertical = false;
         this.mListViewExFailed.AutoSizeColumn = false;
         this.mListViewExFailed.AutoSizeLastCol = false;
         this.mListViewExFailed.CacheFilteredItems = false;
         this.mListViewExFailed.CanSelectColumn = true;
         this.mListViewExFailed.CanSelectSubItem = true;
         this.mListViewExFailed.CanShowHeaderContextMenu = true;
         this.mListViewExFailed.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewExFailed.CausesValidation = false;
         this.mListViewExFailed.CenterDraw = true;
         this.mListViewExFailed.ChangeSelectionOnRightClick = true;
         this.mListViewExFailed.CollapseExpandColumn = this.staticColumnHeaderExFailed;
         this.mListViewExFailed.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            ((System.Windows.Forms.ColumnHeader)(this.staticColumnHeaderExFailed)),
            ((System.Windows.Forms.ColumnHeader)(this.staticColumnHeaderExVirtualDisks)),
            ((System.Windows.Forms.ColumnHeader)(this.staticColumnHeaderExHost)),
            ((System.Windows.Forms.ColumnHeader)(this.staticColumnHeaderExDesc))});
         this.mListViewExFailed.ColumnsEx.Add(this.staticColumnHeaderExFailed);
         this.mListViewExFailed.ColumnsEx.Add(this.staticColumnHeaderExVirtualDisks);
         this.mListViewExFailed.ColumnsEx.Add(this.staticColumnHeaderExHost);
         this.mListViewExFailed.ColumnsEx.Add(this.staticColumnHeaderExDesc);
         this.mListViewExFailed.ComboBoxAutoSuggest = false;
         this.mListViewExFailed.DefaultFilterColumns = null;
         this.mListViewExFailed.DefaultImageColumn = 0;
         this.mListViewExFailed.DefaultImageColumnIndex = -1;
         this.mListViewExFailed.DefaultInlineEditColumnIndex = -1;
         this.mListViewExFailed.DefaultShowFiltering = false;
         this.mListViewExFailed.DesignProp = true;
         this.mListViewExFailed.DisplayMessage = "";
         this.mListViewExFailed.DoubleBuffer = true;
         this.mListViewExFailed.DrawGrid = false;
         this.mListViewExFailed.EnableClipboardCopying = true;
         this.mListViewExFailed.EnableContextMenu = false;
         this.mListViewExFailed.EnableDelete = false;
         this.mListViewExFailed.EnableDrag = false;
         this.mListViewExFailed.EnableRename = false;
         this.mListViewExFailed.EnableSetRedraw = true;
         this.mListViewExFailed.EnableShowInView = false;
         this.mListViewExFailed.EnableShowInViewColor = false;
         this.mListViewExFailed.EnableSubitemSelection = false;
         this.mListViewExFailed.EndDrag = false;
         this.mListViewExFailed.EndTrack = false;
         this.mListViewExFailed.EscapeEdit = false;
         this.mListViewExFailed.FullRowSelect = true;
         this.mListViewExFailed.HasEmbeddedControls = false;
         this.mListViewExFailed.HasFilterControl = false;
         this.mListViewExFailed.HeaderColumnsWidthProp = "";
         this.mListViewExFailed.HeaderControlHeight = 17;
         this.mListViewExFailed.HeaderControlIntegral = 1;
         this.mListViewExFailed.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mListViewExFailed.InitialExpandState = true;
         this.mListViewExFailed.InsertItems = false;
         this.mListViewExFailed.IntegralHeight = false;
         this.mListViewExFailed.ItemHeight = 17;
         this.mListViewExFailed.Loading = false;
         this.mListViewExFailed.MatrixView = false;
         this.mListViewExFailed.MaxLengthInlineEditing = 80;
         this.mListViewExFailed.MultiSelect = false;
         this.mListViewExFailed.Name = "mListViewExFailed";
         this.mListViewExFailed.PropagateCheckboxStates = true;
         this.mListViewExFailed.RemoveSelectionOnClick = true;
         this.mListViewExFailed.RemovingItems = false;
         this.mListViewExFailed.SavePropWhenDestroyed = false;
         this.mListViewExFailed.SavePropWhenModified = false;
         this.mListViewExFailed.ShowLines = false;
         this.mListViewExFailed.SortedColumnProp = "";
         this.mListViewExFailed.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.mListViewExFailed.SubitemSelectionIndex = -1;
         this.mListViewExFailed.TopLevelContextMenu = true;
         this.mListViewExFailed.UseCompatibleStateImageBehavior = false;
         this.mListViewExFailed.UseDefaultLinkColor = true;
         this.mListViewExFailed.UseHeaderFont = true;
         this.mListViewExFailed.UseInitialExpandState = true;
         this.mListViewExFailed.View = System.Windows.Forms.View.Details;
         // 
         // staticColumnHeaderExFailed
         // 
         this.staticColumnHeaderExFailed.AllowDuplicateText = true;
         this.staticColumnHeaderExFailed.AntiAliasedText = false;
         this.staticColumnHeaderExFailed.CanCollapseExpand = true;
         this.staticColumnHeaderExFailed.CanDisposeFont = true;
         this.staticColumnHeaderExFailed.CanDrag = false;
         this.staticColumnHeaderExFailed.CanEdit = false;
         this.staticColumnHeaderExFailed.CanEditMultiSelect = false;
         this.staticColumnHeaderExFailed.CanResize = true;
         this.staticColumnHeaderExFailed.CanShowHide = true;
         this.staticColumnHeaderExFailed.CanSort = false;
         this.staticColumnHeaderExFailed.CheckBoxImage = null;
         this.staticColumnHeaderExFailed.CheckBoxImageCount = 5;
         this.staticColumnHeaderExFailed.CheckBoxState = EvteTo.CustomControls.CheckBoxState.FalseAndDisabled;
         this.staticColumnHeaderExFailed.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExFailed.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("staticColumnHeaderExFailed.CollapseExpandImage")));
         this.staticColumnHeaderExFailed.CollapseExpandImageCount = 2;
         this.staticColumnHeaderExFailed.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.staticColumnHeaderExFailed.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.staticColumnHeaderExFailed.ColumnImage = null;
         this.staticColumnHeaderExFailed.ColumnImageCount = 1;
         this.staticColumnHeaderExFailed.ColumnImageCountEx = 1;
         this.staticColumnHeaderExFailed.ColumnImageEx = null;
         this.staticColumnHeaderExFailed.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         this.staticColumnHeaderExFailed.Custom = false;
         this.staticColumnHeaderExFailed.Disabled = false;
         this.staticColumnHeaderExFailed.HasCheckBox = false;
         this.staticColumnHeaderExFailed.HasMultiLineText = false;
         this.staticColumnHeaderExFailed.HasRadioButton = false;
         this.staticColumnHeaderExFailed.HdrColumnImageCount = 1;
         this.staticColumnHeaderExFailed.HdrImageIndex = 0;
         this.staticColumnHeaderExFailed.HeaderImage = null;
         this.staticColumnHeaderExFailed.Hidden = false;
         this.staticColumnHeaderExFailed.ImageOffset = 4;
         this.staticColumnHeaderExFailed.IntegralHeight = false;
         this.staticColumnHeaderExFailed.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.staticColumnHeaderExFailed.LinkColor = System.Drawing.Color.Blue;
         this.staticColumnHeaderExFailed.LinkLabel = false;
         this.staticColumnHeaderExFailed.RadioButtonImage = null;
         this.staticColumnHeaderExFailed.RadioButtonImageCount = 4;
         this.staticColumnHeaderExFailed.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExFailed.Selected = false;
         this.staticColumnHeaderExFailed.SortOrder = System.Windows.Forms.SortOrder.Ascending;
         this.staticColumnHeaderExFailed.TagEx = null;
         resources.ApplyResources(this.staticColumnHeaderExFailed, "staticColumnHeaderExFailed");
         this.staticColumnHeaderExFailed.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.staticColumnHeaderExFailed.TextEx = "";
         this.staticColumnHeaderExFailed.TextWrap = false;
         this.staticColumnHeaderExFailed.ToolTip = null;
         this.staticColumnHeaderExFailed.TransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExFailed.ValidateValue = false;
         this.staticColumnHeaderExFailed.WidthEx = 120;
         // 
         // staticColumnHeaderExVirtualDisks
         // 
         this.staticColumnHeaderExVirtualDisks.AllowDuplicateText = true;
         this.staticColumnHeaderExVirtualDisks.AntiAliasedText = false;
         this.staticColumnHeaderExVirtualDisks.CanCollapseExpand = false;
         this.staticColumnHeaderExVirtualDisks.CanDisposeFont = true;
         this.staticColumnHeaderExVirtualDisks.CanDrag = true;
         this.staticColumnHeaderExVirtualDisks.CanEdit = false;
         this.staticColumnHeaderExVirtualDisks.CanEditMultiSelect = false;
         this.staticColumnHeaderExVirtualDisks.CanResize = true;
         this.staticColumnHeaderExVirtualDisks.CanShowHide = true;
         this.staticColumnHeaderExVirtualDisks.CanSort = true;
         this.staticColumnHeaderExVirtualDisks.CheckBoxImage = null;
         this.staticColumnHeaderExVirtualDisks.CheckBoxImageCount = 5;
         this.staticColumnHeaderExVirtualDisks.CheckBoxState = EvteTo.CustomControls.CheckBoxState.FalseAndDisabled;
         this.staticColumnHeaderExVirtualDisks.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExVirtualDisks.CollapseExpandImage = null;
         this.staticColumnHeaderExVirtualDisks.CollapseExpandImageCount = 2;
         this.staticColumnHeaderExVirtualDisks.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExVirtualDisks.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.staticColumnHeaderExVirtualDisks.ColumnImage = null;
         this.staticColumnHeaderExVirtualDisks.ColumnImageCount = 1;
         this.staticColumnHeaderExVirtualDisks.ColumnImageCountEx = 1;
         this.staticColumnHeaderExVirtualDisks.ColumnImageEx = null;
         this.staticColumnHeaderExVirtualDisks.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         this.staticColumnHeaderExVirtualDisks.Custom = false;
         this.staticColumnHeaderExVirtualDisks.Disabled = false;
         this.staticColumnHeaderExVirtualDisks.HasCheckBox = false;
         this.staticColumnHeaderExVirtualDisks.HasMultiLineText = false;
         this.staticColumnHeaderExVirtualDisks.HasRadioButton = false;
         this.staticColumnHeaderExVirtualDisks.HdrColumnImageCount = 1;
         this.staticColumnHeaderExVirtualDisks.HdrImageIndex = 0;
         this.staticColumnHeaderExVirtualDisks.HeaderImage = null;
         this.staticColumnHeaderExVirtualDisks.Hidden = false;
         this.staticColumnHeaderExVirtualDisks.ImageOffset = 4;
         this.staticColumnHeaderExVirtualDisks.IntegralHeight = false;
         this.staticColumnHeaderExVirtualDisks.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.staticColumnHeaderExVirtualDisks.LinkColor = System.Drawing.Color.Blue;
         this.staticColumnHeaderExVirtualDisks.LinkLabel = false;
         this.staticColumnHeaderExVirtualDisks.RadioButtonImage = null;
         this.staticColumnHeaderExVirtualDisks.RadioButtonImageCount = 6;
         this.staticColumnHeaderExVirtualDisks.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExVirtualDisks.Selected = false;
         this.staticColumnHeaderExVirtualDisks.SortOrder = System.Windows.Forms.SortOrder.None;
         this.staticColumnHeaderExVirtualDisks.TagEx = null;
         resources.ApplyResources(this.staticColumnHeaderExVirtualDisks, "staticColumnHeaderExVirtualDisks");
         this.staticColumnHeaderExVirtualDisks.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.staticColumnHeaderExVirtualDisks.TextEx = "";
         this.staticColumnHeaderExVirtualDisks.TextWrap = false;
         this.staticColumnHeaderExVirtualDisks.ToolTip = null;
         this.staticColumnHeaderExVirtualDisks.TransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExVirtualDisks.ValidateValue = false;
         this.staticColumnHeaderExVirtualDisks.WidthEx = 120;
         // 
         // staticColumnHeaderExHost
         // 
         this.staticColumnHeaderExHost.AllowDuplicateText = true;
         this.staticColumnHeaderExHost.AntiAliasedText = false;
         this.staticColumnHeaderExHost.CanCollapseExpand = false;
         this.staticColumnHeaderExHost.CanDisposeFont = true;
         this.staticColumnHeaderExHost.CanDrag = true;
         this.staticColumnHeaderExHost.CanEdit = false;
         this.staticColumnHeaderExHost.CanEditMultiSelect = false;
         this.staticColumnHeaderExHost.CanResize = true;
         this.staticColumnHeaderExHost.CanShowHide = true;
         this.staticColumnHeaderExHost.CanSort = false;
         this.staticColumnHeaderExHost.CheckBoxImage = null;
         this.staticColumnHeaderExHost.CheckBoxImageCount = 5;
         this.staticColumnHeaderExHost.CheckBoxState = EvteTo.CustomControls.CheckBoxState.FalseAndDisabled;
         this.staticColumnHeaderExHost.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExHost.CollapseExpandImage = null;
         this.staticColumnHeaderExHost.CollapseExpandImageCount = 2;
         this.staticColumnHeaderExHost.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExHost.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.staticColumnHeaderExHost.ColumnImage = null;
         this.staticColumnHeaderExHost.ColumnImageCount = 1;
         this.staticColumnHeaderExHost.ColumnImageCountEx = 1;
         this.staticColumnHeaderExHost.ColumnImageEx = null;
         this.staticColumnHeaderExHost.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         this.staticColumnHeaderExHost.Custom = false;
         this.staticColumnHeaderExHost.Disabled = false;
         this.staticColumnHeaderExHost.HasCheckBox = false;
         this.staticColumnHeaderExHost.HasMultiLineText = false;
         this.staticColumnHeaderExHost.HasRadioButton = false;
         this.staticColumnHeaderExHost.HdrColumnImageCount = 1;
         this.staticColumnHeaderExHost.HdrImageIndex = 0;
         this.staticColumnHeaderExHost.HeaderImage = null;
         this.staticColumnHeaderExHost.Hidden = false;
         this.staticColumnHeaderExHost.ImageOffset = 4;
         this.staticColumnHeaderExHost.IntegralHeight = false;
         this.staticColumnHeaderExHost.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.staticColumnHeaderExHost.LinkColor = System.Drawing.Color.Blue;
         this.staticColumnHeaderExHost.LinkLabel = false;
         this.staticColumnHeaderExHost.RadioButtonImage = null;
         this.staticColumnHeaderExHost.RadioButtonImageCount = 6;
         this.staticColumnHeaderExHost.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExHost.Selected = false;
         this.staticColumnHeaderExHost.SortOrder = System.Windows.Forms.SortOrder.None;
         this.staticColumnHeaderExHost.TagEx = null;
         resources.ApplyResources(this.staticColumnHeaderExHost, "staticColumnHeaderExHost");
         this.staticColumnHeaderExHost.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.staticColumnHeaderExHost.TextEx = "";
         this.staticColumnHeaderExHost.TextWrap = false;
         this.staticColumnHeaderExHost.ToolTip = null;
         this.staticColumnHeaderExHost.TransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExHost.ValidateValue = false;
         this.staticColumnHeaderExHost.WidthEx = 120;
         // 
         // staticColumnHeaderExDesc
         // 
         this.staticColumnHeaderExDesc.AllowDuplicateText = true;
         this.staticColumnHeaderExDesc.AntiAliasedText = false;
         this.staticColumnHeaderExDesc.CanCollapseExpand = false;
         this.staticColumnHeaderExDesc.CanDisposeFont = true;
         this.staticColumnHeaderExDesc.CanDrag = true;
         this.staticColumnHeaderExDesc.CanEdit = false;
         this.staticColumnHeaderExDesc.CanEditMultiSelect = false;
         this.staticColumnHeaderExDesc.CanResize = true;
         this.staticColumnHeaderExDesc.CanShowHide = true;
         this.staticColumnHeaderExDesc.CanSort = false;
         this.staticColumnHeaderExDesc.CheckBoxImage = null;
         this.staticColumnHeaderExDesc.CheckBoxImageCount = 5;
         this.staticColumnHeaderExDesc.CheckBoxState = EvteTo.CustomControls.CheckBoxState.FalseAndDisabled;
         this.staticColumnHeaderExDesc.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExDesc.CollapseExpandImage = null;
         this.staticColumnHeaderExDesc.CollapseExpandImageCount = 2;
         this.staticColumnHeaderExDesc.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExDesc.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.staticColumnHeaderExDesc.ColumnImage = null;
         this.staticColumnHeaderExDesc.ColumnImageCount = 1;
         this.staticColumnHeaderExDesc.ColumnImageCountEx = 1;
         this.staticColumnHeaderExDesc.ColumnImageEx = null;
         this.staticColumnHeaderExDesc.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
         this.staticColumnHeaderExDesc.Custom = false;
         this.staticColumnHeaderExDesc.Disabled = false;
         this.staticColumnHeaderExDesc.HasCheckBox = false;
         this.staticColumnHeaderExDesc.HasMultiLineText = true;
         this.staticColumnHeaderExDesc.HasRadioButton = false;
         this.staticColumnHeaderExDesc.HdrColumnImageCount = 1;
         this.staticColumnHeaderExDesc.HdrImageIndex = 0;
         this.staticColumnHeaderExDesc.HeaderImage = null;
         this.staticColumnHeaderExDesc.Hidden = false;
         this.staticColumnHeaderExDesc.ImageOffset = 4;
         this.staticColumnHeaderExDesc.IntegralHeight = false;
         this.staticColumnHeaderExDesc.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.staticColumnHeaderExDesc.LinkColor = System.Drawing.Color.Blue;
         this.staticColumnHeaderExDesc.LinkLabel = false;
         this.staticColumnHeaderExDesc.RadioButtonImage = null;
         this.staticColumnHeaderExDesc.RadioButtonImageCount = 6;
         this.staticColumnHeaderExDesc.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExDesc.Selected = false;
         this.staticColumnHeaderExDesc.SortOrder = System.Windows.Forms.SortOrder.None;
         this.staticColumnHeaderExDesc.TagEx = null;
         resources.ApplyResources(this.staticColumnHeaderExDesc, "staticColumnHeaderExDesc");
         this.staticColumnHeaderExDesc.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.staticColumnHeaderExDesc.TextEx = "";
         this.staticColumnHeaderExDesc.TextWrap = false;
         this.staticColumnHeaderExDesc.ToolTip = null;
         this.staticColumnHeaderExDesc.TransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExDesc.ValidateValue = false;
         this.staticColumnHeaderExDesc.WidthEx = 520;
         // 
         // staticLabelFailed
         // 
         resources.ApplyResources(this.staticLabelFailed, "staticLabelFailed");
         this.staticLabelFailed.Name = "staticLabelFailed";
         // 
         // mTabPageAutos
         // 
         this.mTabPageAutos.Controls.Add(this.mListViewExSuccess);
         this.mTabPageAutos.Controls.Add(this.staticLabelAttempted);
         resources.ApplyResources(this.mTabPageAutos, "mTabPageAutos");
         this.mTabPageAutos.Name = "mTabPageAutos";
         this.mTabPageAutos.UseVisualStyleBackColor = true;
         // 
         // mListViewExSuccess
         // 
         this.mListViewExSuccess.AllowColumnReorder = true;
         this.mListViewExSuccess.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mListViewExSuccess, "mListViewExSuccess");
         this.mListViewExSuccess.AntiAliasedText = false;
         this.mListViewExSuccess.ApplyMultiSelectionChanges = false;
         this.mListViewExSuccess.AutoResizeVertical = false;
         this.mListViewExSuccess.AutoSizeColumn = false;
         this.mListViewExSuccess.AutoSizeLastCol = false;
         this.mListViewExSuccess.CacheFilteredItems = false;
         this.mListViewExSuccess.CanSelectColumn = true;
         this.mListViewExSuccess.CanSelectSubItem = true;
         this.mListViewExSuccess.CanShowHeaderContextMenu = true;
         this.mListViewExSuccess.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, 
            System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewExSuccess.CausesValidation = false;
         this.mListViewExSuccess.CenterDraw = true;
         this.mListViewExSuccess.ChangeSelectionOnRightClick = true;
         this.mListViewExSuccess.CollapseExpandColumn = null;
         this.mListViewExSuccess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            ((System.Windows.Forms.ColumnHeader)(ColumnHeaderEx4))});
         this.mListViewExSuccess.ColumnsEx.Add(ColumnHeaderEx4);
         this.mListViewExSuccess.ComboBoxAutoSuggest = false;
         this.mListViewExSuccess.DefaultFilterColumns = null;
         this.mListViewExSuccess.DefaultImageColumn = 0;
         this.mListViewExSuccess.DefaultImageColumnIndex = -1;
         this.mListViewExSuccess.DefaultInlineEditColumnIndex = -1;
         this.mListViewExSuccess.DefaultShowFiltering = false;
         this.mListViewExSuccess.DesignProp = true;
         this.mListViewExSuccess.DisplayMessage = "";
         this.mListViewExSuccess.DoubleBuffer = true;
         this.mListViewExSuccess.DrawGrid = false;
         this.mListViewExSuccess.EnableClipboardCopying = true;
         this.mListViewExSuccess.EnableContextMenu = false;
         this.mListViewExSuccess.EnableDelete = false;
         this.mListViewExSuccess.EnableDrag = false;
         this.mListViewExSuccess.EnableRename = false;
         this.mListViewExSuccess.EnableSetRedraw = true;
         this.mListViewExSuccess.EnableShowInView = false;
         this.mListViewExSuccess.EnableShowInViewColor = false;
         this.mListViewExSuccess.EnableSubitemSelection = false;
         this.mListViewExSuccess.EndDrag = false;
         this.mListViewExSuccess.EndTrack = false;
         this.mListViewExSuccess.EscapeEdit = false;
         this.mListViewExSuccess.FullRowSelect = true;
         this.mListViewExSuccess.HasEmbeddedControls = false;
         this.mListViewExSuccess.HasFilterControl = false;
         this.mListViewExSuccess.HeaderColumnsWidthProp = "";
         this.mListViewExSuccess.HeaderControlHeight = 17;
         this.mListViewExSuccess.HeaderControlIntegral = 1;
         this.mListViewExSuccess.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mListViewExSuccess.InitialExpandState = true;
         this.mListViewExSuccess.InsertItems = false;
         this.mListViewExSuccess.IntegralHeight = false;
         this.mListViewExSuccess.ItemHeight = 17;
         this.mListViewExSuccess.Loading = false;
         this.mListViewExSuccess.MatrixView = false;
         this.mListViewExSuccess.MaxLengthInlineEditing = 80;
         this.mListViewExSuccess.MultiSelect = false;
         this.mListViewExSuccess.Name = "mListViewExSuccess";
         this.mListViewExSuccess.PropagateCheckboxStates = true;
         this.mListViewExSuccess.RemoveSelectionOnClick = true;
         this.mListViewExSuccess.RemovingItems = false;
         this.mListViewExSuccess.SavePropWhenDestroyed = false;
         this.mListViewExSuccess.SavePropWhenModified = false;
         this.mListViewExSuccess.ShowLines = false;
         this.mListViewExSuccess.SortedColumnProp = "";
         this.mListViewExSuccess.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.mListViewExSuccess.SubitemSelectionIndex = -1;
         this.mListViewExSuccess.TopLevelContextMenu = true;
         this.mListViewExSuccess.UseCompatibleStateImageBehavior = false;
         this.mListViewExSuccess.UseDefaultLinkColor = true;
         this.mListViewExSuccess.UseHeaderFont = true;
         this.mListViewExSuccess.UseInitialExpandState = true;
         this.mListViewExSuccess.View = System.Windows.Forms.View.Details;
         // 
         // staticLabelAttempted
         // 
         resources.ApplyResources(this.staticLabelAttempted, "staticLabelAttempted");
         this.staticLabelAttempted.Name = "staticLabelAttempted";
         // 
         // mButtonApply
         // 
         resources.ApplyResources(this.mButtonApply, "mButtonApply");
         this.mButtonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonApply.Name = "mButtonApply";
         this.mButtonApply.TabStop = false;
         this.mButtonApply.UseVisualStyleBackColor = true;
         this.mButtonApply.Click += new System.EventHandler(this.mButtonApply_Click);
         // 
         // mButtonCancelOrOK
         // 
         resources.ApplyResources(this.mButtonCancelOrOK, "mButtonCancelOrOK");
         this.mButtonCancelOrOK.Name = "mButtonCancelOrOK";
         this.mButtonCancelOrOK.TabStop = false;
         this.mButtonCancelOrOK.UseVisualStyleBackColor = true;
         this.mButtonCancelOrOK.Click += new System.EventHandler(this.mButtonCancelOrOK_Click);
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // mPnlMain
         // 
         resources.ApplyResources(this.mPnlMain, "mPnlMain");
         this.mPnlMain.Controls.Add(this.mTabControl, 0, 0);
         this.mPnlMain.Controls.Add(this.mPnlManualFaultsResolution, 0, 1);
         this.mPnlMain.Name = "mPnlMain";
         // 
         // mPnlManualFaultsResolution
         // 
         resources.ApplyResources(this.mPnlManualFaultsResolution, "mPnlManualFaultsResolution");
         this.mPnlManualFaultsResolution.Controls.Add(this.mLblManualFaultsResolution, 0, 0);
         this.mPnlManualFaultsResolution.Controls.Add(this.mChkBxManualFaultsResolution, 0, 1);
         this.mPnlManualFaultsResolution.Name = "mPnlManualFaultsResolution";
         // 
         // mLblManualFaultsResolution
         // 
         resources.ApplyResources(this.mLblManualFaultsResolution, "mLblManualFaultsResolution");
         this.mLblManualFaultsResolution.Name = "mLblManualFaultsResolution";
         // 
         // mChkBxManualFaultsResolution
         // 
         resources.ApplyResources(this.mChkBxManualFaultsResolution, "mChkBxManualFaultsResolution");
         this.mChkBxManualFaultsResolution.Name = "mChkBxManualFaultsResolution";
         this.mChkBxManualFaultsResolution.UseVisualStyleBackColor = true;
         this.mChkBxManualFaultsResolution.CheckedChanged += new System.EventHandler(this.OnManualFaultsResolutionStateChanged);
         // 
         // StoragePlacementRecommendationsForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPnlMain);
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.mButtonCancelOrOK);
         this.Controls.Add(this.mButtonApply);
         this.MaximizeBox = false;
         this.Name = "StoragePlacementRecommendationsForm";
         this.mTabControl.ResumeLayout(false);
         this.mTabPageRecs.ResumeLayout(false);
         this.mPnlRecommendations.ResumeLayout(false);
         this.mPnlRecommendations.PerformLayout();
         this.mPnlVmSwitch.ResumeLayout(false);
         this.mPnlVmSwitch.PerformLayout();
         this.mTabPageFails.ResumeLayout(false);
         this.mTabPageAutos.ResumeLayout(false);
         this.mPnlMain.ResumeLayout(false);
         this.mPnlMain.PerformLayout();
         this.mPnlManualFaultsResolution.ResumeLayout(false);
         this.mPnlManualFaultsResolution.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      private IContainer components;
      private TabControl                                          mTabControl;
      private TabPage                                             mTabPageRecs;
      private TabPage                                             mTabPageAutos;
      private TabPage                                             mTabPageFails;
      
      /// <summary>
      /// Its designer DialogResult is OK, and SetInitialControlStates may change it to Ignore.
      /// </summary>
      private Button                                              mButtonApply;
      private Button                                              mButtonCancelOrOK;
      private Button                                              mButtonHelp;

      private Label                                               staticLabelRecInfo;
      private Label                                               staticLabelAttempted;
      private EvteTo.CustomControls.ListViewEx                    mListViewExSuccess;

      /// <summary>
      /// Column 0 carries the VM icons and the unique sort IDs, and column 2 may carry the host
      /// icon.
      /// </summary>
      private EvteTo.CustomControls.ListViewEx                    mListViewExFailed;
      private EvteTo.CustomControls.ColumnHeaderEx                staticColumnHeaderExFailed;
      private Label                                               staticLabelFailed;
      private EvteTo.CustomControls.ColumnHeaderEx                staticColumnHeaderExHost;
      private EvteTo.CustomControls.ColumnHeaderEx                staticColumnHeaderExDesc;
      private Label                                               mApplyRecommendationsWithFaults;
      private TableLayoutPanel                                    mPnlMain;
      private TableLayoutPanel                                    mPnlManualFaultsResolution;
      private Label                                               mLblManualFaultsResolution;
      /// <summary>
      /// Its CheckedChanged event drives OnManualFaultsResolutionStateChanged.
      /// </summary>
      private CheckBox                                            mChkBxManualFaultsResolution;
      private EvteTo.CustomControls.ColumnHeaderEx                staticColumnHeaderExVirtualDisks;
      private Panel                                               mPnlVmSwitch;
      private Label                                               mLblVmSwitch;
      /// <summary>
      /// Items hold the VM names, and Tag holds the VirtualMachineArray in the same order.
      /// </summary>
      private ComboBox                                            mCmbBxVmSwitch;
      /// <summary>
      /// Holds exactly one recommendation view at a time, either the single view or the selected
      /// VM's cached view.
      /// </summary>
      private Panel mPnlRecommendationView;
      private TableLayoutPanel mPnlRecommendations;

      #endregion
   }
}
