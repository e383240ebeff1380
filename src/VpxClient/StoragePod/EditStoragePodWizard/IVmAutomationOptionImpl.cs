/*
 * Holds one VM's storage DRS config for the wizard, lets the UI read and write its automation
 * level and intra-VM affinity, and rebuilds a reconfigure spec from it on request. Initialize must
 * be called first, because the getters and BuildReconfigureSpec dereference the stored config
 * without a check.
 */
using QuabeVia;
using System;
using Vmomi;
using StorageDrs = Vmomi.StorageDrs;

namespace VpxClient.StoragePod.EditStoragePodWizard
{
    public class IVmAutomationOptionImpl : IVmAutomationOption
    {
        /// <summary>
        /// Set from ValueClone in Initialize; the setters change this object in place.
        /// </summary>
        private StorageDrs.VmConfigInfo mVmConfigInfo;
        private String mVmName;
        private VirtualMachine mVm;
        private bool mTemplate;
        public IVmAutomationOptionImpl()
        {
        }

        /// <summary>
        /// vmConfigInfo must be non-null. When the name is null or empty and the config names a VM,
        /// the name is fetched from the inventory through that VM's service; with no VM, mVm stays
        /// null.
        /// </summary>
        public void Initialize(StorageDrs.VmConfigInfo vmConfigInfo, String vmName)
        {
            mVmName = vmName;
            mVmConfigInfo = (StorageDrs.VmConfigInfo)vmConfigInfo.ValueClone();
            VirtualMachine vm = (VirtualMachine)vmConfigInfo.Vm;
            if (vm != null)
            {
                mVm = (VirtualMachine)vm;
                if (string.IsNullOrEmpty(vmName))
                {
                    mVmName = vmConfigInfo.Vm.Service.Inventory.GetName(vm);
                }
            }
        }

        /// <summary>
        /// Built fresh on each call from the current config, so it reflects the latest setter
        /// values.
        /// </summary>
        public StorageDrs.VmConfigSpec BuildReconfigureSpec()
        {
            StorageDrs.VmConfigSpec vmConfigSpec = new StorageDrs.VmConfigSpec();
            vmConfigSpec.Info = (StorageDrs.VmConfigInfo)mVmConfigInfo.ValueClone();
            return vmConfigSpec;
        }

        public string VmName
        {
            get
            {
                // A missing name is shown as an empty string.
                return mVmName == null ? string.Empty : mVmName;
            }
        }

        public VirtualMachine VM
        {
            get
            {
                return mVm;
            }
        }

        /// <summary>
        /// Enabled == false wins over any Behavior and gives Disabled. Otherwise a set Behavior is
        /// mapped to its level, and with Behavior null the result is Default (for example Enabled
        /// null, Behavior null).
        /// </summary>
        public StoragePodAutomationLevel.Level AutomationLevel
        {
            get
            {
                StoragePodAutomationLevel.Level level = StoragePodAutomationLevel.Level.Default;
                if (mVmConfigInfo.Enabled == false)
                {
                    // Note: ignore the difference between VM is enabled and there is no vmconfig info
                    level = StoragePodAutomationLevel.Level.Disabled;
                }
                else if (mVmConfigInfo.Behavior != null)
                {
                    level = StoragePodAutomationLevel.EnumFromStoragePodBehavior(mVmConfigInfo.Behavior);
                }
                return level;
            }
            set
            {
                // Writes made before Initialize are ignored.
                if (mVmConfigInfo != null)
                {
                    // Disabled only clears Enabled and keeps Behavior, whereas Default clears
                    // Behavior so the getter returns Default.
                    if (value == StoragePodAutomationLevel.Level.Disabled)
                    {
                        mVmConfigInfo.Enabled = false;
                    }
                    else if (value == StoragePodAutomationLevel.Level.Default)
                    {
                        mVmConfigInfo.Behavior = null;
                        mVmConfigInfo.Enabled = true;
                    }
                    else
                    {
                        mVmConfigInfo.Behavior = StoragePodAutomationLevel.GetBehaviourAsString((int)value);
                        mVmConfigInfo.Enabled = true;
                    }
                }
            }
        }

        public bool IntraVmAffinity
        {
            get
            {
                if (mVmConfigInfo.IntraVmAffinity != null)
                {
                    return (bool)mVmConfigInfo.IntraVmAffinity;
                }
                // An unset value reads as true, and any write stores an explicit value, so writing
                // true turns "unset" into an explicit true.
                return true; // default value
            }
            set
            {
                if (mVmConfigInfo != null)
                {
                    mVmConfigInfo.IntraVmAffinity = value;
                }
            }
        }

        /// <summary>
        /// Kept outside the config, so it is not part of the spec that BuildReconfigureSpec
        /// returns.
        /// </summary>
        public bool Template
        {
            get
            {
                return mTemplate;
            }
            set
            {
                mTemplate = value;
            }
        }
    }
}
