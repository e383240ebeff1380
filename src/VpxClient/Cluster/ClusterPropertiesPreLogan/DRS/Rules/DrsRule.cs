/*
 * Wraps one cluster DRS affinity or anti-affinity rule for editing. It keeps the rule's data
 * object, the DrsMachine objects the rule covers, and flags for whether the rule came from the
 * cluster, was changed, or is marked for deletion. Machines are linked both ways, because
 * attaching or detaching a machine calls back into that DrsMachine. Changes are pushed out through
 * DowncastChanges and BroadcastEnabledChanged so that related machines and rules recompute.
 * Conflicts with the editor's other rules are computed lazily and cached until a dirty flag is
 * set. BuildReconfigureSpec turns the edited state into an add, edit or remove spec, or null when
 * nothing needs sending.
 */
using System;
using System.Collections;
using QuabeVia;
using VpxClient.Common.Localization;


namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
    internal class DrsRule
    {
        /// <summary>
        /// DrsMachine objects covered by the rule. The list is filled from the rule data's VM list
        /// at construction and then edited by AttachDrsMachine and DetachDrsMachine. This list, not
        /// the data's VM list, is what BuildVirtualMachineArray sends.
        /// </summary>
        private ArrayList		mDrsMachines = new ArrayList();
        /// <summary>
        /// Dirty flag for the conflict cache. It starts true so that the first read of a conflict
        /// property computes the cache.
        /// </summary>
        private bool			mConflictsChanged = true;
        /// <summary>
        /// Set when any other live rule conflicts with this one.
        /// </summary>
        private bool			mHasSoftConflicts;
        /// <summary>
        /// Set only when a conflicting rule is also enabled, so a hard conflict always implies a
        /// soft one.
        /// </summary>
        private bool			mHasHardConflicts;
        /// <summary>
        /// Set by name, enabled or machine-list edits. An existing rule that is not marked for
        /// deletion is left out of BuildReconfigureSpec unless this is true.
        /// </summary>
        private bool			mRuleModified;
        /// <summary>
        /// True for a rule loaded from the cluster and false for one created in the editor.
        /// Together with mMarkedForDeletion it selects the operation in BuildOperation.
        /// </summary>
        private bool			mExisintgRule = true;
        /// <summary>
        /// Rule data; name and enabled state are edited in place on this object.
        /// </summary>
        private Vmomi.Cluster.RuleInfo	mRuleInfo;
        /// <summary>
        /// Rules found by the last conflict computation; BroadcastEnabledChanged notifies exactly
        /// these.
        /// </summary>
        private ArrayList		mConflictingRules = new ArrayList();
        /// <summary>
        /// Supplies the DrsMachine for each VM and the full rule collection used for conflict
        /// checks.
        /// </summary>
        private IClusterRulesEditor	mRulesEditor;
        private bool			mMarkedForDeletion;
        public event EventHandler RuleChanged;

        /// <summary>
        /// Reading either conflict property first brings the cache up to date, so the value
        /// reflects edits made since the last read.
        /// </summary>
        public bool HasSoftConflicts
        {
            get
            {
                UpdateConflictingRules();

                return mHasSoftConflicts;
            }
        }

        public bool HasHardConflicts
        {
            get
            {
                UpdateConflictingRules();

                return mHasHardConflicts;
            }
        }

        public bool ExistingRule
        {
            get
            {
                return mExisintgRule;
            }
        }

        /// <summary>
        /// True only for affinity rules; any other rule type, anti-affinity included, gives false.
        /// </summary>
        public bool GetAffinity()
        {
            return mRuleInfo is Vmomi.Cluster.AffinityRuleSpec;
        }


        public bool MarkedForDeletion
        {
            get
            {
                return mMarkedForDeletion;
            }
        }

        /// <summary>
        /// Used by UpdateConflictingRules to skip this rule itself while scanning the editor's
        /// collection.
        /// </summary>
        public int Key
        {
            get
            {
                return mRuleInfo.Key.Value;
            }
        }

        private Vmomi.Cluster.RuleInfo GetRuleInfo()
        {
            return mRuleInfo.ValueClone() as Vmomi.Cluster.RuleInfo;
        }
		
        /// <summary>
        /// Reads false when there is no rule data.
        /// </summary>
        public bool RuleEnabled
        {
            get
            {
                if (mRuleInfo != null)
                {
                    return mRuleInfo.Enabled.Value ;
                }
                return false;
            }
            set
            {
                if (mRuleInfo != null)
                {
                    // Only an actual change updates the data, notifies conflicting rules and marks
                    // the rule modified; with no rule data the setter only asserts.
                    if (mRuleInfo.Enabled != value)
                    {
                        mRuleInfo.Enabled = value;
                        // Other rules' hard-conflict flag depends on whether this rule is enabled,
                        // so their caches must be dirtied.
                        BroadcastEnabledChanged();
                        mRuleModified = true;
                    }
                }
                else
                {
                    VpxDebug.Assert(false);
                }
            }
        }

        private void BroadcastEnabledChanged()
        {
            // Dirties the cache of each rule in the last computed conflict list. Those rules'
            // results depend on this rule's enabled state and deletion mark.
            foreach (DrsRule rule in GetConflictingRules())
            {
                rule.OnConflictRuleChanged(this);
            }
        }
        public DrsRule(Vmomi.Cluster.RuleInfo ruleInfo, IClusterRulesEditor rulesEditor, bool existingRule)
        {
            this.mExisintgRule = existingRule;
            
            VpxDebug.Assert(null != ruleInfo);

            mRuleInfo = ruleInfo;

            mRulesEditor = rulesEditor;

            // Must run after mRulesEditor is set, because BuildDrsMachinesArray asks the editor
            // for each DrsMachine.
            BuildDrsMachinesArray();
        }

        /// <summary>
        /// Maps each VM in the rule data to the editor's DrsMachine and links them both ways.
        /// Unlike AttachDrsMachine, it leaves mRuleModified false, so loading a rule does not mark
        /// it changed.
        /// </summary>
        private void BuildDrsMachinesArray()
        {
            if (mRuleInfo != null)
            {
                Vmomi.VirtualMachineArray vmArray = GetVirtualMachineArrayRef();
                foreach (Vmomi.VirtualMachine vm in vmArray)
                {
                    DrsMachine drsMachine = mRulesEditor.GetDrsMachine(vm);

                    mDrsMachines.Add(drsMachine);

                    drsMachine.AttachToRule(this);
                }
            }
        }

        public string GetRuleName()
        {
            return mRuleInfo.Name;
        }

        public void SetRuleName(string name)
        {
            // Setting the same name leaves the rule unmodified, so an untouched existing rule
            // stays out of the reconfigure spec.
            if (name != mRuleInfo.Name)
            {
                mRuleInfo.Name = name;

                mRuleModified = true;
            }
        }

        /// <summary>
        /// Tells this rule's machines and the rules it conflicted with, so they recompute;
        /// UpdateConflictingRules in other rules then skips this rule. The machines stay attached.
        /// </summary>
        public void MarkForDeletion()
        {
            mMarkedForDeletion = true;

            DowncastChanges();

            BroadcastEnabledChanged();
        }

        public ICollection GetAttachedMachines()
        {
            // ArrayList.Clone gives a shallow copy, so callers can iterate it while the rule's own
            // list changes.
            return mDrsMachines.Clone() as ICollection;
        }

        public DrsMachine GetDrsMachineAt(int index)
        {
            // Returns null when index is at or past the count, for example index 2 on a
            // two-machine rule.
            if (mDrsMachines.Count > index)
            {
                return (DrsMachine)mDrsMachines[index];
            }

            return null;
        }

        public bool ContainsDrsMachine(DrsMachine drsMachine)
        {
            return mDrsMachines.Contains(drsMachine);
        }

        /// <summary>
        /// Copies the rule data's VMs into a new ArrayList; with no array the list is empty.
        /// </summary>
        private ICollection GetVirtualMachines()
        {
            Vmomi.VirtualMachineArray vms = GetVirtualMachineArrayRef();

            ArrayList vmArray = new ArrayList();

            if (vms != null)
            {
                foreach (Vmomi.VirtualMachine vm in vms)
                {
                    vmArray.Add(vm);
                }
            }

            return vmArray;
        }

        private Vmomi.VirtualMachineArray GetVirtualMachineArrayRef()
        {
            Vmomi.VirtualMachineArray vmArray = null;
            if (mRuleInfo != null)
            {
                // Reads the Vm array from whichever of the two rule types the data is.
                if (mRuleInfo is Vmomi.Cluster.AffinityRuleSpec)
                {
                    Vmomi.Cluster.AffinityRuleSpec a = mRuleInfo as Vmomi.Cluster.AffinityRuleSpec;
                    vmArray = a.Vm;
                }
                else if (mRuleInfo is Vmomi.Cluster.AntiAffinityRuleSpec)
                {
                    Vmomi.Cluster.AntiAffinityRuleSpec b = mRuleInfo as Vmomi.Cluster.AntiAffinityRuleSpec;
                    vmArray = b.Vm;
                }
            }
            return vmArray.ValueClone() as Vmomi.VirtualMachineArray;
        }

        public void AttachDrsMachine(DrsMachine drsMachine)
        {
            // Attaching a machine that is already in the rule does nothing. Otherwise the rule is
            // marked modified, the machine is linked back, and the conflict cache is dirtied.
            if (!mDrsMachines.Contains(drsMachine))
            {
                mDrsMachines.Add(drsMachine);

                mRuleModified = true;

                drsMachine.AttachToRule(this);
			
                // Always update conflicting rules.
                mConflictsChanged = true;
            }
        }

        public void DetachDrsMachine(DrsMachine drsMachine)
        {
            // Detaching a machine that is not in the rule does nothing; otherwise it mirrors
            // AttachDrsMachine.
            if (mDrsMachines.Contains(drsMachine))
            {
                mDrsMachines.Remove(drsMachine);
			
                mRuleModified = true;

                drsMachine.DetachFromRule(this);

                // Always update conflicting rules.
                mConflictsChanged = true;
            }
        }

        /// <summary>
        /// Returns null in two cases: a new rule deleted before saving, which the cluster never
        /// had, and an existing rule left untouched. Otherwise it builds add, edit or remove. For
        /// example, a new rule not deleted gives add, and an existing rule marked deleted gives
        /// remove with RemoveKey set.
        /// </summary>
        public Vmomi.Cluster.RuleSpec BuildReconfigureSpec()
        {
            // This check must stay first because BuildOperation throws for a new rule marked for
            // deletion.
            if (!ExistingRule && MarkedForDeletion)
            {
                return null;
            }

            if (ExistingRule && !MarkedForDeletion && !mRuleModified)
            {
                return null;
            }

            Vmomi.Cluster.RuleSpec ruleSpec = new Vmomi.Cluster.RuleSpec();

            ruleSpec.Info = BuildRuleSpec();
            ruleSpec.Operation_ = BuildOperation();

            if (Vmomi.Option.ArrayUpdateSpec.Operation.remove == ruleSpec.Operation_)
            {
                ruleSpec.RemoveKey = mRuleInfo.Key;
            }

            return ruleSpec;
        }

        private Vmomi.Option.ArrayUpdateSpec.Operation BuildOperation()
        {
            Vmomi.Option.ArrayUpdateSpec.Operation operation;


            if (MarkedForDeletion && ExistingRule)
            {
                operation = Vmomi.Option.ArrayUpdateSpec.Operation.remove;
            }
            else if ((!MarkedForDeletion) && (ExistingRule))
            {
                operation = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
            }
            else if ((!MarkedForDeletion) && (!ExistingRule))
            {
                operation = Vmomi.Option.ArrayUpdateSpec.Operation.add;                
            }
            else
            {
                throw new ApplicationException("true == MarkedForDeletion && false == ExistingRule");
            }

            return operation;
        }

        /// <summary>
        /// Builds a fresh rule object of the same type, with its VM list taken from the current
        /// DrsMachine list. It then copies the name, key and enabled state from the edited data.
        /// </summary>
        private Vmomi.Cluster.RuleInfo BuildRuleSpec()
        {
            Vmomi.Cluster.RuleInfo ruleInfo = null;

            if (mRuleInfo is Vmomi.Cluster.AffinityRuleSpec)
            {
                ruleInfo = BuildAffinityRuleSpec() as Vmomi.Cluster.RuleInfo;
            }
            else if (mRuleInfo is Vmomi.Cluster.AntiAffinityRuleSpec)
            {
                ruleInfo = BuildAntiAffinityRuleSpec() as Vmomi.Cluster.RuleInfo;
            }

            if (mRuleInfo != null)
            {
                ruleInfo.Name = mRuleInfo.Name;
                ruleInfo.Key = mRuleInfo.Key;
            }
			
            ruleInfo.Enabled = RuleEnabled;

            return ruleInfo;
        }

        private Vmomi.Cluster.AffinityRuleSpec BuildAffinityRuleSpec()
        {
            Vmomi.Cluster.AffinityRuleSpec affinityRuleSpec = new Vmomi.Cluster.AffinityRuleSpec();

            affinityRuleSpec.Vm = BuildVirtualMachineArray();
            
            return affinityRuleSpec;
        }

        private Vmomi.Cluster.AntiAffinityRuleSpec BuildAntiAffinityRuleSpec()
        {
            Vmomi.Cluster.AntiAffinityRuleSpec antiAffinityRuleSpec = new Vmomi.Cluster.AntiAffinityRuleSpec();


            antiAffinityRuleSpec.Vm = BuildVirtualMachineArray();

            return antiAffinityRuleSpec;
        }
		
        private Vmomi.VirtualMachineArray BuildVirtualMachineArray()
        {
            Vmomi.VirtualMachineArray virtualMachineArray = new Vmomi.VirtualMachineArray();

            // VM order in the spec follows the order in which machines were added to mDrsMachines.
            foreach (DrsMachine drsMachine in mDrsMachines)
            {				
                virtualMachineArray.Append(drsMachine.GetVirtualMachine());
            }

            return virtualMachineArray;
        }

        /// <summary>
        /// Reports soft conflicts, meaning any conflict with another live rule whether or not that
        /// rule is enabled.
        /// </summary>
        public bool HasConflicts()
        {
            UpdateConflictingRules();

            return HasSoftConflicts;
        }

        /// <summary>
        /// Recomputes only when dirty. It compares this rule with every rule in the editor that is
        /// not marked for deletion and has a different key, and records each one that conflicts.
        /// Any conflict sets the soft flag, and a conflicting rule that is enabled also sets the
        /// hard flag. This rule's own enabled state plays no part.
        /// </summary>
        private void UpdateConflictingRules()
        {
            if (mConflictsChanged)
            {
                mHasHardConflicts = false;
                mHasSoftConflicts = false;
			
                mConflictingRules.Clear();

                ICollection drsRules = mRulesEditor.DrsRulesCollection;

                foreach (DrsRule drsRule in drsRules)
                {
                    if ((!drsRule.MarkedForDeletion) && (Key != drsRule.Key))
                    {
                        if (ConflictWithRule(drsRule))
                        {
                            mConflictingRules.Add(drsRule);
                            mHasSoftConflicts = true;

                            if (drsRule.RuleEnabled)
                            {
                                mHasHardConflicts = true;
                            }
                        }
                    }
                }

                mConflictsChanged = false;
            }
        }

        private bool ConflictWithRule(DrsRule drsRule)
        {
            return DrsRule.RuleConflicts(this, drsRule);
        }

        /// <summary>
        /// Dispatches on the first rule's type. The affinity-versus-anti-affinity check always
        /// receives the affinity rule first, whichever side it came from.
        /// </summary>
        private static bool RuleConflicts(DrsRule drsRule1, DrsRule drsRule2)
        {
            if (drsRule1.GetAffinity())
            {
                return DrsRule.Affinity_Conflict(drsRule1, drsRule2);

            }
            else if (drsRule1.GetRuleInfo() is Vmomi.Cluster.AntiAffinityRuleSpec)
            {
                return DrsRule.AntiAffinity_Conflict(drsRule1, drsRule2);
            }
            else
            {
                throw new ApplicationException();
            }
        }

        private static bool Affinity_Conflict(DrsRule AffinitRule1, DrsRule drsRule2)
        {
            VpxDebug.Assert(AffinitRule1.GetAffinity());

            if (drsRule2.GetAffinity())
            {
                return DrsRule.Affinity_Affinity_Conflict(AffinitRule1, drsRule2);
            }
            else if (!drsRule2.GetAffinity())
            {
                return DrsRule.Affinity_AntiAffinity_Conflict(AffinitRule1, drsRule2);
            }

            VpxDebug.Assert(false);

            throw new ApplicationException();
        }

        private static bool AntiAffinity_Conflict(DrsRule AntiAffinityRule1, DrsRule drsRule2)
        {
            VpxDebug.Assert(!AntiAffinityRule1.GetAffinity());

            if (drsRule2.GetAffinity())
            {
                return DrsRule.Affinity_AntiAffinity_Conflict(drsRule2, AntiAffinityRule1);
            }
            else
            {
                return DrsRule.AntiAffinity_AntiAffinity_Conflict(AntiAffinityRule1, drsRule2);
            }			
        }

        /// <summary>
        /// Conflict when at least two of the anti-affinity rule's machines are also in the affinity
        /// rule. Example: affinity {A,B,C} with anti-affinity {B,C,D} shares B and C, a count of 2,
        /// so they conflict. Anti-affinity {C,D} shares only C, so there is no conflict. An
        /// anti-affinity rule with fewer than two machines never conflicts.
        /// </summary>
        private static bool Affinity_AntiAffinity_Conflict(DrsRule AffinityRule1, DrsRule AntiAffinityRule2)
        {
            ArrayList affinityDrsMachines = new ArrayList(AffinityRule1.GetAttachedMachines());
            ArrayList antiAffinityDrsMachines = new ArrayList(AntiAffinityRule2.GetAttachedMachines());

            if (antiAffinityDrsMachines.Count > 1)
            {
                int sharedCount = 0;

                foreach (DrsMachine a in antiAffinityDrsMachines)
                {
                    if (affinityDrsMachines.Contains(a))
                    {
                        sharedCount++;
                    }
                }

                if (sharedCount > 1)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Two affinity rules conflict as soon as they share one machine, for example {A,B} and
        /// {B,C} sharing B.
        /// </summary>
        private static bool Affinity_Affinity_Conflict(DrsRule affinityRule1, DrsRule affinityRule2)
        {
            ArrayList drsMachines1 = new ArrayList(affinityRule1.GetAttachedMachines());
            ArrayList drsMachines2 = new ArrayList(affinityRule2.GetAttachedMachines());
            ArrayList conflictDrsMachines = new ArrayList();

            foreach (DrsMachine machines1 in drsMachines1)
            {
                if (drsMachines2.Contains(machines1))
                {
                    conflictDrsMachines.Add(machines1);
                }
            }

            if (0 == conflictDrsMachines.Count)
            {
                return false;
            }

            return true;
        }

        private static bool AntiAffinity_AntiAffinity_Conflict(DrsRule antiAffinityRule1, DrsRule antiAffinityRule2)
        {
            return false;
        }

        /// <summary>
        /// Names come from localized resources, and any rule that is not affinity gets the
        /// anti-affinity name.
        /// </summary>
        public string GetRuleTypeName()
        {
            string affinityRuleTypeName = Resource.GetString("Cluster.AffinityRule");
            string antiAffinityRuleTypeName = Resource.GetString("Cluster.AntiAffinityRule");

            if (GetRuleInfo() is Vmomi.Cluster.AffinityRuleSpec)
            {
                return affinityRuleTypeName;
            }
            else
            {
                return antiAffinityRuleTypeName;
            }
        }

        public int GetVirtualMachinesCount()
        {
            if (mDrsMachines != null)
            {
                return mDrsMachines.Count;
            }
            else
            {
                VpxDebug.Assert(false);
                return 0;
            }
        }

        /// <summary>
        /// Does not refresh the cache first, so it returns the rules found by the last
        /// UpdateConflictingRules call.
        /// </summary>
        public ICollection GetConflictingRules()
        {
            return mConflictingRules.Clone() as ICollection;
        }

        private void FireRuleChanged()
        {
            if (RuleChanged != null)
            {
                RuleChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called when another rule's machine membership changes. It dirties the cache and passes
        /// the change on to this rule's machines.
        /// </summary>
        public void OnMachineAttached(DrsRule drsRule, DrsMachine drsMachine)
        {
            mConflictsChanged = true;

            DowncastChanges();
        }

        public void OnMachineDetached(DrsRule drsRule, DrsMachine drsMachine)
        {
            mConflictsChanged = true;

            DowncastChanges();
        }
	
        /// <summary>
        /// Tells every machine in this rule that the rule changed, so each can react to the new
        /// state.
        /// </summary>
        private void DowncastChanges()
        {
            foreach (DrsMachine drsMachine in mDrsMachines)
            {
                drsMachine.OnDrsRuleChanged(this);
            }
        }

        /// <summary>
        /// Only dirties the cache; recomputation waits until a conflict property is read.
        /// </summary>
        public void OnConflictRuleChanged(DrsRule drsRule)
        {
            mConflictsChanged = true;
        }
    }
}
