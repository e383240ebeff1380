/*
 * Holds the editable Storage DRS settings of one storage pod, loads them from the server and
 * writes them back. Init stores the pod and its name, reads the pod's Storage DRS config
 * synchronously and copies it into field objects through Initialize(ConfigInfo), then starts an
 * asynchronous property collector query for the virtual machines on the pod's datastores.
 * OnRetrieveContents fills the VM name, Suid and disk maps from that query, initializes the rule
 * and VM automation editors, and raises EditorDataReady; the editors receive their data only at
 * that point. Reconfigure turns the fields and the editors' state into one ConfigSpec through
 * BuildReconfigureSpec, submits it, renames the pod only if its name text changed, and then
 * applies the schedule task editor's changes.
 */
using System;
using System.Collections.Generic;
using Vmomi;
using VpxClient.Common.ControlBinding;
using VpxClient.StoragePod;
using VpxClient.StoragePod.EditStoragePodWizard;
using VpxClient.StoragePod.EditStoragePodWizard.Rules;
using VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks;
using VpxClientCommon.Util;
using QuabeVia;
using QuabeVia.Utils;
using System.Windows.Forms;
using VpxClientCommon;
using static Vmomi.Core.PropertyCollector;
using VmomiSupport;
using Option = Vmomi.Option;
using StorageDrs = Vmomi.StorageDrs;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.StoragePod
{
   public class IStoragePodConfigImpl : IStoragePodConfig
   {
      /// <summary>
      /// Advanced option key that Initialize(ConfigInfo) adds with value "0" when the server's
      /// option list lacks it, so any spec built after that call carries this key.
      /// </summary>
      const string IGNORE_AFFINITY_RULES_FOR_MM = "IgnoreAffinityRulesForMaintenance";

      /// <summary>
      /// Raised at the end of OnRetrieveContents, after both editors are initialized; it is not
      /// raised when the query fails or returns no result array.
      /// </summary>
      public event SimpleDelegate EditorDataReady;

      public ViewType ViewType
      {
         get { return mViewType; }
      }
      public List<StorageRule> RulesCollection
      {
         get
         {
            // Builds a new list on each read, so adding or removing items does not change the
            // editor's collection, though the StorageRule objects themselves are shared with it.
            List<StorageRule> rules = new List<StorageRule>();
            rules.AddRange(mStorageRulesEditor.StorageRulesCollection);
            return rules;
         }
      }
      public VirtualMachine SelectedMachine
      {
         get { return mSelectedVirtualMachine; }
      }
      public IntArray NewlyCreatedDiskIds
      {
         get { return mNewlyCreatedDisks; }
      }
      public IStorageRuleEditorImpl StorageRuleEditor
      {
         get { return mStorageRulesEditor; }
      }
      public IVmAutomationEditorImpl VmAutomationEditor
      {
         get { return mVmAutomationEditor; }
      }
      public IScheduleTaskEditorImpl ScheduleTasksEditor
      {
         get { return mScheduleTasksEditor; }
      }
      public bool? DefaultIntraVmAffinity
      {
         get { return mDefaultIntraVMAffinity; }
      }
      public Dictionary<VirtualMachine, string> VMToNameMap
      {
         get { return mVmToNameMap; }
      }
      public Dictionary<string, VirtualMachine> SuidToVMMap
      {
         get { return mSuidToVMMap; }
      }
      public StorageDrs.VmConfigInfoArray VmConfigInfoArray
      {
         get { return mVmConfigArray; }
      }
      /// <summary>
      /// VM view: the rule editor is created for this one virtual machine, which SelectedMachine
      /// then returns.
      /// </summary>
      public IStoragePodConfigImpl(VirtualMachine vm)
         : this()
      {
         mViewType = ViewType.VM;
         mSelectedVirtualMachine = vm;
         mVmAutomationEditor = new IVmAutomationEditorImpl();
         mStorageRulesEditor = new IStorageRuleEditorImpl(vm);
         mScheduleTasksEditor = new IScheduleTaskEditorImpl();
      }
      /// <summary>
      /// Non-VM views: the rule editor gets only the view type, and SelectedMachine stays null.
      /// </summary>
      public IStoragePodConfigImpl(ViewType viewType)
         : this()
      {
         mViewType = viewType;
         mVmAutomationEditor = new IVmAutomationEditorImpl();
         mStorageRulesEditor = new IStorageRuleEditorImpl(mViewType);
         mScheduleTasksEditor = new IScheduleTaskEditorImpl();
      }

      /// <summary>
      /// Starts enabled; Initialize(ConfigInfo) replaces the state with the server's Enabled value.
      /// </summary>
      readonly IBooleanImpl mEnableStorageDrsService = new IBooleanImpl(true);
      bool mEnableIoMetrics = true;

      readonly TextField mPodName = new TextField();
      /// <summary>
      /// Starts at choice 0; Initialize(ConfigInfo) sets it from the pod's default VM behavior, or
      /// to 2 when the server gives none.
      /// </summary>
      readonly IEnumImpl mAutomation = new IEnumImpl(0);
      readonly INumericalField mIoLatencyThreshold = new NumericalField(Util.IO_LATENCY_TRESHOLD_DEFAULT);
      INumericalField mIoLoadImbalanceThreshold = new NumericalField(Util.IO_IMBALANCE_THRESHOLD_DEFAULT);
      INumericalField mSpaceUtiliationThreshold = new NumericalField(Util.SPACE_UTILIZATION_DEFAULT);
      INumericalField mMinSpaceDifference = new NumericalField(Util.MIN_SPACE_UTILIZATION_DEFAULT);
      readonly INumericalField mLoadBalanceInterval = new NumericalField(Util.LOAD_BALANCE_INTERVAL_DEFAULT_MINUTES);
      /// <summary>
      /// Initialize(ConfigInfo) replaces this with the server's own array object when one is
      /// present, so the option appended there goes into that same array.
      /// </summary>
      Option.OptionValueArray mAdvancedOptions = new Option.OptionValueArray();

      /// <summary>
      /// Both public constructors chain here, so the three lookup maps exist before any Initialize
      /// call and OnRetrieveContents can fill them.
      /// </summary>
      private IStoragePodConfigImpl()
      {
         mVirtualDisksDictionary = new Dictionary<Vmomi.Vm.Device.VirtualDiskId, string>();
         mVmToNameMap = new Dictionary<VirtualMachine, string>();
         mSuidToVMMap = new Dictionary<string, VirtualMachine>();
      }

      /// <summary>
      /// Passes the rule editor a combined id list: the new ids first, then the disk key of every
      /// disk found by the VM query. For example, new ids [5, 6] and known disks with keys 2000 and
      /// 2001 give [5, 6, 2000, 2001]. Before OnRetrieveContents has run, the disk map is empty and
      /// only the new ids are passed.
      /// </summary>
      public void UpdateRulesForNewlyCreatedDisks(IntArray diskIds)
      {
         mNewlyCreatedDisks = diskIds;
         mStorageRulesEditor.NewlyCreatedDisks = mNewlyCreatedDisks;
         IntArray updatedDiskIDs = new IntArray();
         foreach (int id in mNewlyCreatedDisks)
         {
            updatedDiskIDs.Append(id);
         }
         foreach (Vmomi.Vm.Device.VirtualDiskId diskId in mVirtualDisksDictionary.Keys)
         {
            updatedDiskIDs.Append(diskId.DiskId);
         }
         mStorageRulesEditor.UpdateRulesForNewlyCreatedDisks(updatedDiskIDs);
      }
      /// <summary>
      /// Only flags the rule; no server call is made here.
      /// </summary>
      public void RemoveRule(StorageRule rule)
      {
         rule.MarkForDeletion();
      }
      /// <summary>
      /// Returns true whatever the outcome of the tasks it starts; the Storage DRS task is watched
      /// silently, while the rename task uses the default watch options.
      /// </summary>
      public bool Reconfigure()
      {
         Cursor.Current = Cursors.WaitCursor;

         StorageDrs.ConfigSpec spec = BuildReconfigureSpec();
         StorageResourceManager mgr =
            mPod.Service.ServiceInstanceContent.StorageResourceManager;
         Task storageDrsReconfigureTask = mgr.ConfigureStorageDrsForPod(mPod, spec, true);
         TaskMonitor.Watch(storageDrsReconfigureTask, TaskMonitor.Options.Silent);
         // The flag is set by OnPodNameTextChanged, which Init attaches only after it has written
         // the loaded name, so loading the pod alone does not trigger a rename.
         if (mNameModified)
         {
            Task renameStoragePodTask = mPod.Rename(mPodName.Text);
            TaskMonitor.Watch(renameStoragePodTask, TaskMonitor.Options.None);
         }
         // Runs after both tasks are started.
         mScheduleTasksEditor.PerformScheduledTasksChanges();

         Cursor.Current = Cursors.Arrow;
         return true;
      }

      public void Initialize(Vmomi.StoragePod pod)
      {
         Init(pod);
      }
      public void Initialize(Vmomi.StoragePod pod, IntArray newlyCreatedDisks, string vmName)
      {
         mNewlyCreatedDisks = newlyCreatedDisks;
         mVMName = vmName;
         Init(pod);
      }
      /// <summary>
      /// Copies the server config into the field objects; a value the server leaves null falls back
      /// to a default. For example, a null IoLatencyThreshold inside a present I/O config gives 1,
      /// and a null LoadBalanceInterval gives the default interval. When the whole I/O or space
      /// config is null, those fields keep their current values.
      /// </summary>
      public void Initialize(StorageDrs.ConfigInfo info)
      {
         VpxDebug.Assert(info != null);
         if (info == null)
            return;
         StorageDrs.PodConfigInfo podConfigInfo = info.PodConfig;
         // Kept as a nullable value; BuildReconfigureSpec turns a null into true.
         mDefaultIntraVMAffinity = podConfigInfo.DefaultIntraVmAffinity;
         mEnableStorageDrsService.State = podConfigInfo.Enabled;
         mEnableIoMetrics = podConfigInfo.IoLoadBalanceEnabled;
         if (podConfigInfo.LoadBalanceInterval != null)
         {
            mLoadBalanceInterval.Value = (int)podConfigInfo.LoadBalanceInterval;
         }
         else
         {
             mLoadBalanceInterval.Value = Util.LOAD_BALANCE_INTERVAL_DEFAULT_MINUTES;
         }
         if (podConfigInfo.DefaultVmBehavior != null)
         {
            // Maps the server's behavior value to the integer index that the automation field
            // stores.
            int vmBehavior = (int)StoragePodAutomationLevel.EnumFromStoragePodBehavior(podConfigInfo.DefaultVmBehavior);
            mAutomation.State = vmBehavior;
         }
         else
         {
            mAutomation.State = 2;
         }
         StorageDrs.IoLoadBalanceConfig ioConfig = podConfigInfo.IoLoadBalanceConfig;
         if (ioConfig != null)
         {
            if (ioConfig.IoLatencyThreshold != null)
            {
               mIoLatencyThreshold.Value = (int)ioConfig.IoLatencyThreshold;
            }
            else
            {
                mIoLatencyThreshold.Value = 1;
            }
            if (ioConfig.IoLoadImbalanceThreshold != null)
            {
               mIoLoadImbalanceThreshold.Value = (int)ioConfig.IoLoadImbalanceThreshold;
            }
            else
            {
                mIoLoadImbalanceThreshold.Value = Util.IO_IMBALANCE_THRESHOLD_DEFAULT;
            }
         }
         // With no server options, the current array, initially empty, is kept.
         if (podConfigInfo.Option != null)
         {
            mAdvancedOptions = podConfigInfo.Option;
         }
         // Searches for the maintenance option by key and stops at the first match; if none is
         // found, the key is added with value "0".
         bool ignoreAffinityRulesForMMPresent = false;
         foreach (Option.OptionValue opt in mAdvancedOptions)
         {
            if (opt.Key == IGNORE_AFFINITY_RULES_FOR_MM)
            {
               ignoreAffinityRulesForMMPresent = true;
               break;
            }
         }
         if (!ignoreAffinityRulesForMMPresent)
         {
            Option.OptionValue ignoreAffinityRulesForMM = new Option.OptionValue();
            ignoreAffinityRulesForMM.Key = IGNORE_AFFINITY_RULES_FOR_MM;
            ignoreAffinityRulesForMM.Value = "0";
            mAdvancedOptions.Append(ignoreAffinityRulesForMM);
         }
         StorageDrs.SpaceLoadBalanceConfig spaceConfig = podConfigInfo.SpaceLoadBalanceConfig;
         // When the space config is present, a missing utilization threshold falls back to the
         // default, while a missing difference value falls back to 1.
         if (spaceConfig != null)
         {
            if (spaceConfig.MinSpaceUtilizationDifference != null)
            {
               mMinSpaceDifference.Value = (int)spaceConfig.MinSpaceUtilizationDifference;
            }
            else
            {
                mMinSpaceDifference.Value = 1;
            }
            if (spaceConfig.SpaceUtilizationThreshold != null)
            {
               mSpaceUtiliationThreshold.Value = (int)spaceConfig.SpaceUtilizationThreshold;
            }
            else
            {
               mSpaceUtiliationThreshold.Value = Util.SPACE_UTILIZATION_DEFAULT;
            }
         }
         // Both arrays are kept for OnRetrieveContents, which passes them to the editors.
         mVmConfigArray = info.VmConfig;
         mRuleInfoArray = podConfigInfo.Rule;
      }
      /// <summary>
      /// Writes every setting into the spec on each call, not only the ones that changed. Pod-level
      /// values come from the field objects and inter-VM rules come from the rule editor. Per-VM
      /// specs start from the automation editor and are then merged with intra-VM rules by the rule
      /// editor.
      /// </summary>
      public StorageDrs.ConfigSpec BuildReconfigureSpec()
      {
         StorageDrs.ConfigSpec spec = new StorageDrs.ConfigSpec();
         StorageDrs.PodConfigSpec podSpec = new StorageDrs.PodConfigSpec();

         // Stores the fallback back into the field as well, so after a call made while the server
         // value was null, DefaultIntraVmAffinity also reads true.
         this.mDefaultIntraVMAffinity = this.mDefaultIntraVMAffinity ?? true;

         podSpec.DefaultIntraVmAffinity = mDefaultIntraVMAffinity;
         podSpec.Enabled = mEnableStorageDrsService.State;
         // Converts the selected choice index back into the behavior value the server expects.
         podSpec.DefaultVmBehavior = StoragePodAutomationLevel.GetBehaviourAsString(mAutomation.GetChoice());
         podSpec.IoLoadBalanceEnabled = mEnableIoMetrics;
         podSpec.LoadBalanceInterval = mLoadBalanceInterval.Value;

         StorageDrs.IoLoadBalanceConfig ioCfg = new StorageDrs.IoLoadBalanceConfig();
         ioCfg.IoLatencyThreshold = mIoLatencyThreshold.Value;
         ioCfg.IoLoadImbalanceThreshold = mIoLoadImbalanceThreshold.Value;
         podSpec.IoLoadBalanceConfig = ioCfg;

         StorageDrs.SpaceLoadBalanceConfig spaceCfg = new StorageDrs.SpaceLoadBalanceConfig();
         spaceCfg.MinSpaceUtilizationDifference = mMinSpaceDifference.Value;
         spaceCfg.SpaceUtilizationThreshold = mSpaceUtiliationThreshold.Value;
         podSpec.SpaceLoadBalanceConfig = spaceCfg;

         // Inter-VM rules come from the rule editor, including rules added, edited or marked for
         // removal there.
         podSpec.Rule = mStorageRulesEditor.BuildInterVmReconfigureSpec();

         StorageDrs.OptionSpecArray optionSpecArray = new StorageDrs.OptionSpecArray();
         // Each option is copied into a new OptionValue, so the spec does not share option objects
         // with mAdvancedOptions.
         foreach (Option.OptionValue option in mAdvancedOptions)
         {
            StorageDrs.OptionSpec optionSpec = new StorageDrs.OptionSpec();
            optionSpec.Option = new Option.OptionValue();
            optionSpec.Option.Key = option.Key;
            optionSpec.Option.Value = option.Value;
            optionSpecArray.Append(optionSpec);
         }
         podSpec.Option = optionSpecArray;

         spec.PodConfigSpec = podSpec;
         StorageDrs.VmConfigSpecArray modifiedVmConfigSpecs = mVmAutomationEditor.BuildReconfigureSpec();
         // The automation editor's VM specs are passed in, and the rule editor returns the array
         // that goes into the spec.
         spec.VmConfigSpec = mStorageRulesEditor.BuildIntraVmReconfigureSpec(modifiedVmConfigSpecs);
         return spec;
      }
      public bool HaveNewOrEditedRules()
      {
         return mStorageRulesEditor.HaveNewOrEditedRules();
      }

      public void CreateDefaultIntraVMAffinityRule(VirtualMachine vm)
      {
         StorageRuleEditor.AddDefaultVMAffinityRule(vm);
      }

      #region Init
      /// <summary>
      /// The order matters: the name is written before the TextChanged handler is attached, the
      /// config fields are filled before the editors are initialized, and the VM query runs last
      /// because its callback hands those loaded values to the editors.
      /// </summary>
      private void Init(Vmomi.StoragePod pod)
      {
         mPod = pod;
         mPodName.Text = pod.Service.Inventory.Topology.NameOf(mPod);
         // Synchronous fetch; a null result skips Initialize(ConfigInfo), so the fields keep their
         // constructor defaults.
         StorageDrs.ConfigInfo info = GetPodConfigInfo(mPod);
         if (info != null)
         {
             Initialize(info);
         }
         mScheduleTasksEditor.Initialize(pod);
         mPodName.TextChanged += new EventHandler(OnPodNameTextChanged);
         CreateFilterSpec();
      }

      /// <summary>
      /// Reads only the pod's Storage DRS config property. It returns null only when the collector
      /// returns null. If no entry matches the pod and property, it returns an empty new ConfigInfo
      /// instance. If the matching value is not a ConfigInfo, the 'as' cast yields null.
      /// </summary>
      static StorageDrs.ConfigInfo GetPodConfigInfo(Vmomi.StoragePod pod)
      {
         ManagedObject[] objects = new ManagedObject[] { pod };
         FilterSpecArray specs = PropertyCollectorOps.ToFilterSpecArray(objects,
            (PropertyPath)MetaTypes.Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry.StorageDrsConfig);

         ObjectContentArray contents = pod.Service.UpdatesManager.PropertyCollector.RetrieveContents(specs);
         if (contents == null)
            return null;
         StorageDrs.ConfigInfo info = StorageDrs.ConfigInfo.NewInstance();
         foreach (ObjectContent content in contents)
         {
            if (content.Obj == pod)
            {
               if (content.PropSet != null)
               {
                  foreach (DynamicProperty p in content.PropSet)
                  {
                     if (p.Name == (PropertyPath)MetaTypes.Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry.StorageDrsConfig)
                     {
                        info = p.Val as StorageDrs.ConfigInfo;
                     }
                  }
               }
            }
         }
         return info;
      }

      /// <summary>
      /// The traversal goes from the pod through its childEntity list to each datastore, and from
      /// each datastore through its vm list to the virtual machines. Device list and template flag
      /// are requested only for VirtualMachine objects. The pod and datastores also come back, and
      /// OnRetrieveContents skips them.
      /// </summary>
      private void CreateFilterSpec()
      {
         /*
          Issue a property collector query to fetch datastore and VM information for the pod.
          The results are handled in OnRetrieveContents(), where the editors are initialized.
          */
         FilterSpecArray filterSpecArray = new FilterSpecArray();
         FilterSpec filterSpec = FilterSpec.NewInstance();
         ObjectSpec objectSpec = ObjectSpec.NewInstance();
         objectSpec.Obj = mPod;
         filterSpec.ObjectSet.Append(objectSpec);

         TraversalSpec storagePodTraversalSpec = TraversalSpec.NewInstance();
         storagePodTraversalSpec.Type = typeof(Vmomi.StoragePod);
         storagePodTraversalSpec.Path = (PropertyPath)MetaTypes.Vmomi.StoragePod.PropertyPath.ChildEntity;
         objectSpec.SelectSet.Append(storagePodTraversalSpec);

         TraversalSpec datastoreTraversalSpec = TraversalSpec.NewInstance();
         datastoreTraversalSpec.Type = typeof(Datastore);
         datastoreTraversalSpec.Path = (PropertyPath)MetaTypes.Vmomi.Datastore.PropertyPath.Vm;
         storagePodTraversalSpec.SelectSet.Append(datastoreTraversalSpec);

         PropertySpec propertySpec = PropertySpec.NewInstance();
         propertySpec.Type = typeof(VirtualMachine);
         propertySpec.PathSet.Append((PropertyPath)MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device);
         propertySpec.PathSet.Append(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template);
         filterSpec.PropSet.Append(propertySpec);

         filterSpecArray.Append(filterSpec);


         // Asynchronous overload: the method returns at once and OnRetrieveContents runs with the
         // result.
         mPod.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray, OnRetrieveContents);
      }

      private void OnRetrieveContents(MethodInvocation method)
      {
         // On error, the exception dialog is shown and nothing is initialized, so EditorDataReady
         // is not raised.
         if (method.Error != null)
         {
            Dialogs.ShowException(method.Error);
            return;
         }
         ObjectContentArray results = method.ReturnValue as ObjectContentArray;
         if (results == null)
         {
            return;
         }
         List<VirtualMachine> templateList = new List<VirtualMachine>();
         foreach (ObjectContent content in results)
         {
            VirtualMachine vm = content.Obj as VirtualMachine;
            if (vm != null)
            {
               // Fault-tolerant secondary VMs are left out of every map and of the template list.
               if (!(VmHelper.IsFtVm(vm) && VmHelper.IsSecondaryVm(vm)))
               {
                  string name = vm.Service.Inventory.GetName(vm);
                  // Indexer assignment replaces an entry when the same VM or Suid key comes up
                  // again, instead of throwing.
                  mVmToNameMap[vm] = name;
                  mSuidToVMMap[vm.Suid] = vm;
                  foreach (DynamicProperty property in content.PropSet)
                  {
                     if (property.Val != null)
                     {
                        if (property.Name == (PropertyPath)MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device)
                        {
                           Vmomi.Vm.Device.VirtualDeviceArray deviceArray = property.Val as Vmomi.Vm.Device.VirtualDeviceArray;
                           if (deviceArray != null)
                           {
                              foreach (Vmomi.Vm.Device.VirtualDevice virtualMachineDevice in deviceArray)
                              {
                                 if (virtualMachineDevice is Vmomi.Vm.Device.VirtualDisk)
                                 {
                                    Vmomi.Vm.Device.VirtualDisk disk = virtualMachineDevice as Vmomi.Vm.Device.VirtualDisk;
                                    // A disk is keyed by its VM together with its device key, and
                                    // its device label is stored as the value for the rule editor.
                                    Vmomi.Vm.Device.VirtualDiskId vDiskId = new Vmomi.Vm.Device.VirtualDiskId();
                                    vDiskId.Vm = vm;
                                    vDiskId.DiskId = disk.Key;
                                    string deviceLabel = disk.DeviceInfo.Label;
                                    mVirtualDisksDictionary.Add(vDiskId, deviceLabel);
                                 }
                              }
                           }
                        }
                        else if (property.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template)
                        {
                           // Template VMs are collected separately and handed to the VM automation
                           // editor.
                           bool isVmTemplate = (bool)property.Val;
                           if (isVmTemplate)
                           {
                              templateList.Add(vm);
                           }
                        }
                     }
                  }
               }
            }
         }

         mStorageRulesEditor.Initialize(mRuleInfoArray, mVmToNameMap, mVirtualDisksDictionary,
                                        mVmConfigArray, mPod, mDefaultIntraVMAffinity);
         mVmAutomationEditor.Initialize(mVmToNameMap, mVmConfigArray, templateList, this);
         // Set only when Initialize was called with newly created disks and a VM name; otherwise
         // the editor keeps its own values.
         if (mNewlyCreatedDisks != null)
         {
            mStorageRulesEditor.NewlyCreatedDisks = mNewlyCreatedDisks;
            mStorageRulesEditor.VmName = mVMName;
         }
         if (EditorDataReady != null)
         {
            EditorDataReady();
         }
      }

      #endregion

      /// <summary>
      /// Set on any text change, even if the text is later changed back to the original name, and
      /// never reset here.
      /// </summary>
      bool mNameModified;
      private void OnPodNameTextChanged(object sender, EventArgs e)
      {
         mNameModified = true;
      }

      private Vmomi.StoragePod mPod;
      private StorageDrs.VmConfigInfoArray mVmConfigArray;
      private Vmomi.Cluster.RuleInfoArray mRuleInfoArray;
      /// <summary>
      /// Only written and read through the Datastores property; no code in this class uses it.
      /// </summary>
      private ManagedEntityArray mDatastores;
      private readonly ViewType mViewType;
      private readonly VirtualMachine mSelectedVirtualMachine;
      private IntArray mNewlyCreatedDisks;
      private string mVMName;
      /// <summary>
      /// Stays null until Initialize(ConfigInfo) copies the server's value, which may itself be
      /// null.
      /// </summary>
      private bool? mDefaultIntraVMAffinity = null;

      #region Editors
      private Dictionary<VirtualMachine, String> mVmToNameMap;
      private Dictionary<Vmomi.Vm.Device.VirtualDiskId, string> mVirtualDisksDictionary;
      private Dictionary<string, VirtualMachine> mSuidToVMMap;
      private readonly IVmAutomationEditorImpl mVmAutomationEditor;
      private readonly IStorageRuleEditorImpl mStorageRulesEditor;
      private readonly IScheduleTaskEditorImpl mScheduleTasksEditor;
      #endregion

      #region Properties
      public ITextField PodName
      {
         get { return mPodName; }
      }
      public Vmomi.StoragePod StoragePod
      {
         get { return mPod; }
         set { mPod = value; }
      }
      public IBoolean EnableStorageDrsService
      {
         get { return mEnableStorageDrsService; }
      }

      public bool EnableIoMetrics
      {
         get { return mEnableIoMetrics; }
         set { mEnableIoMetrics = value; }
      }
      public IEnum Automation
      {
         get { return mAutomation; }
      }
      public INumericalField IoLatencyThreshold
      {
         get { return mIoLatencyThreshold; }
      }
      /// <summary>
      /// Replacing a field object through a setter takes effect in the next BuildReconfigureSpec,
      /// which reads whichever object is current; Initialize also writes into the current object.
      /// </summary>
      public INumericalField IoLoadImbalanceThreshold
      {
         get { return mIoLoadImbalanceThreshold; }
         set { mIoLoadImbalanceThreshold = value; }
      }
      public INumericalField SpaceUtilizationThreshold
      {
         get { return mSpaceUtiliationThreshold; }
         set { mSpaceUtiliationThreshold = value; }
      }
      public INumericalField MinSpaceUtilizationDifference
      {
         get { return mMinSpaceDifference; }
         set { mMinSpaceDifference = value; }
      }
      public INumericalField LoadBalanceInterval
      {
         get { return mLoadBalanceInterval; }
      }
      public ManagedEntityArray Datastores
      {
         get { return mDatastores; }
         set { mDatastores = value; }
      }
      /// <summary>
      /// A replaced array is used by the next BuildReconfigureSpec, but a later
      /// Initialize(ConfigInfo) replaces it again whenever the server returns options.
      /// </summary>
      public Option.OptionValueArray AdvancedOptions
      {
         get { return mAdvancedOptions; }
         set { mAdvancedOptions = value; }
      }
      #endregion
   }
}
