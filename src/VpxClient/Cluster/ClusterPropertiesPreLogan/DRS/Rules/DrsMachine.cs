#if !VPX_CLIENT_CODE_ANALYSIS
using System;
using System.Collections;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
    internal class DrsMachine
    {
        public DrsMachine(Vmomi.VirtualMachine virtualMachine, DrsRule drsRule)
        {
            mVirtualMachine = virtualMachine;
            VpxDebug.Assert(null != mVirtualMachine);
            if (drsRule != null)
            {
                mDrsRuleArray.Add(drsRule);
            }
            if (mVirtualMachine != null)
            {
                mVirtualMachineName = mVirtualMachine.Suid;
                try
                {
                    mVirtualMachineName = mVirtualMachine.Service.Inventory.GetName(mVirtualMachine);
                }
                catch(Vmomi.Fault.ManagedObjectNotFound)
                {
                }
            }
        }

        public string GetMachineSuid()
        {
            if (mVirtualMachine != null)
            {
                return mVirtualMachine.Suid;
            }
            else
            {
                throw new ApplicationException("VirtualMachine is null");
            }
        }

        public string Key
        {
            get
            {
                return GetMachineSuid();
            }
        }

        public Vmomi.VirtualMachine GetVirtualMachine()
        {
            return mVirtualMachine;
        }

        public bool HasConflicts()
        {
            UpdateConflictInfo();
            return mConflictInfos.Count > 0;
        }

        public ICollection GetConflictInfos()
        {
            return (ICollection)mConflictInfos.Clone();
        }

        private void UpdateConflictInfo()
        {
            if (mConflictInfoChanged)
            {
                mConflictInfos.Clear();

                foreach (DrsRule rule1 in mDrsRuleArray)
                {
                    if (!rule1.MarkedForDeletion && rule1.HasSoftConflicts)
                    {
                        ICollection conflictingRules = rule1.GetConflictingRules();
                        foreach (DrsRule rule2 in conflictingRules)
                        {
                            if (rule2.ContainsDrsMachine(this))
                            {
                                ConflictInfo newConflictInfo = GetConflictInfo(rule1, rule2);
                                if (newConflictInfo != null)
                                {
                                    mConflictInfos.Add(newConflictInfo);
                                }
                            }
                        }
                    }
                }
                mConflictInfoChanged = false;
            }
        }

        public ICollection GetDrsRules()
        {
            if (mDrsRuleArray != null)
            {
                return (ICollection)mDrsRuleArray.Clone();
            }
            else
            {
                VpxDebug.Assert(false);
                return (ICollection)new ArrayList(0);
            }
        }

        public bool CanAttachToRule(DrsRule drsRule)
        {
            return !AttachedToRule(drsRule);
        }

        public string GetDisplayName()
        {
            return mVirtualMachineName;
        }

        public void DetachFromRule(DrsRule drsRule)
        {
            if (mDrsRuleArray.Contains(drsRule))
            {
                mDrsRuleArray.Remove(drsRule);
                drsRule.DetachDrsMachine(this);

                mConflictInfoChanged = true;

                NotifyDetached(drsRule);
            }
        }

        public void OnDrsRuleChanged(DrsRule drsRule)
        {
            mConflictInfoChanged = true;
            if (drsRule.MarkedForDeletion)
            {
                mDrsRuleArray.Remove(drsRule);
            }
        }

        public bool AttachedToRule(DrsRule drsRule)
        {
            bool attached = false;
            if (mDrsRuleArray != null)
            {
                attached = mDrsRuleArray.Contains(drsRule);
            }
            return attached;
        }

        public void AttachToRule(DrsRule drsRule)
        {
            if (drsRule != null)
            {
                if (!AttachedToRule(drsRule))
                {
                    mDrsRuleArray.Add(drsRule);
                    mConflictInfoChanged = true;
                    NotifyAttached(drsRule);
                }
            }
        }

        

        private void NotifyAttached(DrsRule drsRule)
        {
            foreach (DrsRule rule1 in mDrsRuleArray)
            {
                if (rule1.Key != drsRule.Key)
                {
                    rule1.OnMachineAttached(drsRule, this);
                }
            }
        }

        private void NotifyDetached(DrsRule drsRule)
        {
            foreach (DrsRule rule1 in mDrsRuleArray)
            {
                if (rule1.Key != drsRule.Key)
                {
                    rule1.OnMachineDetached(drsRule, this);
                }
            }
        }


        private ConflictInfo GetConflictInfo(DrsRule rule1, DrsRule rule2)
        {
            if (rule1.Key == rule2.Key)
            {
                return null;
            }

            if (!rule1.GetAffinity())
            {
                if (rule2.GetAffinity())
                {
                    return GetAntiAffinityConflict(rule1, rule2);
                }
            }
            else if (rule1.GetAffinity())
            {
                if (rule2.GetAffinity())
                {
                    return GetAffinityConflict(rule1, rule2);
                }
                else
                {
                    return GetAntiAffinityConflict(rule2, rule1);
                }
            }
            else
            {
                VpxDebug.Assert(false);
            }
            return null;
        }

        private ConflictInfo GetAffinityConflict(DrsRule rule1, DrsRule rule2)
        {
            VpxDebug.Assert(rule1.ContainsDrsMachine(this));
            VpxDebug.Assert(rule2.ContainsDrsMachine(this));

            return new ConflictInfo(rule1, rule2, this, null);
        }

        private ConflictInfo GetAntiAffinityConflict(DrsRule rule1, DrsRule rule2)
        {
            ICollection machines = rule1.GetAttachedMachines();
            bool isSubset = true;
            foreach (DrsMachine m in machines)
            {
                if (!rule2.ContainsDrsMachine(m))
                {
                    isSubset = false;
                }
            }
            if (!isSubset)
            {
                return null;
            }
            return new ConflictInfo(rule1, rule2, this, null);
        }

        private Vmomi.VirtualMachine mVirtualMachine = null;
        private string mVirtualMachineName = String.Empty;
        private ArrayList mDrsRuleArray = new ArrayList(1);

        private bool mConflictInfoChanged = true;
        private ArrayList mConflictInfos = new ArrayList();
    }

    internal class ConflictInfo
    {
        public ConflictInfo(DrsRule drsRule1, DrsRule drsRule2, DrsMachine drsMachine1, DrsMachine drsMachine2)
        {
            mDrsRule1    = drsRule1;
            mDrsRule2    = drsRule2;
            mDrsMachine1 = drsMachine1;
            mDrsMachine2 = drsMachine2;

            if (Object.ReferenceEquals(mDrsMachine1, mDrsMachine2))
            {
                VpxDebug.Assert(false);
            }
            VpxDebug.Assert(mDrsRule1.ContainsDrsMachine(mDrsMachine1));
            VpxDebug.Assert(mDrsRule2.ContainsDrsMachine(mDrsMachine1));
        }

        public string GetDescription(DrsRule rule)
        {
            if (rule.Key == mDrsRule1.Key)
            {
                return GetDescription(mDrsRule1, mDrsRule2);
            }
            else if (rule.Key == mDrsRule2.Key)
            {
                return GetDescription(mDrsRule2, mDrsRule1);
            }
            VpxDebug.Assert(false);
            return String.Empty;
        }

        private string GetDescription(DrsRule rule1, DrsRule rule2)
        {
            string description = String.Empty;
            VpxDebug.Assert(rule1.ContainsDrsMachine(mDrsMachine1));
            VpxDebug.Assert(rule2.ContainsDrsMachine(mDrsMachine1));

            if (rule1.GetAffinity())
            {
                if (rule2.GetAffinity())
                {
                    description = String.Format(Resource.GetString("Rules.DrsMachine.VMAffinityRule"),
                        mDrsMachine1.GetDisplayName(), rule2.GetRuleName());
                }
                else if (mDrsMachine2 != null)
                {
                    description = String.Format(Resource.GetString("Rules.DrsMachine.VMAndAntiAffinityRule"),
                        mDrsMachine1.GetDisplayName(), mDrsMachine2.GetDisplayName(), rule2.GetRuleName());
                }
                else
                {
                    description = String.Format(Resource.GetString("Rules.DrsMachine.VMAntiAffinityRule"),
                        mDrsMachine1.GetDisplayName(), rule2.GetRuleName());
                }
            }
            else if (rule2.GetAffinity())
            {
                mDrsMachine2 = rule1.GetDrsMachineAt(1);
                if (mDrsMachine2.Key == mDrsMachine1.Key)
                {
                    mDrsMachine2 = rule1.GetDrsMachineAt(0);
                }
                description = String.Format(Resource.GetString("Rules.DrsMachine.VMAndAffinityRule"),
                    mDrsMachine1.GetDisplayName(), mDrsMachine2.GetDisplayName(), rule2.GetRuleName());
            }
            else
            {
                VpxDebug.Assert(false);
            }
            return description;
        }

        private DrsRule mDrsRule1 = null;
        private DrsRule mDrsRule2 = null;
        private DrsMachine mDrsMachine1 = null;
        private DrsMachine mDrsMachine2 = null;
    }
}
#endif
