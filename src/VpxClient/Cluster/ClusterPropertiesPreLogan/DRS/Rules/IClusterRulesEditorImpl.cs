/*
 * Holds an editable in-memory model of a cluster's DRS rules. Initialize must run first. It keeps
 * a clone of the rule infos, registers one DrsMachine per virtual machine on every host (keyed by
 * Suid), and wraps each rule info in a DrsRule keyed by the rule Key. AddRule builds a new
 * affinity or anti-affinity spec with a negative key, attaches the given machines and disables the
 * rule if it has hard conflicts. BuildReconfigureSpec gathers the spec that each rule returns.
 */
using System;
using System.Collections;
using QuabeVia;


namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
   // IClusterRulesEditorImpl
   internal class IClusterRulesEditorImpl : IClusterRulesEditor
   {
      private Vmomi.ClusterComputeResource mCluster;
      private Vmomi.Cluster.RuleInfoArray mClusterDrsRulesInfos = new Vmomi.Cluster.RuleInfoArray();
      /// <summary>
      /// Maps a rule Key to its DrsRule, including rules marked for deletion.
      /// </summary>
      private Hashtable mDrsRulesTable = new Hashtable();
      /// <summary>
      /// Maps a virtual machine Suid to its DrsMachine, so each machine has exactly one DrsMachine
      /// however often it is looked up.
      /// </summary>
      private Hashtable mDrsMachinesTable = new Hashtable();

      public IClusterRulesEditorImpl()
      {
      }

      public void Initialize(Vmomi.Cluster.RuleInfoArray ruleInfoArray, Vmomi.ClusterComputeResource cluster)
      {
         VpxDebug.Assert(null != (object)cluster);
         mCluster = cluster;
         // New rules from AddRule are appended to this stored array, not to the ruleInfoArray
         // argument.
         mClusterDrsRulesInfos = (Vmomi.Cluster.RuleInfoArray)ruleInfoArray.ValueClone();

         foreach (Vmomi.HostSystem host in cluster.GetHost())
         {
            Vmomi.VirtualMachineArray vms = host.GetVm();
            foreach (Vmomi.VirtualMachine vm in vms)
            {
               RegisterVirtualMachine(vm);
            }
         }

         BuildDrsRulesCollection();
      }

      public Vmomi.Cluster.RuleSpecArray BuildReconfigureSpec(bool incremental)
      {
         Vmomi.Cluster.RuleSpecArray dirtyRules = new Vmomi.Cluster.RuleSpecArray();

         // Hashtable order is unspecified, so the order of specs in the result is too; a rule
         // returning null adds nothing.
         foreach (DrsRule drsRule in mDrsRulesTable.Values)
         {
            Vmomi.Cluster.RuleSpec ruleSpec = drsRule.BuildReconfigureSpec();
            if (null != ruleSpec)
            {
               dirtyRules.Append(ruleSpec);

               Vmomi.Cluster.RuleInfo info = ruleSpec.Info;
            }
         }

         return dirtyRules;
      }

      #region IClusterRulesEditor Interface

      public Vmomi.ClusterComputeResource ParentCluster
      {
         get
         {
            return mCluster;
         }
      }

      static Random random = new Random();
      /// <summary>
      /// Static, so keys are shared across all editor instances: the first call returns -1, the
      /// next -2, and so on, never repeating within the process.
      /// </summary>
      static int NextRuleKey = 0;

      public DrsRule AddRule(ICollection drsMachines, bool enable, string ruleName, bool affinity)
      {
         Vmomi.Cluster.RuleInfo rule;
         if (affinity)
         {
            Vmomi.Cluster.AffinityRuleSpec drsRuleAffinity = new Vmomi.Cluster.AffinityRuleSpec();
            drsRuleAffinity.Vm = new Vmomi.VirtualMachineArray();
            drsRuleAffinity.Vm.Append(null);
            drsRuleAffinity.Vm.Remove(null);
            drsRuleAffinity.Enabled = enable;
            drsRuleAffinity.Name = ruleName;
            drsRuleAffinity.Key = CreateUniqueRuleKey();
            mClusterDrsRulesInfos.Append(drsRuleAffinity);
            rule = drsRuleAffinity;
         }
         else
         {
            Vmomi.Cluster.AntiAffinityRuleSpec drsRuleAntiAffinity = new Vmomi.Cluster.AntiAffinityRuleSpec();
            drsRuleAntiAffinity.Vm = new Vmomi.VirtualMachineArray();
            drsRuleAntiAffinity.Vm.Append(null);
            drsRuleAntiAffinity.Vm.Remove(null);
            drsRuleAntiAffinity.Enabled = enable;
            drsRuleAntiAffinity.Name = ruleName;
            drsRuleAntiAffinity.Key = CreateUniqueRuleKey();
            mClusterDrsRulesInfos.Append(drsRuleAntiAffinity);
            rule = drsRuleAntiAffinity;
         }

         DrsRule newRule = new DrsRule(rule, this, false);

         foreach (DrsMachine drsMachine in drsMachines)
         {
            newRule.AttachDrsMachine(drsMachine);
         }

         // A hard conflict overrides the requested enable flag, so the rule starts disabled.
         if (newRule.HasHardConflicts)
         {
            newRule.RuleEnabled = false;
         }

         // Hashtable.Add throws ArgumentException if the key is already present.
         mDrsRulesTable.Add(rule.Key, newRule);
         return newRule;
      }

      private int CreateUniqueRuleKey()
      {
         NextRuleKey--;
         return NextRuleKey;
      }

      public ICollection DrsRulesCollection
      {
         get
         {
            // Rules marked for deletion are left out, which is how deleted rules vanish from
            // DrsRulesView.Populate.
            int numRules = mDrsRulesTable.Values.Count;
            ArrayList drsRulesList = new ArrayList(numRules);
            foreach (DrsRule drsRule in mDrsRulesTable.Values)
            {
               if (!drsRule.MarkedForDeletion)
               {
                  drsRulesList.Add(drsRule);
               }
            }
            return drsRulesList;
         }
      }

      #endregion

      #region Private Helper Methods

      private void BuildDrsRulesCollection()
      {
         mDrsRulesTable.Clear();

         foreach (Vmomi.Cluster.RuleInfo ruleInfo in mClusterDrsRulesInfos)
         {
            // Null entries are skipped; a repeated Key makes Add throw.
            if (null != ruleInfo)
            {
               DrsRule drsRule = new DrsRule(ruleInfo, this, true);
               mDrsRulesTable.Add(ruleInfo.Key,drsRule);
            }
         }
      }

      public ICollection GetDrsMachinesCollection()
      {
         return mDrsMachinesTable.Values;
      }

      /// <summary>
      /// GetDrsMachine
      /// </summary>
      /// <param name="virtualMachine"></param>
      /// <returns></returns>
      public DrsMachine GetDrsMachine(Vmomi.VirtualMachine virtualMachine)
      {
         String key = virtualMachine.Suid;
         DrsMachine drsMachine = null;
         // On a miss, the machine is registered, so a DrsMachine is returned even for VMs that
         // were not on a host at Initialize.
         if (mDrsMachinesTable.ContainsKey(key))
         {
            drsMachine = mDrsMachinesTable[key] as DrsMachine;
         }
         if (null == drsMachine)
         {
            drsMachine = RegisterVirtualMachine(virtualMachine);
         }

         return drsMachine;
      }

      /// <summary>
      /// RegisterVirtualMachine
      /// </summary>
      /// <param name="virtualMachine"></param>
      /// <returns></returns>
      public DrsMachine RegisterVirtualMachine(Vmomi.VirtualMachine virtualMachine)
      {
         String key = virtualMachine.Suid;
         DrsMachine drsMachine = null;

         // Registering an existing Suid returns the stored DrsMachine, so calling it twice is
         // harmless.
         if (!mDrsMachinesTable.ContainsKey(key))
         {
            drsMachine = new DrsMachine(virtualMachine,null);
            mDrsMachinesTable.Add(key,drsMachine);
         }
         else
         {
            drsMachine = mDrsMachinesTable[key] as DrsMachine;
         }

         VpxDebug.Assert(null != drsMachine);

         return drsMachine;
      }

      #endregion
   }
}
