/*
 * Holds the editable state behind a cluster's DRS rules. It keeps ValueClone copies of the rule
 * and group arrays, DrsRule wrappers keyed by rule key, and DrsMachine wrappers keyed by VM Suid.
 * Initialize must run first: it registers every VM under the cluster, sorts the groups into VM and
 * host lists, and wraps each existing rule. New rules get negative keys and are appended both to
 * the cloned rule array and to the wrapper table. BuildReconfigureSpec then collects the specs
 * that the wrappers return.
 */
namespace VpxClient.Cluster.ClusterProperties.DRS.Rules {
   using System;
   using System.Collections;
   using System.Windows.Forms;

   using Vmomi;
   using Vmomi.Cluster;
   using QuabeVia;

   internal class IClusterRulesEditorImpl : IClusterRulesEditor {

      public IClusterRulesEditorImpl() {
      }

      /// <summary>
      /// cluster must not be null. Groups are registered from the passed array, not from its clone,
      /// and rules are wrapped last from the cloned rule array.
      /// </summary>
      public void Initialize(Vmomi.Cluster.RuleInfoArray ruleInfoArray, GroupInfoArray groupInfoArray, ClusterComputeResource cluster) {
         VpxDebug.Assert( null != (object) cluster );
         this.mCluster = cluster;

         this.mClusterDrsRulesInfos = (Vmomi.Cluster.RuleInfoArray)ruleInfoArray.ValueClone();
         this.mClusterDrsAllGroups = (GroupInfoArray)groupInfoArray.ValueClone();
         // Every VM under the cluster is registered by Suid, so a VM found twice maps to one
         // DrsMachine.
         System.Collections.Generic.ICollection<VirtualMachine> allVms = VmomiSupport.Inventory.Utils.AllDescendentsOfType<VirtualMachine>(cluster);
         foreach(VirtualMachine virtualMachine in allVms)
         {
            RegisterVirtualMachine( virtualMachine );
         }
         RegisterGroups(groupInfoArray);
         BuildDrsRulesCollection();
      }

      /// <summary>
      /// Walks every wrapper, including those marked for deletion; a wrapper that returns null adds
      /// nothing, so the result can be empty.
      /// </summary>
      public Vmomi.Cluster.RuleSpecArray BuildReconfigureSpec(bool incremental)
      {
         Vmomi.Cluster.RuleSpecArray ruleSpecs = new Vmomi.Cluster.RuleSpecArray();
         Vmomi.Cluster.RuleSpec ruleSpec;
         foreach(DrsRule rule in this.mDrsRulesTable.Values)
         {
            ruleSpec = rule.BuildReconfigureSpec();
            if(null != ruleSpec)
            {
               ruleSpecs.Append(ruleSpec);
            }
         }
         return ruleSpecs;
      }

      /// <summary>
      /// Checks only VM-host rules, comparing the VM group and the affine, anti-affine and FT host
      /// group names by ordinal equality. Null entries are skipped, and the first match stops the
      /// scan.
      /// </summary>
      public bool GroupUsedInRule(string groupName)
      {
         bool found = false;
         foreach(DrsRule rule in this.mDrsRulesTable.Values)
         {
            if(rule != null)
            {
               if(rule is DrsRuleVmHost)
               {
                  DrsRuleVmHost hostRule = (DrsRuleVmHost)rule;
                  String vmGroupName = hostRule.VmGroupName;
                  String affineHostGroupName = hostRule.AffinityHostGroupName;
                  String antiAffineHostGroupName = hostRule.AntiAffinityHostGroupName;
                  String ftHostGroupName = hostRule.FtHostGroupName; 

                  if(String.Equals(vmGroupName, groupName) || String.Equals(affineHostGroupName, groupName)
                     || String.Equals(antiAffineHostGroupName, groupName) || String.Equals(ftHostGroupName, groupName)) {
                     found = true;
                     break;
                  }
               }
            }
         }

         return found;
      }

      VpxClient.Cluster.ClusterProperties.DAS.IVmFaultToleranceEditor mFtEditor;
      public VpxClient.Cluster.ClusterProperties.DAS.IVmFaultToleranceEditor FtEditor {
         set {
            mFtEditor = value;
         }
         get {
            return mFtEditor;
         }
      }

