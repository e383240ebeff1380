/*
 * Holds one VM's DRS automation setting as two clones of the given config info: an untouched
 * master and an editable working copy. DrsLevel converts between the working copy's Behavior and
 * Enabled fields and a DrsAutomation level. BuildReconfigureSpec compares the two copies and
 * chooses the add, edit or remove operation from the existingInfo flag and the working Behavior.
 * Initialize must run before any other member.
 */
#region Using directives

using Vmomi.Cluster;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DRS;
using QuabeVia;
using Vmomi;

#endregion

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS
{
    class IVmAutomationOptionImpl : IVmAutomationOption
    {
        public void Initialize(DrsVmConfigInfo drsVmConfigInfo, bool existingInfo)
        {
            mExistingInfo = existingInfo;
            // Both copies are clones, so edits never reach the caller's object and the master
            // stays the baseline for incremental comparison.
            mMasterConfigInfo = (DrsVmConfigInfo)drsVmConfigInfo.ValueClone();
            mDrsVmConfigInfo = (DrsVmConfigInfo)drsVmConfigInfo.ValueClone();
            // With a null Key, VmName stays empty and VM stays null.
            if (null != drsVmConfigInfo.Key)
            {
                mVmName = drsVmConfigInfo.Key.Service.Inventory.GetName(drsVmConfigInfo.Key);
                mVM = drsVmConfigInfo.Key;
            }
        }

        public DrsVmConfigSpec BuildReconfigureSpec(bool incremental)
        {
            // Non-incremental calls always produce a spec, even when nothing changed.
            if (incremental && mMasterConfigInfo.IsEquivalent(mDrsVmConfigInfo))
            {
                return null;
            }

            DrsVmConfigSpec spec = new DrsVmConfigSpec();
            spec.Info = (DrsVmConfigInfo)mDrsVmConfigInfo.ValueClone();
            if (mExistingInfo)
            {
                // An existing entry whose working Behavior is null becomes a remove that carries
                // only the key, with Info cleared.
                if (mDrsVmConfigInfo.Behavior == null)
                {
                    spec.Operation_ = DrsVmConfigSpec.Operation.remove;
                    spec.RemoveKey = mDrsVmConfigInfo.Key;
                    spec.Info = null;
                }
                else
                {
                    spec.Operation_ = DrsVmConfigSpec.Operation.edit;
                }
            }
            else
            {
                // Entries created by Attach are always adds, even when their Enabled and Behavior
                // are still null.
                spec.Operation_ = DrsVmConfigSpec.Operation.add;
            }
            return spec;
        }

        public string VmName { get { return (null == mVmName) ? string.Empty : mVmName; } }
        public VirtualMachine VM { get { return mVM; } }

        public DrsAutomation.Level DrsLevel
        {
            get
            {
                // The level depends on both Behavior and Enabled, so neither field alone gives it.
                DrsAutomation.Level level =
                    DrsAutomation.EnumFromDrsBehavior(
                        mDrsVmConfigInfo.Behavior, mDrsVmConfigInfo.Enabled);
                return level;
            }
            set
            {
                VpxDebug.Assert(null != mDrsVmConfigInfo);
                if (null != mDrsVmConfigInfo)
                {
                    // Enabled is passed by ref so the conversion can update it along with
                    // Behavior.
                    bool? enabled = mDrsVmConfigInfo.Enabled;
                    if (DrsAutomation.Level.Disabled != value)
                    {
                    mDrsVmConfigInfo.Behavior = DrsAutomation.EnumToDrsBehavior(value, ref enabled);
                    mDrsVmConfigInfo.Enabled = enabled;
                    }else
                    {            
                        // Disabled only clears Enabled and leaves Behavior as it was.
                        mDrsVmConfigInfo.Enabled = false ;
                    }
                }
            }
        }

        private DrsVmConfigInfo mDrsVmConfigInfo;
        private DrsVmConfigInfo mMasterConfigInfo;
        private string mVmName;
        private VirtualMachine mVM;
        private bool mExistingInfo;
    }
}
