/*
 * Keeps one DRS automation option per virtual machine, keyed by the VM's Suid, and turns them into
 * a DRS VM reconfigure spec array. Attach first loads the server's existing DRS VM config entries
 * as existing options, then adds an empty entry for every remaining VM as a new option.
 * BuildReconfigureSpec asks each option for its spec and skips the ones that return null. Changes
 * to the cluster DRS editor's automation choice are re-raised as ClusterLevelChanged, and
 * ClusterVmDefaultLevel reads that same choice, so both need Attach to have run first.
 */
#region Using directives

using System;
using System.Collections;
using QuabeVia;
using Vmomi;
using Vmomi.Cluster;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DRS;

#endregion

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS
{
    class IVmAutomationEditorImpl : IVmAutomationEditor
    {
        /// <summary>
        /// Set by Attach; its Automation control supplies the cluster default level and the change
        /// event.
        /// </summary>
        public IClusterDrsEditor mClusterDrsEditor;
        /// <summary>
        /// Maps VM Suid to IVmAutomationOptionImpl. It is never cleared, so entries from an earlier
        /// Attach stay in it, and spec order follows Hashtable enumeration rather than input order.
        /// </summary>
        private Hashtable mDrsVmAutomationOptions = new Hashtable();

        public void Attach(
            VirtualMachineArray virtualMachines,
            DrsVmConfigInfoArray drsVmConfigInfoArray, IClusterDrsEditor clusterDrsEditor)
        {
            VpxDebug.Assert(null != drsVmConfigInfoArray);

            // Unhooks the previous editor so that a second Attach does not leave a handler on it.
            if (null != mClusterDrsEditor)
            {
                mClusterDrsEditor.Automation.ChoiceChanged -= new EventHandler(Automation_ChoiceChanged);
            }
            mClusterDrsEditor = clusterDrsEditor;
            // clusterDrsEditor must be non-null here or the dereference throws.
            mClusterDrsEditor.Automation.ChoiceChanged += new EventHandler(Automation_ChoiceChanged);

            foreach (DrsVmConfigInfo configInfo in drsVmConfigInfoArray)
            {
                VirtualMachine vm = configInfo.Key;
                IVmAutomationOptionImpl impl = new IVmAutomationOptionImpl();
                impl.Initialize(configInfo, true);
                // For a duplicate Suid the first entry is kept, and later ones only trip the debug
                // assert and are dropped.
                if (!mDrsVmAutomationOptions.ContainsKey(vm.Suid))
                {
                    mDrsVmAutomationOptions.Add(vm.Suid, impl);
                }
                else
                {
                    VpxDebug.Assert(false, "drsVmConfigInfoArray duplicate" + vm.Suid.ToString());
                }
            }

            // VMs with no server entry get a config whose Enabled and Behavior are null and are
            // marked not existing, so their specs use the add operation.
            foreach (VirtualMachine vm in virtualMachines)
            {
                object objSuid = vm.Suid;
                if (!mDrsVmAutomationOptions.ContainsKey(objSuid))
                {
                    IVmAutomationOptionImpl impl = new IVmAutomationOptionImpl();
                    DrsVmConfigInfo configInfo = DrsVmConfigInfo.NewInstance();
                    configInfo.Key = vm;
                    configInfo.Enabled = null;
                    configInfo.Behavior = null;
                    impl.Initialize(configInfo, false);
                    mDrsVmAutomationOptions.Add(objSuid, impl);
                }
            }
        }

        public DrsVmConfigSpecArray BuildReconfigureSpec(bool incremental)
        {
            VpxDebug.Assert(null != mDrsVmAutomationOptions);
            DrsVmConfigSpecArray specArray = new DrsVmConfigSpecArray();

            // In incremental mode, unchanged options return null and contribute nothing.
            foreach (IVmAutomationOptionImpl impl in mDrsVmAutomationOptions.Values)
            {
                DrsVmConfigSpec spec = impl.BuildReconfigureSpec(incremental);
                if (null != spec)
                {
                    specArray.Append(spec);
                }
            }
            return specArray;
        }

        public ICollection GetAutomationOptions()
        {
            // Returns the table's live value collection, so later Attach calls show up in it.
            return mDrsVmAutomationOptions.Values;
        }

        public DrsAutomation.Level ClusterVmDefaultLevel
        {
            get
            {
                // The choice index is cast straight to the level enum, so the choice order must
                // match the enum values.
                return
                    (DrsAutomation.Level)
                    mClusterDrsEditor.Automation.GetChoice();
            }
        }

        public event EventHandler ClusterLevelChanged;

        /// <summary>
        /// Re-raised with this editor as the sender instead of the automation control.
        /// </summary>
        void Automation_ChoiceChanged(object sender, EventArgs e)
        {
            if (null != ClusterLevelChanged) {
                ClusterLevelChanged(this, EventArgs.Empty);
            }
        }
    }
}
