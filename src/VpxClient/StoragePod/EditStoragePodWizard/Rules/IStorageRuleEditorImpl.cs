/*
 * Keeps an editable working copy of a storage pod's placement rules and turns the user's changes
 * back into reconfigure specs. Initialize stores the lookups, groups disks by VM, then splits the
 * rules into inter-VM anti-affinity rules (a list) and intra-VM rules (one per VM in a map, or one
 * pending rule when the VM does not exist yet). New rules get negative keys made on the client,
 * and existing rules are only flagged as modified or for deletion. The Build…ReconfigureSpec
 * methods and GetVmConfigInfoForReconfigure then read those flags to produce specs. Initialize
 * must run first, because the name lookups stay null until it does.
 */
using System;
using System.Collections.Generic;
using VpxClient.Common.Localization;
using VpxClient.StoragePod.EditStoragePodWizard.Rules;
using System.Linq;
using Vmomi.Option;
using Vmomi.StorageDrs;

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules
{
   public class IStorageRuleEditorImpl : IStorageRuleEditor {

      /// <summary>
      /// Working set of rule infos. Initialize replaces it with ValueClone() of the passed array
      /// when that is non-null, and the inter-VM AddRule appends new rule infos here.
      /// </summary>
      private Vmomi.Cluster.RuleInfoArray mStorageRulesInfos = new Vmomi.Cluster.RuleInfoArray();
      private Vmomi.StoragePod mPod = null;
      private readonly ICollection<StorageRule> mInterVmStorageRules = new List<StorageRule>();
      /// <summary>
      /// Disk and VM name lookups passed to Initialize. They are null before it runs, so
      /// GetVirtualDiskName and GetVmName throw a NullReferenceException if called earlier.
      /// </summary>
      private Dictionary<Vmomi.Vm.Device.VirtualDiskId, string> mVirtualDisks = null;
      private Dictionary<Vmomi.VirtualMachine, string> mVms = null;
      /// <summary>
      /// VM being edited in VM view. It is null in Pod view, and also in VM view when the VM has no
      /// instance yet, in which case intra-VM rules go to mRuleForNotExistingVM instead of the map.
      /// </summary>
      private readonly Vmomi.VirtualMachine mVirtualMachine = null;
      private QuabeVia.IntArray mNewlyCreatedDisks = null;
      private string mVMName = null;
      /// <summary>
      /// At most one intra-VM rule per VM, either built from the server's VmConfigInfo or added by
      /// the user.
      /// </summary>
      private readonly Dictionary<Vmomi.VirtualMachine, StorageRule> mVMToStorageRulesMap = new Dictionary<Vmomi.VirtualMachine, StorageRule>();
      /// <summary>
      /// Disks grouped first by owning VM and then by disk key. CreateAndAddRule uses it to resolve
      /// the bare disk keys of an anti-affinity spec into VirtualDiskId objects.
      /// </summary>
      private readonly Dictionary<Vmomi.VirtualMachine, Dictionary<int, Vmomi.Vm.Device.VirtualDiskId>> mVMToVirtualDisksMap = new Dictionary<Vmomi.VirtualMachine, Dictionary<int, Vmomi.Vm.Device.VirtualDiskId>>();
      /// <summary>
      /// Intra-VM rule created with a null VM through CreateStorageRule. It lives outside the map,
      /// so only GetVmConfigInfoForReconfigure(null) turns it into a spec.
      /// </summary>
      private StorageRule mRuleForNotExistingVM = null;
      private readonly ViewType mViewType;
      private VmConfigInfoArray mVmConfigInfoArray = null;
      private bool? mPodDefaultVMIntraAffinity = null;
      /// <summary>
      /// Static counter shared by all instances; it starts at 0 and is only decremented, so client
      /// keys run -1, -2, … and never repeat within the process.
      /// </summary>
      private static int NextRuleKey;

      public Vmomi.StoragePod ParentPod {
         get { return mPod; }
      }

      public QuabeVia.IntArray NewlyCreatedDisks {
         get { return mNewlyCreatedDisks; }
         set { mNewlyCreatedDisks = value; }
      }

      public string VmName {
         get { return mVMName; }
         set { mVMName = value; }
      }

      /// <summary>
      /// Builds a new list on every call and leaves out rules marked for deletion. In VM view with
      /// no VM and a pending rule, the pending rule is returned in place of the map's rules.
      /// </summary>
      public ICollection<StorageRule> StorageRulesCollection {
         get {
            List<StorageRule> list = new List<StorageRule>();
            foreach ( StorageRule rule in mInterVmStorageRules ) {
               if ( !rule.MarkedForDeletion ) {
                  list.Add( rule );
               }
            }
            if ( (mViewType == ViewType.VM) && (mVirtualMachine == null) && (mRuleForNotExistingVM != null) ) {
               list.Add( mRuleForNotExistingVM );
            } else {
               foreach ( StorageRule rule in mVMToStorageRulesMap.Values ) {
                  if ( !rule.MarkedForDeletion ) {
                     list.Add( rule );
                  }
               }
            }
            return list;
         }
      }

      #region Constructor and Initialization

      public IStorageRuleEditorImpl( ViewType viewType ) {
         this.mViewType = viewType;
      }

      /// <summary>
      /// Chains to the VM-view constructor; a null vm gives the VM view with a not-yet-existing VM.
      /// </summary>
      public IStorageRuleEditorImpl( Vmomi.VirtualMachine vm ): this( ViewType.VM ) {
         this.mVirtualMachine = vm;
      }

      /** Initializes all collections in StorageRuleEditor. This has to be the first method which is
       * invocked after constructing the class. StorageRuleEditor need all information for displaying
       * of rules at construction.
       */
      public void Initialize( Vmomi.Cluster.RuleInfoArray ruleInfoArray,
                              Dictionary<Vmomi.VirtualMachine, string> vms,
                              Dictionary<Vmomi.Vm.Device.VirtualDiskId, string> virtualDisks,
                              Vmomi.StorageDrs.VmConfigInfoArray vmConfigInfoArray,
                              Vmomi.StoragePod pod,
                              bool? defaultVMIntraAffinity ) {
         this.mPod = pod;
         this.mVms = vms;
         this.mVirtualDisks = virtualDisks;
         this.mVmConfigInfoArray = vmConfigInfoArray;
         this.mPodDefaultVMIntraAffinity = defaultVMIntraAffinity;
         // Casting to object forces a reference null check that ignores any == operator defined on
         // RuleInfoArray.
         if ( !((object)ruleInfoArray == null) ) {
            this.mStorageRulesInfos = (Vmomi.Cluster.RuleInfoArray)ruleInfoArray.ValueClone();
         }
         // A VmName set by the caller takes precedence. If the VM is missing from vms, TryGetValue
         // leaves mVMName null.
         if ( (mVMName == null || mVMName.Length == 0) && mVirtualMachine != null ) {
            mVms.TryGetValue( mVirtualMachine, out mVMName );
         }
         // The disk map has to be filled before the rules are built, because CreateAndAddRule
         // looks up disks in it.
         FillVMToVirtualDisksMap( virtualDisks );
         BuildStorageRules();
      }

      #endregion Constructor and Initialization

      /** Updates rules with newly created disks */
      public void UpdateRulesForNewlyCreatedDisks( QuabeVia.IntArray diskIds ) {
         // Keeps only the rule's disks whose keys appear in diskIds. For example, disks {2000,
         // 2001, 2002} with diskIds [2001, 2002] keep 2001 and 2002. A pending rule left with no
         // disks is dropped entirely.
         if ( (mRuleForNotExistingVM != null) && mRuleForNotExistingVM.RuleType == PodRuleType.IntraVMAntiAffinity ) {
            UpdateRuleForNewlyCreatedDisks( mRuleForNotExistingVM, diskIds );
            if ( mRuleForNotExistingVM.VirtualDisks.Count == 0 ) {
               mRuleForNotExistingVM = null;
            }
         } else if ( mVirtualMachine != null ) {
            StorageRule rule;
            mVMToStorageRulesMap.TryGetValue( mVirtualMachine, out rule );
            if ( (rule != null) && rule.RuleType == PodRuleType.IntraVMAntiAffinity ) {
               UpdateRuleForNewlyCreatedDisks( rule, diskIds );
               mVMToStorageRulesMap[mVirtualMachine] = rule;
            }
         }
      }

      /** Constructs VmConfigInfo for the specific VM */
      public VmConfigInfo GetVmConfigInfoForReconfigure( Vmomi.VirtualMachine vm ) {
         // Matches the VM by Id rather than by dictionary key equality. With a null vm, the
         // pending rule is used.
         StorageRule rule = null;
         if ( vm == null ) {
            rule = mRuleForNotExistingVM;
         } else {
            foreach ( Vmomi.VirtualMachine virtualMachine in mVMToStorageRulesMap.Keys ) {
               if ( virtualMachine.Id == vm.Id ) {
                  rule = mVMToStorageRulesMap[virtualMachine];
                  break;
               }
            }
         }
         // A default info is always returned. Only a new, modified or deletion-marked rule changes
         // it; an unchanged existing rule leaves it at the defaults.
         VmConfigInfo vmConfigInfo = CreateVmConfigInfoForVM( vm );
         if ( rule != null && (rule.RuleModified || rule.MarkedForDeletion || !rule.ExistingRule) ) {
            ModifyVmConfigInfoForRule( rule, vmConfigInfo );
         }
         return vmConfigInfo;
      }

      /** Creates new RuleSpecArray for inter VM rules. */
      public Vmomi.Cluster.RuleSpecArray BuildInterVmReconfigureSpec() {
         Vmomi.Cluster.RuleSpecArray interVmRuleSpecArray = new Vmomi.Cluster.RuleSpecArray();
         foreach ( StorageRule rule in mInterVmStorageRules ) {
            // Unchanged server rules are skipped, and a null spec returned by the rule is not
            // appended.
            if ( rule.RuleModified || rule.MarkedForDeletion || !rule.ExistingRule ) {
               Vmomi.Cluster.RuleSpec spec = rule.BuildReconfigureSpec();
               if ( spec != null ) {
                  interVmRuleSpecArray.Append( spec );
                  Vmomi.Cluster.RuleInfo info = spec.Info;
               }
            }
         }
         return interVmRuleSpecArray;
      }

      /** Creates new VmConfigSpecArray for intra VM rules. */
      public VmConfigSpecArray BuildIntraVmReconfigureSpec( VmConfigSpecArray specArray ) {
         // Merges into the caller's array so that one VM ends up with a single VmConfigSpec.
         // Unlike the inter-VM builder, every rule in the map is written here, whether it changed
         // or not.
         if ( specArray == null ) {
            specArray = new VmConfigSpecArray();
         }
         foreach ( Vmomi.VirtualMachine vm in mVMToStorageRulesMap.Keys ) {
            StorageRule rule = mVMToStorageRulesMap[vm];

            VmConfigSpec vmConfigSpec = null;
            //During OVF import we can't guarantee that we have already VM instance
            if (mViewType == ViewType.Pod || mVirtualMachine != null) {
                foreach (VmConfigSpec existingSpec in specArray) {
                    // Compares against the rule's first VM, which for intra-VM rules is the VM the
                    // rule was created for.
                    if (existingSpec.Info.Vm.Id == rule.VirtualMachines[0].Id) {
                        vmConfigSpec = existingSpec;
                        break;
                    }
                }
            }
            if (vmConfigSpec == null) {
               vmConfigSpec = VmConfigSpec.NewInstance();
               vmConfigSpec.Info = CreateVmConfigInfoForVM( vm );
               // New specs start as add. They switch to edit only when the rule came from the
               // server, and a reused spec keeps its operation otherwise.
               vmConfigSpec.Operation_ = VmConfigSpec.Operation.add;
               specArray.Append( vmConfigSpec );
            }
            ModifyVmConfigInfoForRule( rule, vmConfigSpec.Info );
            if ( rule.ExistingRule ) {
               vmConfigSpec.Operation_ = VmConfigSpec.Operation.edit;
            }
         }
         return specArray;
      }

      /** Gets VirtualDisk name for given VirtualDiskId */
      public string GetVirtualDiskName( Vmomi.Vm.Device.VirtualDiskId diskId ) {
         // Returns null for an unknown disk, because TryGetValue overwrites the initial
         // string.Empty with the default value.
         string name = string.Empty;
         mVirtualDisks.TryGetValue( diskId, out name );
         return name;
      }

      /** Gets virtual machine name for given virtual machine */
      public string GetVmName( Vmomi.VirtualMachine vm ) {
         string name = string.Empty;
         mVms.TryGetValue( vm, out name );
         return name;
      }

      /** Indicates if there is new or edited rule */
      public bool HaveNewOrEditedRules() {
         bool res = false;
         foreach ( StorageRule rule in mInterVmStorageRules ) {
            if ( !rule.ExistingRule || rule.RuleModified || rule.MarkedForDeletion ) {
               res = true;
               break;
            }
         }
         if ( !res ) {
            // A pending rule for a not-yet-existing VM always counts as a change.
            if ( mRuleForNotExistingVM != null ) {
               res = true;
            } else {
               foreach ( StorageRule rule in mVMToStorageRulesMap.Values ) {
                  if ( !rule.ExistingRule || rule.RuleModified || rule.MarkedForDeletion ) {
                     res = true;
                     break;
                  }
               }
            }
         }
         return res;
      }

      /** Gets the Intra VM rule for given virtual machine */
      public StorageRule GetIntraVMRuleForVM( Vmomi.VirtualMachine vm ) {
         // In VM view without a VM, the argument is ignored and the pending rule is returned.
         if ( (mViewType == ViewType.VM) && (mVirtualMachine == null) ) {
            return mRuleForNotExistingVM;
         } else {
            StorageRule rule;
            mVMToStorageRulesMap.TryGetValue( vm, out rule );
            return rule;
         }
      }

      /** Gets collection of Inter VM rules applied to given virtual machine */
      public ICollection<StorageRule> GetInterVMRulesForVM( Vmomi.VirtualMachine vm ) {
         List<StorageRule> rules = new List<StorageRule>();
         if ( vm == null ) {
            // A null vm returns the live internal collection, including rules marked for deletion.
            // Any other VM gets a new filtered list, matched by Suid instead of Id.
            return mInterVmStorageRules;
         } else {
            foreach ( StorageRule rule in mInterVmStorageRules ) {
               foreach ( Vmomi.VirtualMachine virtualMachine in rule.VirtualMachines ) {
                  if ( vm.Suid == virtualMachine.Suid ) {
                     rules.Add( rule );
                     break;
                  }
               }
            }
            return rules;
         }
      }

      /** Generates a unique rule key. This function should be used only for generating keys for new rules.
       * The keys for existing rules should not be generated. They are coming from the server side. */
      public static int CreateUniqueRuleKey() {
         // For example, the first call returns -1 and the second returns -2. Negative keys cannot
         // clash with keys that come from the server.
         NextRuleKey--;
         return NextRuleKey;
      }

      /// <summary>
      /// Baseline info for a VM: enabled, with behavior and intra-VM affinity left null.
      /// ModifyVmConfigInfoForRule then writes the rule's part into it.
      /// </summary>
      private VmConfigInfo CreateVmConfigInfoForVM( Vmomi.VirtualMachine virtualMachine ) {
         VmConfigInfo vmConfigInfo = VmConfigInfo.NewInstance();
         vmConfigInfo.Vm = virtualMachine;
         vmConfigInfo.Enabled = true;
         vmConfigInfo.Behavior = null;
         vmConfigInfo.IntraVmAffinity = null;
         return vmConfigInfo;
      }

      /// <summary>
      /// Anti-affinity: deleting clears the disk spec, while keeping sets affinity to false and
      /// attaches the rule's spec. Affinity: IntraVmAffinity becomes true when kept and false when
      /// deleted, and the anti-affinity spec is cleared only when kept. Any other rule type leaves
      /// info untouched.
      /// </summary>
      private void ModifyVmConfigInfoForRule( StorageRule rule, VmConfigInfo info ) {
         if ( rule.RuleType == PodRuleType.IntraVMAntiAffinity ) {
            if ( rule.MarkedForDeletion ) {
               info.IntraVmAntiAffinity = null;
            } else {
               info.IntraVmAffinity = false;
               info.IntraVmAntiAffinity = (VirtualDiskAntiAffinityRuleSpec)(object)rule.BuildRuleSpec();
            }
         } else if ( rule.RuleType == PodRuleType.IntraVMAffinity ) {
            info.IntraVmAffinity = !rule.MarkedForDeletion;
            if ( !rule.MarkedForDeletion ) {
               info.IntraVmAntiAffinity = null;
            }
         }
      }

      /// <summary>
      /// Dictionary.Add throws an ArgumentException if two disk ids share both VM and disk key.
      /// </summary>
      private void FillVMToVirtualDisksMap( Dictionary<Vmomi.Vm.Device.VirtualDiskId, string> virtualDisks ) {
         mVMToVirtualDisksMap.Clear();
         foreach ( Vmomi.Vm.Device.VirtualDiskId virtualDiskId in virtualDisks.Keys ) {
            if ( !mVMToVirtualDisksMap.ContainsKey( virtualDiskId.Vm ) ) {
               mVMToVirtualDisksMap.Add( virtualDiskId.Vm, new Dictionary<int, Vmomi.Vm.Device.VirtualDiskId>() );
            }
            mVMToVirtualDisksMap[virtualDiskId.Vm].Add( virtualDiskId.DiskId, virtualDiskId );
         }
      }

      private void BuildStorageRules() {
         BuildInterVmStorageRulesCollection();
         BuildIntraVmStorageRulesCollection();
      }

      private void BuildInterVmStorageRulesCollection() {
         this.mInterVmStorageRules.Clear();
         foreach ( Vmomi.Cluster.RuleInfo ruleInfo in this.mStorageRulesInfos ) {
            // Only anti-affinity specs become inter-VM rules. Other rule infos stay in
            // mStorageRulesInfos but are not listed.
            if ( ruleInfo != null && ruleInfo is Vmomi.Cluster.AntiAffinityRuleSpec ) {
               Vmomi.Cluster.AntiAffinityRuleSpec antiAffinityRuleSpec = (Vmomi.Cluster.AntiAffinityRuleSpec)(object)ruleInfo;
               bool belongsToVM = false;
               if ( mVirtualMachine != null ) {
                  foreach ( Vmomi.VirtualMachine virtualMachine in antiAffinityRuleSpec.Vm ) {
                     if ( virtualMachine.Id == mVirtualMachine.Id ) {
                        belongsToVM = true;
                        break;
                     }
                  }
               }
               // Any view other than VM takes every anti-affinity rule. VM view takes only the
               // rules that name the edited VM.
               if ( (mViewType != ViewType.VM) || ( (mVirtualMachine != null) && (belongsToVM != false) ) ) {
                  List<Vmomi.VirtualMachine> virtualMachinesList = new List<Vmomi.VirtualMachine>();
                  foreach ( Vmomi.VirtualMachine virtualMachine in antiAffinityRuleSpec.Vm ) {
                     virtualMachinesList.Add( virtualMachine );
                  }
                  StorageRule storageRule = new StorageRule( ruleInfo, true, virtualMachinesList, mPod );
                  this.mInterVmStorageRules.Add( storageRule );
               }
            }
         }
      }

      private void BuildIntraVmStorageRulesCollection() {
         if ( mVmConfigInfoArray != null ) {
            foreach ( VmConfigInfo vmConfigInfo in mVmConfigInfoArray ) {
               // With no edited VM, every VM's config is processed. Otherwise only the config
               // whose VM Id matches.
               if ( (mVirtualMachine == null) || (mVirtualMachine.Id == vmConfigInfo.Vm.Id) ) {
                  CreateAndAddRule( vmConfigInfo );
               }
            }
         }
      }

      private void CreateAndAddRule( VmConfigInfo vmConfigInfo ) {
         // In VM view without a VM, no server rules are loaded, and the pending rule comes only
         // from AddRule.
         if ( (mViewType == ViewType.VM) && (mVirtualMachine == null) ) {
            return;
         }
         if ( vmConfigInfo.IntraVmAffinity != null ) {
            if ( (bool)vmConfigInfo.IntraVmAffinity ) {
               // An affinity flag of true creates a rule only in VM view, named from the localized
               // resource, with a null Enabled read as false. In other views nothing is created.
               if ( mViewType == ViewType.VM ) {
                  bool enabled = (bool)(vmConfigInfo.Enabled == null ? false : vmConfigInfo.Enabled);
                  Vmomi.Cluster.RuleInfo ruleInfo = CreateRuleInfo( enabled, Resource.GetString( "VMConfig.SDRSRule.IntraVMAffinity.RuleName" ) );
                  StorageRule rule = new StorageRule( ruleInfo, true, vmConfigInfo.Vm, mPod );
                  // Add throws if the config array holds the same VM twice.
                  this.mVMToStorageRulesMap.Add( vmConfigInfo.Vm, rule );
               }
            } else {
               if ( vmConfigInfo.IntraVmAntiAffinity != null ) {
                  VirtualDiskAntiAffinityRuleSpec virtualDiskAntiAffinityRuleSpec = vmConfigInfo.IntraVmAntiAffinity;
                  if ( virtualDiskAntiAffinityRuleSpec != null ) {
                     Dictionary<int, Vmomi.Vm.Device.VirtualDiskId> virtualDisks;
                     this.mVMToVirtualDisksMap.TryGetValue( vmConfigInfo.Vm, out virtualDisks );
                     // A VM with no disks in the map gets no rule. Disk keys that are unknown for
                     // the VM are silently dropped from the rule.
                     if ( virtualDisks != null ) {
                        Dictionary<int, Vmomi.Vm.Device.VirtualDiskId> ruleVirtualDisks = new Dictionary<int, Vmomi.Vm.Device.VirtualDiskId>();
                        foreach ( int diskKey in vmConfigInfo.IntraVmAntiAffinity.DiskId ) {
                           if ( virtualDisks.ContainsKey( diskKey ) ) {
                              ruleVirtualDisks.Add( diskKey, virtualDisks[diskKey] );
                           }
                        }
                        StorageRule rule = new StorageRule( virtualDiskAntiAffinityRuleSpec, true, vmConfigInfo.Vm, ruleVirtualDisks, mPod );
                        this.mVMToStorageRulesMap.Add( vmConfigInfo.Vm, rule );
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Rebuilds the rule's disk set from scratch, keeping only keys contained in diskIds; an
      /// empty diskIds leaves the rule with no disks.
      /// </summary>
      private static void UpdateRuleForNewlyCreatedDisks( StorageRule rule, QuabeVia.IntArray diskIds ) {
         Dictionary<int, Vmomi.Vm.Device.VirtualDiskId> newVirtualDisks = new Dictionary<int, Vmomi.Vm.Device.VirtualDiskId>();
         foreach ( KeyValuePair<int, Vmomi.Vm.Device.VirtualDiskId> virtualDiskIdPair in rule.VirtualDisks ) {
            if ( diskIds.Contains( virtualDiskIdPair.Key ) ) {
               newVirtualDisks.Add( virtualDiskIdPair.Key, virtualDiskIdPair.Value );
            }
         }
         rule.VirtualDisks = newVirtualDisks;
      }

      /** Creates new StorageRule for collection of the Virtual Machines */
      public StorageRule AddRule( List<Vmomi.VirtualMachine> vms, bool enable, string ruleName, PodRuleType ruleType ) {
         StorageRule newRule = null;
         // Only InterVMAntiAffinity is handled here. Any other type returns null and changes
         // nothing. The rule is marked as not existing, so BuildInterVmReconfigureSpec will emit
         // it.
         if ( ruleType == PodRuleType.InterVMAntiAffinity ) {
            Vmomi.Cluster.RuleInfo ruleInfo = new Vmomi.Cluster.RuleInfo();
            ruleInfo.Enabled = enable;
            ruleInfo.Name = ruleName;
            ruleInfo.Key = CreateUniqueRuleKey();
            ruleInfo.UserCreated = true;
            this.mStorageRulesInfos.Append( ruleInfo );
            newRule = new StorageRule( ruleInfo, false, vms, mPod );
            this.mInterVmStorageRules.Add( newRule );
         }
         return newRule;
      }

      /** Creates new StorageRule for the specific Virtual Machine */
      public StorageRule AddRule( Vmomi.VirtualMachine vm, Dictionary<int, Vmomi.Vm.Device.VirtualDiskId> virtualDisks, bool enable, string ruleName, PodRuleType ruleType ) {
         // A null vm stores the result as the pending rule. An existing map entry for vm is
         // replaced, so its earlier rule is no longer tracked.
         Vmomi.Cluster.RuleInfo ruleInfo = CreateRuleInfo( enable, ruleName );
         StorageRule newRule = CreateStorageRule( ruleInfo, vm, virtualDisks, ruleType );
         return newRule;
      }

      /** Creates new StorageRule by default for the specific Virtual Machine */
      public StorageRule AddDefaultVMAffinityRule( Vmomi.VirtualMachine vm ) {
         Vmomi.Cluster.RuleInfo ruleInfo = CreateRuleInfo( true, Resource.GetString( "VMConfig.SDRSRule.IntraVMAffinity.RuleName" ) );
         // An affinity rule carries no disks, so an empty disk set is passed.
         StorageRule newRule = CreateStorageRule( ruleInfo, vm, new Dictionary<int, Vmomi.Vm.Device.VirtualDiskId>(), PodRuleType.IntraVMAffinity );
         return newRule;
      }

      private Vmomi.Cluster.RuleInfo CreateRuleInfo( bool enable, string ruleName ) {
         Vmomi.Cluster.RuleInfo ruleInfo = new Vmomi.Cluster.RuleInfo();
         ruleInfo.Enabled = enable;
         ruleInfo.Name = ruleName;
         ruleInfo.Key = CreateUniqueRuleKey();
         ruleInfo.UserCreated = true;
         return ruleInfo;
      }

      private StorageRule CreateStorageRule( Vmomi.Cluster.RuleInfo ruleInfo, Vmomi.VirtualMachine vm, Dictionary<int, Vmomi.Vm.Device.VirtualDiskId> virtualDisks, PodRuleType ruleType ) {
         StorageRule newRule = null;
         // A type other than the two intra-VM types yields null and stores nothing, though
         // CreateRuleInfo has already used up a key.
         if ( ruleType == PodRuleType.IntraVMAffinity ) {
            newRule = new StorageRule( ruleInfo, false, vm, mPod );
         } else if ( ruleType == PodRuleType.IntraVMAntiAffinity ) {
            newRule = new StorageRule( ruleInfo, false, vm, virtualDisks, mPod );
         }
         if ( newRule != null ) {
            if ( vm != null ) {
               if ( mVMToStorageRulesMap.ContainsKey( vm ) ) {
                  this.mVMToStorageRulesMap[vm] = newRule;
               } else {
                  this.mVMToStorageRulesMap.Add( vm, newRule );
               }
            } else {
               this.mRuleForNotExistingVM = newRule;
            }
         }
         return newRule;
      }

      /// <summary>
      /// Returns the dictionary given to Initialize itself, not a copy; it is null before
      /// Initialize runs.
      /// </summary>
      public Dictionary<Vmomi.Vm.Device.VirtualDiskId, string> GetVirtualDisksCollection() {
         return mVirtualDisks;
      }

      public Dictionary<Vmomi.VirtualMachine, string> GetVirtualMachinesCollection() {
         return mVms;
      }
   }
}
