namespace VpxClient.StoragePod.EditStoragePodWizard.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Vmomi;
    using Vmomi.Cluster;
    using Vmomi.Option;
    using Vmomi.StorageDrs;
    using Vmomi.Vm.Device;
    using QuabeVia;

    /// <summary>
    /// Holds one storage pod rule and its pending edits. Operation mapping: existing and deleted
    /// gives Remove, existing and changed gives Edit, new and not deleted gives Add, and the other
    /// cases send nothing.
    /// </summary>
    public class StorageRule
    {
        #region Class member fields

        private readonly RuleInfo mRuleInfo;                              // RuleInfo object.
        private Dictionary<int, VirtualDiskId> mVirtualDisks;             // List of virtual disks to operate on.
        private List<VirtualMachine> mVirtualMachines;                    // List of virtual machines.
        /// <summary>
        /// Every constructor overwrites this, so the initializer never takes effect.
        /// </summary>
        private readonly bool mExisintgRule = true;                       // Is this an existing rule?
        private bool mRuleModified;                                       // Rule has been modified since it was created?
        private PodRuleType mRuleType;                                    // Type of rule to apply.
        private bool mMarkedForDeletion;                                  // Is this rule to be deleted?
        private readonly StoragePod mStoragePod;                          // Storage pod this rule belongs to.

        #endregion

        #region Properties

        /// <summary>
        /// Property stating whether this rule exists in ESX server or not.
        /// </summary>
        public bool ExistingRule
        {
            get { return mExisintgRule; }
        }

        /// <summary>
        /// Gets whether this rule will be deleted.
        /// </summary>
        public bool MarkedForDeletion
        {
            get { return mMarkedForDeletion; }
        }

        /// <summary>
        /// Gets or sets rule enabled property.
        /// </summary>
        public bool RuleEnabled
        {
            get
            {
                // An unset Enabled reads as false. RuleEnabled only returns true when the flag is
                // explicitly true.
                if (null != mRuleInfo && null != mRuleInfo.Enabled)
                {
                    return (bool)mRuleInfo.Enabled;
                }

                return false;
            }
            set
            {
                // Without a RuleInfo the value is dropped and the rule is not marked modified.
                if (null == mRuleInfo)
                {
                    return;
                }

                if (mRuleInfo.Enabled != value || null == mRuleInfo.Enabled)
                {
                    mRuleInfo.Enabled = value;
                    mRuleModified = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets rule type.
        /// </summary>
        public PodRuleType RuleType
        {
            get { return mRuleType; }
            set { mRuleType = value; }
        }

        /// <summary>
        /// Gets or sets list of virtual disks to operate on.
        /// </summary>
        public Dictionary<int, VirtualDiskId> VirtualDisks
        {
            get { return mVirtualDisks; }
            set
            {
                // Any assignment marks the rule modified, even the same dictionary instance.
                // Changes made through the getter's reference do not set the flag.
                mVirtualDisks = value;
                mRuleModified = true;
            }
        }

        /// <summary>
        /// Gets or sets list of virtual machines.
        /// </summary>
        public List<VirtualMachine> VirtualMachines
        {
            get { return mVirtualMachines; }
            set
            {
                // Same rule as VirtualDisks. Replacing the list marks the rule modified, but
                // editing the returned list in place does not.
                mVirtualMachines = value;
                mRuleModified = true;
            }
        }

        /// <summary>
        /// Gets or sets rule name.
        /// </summary>
        public string RuleName
        {
            get { return mRuleInfo.Name; }
            set
            {
                // Assigning the same name leaves the modified flag untouched.
                if (value != mRuleInfo.Name)
                {
                    mRuleInfo.Name = value;
                    mRuleModified = true;
                }
            }
        }

        /// <summary>
        /// Gets whether the rule has been modified.
        /// </summary>
        public bool RuleModified
        {
            get { return mRuleModified; }
        }

        /// <summary>
        /// Gets storage pod this rule belongs to.
        /// </summary>
        public StoragePod StoragePod
        {
            get { return mStoragePod; }
        }

        #endregion

        #region Class member methods

        /// <summary>
        /// Constructor used for IntraVMAffinity.
        /// </summary>
        /// <param name="ruleInfo">RuleInfo object.</param>
        /// <param name="vm">Vm this rule will act on.</param>
        /// <param name="storagePod">Storage Pod this rule belongs to.</param>
        /// <param name="existingRule">create or modify an existing rule</param>
        public StorageRule(RuleInfo ruleInfo, bool existingRule, VirtualMachine vm, StoragePod storagePod)
        {
            mStoragePod = storagePod;
            // The anti-affinity constructor chains here and then overrides RuleType. Both
            // single-VM rules therefore start with a one-item VM list.
            RuleType = PodRuleType.IntraVMAffinity;
            mExisintgRule = existingRule;
            VpxDebug.Assert(null != ruleInfo);
            mRuleInfo = ruleInfo;
            mVirtualMachines = new List<VirtualMachine>();
            // vm is added as given. A null vm becomes a null list entry, and BuildRuleSpec ignores
            // the list for this rule type.
            mVirtualMachines.Add(vm);
        }

        /// <summary>
        /// Constructor used for IntraVMAntiAffinity.
        /// </summary>
        /// <param name="ruleInfo">RuleInfo object.</param>
        /// <param name="vm">Vm this rule will act on.</param>
        /// <param name="virtualDisks">Virtual disks the rule will act on.</param>
        /// <param name="storagePod">Storage Pod this rule belongs to.</param>
        /// <param name="existingRule">create or modify an existing rule</param>
        public StorageRule(RuleInfo ruleInfo, bool existingRule, VirtualMachine vm, Dictionary<int, VirtualDiskId> virtualDisks, StoragePod storagePod) :
            this(ruleInfo, existingRule, vm, storagePod)
        {
            RuleType = PodRuleType.IntraVMAntiAffinity;
            mVirtualDisks = virtualDisks;
        }

        /// <summary>
        /// Constructor used for InterVMAntiAffinity.
        /// </summary>
        /// <param name="ruleInfo">RuleInfo object.</param>
        /// <param name="vms">Vms this rule will act on.</param>
        /// <param name="storagePod">Storage Pod this rule belongs to.</param>
        /// <param name="existingRule">create or modify an existing rule</param>
        public StorageRule(RuleInfo ruleInfo, bool existingRule, List<VirtualMachine> vms, StoragePod storagePod)
        {
            VpxDebug.Assert(null != ruleInfo);
            mStoragePod = storagePod;
            mExisintgRule = existingRule;
            mRuleInfo = ruleInfo;
            RuleType = PodRuleType.InterVMAntiAffinity;
            // An empty disk dictionary is created so RemoveVirtualDisk does not throw for inter-VM
            // rules.
            mVirtualDisks = new Dictionary<int, VirtualDiskId>();
            // The caller's list is stored by reference. Later edits to it through the caller's
            // reference are sent, but they do not set mRuleModified.
            mVirtualMachines = vms;
        }

        /// <summary>
        /// Gets RuleInfo object.
        /// </summary>
        /// <returns>RuleInfo object.</returns>
        public RuleInfo GetRuleInfo()
        {
            // A clone is returned so callers cannot change the tracked RuleInfo without going
            // through the properties.
            return mRuleInfo.ValueClone() as RuleInfo;
        }

        /// <summary>
        /// Removes virtual disk id from the list.
        /// </summary>
        /// <param name="disk">Virtual disk id.</param>
        public void RemoveVirtualDisk(VirtualDiskId disk)
        {
            // This requires a disk dictionary. The affinity constructor leaves mVirtualDisks null,
            // so calling this on such a rule throws.
            if (mVirtualDisks.ContainsKey(disk.DiskId))
            {
                mVirtualDisks.Remove(disk.DiskId);
                mRuleModified = true;
            }
        }

        /// <summary>
        /// Removes virtual machine from the list.
        /// </summary>
        /// <param name="vm">Virtual machine.</param>
        public void RemoveVirtualMachine(VirtualMachine vm)
        {
            // This is a no-op when the VM is absent, so removing twice marks the rule modified
            // only once.
            if (null != mVirtualMachines && mVirtualMachines.Contains(vm))
            {
                mVirtualMachines.Remove(vm);
                mRuleModified = true;
            }
        }

        /// <summary>
        /// Checks if the rule is user created.
        /// </summary>
        /// <returns>True if the rule is user created, otherwise false.</returns>
        public bool IsUserCreated()
        {
            // An unset UserCreated counts as user created.
            if (null == mRuleInfo.UserCreated)
            {
                // Default value if the property is not set.
                return true;
            }

            return (bool)mRuleInfo.UserCreated;
        }

        /// <summary>
        /// Method constructs New/Update/Remove specification to forward to the server to 
        /// create or edit a Rule.
        /// </summary>
        /// <returns>RuleSpec object describing the operation we want to be applied.</returns>
        public RuleSpec BuildReconfigureSpec()
        {
            // Nothing to do, cannot delete what doesn't exist already.
            // - rule was marked for deletion
            // - rule created as new
            // - rule deleted
            if (!ExistingRule && MarkedForDeletion)
            {
                return null;
            }

            // Nothing to do, nothing changed.
            // - existing rule
            // - not marked for deletion
            // - no change to the rule made
            if (ExistingRule && !MarkedForDeletion && !mRuleModified)
            {
                return null;
            }

            // Construct update spec.
            // - existing rule
            // - not marked for deletion
            // - rule modified
            // OR
            // - created as new
            // - not marked for deletion
            // - rule modified
            RuleSpec ruleSpec = new RuleSpec();

            // BuildRuleSpec runs before BuildOperation. By this point the early returns above have
            // excluded the new-and-deleted case, so BuildOperation cannot reach its throw from
            // here.
            ruleSpec.Info = BuildRuleSpec();
            ruleSpec.Operation_ = BuildOperation();
            // RemoveKey is set only for Remove. Info is still built for a Remove, so a rule being
            // removed must still hold valid disk or VM lists for its type.
            if (ArrayUpdateSpec.Operation.remove == ruleSpec.Operation_)
            {
                ruleSpec.RemoveKey = mRuleInfo.Key;
            }

            return ruleSpec;
        }

        /// <summary>
        /// Mark the rule for deletion.
        /// </summary>
        public void MarkForDeletion()
        {
            // Deletion is not counted as a modification. BuildReconfigureSpec checks this flag
            // separately.
            mMarkedForDeletion = true;
        }

        #endregion

        #region Private Helper methods

        /// <summary>
        /// Create or update a rule.
        /// </summary>
        /// <returns>RuleInfo object.</returns>
        public RuleInfo BuildRuleSpec()
        {
            RuleInfo ruleInfo;
            if (mRuleType == PodRuleType.IntraVMAntiAffinity)
            {
                VirtualDiskAntiAffinityRuleSpec ruleSpec = new VirtualDiskAntiAffinityRuleSpec();
                IntArray virtualDisks = new IntArray();
                // Only the dictionary keys (disk ids) are sent, in the dictionary's enumeration
                // order. The VirtualDiskId values are not read.
                foreach (int diskId in mVirtualDisks.Keys)
                {
                    virtualDisks.Append(diskId);
                }

                ruleSpec.DiskId = virtualDisks;
                ruleInfo = ruleSpec;
            }
            else if (mRuleType == PodRuleType.InterVMAntiAffinity)
            {
                AntiAffinityRuleSpec ruleSpec = new AntiAffinityRuleSpec();
                VirtualMachineArray vms = new VirtualMachineArray();
                foreach (VirtualMachine vm in mVirtualMachines)
                {
                    vms.Append(vm);
                }

                ruleSpec.Vm = vms;
                ruleInfo = ruleSpec;
            }
            else //affinity rule
            {
                // Affinity rules send the stored RuleInfo object itself, not a new spec, so
                // nothing from mVirtualDisks or mVirtualMachines is added to it.
                ruleInfo = mRuleInfo;
            }

            // These four fields are copied from mRuleInfo for every rule type. In the affinity
            // case ruleInfo is mRuleInfo itself, so the assignments write onto the tracked object,
            // and its UserCreated becomes true.
            ruleInfo.Key = mRuleInfo.Key;
            ruleInfo.Name = mRuleInfo.Name;
            ruleInfo.Enabled = mRuleInfo.Enabled;
            // Any rule sent from here is reported as user created, whatever the server had before.
            ruleInfo.UserCreated = true;

            return ruleInfo;
        }

        /// <summary>
        /// Gets the Name of the rule type that applies to the current Rule object.
        /// </summary>
        /// <returns>rule type name</returns>
        public virtual string GetRuleTypeName()
        {
            // A rule type outside the three cases yields an empty name.
            string ruleTypeName = string.Empty;

            switch (mRuleType)
            {
                case PodRuleType.IntraVMAffinity:
                    ruleTypeName = Common.Localization.Resource.GetString("Pod.Rule.AffinityType");
                    break;

                case PodRuleType.IntraVMAntiAffinity:
                    ruleTypeName = Common.Localization.Resource.GetString("Pod.Rule.AntiAffinityType");
                    break;

                case PodRuleType.InterVMAntiAffinity:
                    ruleTypeName = Common.Localization.Resource.GetString("Pod.Rule.InterVMAntiAffinityType");
                    break;
            }

            return ruleTypeName;
        }

        /// <summary>
        /// This method is to construct the operation on the rule, 
        /// based on existing rule or not, delete flagged or not
        /// </summary>
        /// <returns>operation</returns>
        private ArrayUpdateSpec.Operation BuildOperation()
        {
            ArrayUpdateSpec.Operation ruleOperation;

            if (MarkedForDeletion && ExistingRule)
            {
                ruleOperation = ArrayUpdateSpec.Operation.remove;
            }
            else if (!MarkedForDeletion && ExistingRule)
            {
                ruleOperation = ArrayUpdateSpec.Operation.edit;
            }
            else if (!MarkedForDeletion && !ExistingRule)
            {
                ruleOperation = ArrayUpdateSpec.Operation.add;
            }
            else
            {
                // This is reached only when the rule is marked for deletion and is not an existing
                // rule. BuildReconfigureSpec returns null for that case first, so only a direct
                // call ends here.
                throw new ApplicationException("true == MarkedForDeletion && false == ExistingRule");
            }

            return ruleOperation;
        }

        #endregion
    }
}
