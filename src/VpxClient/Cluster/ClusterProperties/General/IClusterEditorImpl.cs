/*
 * Holds the edit state for one cluster's settings and turns it into a single reconfigure request.
 * Initialize reads the cluster's ConfigInfoEx once the inventory topology is ready. It collects
 * the cluster's VMs and hosts with their names and hands slices of that data to the sub-editors,
 * which the property pages reach through the getters. Fault-tolerance data arrives later through a
 * callback, and EditorDataReady fires only then. Reconfigure asks each sub-editor for its part of
 * a ConfigSpecEx and runs the DPM and DRS confirmation checks. If those pass, it renames the
 * cluster when the name changed, submits the task, and applies EVC settings after that task
 * completes.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VpxClient.Cluster.ClusterProperties.DAS;
using VpxClient.Cluster.ClusterProperties.DRS;
using VpxClient.Cluster.ClusterProperties.DRS.Groups;
using VpxClient.Cluster.ClusterProperties.DRS.Rules;
using VpxClient.Cluster.ClusterProperties.EVC;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using QuabeVia;
using VmomiSupport.Inventory;
using VpxClient.Common;
using Vmomi;
using VpxClientCommon;
using VpxClientCommon.Util;
using Vpx = Vmomi;
#endregion

namespace VpxClient.Cluster.ClusterProperties.General
{
	internal class IClusterEditorImpl : IClusterEditor
	{
		/// <summary>
		/// Passed to the VM availability, VM automation and rules builders, so each of them builds
		/// an incremental spec.
		/// </summary>
		private const bool mIncrementalUpdate = true;

		private IClusterDrsEditorImpl mClusterDrsEditor = new IClusterDrsEditorImpl();
		private IClusterDasEditorImpl mClusterDasEditor = new IClusterDasEditorImpl();
		private IClusterRulesEditorImpl mClusterRulesEditor = new IClusterRulesEditorImpl();
		private IClusterGroupsEditorImpl mClusterGroupsEditor = new IClusterGroupsEditorImpl();
		private IVmAutomationEditorImpl mVmAutomationEditor = new IVmAutomationEditorImpl();
		private IVmAvailabilityEditorImpl mVmAvailabilityEditor = new IVmAvailabilityEditorImpl();
        private IClusterEVCEditorImplTrans mClusterEVCEditor = new IClusterEVCEditorImplTrans();
        /// <summary>
        /// This field is not created here. It must be assigned through ClusterDPMHostEditor before
        /// Reconfigure, because BuildClusterReconfigSpec calls it.
        /// </summary>
        private DpmPerHostsControl mClusterDPMHostEditor;
        private IClusterDPMEditorImpl mClusterDpmEditor = new IClusterDPMEditorImpl();
        private IClusterDpmHostsEditorImpl mClusterDpmHostsEditor = new IClusterDpmHostsEditorImpl();
		private TextField mClusterName = new TextField();
		/// <summary>
		/// Server configuration read in Initialize. ShowDPMWarningIfNeeded uses it as the old state
		/// to compare the new spec against.
		/// </summary>
		private Vpx.Cluster.ConfigInfoEx mClusterConfigInfo;
		private Vpx.ClusterComputeResource mCluster;
		/// <summary>
		/// vmDirectory is the starting value and also what Initialize falls back to when the server
		/// gives no swap placement.
		/// </summary>
		private Vpx.Vm.ConfigInfo.SwapPlacementType mSwapPlacementType = Vpx.Vm.ConfigInfo.SwapPlacementType.vmDirectory;
		
		public IClusterEditorImpl()
		{
		}

		/// <summary>
		/// Initialize editor with data from Vpx layer (ClusterComputeResource VMODL).
		/// </summary>
		/// <param name="cluster"></param>
		public void Initialize(Vpx.ClusterComputeResource cluster)
		{
			mCluster = cluster;

			// Every field below is filled inside this delegate, so they all stay unset until
			// topology construction finishes.
			Utils.WaitForTopologyConstruction(mCluster.Service, delegate()
			{
				mClusterConfigInfo = mCluster.GetConfigurationEx() as Vpx.Cluster.ConfigInfoEx;
				VpxDebug.Assert(mClusterConfigInfo != null);

				if (mCluster != null)
				{
					mClusterName.Text = mCluster.Service.Inventory.Topology.NameOf(mCluster);
				}
				Vpx.VirtualMachineArray vmList = GetClusterVirtualMachineArray();
				Dictionary<Vpx.VirtualMachine, string> vmMap = GetClusterVirtualMachineMap(vmList);

				Vpx.HostSystemArray hostList = GetClusterHostArray();
				Dictionary<Vpx.HostSystem, string> hostMap = GetClusterHostMap(hostList);
				
				// Cleared after the server name is loaded, so Reconfigure renames the cluster only
				// after a user edit.
				mClusterName.Modified = false;

				mClusterDrsEditor.Initialize(mClusterConfigInfo.DrsConfig);
				mClusterDasEditor.Initialize(mClusterConfigInfo.DasConfig, mCluster, hostMap);
				mClusterRulesEditor.Initialize(mClusterConfigInfo.Rule, mClusterConfigInfo.Group, mCluster);
				mClusterGroupsEditor.Initialize(mClusterConfigInfo.Group, vmMap, hostMap);
                mClusterEVCEditor.Cluster = mCluster;
                mClusterDpmEditor.Initialize(mClusterConfigInfo.DpmConfigInfo);
                mClusterDpmHostsEditor.DpmHostConfigInfos = mClusterConfigInfo.DpmHostConfig;
                mClusterDpmHostsEditor.Cluster = mCluster;
				mVmAutomationEditor.Attach(vmMap, mClusterConfigInfo.DrsVmConfig, mClusterDrsEditor, mClusterEVCEditor);
				mVmAvailabilityEditor.VirtualMachines = vmMap;
				mVmAvailabilityEditor.DasVmConfigInfos = mClusterConfigInfo.DasVmConfig;

				// The enum name is parsed ignoring case. A null or empty server value keeps
				// vmDirectory.
				if ((mClusterConfigInfo.VmSwapPlacement != null) && (mClusterConfigInfo.VmSwapPlacement != string.Empty))
				{
					mSwapPlacementType = (Vpx.Vm.ConfigInfo.SwapPlacementType) 
						Enum.Parse(typeof(Vpx.Vm.ConfigInfo.SwapPlacementType), mClusterConfigInfo.VmSwapPlacement, true);
				}
				else 
				{
					mSwapPlacementType = Vpx.Vm.ConfigInfo.SwapPlacementType.vmDirectory;
				}

				// A new FT editor is built over the filtered VM list. OnFTDataReceived completes
				// setup when its data comes back.
				IVmFaultToleranceEditorImpl ftEditor = new IVmFaultToleranceEditorImpl();
				ftEditor.AddVms(vmList, OnFTDataReceived);
			});
		}

		public event SimpleDelegate EditorDataReady;
		/// <summary>
		/// Gives the same FT editor to four sub-editors before raising EditorDataReady, so
		/// listeners see the FT data already in place.
		/// </summary>
		private void OnFTDataReceived(IVmFaultToleranceEditorImpl ftEditor)
		{
			mVmAutomationEditor.FtEditor = ftEditor;
			mVmAvailabilityEditor.FtEditor = ftEditor;

			mClusterRulesEditor.FtEditor = ftEditor;
			mClusterGroupsEditor.FtEditor = ftEditor;

			if (EditorDataReady != null)
			{
				EditorDataReady();
			}
		}

		/// <summary>
		/// VM nodes whose ManagedBy extension key equals "com.evteto.vim.eam" are left out. Every
		/// other node, including non-VirtualMachineNode3 nodes, is cast to VirtualMachine and kept.
		/// </summary>
		private Vpx.VirtualMachineArray GetClusterVirtualMachineArray()
		{
			// Inventory tree nodes are fetched for all VM descendants so the ManagedBy extension
			// key can be checked per node.
			ICollection<Vpx.VirtualMachine> vmList = Utils.AllDescendentsOfType<Vpx.VirtualMachine>(mCluster);

			ManagedObject[] arrayVM = new ManagedObject[vmList.Count];
			int i = 0;
			foreach (ManagedObject vm in vmList)
			{
				arrayVM[i++] = vm;
			}
			VmomiSupport.InventoryTreeNode[] arrayNode = mCluster.Service.Inventory.GetNodes(arrayVM);

			Vpx.VirtualMachineArray vmArray = new Vpx.VirtualMachineArray();
			foreach (VmomiSupport.InventoryTreeNode node in arrayNode)
			{
				VmomiSupport.VirtualMachineNode3 vmNode = node as VmomiSupport.VirtualMachineNode3;
				if (vmNode != null && vmNode.ManagedBy != null && vmNode.ManagedBy.ExtensionKey == "com.evteto.vim.eam")
				{
					continue;
				}
				vmArray.Append((Vpx.VirtualMachine)node.Entity);
			}
			return vmArray;
		}

		private Dictionary<Vpx.VirtualMachine, string> GetClusterVirtualMachineMap(Vpx.VirtualMachineArray vmList)
		{
			// Returns null only for a null list. Initialize always passes the non-null array built
			// by GetClusterVirtualMachineArray.
			if (vmList == null)
			{
				return null;
			}
			Dictionary<Vpx.VirtualMachine, string> vmMap = new Dictionary<Vpx.VirtualMachine, string>(vmList.Count);
			foreach (Vpx.VirtualMachine vm in vmList)
			{
				// Each VM's name is looked up in the inventory and kept as the value, keyed by the
				// VM.
				vmMap.Add(vm, vm.Service.Inventory.GetName(vm));
			}
			return vmMap;
		}

		private Vpx.HostSystemArray GetClusterHostArray()
		{
			Vpx.HostSystemArray hostArray = new Vpx.HostSystemArray();

			ICollection<Vpx.HostSystem> hostList = Utils.AllDescendentsOfType<Vpx.HostSystem>(mCluster);
			foreach (var host in hostList)
			{
				hostArray.Append(host);
			}
			return hostArray;
		}

		private Dictionary<Vpx.HostSystem, string> GetClusterHostMap(Vpx.HostSystemArray hostList)
		{
			if (hostList == null)
			{
				return null;
			}
			Dictionary<Vpx.HostSystem, string> hostMap = new Dictionary<Vpx.HostSystem, string>(hostList.Count);
			foreach (Vpx.HostSystem host in hostList)
			{
				// Each host is keyed to its inventory name, in the same way as the VM map.
				hostMap.Add(host, host.Service.Inventory.GetName(host));
			}
			return hostMap;
		}

		/// <summary>
		/// Builds reconfigure spec and submits to the server.
		/// </summary>
		/// <returns>true if success, false when fail</returns>
		public bool Reconfigure()
		{
			// The wait cursor covers spec building and both confirmation dialogs, and is set back
			// to the arrow on both the success and refusal paths.
			Cursor.Current = Cursors.WaitCursor;

			Vpx.Cluster.ConfigSpecEx clusterConfigSpec = BuildClusterReconfigSpec();

			// Check if DPM will be turned off and VMs power states unknown
			bool success = ShowDPMWarningIfNeeded(mClusterConfigInfo, clusterConfigSpec, mClusterDpmHostsEditor.Hosts);

			if (success)
			{
				// Check if DRS will be turned off and some children exist under RP
				success = ShowDRSWarningIfNeeded(clusterConfigSpec, mCluster);
			}

			if (success)
			{
				// The name is trimmed before the rename, so for example "Cluster A " becomes
				// "Cluster A".
				ClusterName.Text = ClusterName.Text.Trim();
				if (mClusterName.Modified)
				{
					// The rename is sent before ReconfigureEx. Modified is cleared so a second
					// Reconfigure call does not rename again.
					mCluster.Rename(ClusterName.Text);
					mClusterName.Modified = false;
				}
				Vpx.Task task = mCluster.ReconfigureEx(clusterConfigSpec, true);

				// EVC is configured only when the task completes, in
				// OnReconfigureClusterCompleted. Reconfigure itself returns true as soon as the
				// task is submitted.
				TaskMonitor.Watch(task, OnReconfigureClusterCompleted, TaskMonitor.Options.None);
			}
			Cursor.Current = Cursors.Arrow;

			return success;
		}

		private void OnReconfigureClusterCompleted(TaskMonitor tm)
		{
			mClusterEVCEditor.ConfigEVC();
		}

		private Vpx.Cluster.ConfigSpecEx BuildClusterReconfigSpec()
		{
			Vpx.Cluster.ConfigSpecEx clusterConfigSpec = new Vpx.Cluster.ConfigSpecEx();
			// Every sub-editor contributes its part of the spec on each call, not only the ones
			// the user changed.
			clusterConfigSpec.DasVmConfigSpec = mVmAvailabilityEditor.BuildReconfigureSpec(mIncrementalUpdate);
			clusterConfigSpec.DrsVmConfigSpec = mVmAutomationEditor.BuildReconfigureSpec(mIncrementalUpdate);
			clusterConfigSpec.DasConfig = mClusterDasEditor.BuildReconfigureSpec();
			clusterConfigSpec.DrsConfig = mClusterDrsEditor.BuildReconfigureSpec();
			clusterConfigSpec.RulesSpec = mClusterRulesEditor.BuildReconfigureSpec(mIncrementalUpdate);
			clusterConfigSpec.GroupSpec = mClusterGroupsEditor.BuildReconfigureSpec();
			clusterConfigSpec.DpmConfig = mClusterDpmEditor.BuildReconfigureSpec();
            clusterConfigSpec.DpmHostConfigSpec = mClusterDPMHostEditor.BuildReconfigureSpec();
			// The enum is converted back to the server's name form, which is the reverse of the
			// Enum.Parse in Initialize.
			clusterConfigSpec.VmSwapPlacement = QuabeVia.Utils.TypeOps.ServerGivenEnumName(mSwapPlacementType);
			
			return clusterConfigSpec;
		}

		public IClusterDrsEditor ClusterDrsEditor
		{
			get
			{
				return mClusterDrsEditor;
			}
		}

		public IClusterDasEditor ClusterDasEditor
		{
			get
			{
				return mClusterDasEditor;
			}
		}

		public IClusterRulesEditor ClusterRulesEditor
		{
			get
			{
				return mClusterRulesEditor;
			}
		}

		public IClusterGroupsEditor ClusterGroupsEditor
		{
			get
			{
				return mClusterGroupsEditor;
			}
		}

		public ITextField ClusterName
		{
			get
			{
				VpxDebug.Assert(null != mClusterName);
				return mClusterName;
			}
		}

		public Vpx.Vm.ConfigInfo.SwapPlacementType SwapPlacement
		{
			get
			{
				return mSwapPlacementType;
			}
			set
			{
				mSwapPlacementType = value;
			}
		}

		public IVmAutomationEditor VmAutomationEditor
		{
			get
			{
				return mVmAutomationEditor;
			}
		}

		public IVmAvailabilityEditor VmAvailabilityEditor
		{
			get
			{
				return mVmAvailabilityEditor;
			}
		}

		public Vpx.Cluster.ConfigInfoEx ClusterConfigInfo
		{
			get
			{
				return mClusterConfigInfo;
			}
		}

		public Vpx.VirtualMachineArray GetClusterVMs()
		{
			// Walks the hosts and their VMs rather than the inventory descendants, so unlike
			// GetClusterVirtualMachineArray it applies no ManagedBy filter.
			Vpx.VirtualMachineArray vms = new Vpx.VirtualMachineArray();

			Vpx.HostSystemArray hosts = mCluster.GetHost();
			foreach(Vpx.HostSystem host in hosts)
			{
				Vpx.VirtualMachineArray hostVms = host.GetVm();
				foreach(Vpx.VirtualMachine vm in hostVms)
				{
					vms.Append(vm);
				}
			}
			return vms;
		}

		public IClusterEVCEditor ClusterEVCEditor
		{
			get
			{
				return mClusterEVCEditor;
			}
		}

        public IClusterDPMEditor ClusterDpmEditor
        {
            get
            {
                return mClusterDpmEditor;
            }
        }

        public IClusterDpmHostsEditor ClusterDpmHostsEditor
        {
            get
            {
                return mClusterDpmHostsEditor;
            }
        }

        public DpmPerHostsControl ClusterDPMHostEditor
        {
            get
            {
                return mClusterDPMHostEditor;
            }
            set
            {
                mClusterDPMHostEditor = value;
            }
        }

        private bool ShowDRSWarningIfNeeded(Vpx.Cluster.ConfigSpecEx clusterConfigSpec, Vpx.ClusterComputeResource cluster)
        {
            // Enabled is nullable. Any value other than true, including null, counts as turning
            // DRS off.
            bool disableDrs = clusterConfigSpec.DrsConfig.Enabled != true;

            if (!disableDrs)
            {
                // DRS not disabled
                return true;
            }

            // A vApp under the cluster's resource pool blocks disabling with an error that cannot
            // be overridden. Child resource pools only prompt, with No as the default button.
            Vpx.ResourcePool rp = cluster.Service.Inventory.ResourcePoolFor[cluster];
            if (rp != null)
            {
                IList<Vpx.VirtualApp> applList = rp.Service.Inventory.Topology.AllDescendentsOfType<Vpx.VirtualApp>(rp);
                if (applList.Count > 0)
                {
                    string msg = Resource.GetString("General.IClusterEditorImpl.DisableDRSWithVApp");
                    Dialogs.ShowError(msg);
                    return false;
                }
                
                if (Utils.HasChildrenOfType(rp, typeof(Vpx.ResourcePool)))
                {
                    // has RP chidren, warn the user that RPs will be destroyed
                    string msg = Resource.GetString("General.IClusterEditorImpl.DisableDRS");
                    
                    if (Dialogs.ShowWarning(msg,
                        Resource.GetString("Common.Util.Warning"),
                        MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

		private bool ShowDPMWarningIfNeeded(Vpx.Cluster.ConfigInfoEx oldState, Vpx.Cluster.ConfigSpecEx newSpec,
            DPMHostInfo[] hosts)
		{
			bool success = true;
			// A null Enabled value is read as false, for both the new and the old state.
			bool drsEnabled =
                (newSpec.DrsConfig.Enabled == null) ? false : newSpec.DrsConfig.Enabled.Value;
            bool dpmIsEnabled =
                (newSpec.DpmConfig.Enabled == null) ? false : newSpec.DpmConfig.Enabled.Value;

            bool dmpWasEnabled =
                (oldState.DpmConfigInfo.Enabled == null) ? false :
                    oldState.DpmConfigInfo.Enabled.Value;

            // The warning applies only when DPM goes from off to on while DRS is on. For example,
            // DPM on both before and after gives no dialog, and DRS off gives none either.
            if (drsEnabled && dpmIsEnabled && !dmpWasEnabled)
            {
                foreach (DPMHostInfo hostInfo in hosts)
                {
                    // The first host not set to Disabled that has no successful standby exit on
                    // record triggers the dialog. The break then ends the loop, so at most one
                    // dialog appears per call.
                    if (hostInfo.AutomationLevel != DpmAutomation.Level.Disabled)
                    {
                        if (hostInfo.LastTimeExitedStandby == null 
                            || !hostInfo.LastTimeExitedStandby.Succeeded)
                        {
                            string prefix = "General.IClusterEditorImpl.EnableDPM";
                            string body = Resource.GetString(prefix);
                            string title = Resource.GetString(prefix + ".Caption");

                            // show warning
                            DialogResult ret = DialogBox.ShowHintDialog(
                                MessageBoxIcon.Warning,
                                MessageBoxButtons.OKCancel,
                                MessageBoxDefaultButton.Button2,
                                body,
                                title,
                                prefix,
                                DialogResult.OK);

                            // Any answer other than OK makes Reconfigure submit nothing.
                            if (ret != DialogResult.OK)
                            {
                                success = false;
                            }
                            break;
                        }
                    }
                }
            }

			return success;
		}
	}
}
