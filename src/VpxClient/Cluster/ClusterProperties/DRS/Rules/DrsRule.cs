using System;
using System.Collections;
using Vmomi;
using Vmomi.Cluster;
using Vmomi.Option;
using QuabeVia;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
    /// <summary>
    /// Provides a common behavior to inherit from.  Subclasses are free to provide their own rule type.  In a Vmrule type,
    /// the subclass can maintain collection of virtual machines and build the appropriate vm-to-vm rule type.
    /// </summary>
    public class DrsRule
    {
        /// <summary>
        /// Creates a DrsRule using a RuleInfo.
        /// </summary>
        public DrsRule(RuleInfo ruleInfo, IClusterRulesEditor rulesEditor, bool existingRule) 
        {
            // Whether the rule was loaded from the server or created in this editor.
            // BuildReconfigureSpec and BuildOperation use it to choose between Add, Edit, Remove
            // or no request.
            mExisintgRule = existingRule;
            VpxDebug.Assert(!(null == ruleInfo));
            mRuleInfo = ruleInfo;
            mRulesEditor = rulesEditor;
            // The AffinityRule flag chooses which conflict check runs in RuleConflicts. For
            // VM-to-VM rules it comes from the spec type. For VM-to-host rules it comes from which
            // host group name is set, and is left false when neither name is set.
            if (ruleInfo is AffinityRuleSpec)
            {
                AffinityRule = true;
            }
            else if (ruleInfo is AntiAffinityRuleSpec)
            {
                AffinityRule = false;
            }
            else if (ruleInfo is VmHostRuleInfo)
            {
                VmHostRuleInfo hostRule = (VmHostRuleInfo)ruleInfo;
                string affinity = hostRule.AffineHostGroupName;
                string antiAffinity = hostRule.AntiAffineHostGroupName;
                if (!string.IsNullOrEmpty(affinity))
                {
                    // Virtual machines from the virtual machine group should
                    // run on the hosts in the affine host group.
                    AffinityRule = false;
                }
                else if (!string.IsNullOrEmpty(antiAffinity))
                {
                    // Virtual machines from the virtual machine group should not
                    // run on the hosts in the anti-affine host group.
                    AffinityRule = true;
                }
            }
        }

        /// <summary>
        /// Event notifies the subscriber of a rule change.
        /// </summary>
        public event EventHandler RuleChanged;

        /// <summary>
        /// Checks if this rule has soft conflicts.
        /// </summary>
        public bool HasSoftConflicts
        {
            // Conflicts are recomputed lazily, and only when the cached result has been marked
            // stale.
            get { UpdateConflictingRules(); return mHasSoftConflicts; }
        }

        /// <summary>
        /// Checks if this rule has hard conflicts.
        /// </summary>
        public bool HasHardConflicts
        {
            // Same lazy recompute as HasSoftConflicts. A hard conflict is always also a soft one.
            get { UpdateConflictingRules(); return mHasHardConflicts; }
        }

        /// <summary>
        /// Returns true if rule already exists.
        /// </summary>
        public bool ExistingRule
        {
            get { return mExisintgRule; }
        }

        /// <summary>
        /// Returns true if rule is an Affinity rule.
        /// </summary>
        public bool GetAffinity()
        {
            return (mRuleInfo is AffinityRuleSpec);
        }

        /// <summary>
        /// Returns true if rule is an Anti-Affinity rule.
        /// </summary>
        public bool GetAntiAffinity()
        {
            return (mRuleInfo is AntiAffinityRuleSpec);
        }

        /// <summary>
        /// Returns true if rule is an VM to Host rule.
        /// </summary>
        public bool GetVmHostRule()
        {
            return mRuleInfo is VmHostRuleInfo;
        }

        /// <summary>
        /// Checks if this rule has been marked for deletion
        /// </summary>
        public bool MarkedForDeletion
        {
            get { return mMarkedForDeletion; }
        }

        /// <summary>
        /// Returns the rule Key.
        /// </summary>
        public int Key
        {
            get
            {
                // Reading Value on a null Key throws, so the rule must carry a key before Key is
                // read. UpdateConflictingRules reads it for every rule in the editor.
                return mRuleInfo.Key.Value;
            }
        }
        /// <summary>
        /// User is responsible for ValueDisposing RuleInfo
        /// </summary>
        public RuleInfo GetRuleInfo()
        {
            // This returns a clone, so edits to the result never reach this rule.
            return mRuleInfo.ValueClone() as RuleInfo;
        }
        /// <summary>
        /// Enabes or Disables the Rule.
        /// </summary>
        public bool RuleEnabled
        {
            get
            {
                if (null != mRuleInfo)
                {
                    return mRuleInfo.Enabled.Value;
                }
                return false;
            }
            set
            {
                if (null != mRuleInfo)
                {
                    bool? currentValue = mRuleInfo.Enabled;

                    // The HasValue test makes sure a null Enabled is replaced even when the new
                    // value is false. GetValueOrDefault alone would treat null as equal to false.
                    if (currentValue.GetValueOrDefault() != value || !currentValue.HasValue)
                    {
                        mRuleInfo.Enabled = value;
                        // Other rules count an enabled conflicting rule as a hard conflict, so
                        // their cached conflict state is marked stale whenever this flag changes.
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
        /// <summary>
        /// The rule is an Affinty rule or an Anti-Affinity rule.
        /// </summary>
        public bool AffinityRule
        {
            get
            {
                return mAffinityRule;
            }
            set
            {
                mAffinityRule = value;
            }
        }
        /// <summary>
        /// Gets a reference to the Rule editor
        /// </summary>
        /// <returns>IClusterRulesEditor</returns>
        public IClusterRulesEditor GetRulesEditor()
        {
            return mRulesEditor;
        }

        /// <summary>
        /// Informs the rule that its enabled flag has changed.
        /// Causes all rules that conflict with this rule
        /// to have OnConflictRuleChanged invoked.
        /// </summary>
        private void BroadcastEnabledChanged()
        {
            // This walks the conflict list from the last recompute. Rules that were not
            // conflicting at that point are not notified.
            foreach (DrsRule drsRule in GetConflictingRules())
            {
                drsRule.OnConflictRuleChanged(this);
            }
        }
        
        public string GetRuleName()
        {
            return mRuleInfo.Name;
        }
        public void SetRuleName(string name)
        {
            if (name != mRuleInfo.Name)
            {
                mRuleInfo.Name = name;
                mRuleModified = true;
            }
        }

        public bool IsUserCreated()
        {
            // A rule whose UserCreated flag is null is treated as user created.
            if (mRuleInfo.UserCreated == null)
            {
                return true;
            }
            return mRuleInfo.UserCreated.Value;
        }
        public virtual void MarkForDeletion()
        {
            mMarkedForDeletion = true;
            // A deleted rule is skipped by other rules' conflict checks, so their cached conflict
            // state is marked stale.
            BroadcastEnabledChanged();
        }

        /// <summary>
        /// Builds the RuleSpec by asking this rule to BuildRuleSpec.
        /// </summary>
        public RuleSpec BuildReconfigureSpec()
        {    
            // A rule created and then deleted in the same session was never on the server, so no
            // request is built.
            if (!ExistingRule && MarkedForDeletion)
            {
                return null;
            }
            // An existing rule that is neither deleted nor modified needs no request.
            if (ExistingRule && !MarkedForDeletion && !mRuleModified)
            {
                return null;
            }

            RuleSpec spec = new RuleSpec();
            spec.Info = BuildRuleSpec();
            spec.Operation_ = BuildOperation();
            // RemoveKey is set only for Remove. Add and Edit carry the key, if any, inside Info.
            if (ArrayUpdateSpec.Operation.remove == spec.Operation_)
            {
                spec.RemoveKey = mRuleInfo.Key;
            }
            return spec;
        }

        private ArrayUpdateSpec.Operation BuildOperation()
        {
            ArrayUpdateSpec.Operation operation;
            if (MarkedForDeletion && ExistingRule)
            {
                operation = ArrayUpdateSpec.Operation.remove;
            }
            else if (!MarkedForDeletion && ExistingRule)
            {
                operation = ArrayUpdateSpec.Operation.edit;
            }
            else if (!MarkedForDeletion && !ExistingRule)
            {
                operation = ArrayUpdateSpec.Operation.add;
            }
            else
            {
                // This branch cannot be reached through BuildReconfigureSpec, because that method
                // returns null for a new rule marked for deletion before it calls here.
                throw new System.ApplicationException("true == MarkedForDeletion && false == ExistingRule");
            }
            return operation;
        }

        /// <summary>
        /// Returns a RuleInfo dervied type based on the provided information.
        /// </summary>
        /// <returns>The RuleInfo</returns>
        public virtual RuleInfo BuildRuleSpec()
        {
            return null;
        }

        /// <summary>
        /// Checks if the rule has conflicts.
        /// </summary>
        public bool HasConflicts()
        {
            UpdateConflictingRules();
            // The hard conflict state is not part of this result. A conflict with a disabled rule
            // also counts here.
            return HasSoftConflicts;
        }

        /// <summary>
        /// Updates the list of conflicting rules and influences the conflict state.
        /// Conflicts will be stored in mConflictingRules.
        /// </summary>
        private void UpdateConflictingRules()
        {
            // The conflict state is rebuilt only after something has marked it stale. Initially it
            // is always stale.
            if (mConflictsChanged)
            {
                mHasHardConflicts = false;
                mHasSoftConflicts = false;
                mConflictingRules.Clear();
                ICollection drsRules = mRulesEditor.DrsRulesCollection;
                foreach (DrsRule drsRule in drsRules)
                {
                    // Rules marked for deletion are ignored, and this rule is excluded by matching
                    // Key rather than by reference.
                    if (!drsRule.MarkedForDeletion && Key != drsRule.Key)
                    {
                        if (ConflictWithRule(drsRule))
                        {
                            mConflictingRules.Add(drsRule);
                            mHasSoftConflicts = true;
                            // Any conflict makes the state soft. It becomes hard only if the other
                            // rule is enabled.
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

        /// <summary>
        /// Determines if the provided rule conflicts with this rule.
        /// </summary>
        /// <param name="drsRule">The rule to check for conflicts.</param>
        public virtual bool ConflictWithRule(DrsRule drsRule)
        {
            return RuleConflicts(this, drsRule);
        }

        private bool RuleConflicts(DrsRule drsRule1, DrsRule drsRule2)
        {
            if (drsRule1.AffinityRule)
            {
                // Dispatch depends on the AffinityRule flag of both rules. It does not depend on
                // the spec type.
                return Affinity_Conflict(drsRule1, drsRule2);
            }
            else
            {
                return AntiAffinity_Conflict(drsRule1, drsRule2);
            }
        }

        private bool Affinity_Conflict(DrsRule affinitRule1, DrsRule drsRule2)
        {
            if (drsRule2.AffinityRule)
            {
                return Affinity_Affinity_Conflict(affinitRule1, drsRule2);

            }
            else
            {
                return Affinity_AntiAffinity_Conflict(affinitRule1, drsRule2);
            }
        }

        private bool AntiAffinity_Conflict(DrsRule antiAffinityRule1, DrsRule drsRule2)
        {
            if (drsRule2.AffinityRule)
            {
                // The arguments are swapped so the affinity rule always comes first, as the
                // overrides expect.
                return Affinity_AntiAffinity_Conflict(drsRule2, antiAffinityRule1);

            }
            else
            {
                return AntiAffinity_AntiAffinity_Conflict(antiAffinityRule1, drsRule2);
            }
        }

        /// <summary>
        /// Specialized to detect conflicts.
        /// </summary>
        public virtual bool Affinity_AntiAffinity_Conflict(DrsRule affinityRule1, DrsRule antiAffinityRule2)
        {
            return false;
        }

        /// <summary>
        /// Specialized to detect conflicts.
        /// </summary>
        public virtual bool Affinity_Affinity_Conflict(DrsRule affinityRule1, DrsRule affinityRule2)
        {
            return false;
        }

        /// <summary>
        /// Specialized to detect conflicts.
        /// </summary>
        public virtual bool AntiAffinity_AntiAffinity_Conflict(DrsRule antiAffinityRule1, DrsRule antiAffinityRule2)
        {
            return false;
        }

        /// <summary>
        /// Gets the rule type (Affinity, Anti-Affinity)
        /// </summary>
        /// <returns>The type's string</returns>

        public virtual string GetRuleTypeName()
        {
            return string.Empty;
        }

        /// <summary>
        /// Get me the copy of the conflicting rules collection
        /// </summary>
        /// <returns>Collection of DrsRule</returns>


        public ICollection GetConflictingRules()
        {
            // This is a shallow copy. Callers can iterate it while the rule's own list is rebuilt
            // or notified.
            return mConflictingRules.Clone() as ICollection;
        }

        /// <summary>
        /// Notifies the subscriber of the rule change.
        /// </summary>
        private void FireRuleChanged()
        {
            if (null != RuleChanged)
            {
                RuleChanged(this, System.EventArgs.Empty);
            }
        }

        // marks the conflicts of this rule as stale.
        public void OnConflictRuleChanged(DrsRule drsRule)
        {
            // This only flags the state as stale. The recompute happens on the next query.
            mConflictsChanged = true;
        }

        #region protected member variables

        protected bool mConflictsChanged = true;
        protected RuleInfo mRuleInfo;
        protected bool mHasSoftConflicts;
        protected bool mHasHardConflicts;
        protected bool mRuleModified;
        #endregion

        #region private member variables
        private bool mExisintgRule = true;
        private bool mAffinityRule;
        private ArrayList mConflictingRules = new ArrayList();
        private bool mMarkedForDeletion;
        private IClusterRulesEditor mRulesEditor;
        #endregion

    }

    /// <summary>
    /// Builds a VirtualMachine to VirtualMachine rule type.
    /// </summary>
    public class DrsRuleVm : DrsRule
    {
        public DrsRuleVm(RuleInfo ruleInfo, IClusterRulesEditor rulesEditor, bool existingRule)
            : base(ruleInfo, rulesEditor, existingRule)
        {
            // The machine objects come from the editor, so each machine is shared among every rule
            // that lists it, and the rule registers itself on each one.
            BuildDrsMachinesArray();
        }

        /// <summary>
        /// Returns the count of virtual machines in the rule.
        /// </summary>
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
        /// Builds a VirtualMachineArray from each IDrsMachineInRule's VirtualMachine value.
        /// </summary>
        /// <returns>Returns the VirtualMachine array</returns>
        private VirtualMachineArray BuildVirtualMachineArray()
        {
            VirtualMachineArray machineArray = new VirtualMachineArray();
            foreach (DrsMachine drsMachine in mDrsMachines)
            {
                machineArray.Append(drsMachine.GetVirtualMachine());
            }
            return machineArray;
        }

        private void BuildDrsMachinesArray()
        {
            if (null != mRuleInfo)
            {
                VirtualMachineArray machineArray = GetVirtualMachineArrayRef();
                foreach (VirtualMachine machineObject in machineArray)
                {
                    DrsMachine drsMachine = GetRulesEditor().GetDrsMachine(machineObject);
                    mDrsMachines.Add(drsMachine);
                    // Attaching gives each shared machine a reference back to this rule.
                    drsMachine.AttachToRule(this);
                }
            }
        }

        /// <summary>
        /// Get me the copy of AttachedDrsMachines collection
        /// </summary>
        /// <returns>Collection of DrsMachine</returns>
        public ICollection GetAttachedMachines()
        {
            return mDrsMachines.Clone() as ICollection;
        }

        /// <summary>
        /// Gets the IDrsMachine at the index.
        /// </summary>
        /// <param name="index">The 0-base index </param>
        /// <returns>The IDrsMachine if index is less than Count.  Otherwise, null</returns>
        public DrsMachine GetDrsMachineAt(int index)
        {
            // A negative index is not caught here and reaches the ArrayList indexer.
            if (mDrsMachines.Count > index)
            {
                return ((DrsMachine)mDrsMachines[index]);
            }
            return null;
        }

        /// <summary>
        /// Checks if the rule has the IDrsMachine.
        /// </summary>
        public bool ContainsDrsMachine(DrsMachine drsMachine)
        {
            return mDrsMachines.Contains(drsMachine);
        }

        /// <summary>
        /// Returns a copy of the VirtualMachine array of the rule.
        /// User is responsible for ValueDisposing
        /// </summary>
        private VirtualMachineArray GetVirtualMachineArrayRef()
        {
            VirtualMachineArray vmArray = null;
            if (null != mRuleInfo)
            {
                if (mRuleInfo as AffinityRuleSpec != null)
                {
                    AffinityRuleSpec affinityRule = mRuleInfo as AffinityRuleSpec;
                    vmArray = affinityRule.Vm;
                }
                else if (mRuleInfo as AntiAffinityRuleSpec != null)
                {
                    AntiAffinityRuleSpec antiAffinityRule = mRuleInfo as AntiAffinityRuleSpec;
                    vmArray = antiAffinityRule.Vm;
                }
            }
            return vmArray.ValueClone() as VirtualMachineArray;
        }
        /// <summary>
        /// Attaches a IDrsMachine to the rule.
        /// </summary>
        /// <param name="drsMachine">The IDrsMachine to attach</param>
        public void AttachDrsMachine(DrsMachine drsMachine)
        {
            // A machine that is already attached is ignored, so the rule is not marked modified
            // again.
            if (false == mDrsMachines.Contains(drsMachine))
            {
                mDrsMachines.Add(drsMachine);
                mRuleModified = true;
                drsMachine.AttachToRule(this);
                // Changing the membership changes the overlap with other rules, so the cached
                // conflicts are marked stale.
                mConflictsChanged = true;
            }
        }

        /// <summary>
        /// Detaches a IDrsMachine from the rule.
        /// </summary>
        /// <param name="drsMachine">The IDrsMachine to detach</param>
        public void DetachDrsMachine(DrsMachine drsMachine)
        {
            if (mDrsMachines.Contains(drsMachine))
            {
                mDrsMachines.Remove(drsMachine);
                mRuleModified = true;
                drsMachine.DetachFromRule(this);
                mConflictsChanged = true;
            }
        }

        /// <summary>
        /// Notifies all machines in the rule that they are changing.
        /// </summary>
        private void DowncastChanges()
        {
            foreach (DrsMachine drsMachine in mDrsMachines)
            {
                drsMachine.OnDrsRuleChanged(this);
            }
        }
        public override void MarkForDeletion()
        {
            base.MarkForDeletion();
            // This runs after the base call, so machines are told about the change only once the
            // rule is already marked for deletion.
            DowncastChanges();
        }

        public void OnMachineAttached(DrsRule drsRule, DrsMachine drsMachine)
        {
            mConflictsChanged = true;
            // Any membership change stales this rule's conflicts and is passed on to every machine
            // in the rule.
            DowncastChanges();
        }

        public void OnMachineDetached(DrsRule drsRule, DrsMachine drsMachine)
        {
            mConflictsChanged = true;
            DowncastChanges();
        }

        /// <summary>
        /// The IDrsMachine Affinity or Anti-Affinity types.
        /// </summary>
        /// <returns>RuleInfo is either an Affinity or Anti-Affinity type</returns>
        public override RuleInfo BuildRuleSpec()
        {
            RuleInfo ruleInfo = null;
            if (mRuleInfo as AffinityRuleSpec != null)
            {
                ruleInfo = BuildAffinityRuleSpec();
            }
            else if (mRuleInfo as AntiAffinityRuleSpec != null)
            {
                ruleInfo = BuildAntiAffinityRuleSpec();
            }

            if (null != ruleInfo && mRuleInfo != null)
            {
                if (ExistingRule)
                {
                    // The key is copied only for existing rules, so a new rule's spec carries no
                    // key.
                    ruleInfo.Key = mRuleInfo.Key;
                }
                ruleInfo.Name = mRuleInfo.Name;
                ruleInfo.Enabled = RuleEnabled;
                // Every spec built here is flagged as user created, whatever the loaded rule said.
                ruleInfo.UserCreated = true;

            }
            return ruleInfo;
        }
        private AffinityRuleSpec BuildAffinityRuleSpec()
        {
            AffinityRuleSpec affinityRuleSpec = new AffinityRuleSpec();
            // The machine list comes from the current attached machines, not from the loaded spec.
            affinityRuleSpec.Vm = BuildVirtualMachineArray();
            return affinityRuleSpec;
        }

        /// <summary>
        /// Builds an AntiAffinityRuleSpec.
        /// </summary>
        private AntiAffinityRuleSpec BuildAntiAffinityRuleSpec()
        {
            AntiAffinityRuleSpec antiAfinitySpec = new AntiAffinityRuleSpec();
            antiAfinitySpec.Vm = BuildVirtualMachineArray();
            return antiAfinitySpec;
        }

        /// <summary>
        /// The rules conflict when they share more than one machine.
        /// </summary>
        public override bool Affinity_AntiAffinity_Conflict(DrsRule affinityRule1, DrsRule antiAffinityRule2)
        {
            DrsRuleVm theAffinityRule = affinityRule1 as DrsRuleVm;
            DrsRuleVm theAntiAffinityRule = antiAffinityRule2 as DrsRuleVm;

            // Rules that are not VM-to-VM, such as VM-to-host rules, never conflict through this
            // check.
            if (null == theAffinityRule || null == theAntiAffinityRule)
            {
                return false;
            }

            ArrayList affinityList = new ArrayList(theAffinityRule.GetAttachedMachines());
            ArrayList antiAffinityList = new ArrayList(theAntiAffinityRule.GetAttachedMachines());

            int commonVmCount = 0;
            foreach (DrsMachine drsMachine in affinityList)
            {
                if (true == antiAffinityList.Contains(drsMachine))
                {
                    commonVmCount++;
                }
                // A conflict needs at least two shared machines. Sharing one machine is allowed.
                // For example, {A,B,C} against {B,C} gives 2 shared machines and a conflict, while
                // {A,B} against {B,D} gives 1 and none.
                if (commonVmCount > 1)
                {
                    return true;
                }
            }
            return false;
        }

        public override bool Affinity_Affinity_Conflict(DrsRule affinityRule1, DrsRule affinityRule2)
        {
            DrsRuleVm drsRulVmm1 = affinityRule1 as DrsRuleVm;
            DrsRuleVm drsRulVmm2 = affinityRule2 as DrsRuleVm;
            if (null == drsRulVmm1 || null == drsRulVmm2)
            {
                return false;
            }

            ArrayList affinityList1 = new ArrayList(drsRulVmm1.GetAttachedMachines());
            ArrayList affinityList2 = new ArrayList(drsRulVmm2.GetAttachedMachines());
            ArrayList commonVms = new ArrayList();

            foreach (DrsMachine drsMachine in affinityList1)
            {
                if (true == affinityList2.Contains(drsMachine))
                {
                    commonVms.Add(drsMachine);
                }
            }
            // Two affinity rules conflict as soon as they share any machine. For example, {A,B}
            // and {B,C} conflict through B.
            return (0 == commonVms.Count) ? false : true;
        }

        public override bool AntiAffinity_AntiAffinity_Conflict(DrsRule antiAffinityRule1, DrsRule antiAffinityRule2)
        {
            DrsRuleVm theAffinityRule = antiAffinityRule1 as DrsRuleVm;
            DrsRuleVm theAntiAffinityRule2 = antiAffinityRule2 as DrsRuleVm;

            if (null == theAffinityRule || null == theAntiAffinityRule2)
            {
                return false;
            }

            ArrayList affinityList1 = new ArrayList(theAffinityRule.GetAttachedMachines());
            ArrayList affinityList2 = new ArrayList(theAntiAffinityRule2.GetAttachedMachines());

            int commonVms = 0;
            foreach (DrsMachine drsMachine in affinityList1)
            {
                if (true == affinityList2.Contains(drsMachine))
                {
                    commonVms++;
                }
            }
            // The rules conflict when one machine set lies entirely inside the other. For example,
            // {A,B} against {A,B,C} gives 2 shared machines, which equals the count of 2, so they
            // conflict. An empty rule gives 0 == 0, so it always conflicts.
            if (commonVms == affinityList1.Count || commonVms == affinityList2.Count)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the rule type (Affinity, Anti-Affinity)
        /// </summary>
        /// <returns>The type's string</returns>
        public override string GetRuleTypeName()
        {
            string affinity = Resource.GetString("Cluster.AffinityRule");
            string antiAffinity = Resource.GetString("Cluster.AntiAffinityRule");
            if (mRuleInfo as AffinityRuleSpec != null)
            {
                return affinity;
            }
            if (mRuleInfo as AntiAffinityRuleSpec != null)
            {
                return antiAffinity;
            }
            return string.Empty;
        }
        private ArrayList mDrsMachines = new ArrayList();
    }

    /// <summary>
    /// A VM-to-host rule names its groups by string and has no attached machine list. It therefore
    /// falls back to the base conflict checks, which always return false.
    /// </summary>
    class DrsRuleVmHost : DrsRule
    {
        public DrsRuleVmHost(RuleInfo ruleInfo, IClusterRulesEditor rulesEditor, bool existingRule)
            : base(ruleInfo, rulesEditor, existingRule)
        {
            PopulateRuleData(); 
        }
        public string VmGroupName
        {
            get { return mVmGroupName; }
            set { mVmGroupName = value; }
        }

        public string AffinityHostGroupName
        {
            get { return mAffinityHostGroupName; }
            set { mAffinityHostGroupName = value; }
        }

        public string AntiAffinityHostGroupName
        {
            get { return mAntiAffinityHostGroupName; }
            set { mAntiAffinityHostGroupName = value; }
        }
        public string FtHostGroupName
        {
            get { return mFtHostGroupName; }
            set { mFtHostGroupName = value; }
        }

        public bool? Mandatory
        {
            get { return mMandatory; }
            set { mMandatory = value; }
        }

        public bool Affinity
        {
            get { return mAffinity; }
            set { mAffinity = value; }
        }

        private void PopulateRuleData()
        {
            if (null != mRuleInfo)
            {
                // Mandatory is copied for every rule type before the VM-to-host check.
                this.Mandatory = mRuleInfo.Mandatory;
                if (mRuleInfo as VmHostRuleInfo != null)
                {
                    
                    VmHostRuleInfo hostRuleInfo = mRuleInfo as VmHostRuleInfo;
                    if (null == hostRuleInfo)
                    {
                        return;
                    }
                    VmGroupName = hostRuleInfo.VmGroupName;
                    AffinityHostGroupName = hostRuleInfo.AffineHostGroupName;
                    if (!string.IsNullOrEmpty(AffinityHostGroupName))
                    {
                        Affinity = true;
                    }
                    AntiAffinityHostGroupName = hostRuleInfo.AntiAffineHostGroupName;
                    // If both host group names are set, this check runs last, so the anti-affinity
                    // name decides and Affinity ends up false.
                    if (!string.IsNullOrEmpty(AntiAffinityHostGroupName))
                    {
                        Affinity = false;
                    }
                }
            }
        }

        public void UpdateRuleData(string name, string vmGroupName, string hostGroup1, string hostGroup2, bool mandatory, bool affinity, bool ftRule)
        {
            bool bChanged = false;
            bool? currentValue = mMandatory;
            // The same null handling as RuleEnabled: a null Mandatory is always replaced and
            // counts as a change.
            if (currentValue.GetValueOrDefault() != mandatory || !currentValue.HasValue)
            {
                this.Mandatory = mandatory;
                bChanged = true;
            }

            if(Affinity != affinity)
            {
                Affinity = affinity;
                bChanged = true;
            }

            if (!string.Equals(GetRuleName(), name))
            {
                // SetRuleName marks the rule modified by itself. Setting bChanged here also makes
                // the conflicts stale.
                SetRuleName(name);
                bChanged = true;
            }

            if (!string.Equals(VmGroupName, vmGroupName))
            {
                VmGroupName = vmGroupName;
                bChanged = true;
            }

            // Only one host group name is kept. The name for the other direction is cleared
            // without counting as a change.
            if (Affinity)
            {
                // Clearing this first means the built spec never carries both an affine and an
                // anti-affine group name.
                AntiAffinityHostGroupName = null;
                if (!string.Equals(AffinityHostGroupName, hostGroup1))
                {
                    AffinityHostGroupName = hostGroup1;
                    bChanged = true;
                }
            }
            else
            {
                AffinityHostGroupName = null;
                if (!string.Equals(AntiAffinityHostGroupName, hostGroup1))
                {
                    AntiAffinityHostGroupName = hostGroup1;
                    bChanged = true;
                }
            }

            // hostGroup2 is applied only for FT rules. Otherwise the stored FT group name stays as
            // it was.
            if (ftRule && !string.Equals(FtHostGroupName, hostGroup2))
            {
                FtHostGroupName = hostGroup2;
                bChanged = true;
            }

            if (bChanged)
            {
                // Any change here marks both the modified flag and the cached conflicts as stale.
                RuleModified();
            }
        }
        private void RuleModified()
        {
            mRuleModified = true;
            mConflictsChanged = true;
        }
        /// <summary>
        /// Builds the VM to Host rule type, unless the rule is an FT affinity rule.
        /// </summary>
        /// <returns>RuleInfo is a VM to Host type or null</returns>
        public override RuleInfo BuildRuleSpec()
        {
            RuleInfo ruleInfo = null;
            // An affinity rule that has an FT host group builds no spec. BuildReconfigureSpec then
            // sends a request with a null Info.
            if (this.Affinity && mFtHostGroupName != null && mFtHostGroupName.Length > 0)
            {
                // We don't allow a user to create or change a rule to an FT rule.  This could
                // happen if a user had an existing VM Host rule that would conflict with FT
                // best practices and were going to flip it around to not be an affinity rule.
                // In that case, we won't create a new rule or updat the existing one.
                ruleInfo = null;
            }
            else
            {
                ruleInfo = BuildVmHostRuleSpec();
            }

            if (null != ruleInfo && null != mRuleInfo)
            {
                ruleInfo.Name = mRuleInfo.Name;
                ruleInfo.Enabled = RuleEnabled;
                ruleInfo.Mandatory = Mandatory;
                ruleInfo.UserCreated = true;
                // The key is cleared first and restored only for existing rules, so a new rule
                // never sends a stale key.
                ruleInfo.Key = null;
                if (ExistingRule)
                {
                    ruleInfo.Key = mRuleInfo.Key;
                }
            }
            return ruleInfo;
        }

        public override string GetRuleTypeName()
        {
            string affinity = Resource.GetString("Cluster.VmHostRule.Affinity");
            string antiAffinity = Resource.GetString("Cluster.VmHostRule.AnitAffinity");
            string ftAffinity = Resource.GetString("Cluster.VmHostRule.FtAffinity");
            if (Affinity)
            {
                return affinity;
            }
            return antiAffinity;
        }
        public string GetRuleInfoDetailedInfo()
        {
            string affinity;
            string message, mustShld, hostGroup;
            bool? currentValue = Mandatory;
            // A null Mandatory is shown as "Should". The text compared below is an internal marker
            // and is never displayed.
            affinity = currentValue.HasValue && Mandatory.Value ? "Must" : "Should";
            if (Affinity)
            {
                if (affinity.Equals("Must"))
                {
                    mustShld = string.Format(Resource.GetString("Cluster.Properties.DrsGroupOptions.MustRunOn"));
                }
                else
                    mustShld =string.Format(Resource.GetString("Cluster.Properties.DrsGroupOptions.ShouldRunOn"));
            }
            else
            {
                if (affinity.Equals("Must"))
                 mustShld =string.Format(Resource.GetString("Cluster.Properties.DrsGroupOptions.MustNotRunOn"));
                else
                 mustShld = string.Format(Resource.GetString("Cluster.Properties.DrsGroupOptions.ShouldNotRunOn"));
            }
            // The host group shown follows the current Affinity flag, matching which name
            // UpdateRuleData keeps.
            hostGroup = Affinity ? AffinityHostGroupName : AntiAffinityHostGroupName;
            message = string.Format(Resource.GetString("Cluster.Properties.DrsVmToHostRules.Info"), VmGroupName, mustShld, hostGroup);
            return message;
        }

        /// <summary>
        /// Builds a VmHostRuleInfo.
        /// </summary>
        private VmHostRuleInfo BuildVmHostRuleSpec()
        {
            VmHostRuleInfo hostRule = new VmHostRuleInfo();
            hostRule.VmGroupName = VmGroupName;
            hostRule.AffineHostGroupName = AffinityHostGroupName;
            // Both names are copied as they are. UpdateRuleData keeps at most one of them
            // non-null.
            hostRule.AntiAffineHostGroupName = AntiAffinityHostGroupName;
            return hostRule;
        }

        private string mVmGroupName;
        private string mAffinityHostGroupName;
        private string mAntiAffinityHostGroupName;
        private string mFtHostGroupName;
        private bool? mMandatory;
        private bool mAffinity;
    }
}
