/*
 * Keeps one storage DRS automation option per virtual machine, keyed by the VM's Suid, for the pod
 * editing wizard, and turns those options back into a reconfigure spec array. Initialize must run
 * first. It subscribes to the pod editor's automation choice, builds options from the existing VM
 * config infos, and then adds options with an empty config for the remaining VMs in the name map.
 * Afterwards, UpdateVmAutomationOption swaps in whole option objects and raises
 * VMAutomationOptionUpdated, and pod-level choice changes are relayed as PodLevelChanged.
 */
using QuabeVia;
using System;
using System.Collections.Generic;
using Vmomi;
using StorageDrs = Vmomi.StorageDrs;

namespace VpxClient.StoragePod.EditStoragePodWizard
{
    public class IVmAutomationEditorImpl : IVmAutomationEditor
    {
        /// <summary>
        /// Holds at most one option per Suid; options from real config infos are added before the
        /// empty ones, so an existing config is never replaced by an empty one.
        /// </summary>
        private readonly Dictionary<string, IVmAutomationOptionImpl> mVmAutomationOptions;
        /// <summary>
        /// PodVmDefaultLevel reads this without a null check, so a non-null editor must be passed
        /// to Initialize before that property is used.
        /// </summary>
        private IStoragePodConfig mPodEditor;

        public event EventHandler PodLevelChanged;
        public event EventHandler VMAutomationOptionUpdated;

        public IVmAutomationEditorImpl()
        {
            mVmAutomationOptions = new Dictionary<string, IVmAutomationOptionImpl>();
        }

        /// <summary>
        /// virtualMachines maps each VM to its display name; vmsTemplateList is queried with
        /// Contains for every VM handled, so it must be non-null whenever either collection has
        /// entries.
        /// </summary>
        public void Initialize(Dictionary<VirtualMachine, String> virtualMachines,
                               StorageDrs.VmConfigInfoArray vmConfigInfoArray,
                               List<VirtualMachine> vmsTemplateList,
                               IStoragePodConfig podEditor)
        {
            mPodEditor = podEditor;
            if (mPodEditor != null)
            {
                // Ensure no duplicate subscriptions
                mPodEditor.Automation.ChoiceChanged -= new EventHandler(Automation_ChoiceChanged);
                mPodEditor.Automation.ChoiceChanged += new EventHandler(Automation_ChoiceChanged);
            }
            
            if (vmConfigInfoArray != null)
            {
                // The name comes from the map when the VM is in it; otherwise it stays null and
                // the option looks the name up itself.
                foreach (StorageDrs.VmConfigInfo vmConfigInfo in (QuabeVia.ArrayObject)vmConfigInfoArray)
                {
                    VirtualMachine vm = (VirtualMachine)vmConfigInfo.Vm;
                    String vmName = null;
                    if (virtualMachines != null && virtualMachines.ContainsKey(vm))
                    {
                        vmName = (String)virtualMachines[vm];
                    }
   
                    IVmAutomationOptionImpl option = new IVmAutomationOptionImpl();
                    option.Initialize(vmConfigInfo, vmName);
                    option.Template = vmsTemplateList.Contains(vm);
                    // A second config info for the same Suid is dropped, with only a debug assert,
                    // and the first one is kept.
                    if (!mVmAutomationOptions.ContainsKey(vm.Suid))
                    {
                        mVmAutomationOptions.Add(vm.Suid, option);
                    }
                    else
                    {
                        VpxDebug.Assert(false, "VmConfigInfoArray duplicate" + vm.Suid);
                    }
                }
            }

            // Some VMs are without any storagedrs config (need to add a dummy one for them)
            if (virtualMachines != null)
            {
                // Any VM in the map that got no option above now gets one whose settings are all
                // null, so it reads as the Default level with intra-VM affinity true.
                foreach(VirtualMachine vm in virtualMachines.Keys)
                {
                    string suid = vm.Suid;
                    string name = (String)virtualMachines[vm];
                    if (!mVmAutomationOptions.ContainsKey(suid))
                    {
                        IVmAutomationOptionImpl option = new IVmAutomationOptionImpl();
                        option.Template = vmsTemplateList.Contains(vm);
                        StorageDrs.VmConfigInfo vmConfigInfo = CreateDummyVmConfigInfo(vm);
                        option.Initialize(vmConfigInfo, name);
                        mVmAutomationOptions.Add(suid, option);
                    }
                }
            }
        }

        /// <summary>
        /// Only Vm is set; the other settings are left null to mean unset, rather than being given
        /// explicit values.
        /// </summary>
        private StorageDrs.VmConfigInfo CreateDummyVmConfigInfo(VirtualMachine vm)
        {
            StorageDrs.VmConfigInfo vmConfigInfo = StorageDrs.VmConfigInfo.NewInstance();
            vmConfigInfo.Vm = vm;
            vmConfigInfo.Enabled = null;
            vmConfigInfo.Behavior = null;
            vmConfigInfo.IntraVmAffinity = null;
            vmConfigInfo.IntraVmAntiAffinity = null;
            return vmConfigInfo;
        }

        /// <summary>
        /// The null check drops options that return no spec; IVmAutomationOptionImpl always returns
        /// one, so the array holds one spec per stored option, including those built from empty
        /// configs.
        /// </summary>
        public StorageDrs.VmConfigSpecArray BuildReconfigureSpec()
        {
            StorageDrs.VmConfigSpecArray vmSpecs = new StorageDrs.VmConfigSpecArray();
            foreach (IVmAutomationOptionImpl vmOption in mVmAutomationOptions.Values)
            {
                StorageDrs.VmConfigSpec spec = vmOption.BuildReconfigureSpec();
                if (spec != null)
                {
                    vmSpecs.Append(spec);
                }
            }
            return vmSpecs;
        }

        /// <summary>
        /// Recomputed from the pod editor's current automation choice on every read, so it follows
        /// changes made on the pod-level page.
        /// </summary>
        public StoragePodAutomationLevel.Level PodVmDefaultLevel
        {
            get
            {
                return StoragePodAutomationLevel.GetStoragePodBehaviour(mPodEditor.Automation.GetChoice());
            }
        }

        /// <summary>
        /// Returns the live dictionary, so changes made through it raise no
        /// VMAutomationOptionUpdated event.
        /// </summary>
        public Dictionary<string, IVmAutomationOptionImpl> VmAutomationOptions
        {
            get { return mVmAutomationOptions; }
        }

        /// <summary>
        /// An unknown Suid is ignored without raising the event; a known one has its whole option
        /// object replaced.
        /// </summary>
        public void UpdateVmAutomationOption(string vmSuid, IVmAutomationOptionImpl vmOption)
        {
            if (mVmAutomationOptions.ContainsKey(vmSuid))
            {
                mVmAutomationOptions[vmSuid] = vmOption;
                RaiseVMAutomationOptionsUpdated();
            }
        }

        private void RaiseVMAutomationOptionsUpdated()
        {
            if (VMAutomationOptionUpdated != null)
            {
                VMAutomationOptionUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Forwards the pod editor's choice change with this editor as the sender, not the
        /// automation choice that raised it.
        /// </summary>
        private void Automation_ChoiceChanged(object sender, EventArgs e)
        {
            if (PodLevelChanged != null)
            {
                PodLevelChanged(this, EventArgs.Empty);
            }
        }
    }
}