      public ClusterComputeResource ParentCluster
      {
         get{
            return mCluster;
         }
      }
      /// <summary>
      /// Builds an affinity or anti-affinity spec with an empty VM list, appends it to the cloned
      /// rule array, wraps it, then attaches each given machine. Example: the first rule added in
      /// the process gets key -1 and the next gets -2.
      /// </summary>
      public DrsRule AddRule(ICollection drsMachines, bool enable, string ruleName, bool affinity)
      {
         Vmomi.Cluster.RuleInfo ruleInfo;

         if(affinity)
         {
            Vmomi.Cluster.AffinityRuleSpec affinityRuleInfo = new Vmomi.Cluster.AffinityRuleSpec();
            // hack to see whether the array gets created, since we need the concrete class to work
            affinityRuleInfo.Vm = new Vmomi.VirtualMachineArray();
            affinityRuleInfo.Vm.Append((VirtualMachine)null);  // Use & remove to indicate that the value should really be an emtpy list and not just unset.
            affinityRuleInfo.Vm.Remove((VirtualMachine)null);
            affinityRuleInfo.Enabled = enable;
            affinityRuleInfo.Name = ruleName;
            affinityRuleInfo.Key = CreateUniqueRuleKey();
            this.mClusterDrsRulesInfos.Append(affinityRuleInfo);
            ruleInfo = affinityRuleInfo;
         }
         else // anti-affinity
         {
            Vmomi.Cluster.AntiAffinityRuleSpec antiAffinityRuleInfo = 
                  new Vmomi.Cluster.AntiAffinityRuleSpec();
            // hack to see whether the array gets created, since we need the concrete class to work
            antiAffinityRuleInfo.Vm = new Vmomi.VirtualMachineArray();
            antiAffinityRuleInfo.Vm.Append((VirtualMachine)null);  // Use & remove to indicate that the value should really be an emtpy list and not just unset.
            antiAffinityRuleInfo.Vm.Remove((VirtualMachine)null);
            antiAffinityRuleInfo.Enabled = enable;
            antiAffinityRuleInfo.Name = ruleName;
            antiAffinityRuleInfo.Key = CreateUniqueRuleKey();
            this.mClusterDrsRulesInfos.Append(antiAffinityRuleInfo);
            ruleInfo = antiAffinityRuleInfo;
         }

         // Marked as user-created before the wrapper is built from it.
         ruleInfo.UserCreated = true;
         
         DrsRuleVm drsRule = new DrsRuleVm(ruleInfo, this, false);
         foreach(DrsMachine drsMachine in drsMachines)
         {
            drsRule.AttachDrsMachine(drsMachine);
         }

         // Hard conflicts override the enable argument, because the rule is disabled after the
         // machines are attached.
         if(drsRule.HasHardConflicts)
         {
            // with hard conflicts, disable the rule by default
            drsRule.RuleEnabled = false;
         }

         // Hashtable.Add throws if the key is already present; the decreasing keys keep rules
         // added here from colliding with each other.
         this.mDrsRulesTable.Add(ruleInfo.Key, drsRule);
         return drsRule;
      }

      /// <summary>
      /// Builds a VM-host rule from a VM group and one host group; affinity decides whether the
      /// host group is stored as the affine or the anti-affine group.
      /// </summary>
      public DrsRule AddRule(string groupName,
                             string hostGroup,
                             string ftHostGroup,
                             bool enable,
                             bool mandatory,
                             bool affinity,
                             bool splitFtVms,
                             string name)
      {
         Vmomi.Cluster.RuleInfo ruleInfo = null;
         Vmomi.Cluster.VmHostRuleInfo hostRuleInfo = 
            new Vmomi.Cluster.VmHostRuleInfo();

         hostRuleInfo.Name          =    name;
         hostRuleInfo.Enabled       =    enable;
         hostRuleInfo.Mandatory     =    mandatory;
         hostRuleInfo.Key           =    CreateUniqueRuleKey();
         hostRuleInfo.VmGroupName   =    groupName;

         if(affinity)
         {
            hostRuleInfo.AffineHostGroupName = hostGroup;
         }
         else
         {
            hostRuleInfo.AntiAffineHostGroupName = hostGroup;
         }

         hostRuleInfo.UserCreated = true;
         ruleInfo = hostRuleInfo;

         this.mClusterDrsRulesInfos.Append(ruleInfo);
         DrsRuleVmHost drsRule = new DrsRuleVmHost(ruleInfo, this, false);

         if(drsRule.HasHardConflicts)
         {
            // with hard conflicts, disable the rule by default
            drsRule.RuleEnabled = false;
         }

         this.mDrsRulesTable.Add(ruleInfo.Key, drsRule);
         return drsRule;
      }

      private static Random random = new Random();
      /// <summary>
      /// Static, so keys are shared by all editor instances: the pre-decrement yields -1, -2, -3
      /// and so on.
      /// </summary>
      private static int NextRuleKey = 0;
      private int CreateUniqueRuleKey()
      {
         -- NextRuleKey;
         return NextRuleKey;
		}

      /// <summary>
      /// Returns a new list of the wrappers that are not marked for deletion, in the hashtable's
      /// unspecified order.
      /// </summary>
      public ICollection DrsRulesCollection
      {
         get
         {
            int numRules = this.mDrsRulesTable.Values.Count;
            ArrayList ret = new ArrayList(numRules);
            foreach(DrsRule drsRule in this.mDrsRulesTable.Values)
            {
               if(false == drsRule.MarkedForDeletion)
               {
                  ret.Add(drsRule);
               }
            }
            return ret;
         }
      }

      /// <summary>
      /// Null entries are skipped and other rule types are ignored; two rules with the same key
      /// would make Hashtable.Add throw.
      /// </summary>
      private void BuildDrsRulesCollection()
      {
         this.mDrsRulesTable.Clear();

         foreach(Vmomi.Cluster.RuleInfo ruleInfo in this.mClusterDrsRulesInfos)
         {
            if (ruleInfo == null)
            {
                continue;
            }
            if(ruleInfo is Vmomi.Cluster.AffinityRuleSpec || ruleInfo is Vmomi.Cluster.AntiAffinityRuleSpec)
            {
               DrsRuleVm drsRule = new DrsRuleVm(ruleInfo, this, true);
               this.mDrsRulesTable.Add(ruleInfo.Key, drsRule);
            }
            else if(ruleInfo is VmHostRuleInfo)
            {
               // DRS rule
               DrsRuleVmHost drsRule = new DrsRuleVmHost(ruleInfo, this, true);
               this.mDrsRulesTable.Add(ruleInfo.Key, drsRule);
            }
         }
      }

      private Vmomi.Cluster.RuleInfoArray mClusterDrsRulesInfos = new Vmomi.Cluster.RuleInfoArray();
      private Vmomi.Cluster.VmGroupArray mClusterDrsVmGroupsInfos = new Vmomi.Cluster.VmGroupArray();
      private Vmomi.Cluster.HostGroupArray mClusterDrsHostGroupsInfos = new Vmomi.Cluster.HostGroupArray();
      private Vmomi.Cluster.GroupInfoArray mClusterDrsAllGroups = new Vmomi.Cluster.GroupInfoArray();
      /// <summary>
      /// Keyed by RuleInfo.Key; holds every wrapper, including those marked for deletion.
      /// </summary>
      private Hashtable mDrsRulesTable = new Hashtable();
      public ICollection GetDrsGroupsCollection()
      {
         return this.mClusterDrsAllGroups.ToArray();
      }

      public ICollection GetDrsMachinesCollection()
      {
         return this.mDrsMachinesTable.Values;
      }
      private Hashtable mDrsMachinesTable = new Hashtable();

      /// <summary>
      /// Looks up the VM by Suid and registers it on a miss, so callers receive a wrapper even for
      /// VMs not found by Initialize; virtualMachine must not be null.
      /// </summary>
      public DrsMachine GetDrsMachine(VirtualMachine virtualMachine)
      {
         string key = virtualMachine.Suid;
         DrsMachine drsMachine = null;
         if(this.mDrsMachinesTable.ContainsKey(key))
         {
            drsMachine = this.mDrsMachinesTable[key] as DrsMachine;
         }
         if (null == drsMachine)
         {
            drsMachine = this.RegisterVirtualMachine(virtualMachine);
         }
         return drsMachine;
      }

      /// <summary>
      /// Appends each VmGroup and HostGroup to its list, creating the list first if it is null;
      /// other group types are ignored, and calling again appends the groups again.
      /// </summary>
      public void RegisterGroups( GroupInfoArray groups )
      {
         foreach(GroupInfo info in groups)
         {
            if(info is Vmomi.Cluster.VmGroup)
            {
               if(null == mClusterDrsVmGroupsInfos)
               {
                  mClusterDrsVmGroupsInfos = new Vmomi.Cluster.VmGroupArray(1);
               }
               mClusterDrsVmGroupsInfos.Append((Vmomi.Cluster.VmGroup)info);
            }
            else if(info is Vmomi.Cluster.HostGroup)
            {
               if(null == mClusterDrsHostGroupsInfos)
               {
                  mClusterDrsHostGroupsInfos = new Vmomi.Cluster.HostGroupArray(1);
               }
               mClusterDrsHostGroupsInfos.Append((Vmomi.Cluster.HostGroup)info);
            }
         }
      }

      /// <summary>
      /// Creates a DrsMachine only the first time a Suid is seen; later calls return the same
      /// object.
      /// </summary>
      public DrsMachine RegisterVirtualMachine(VirtualMachine virtualMachine)
      {
         string key = virtualMachine.Suid;
         DrsMachine drsMachine = null;
         if(false == this.mDrsMachinesTable.ContainsKey(key))
         {
            drsMachine = new DrsMachine(virtualMachine, null);
            this.mDrsMachinesTable.Add(key, drsMachine);
         }
         else
         {
            drsMachine = this.mDrsMachinesTable[key] as DrsMachine;
         }
         VpxDebug.Assert(null != drsMachine);
         return drsMachine;
      }

      ClusterComputeResource mCluster;
   }
}
