/*
 * Edits a cluster's configuration by reading its current extended config once, handing each part
 * to a dedicated sub-editor, and later gathering every sub-editor's output into one extended
 * reconfigure spec. Initialize must run first: it caches the cluster and its config, seeds the
 * name field and swap placement, and feeds the DRS, HA, rules, DPM, per-VM automation and per-VM
 * availability editors. Reconfigure then asks the user to confirm risky changes, renames the
 * cluster if the name field was edited, submits the spec as a task, and applies EVC settings from
 * that task's completion callback.
 */
using System;
using System.Windows.Forms;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DRS;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DAS;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules;
using VpxClient.Cluster.ClusterProperties.EVC;
using Vmomi;
using Vm = Vmomi.Vm;
using QuabeVia.Utils;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using VmomiSupport;
using QuabeVia;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.General
{
   internal class IClusterEditorImpl : IClusterEditor
   {
      /// <summary>
      /// Always true; passed to the per-VM availability, per-VM automation and rules editors when
      /// they build their parts of the spec.
      /// </summary>
      private const bool mIncrementalUpdate = true;
      /// <summary>
      /// Supplied from outside through ClusterDPMHostEditor rather than created here; Reconfigure
      /// calls NeedWarning and BuildReconfigureSpec on it, so it must be assigned before
      /// Reconfigure runs.
      /// </summary>
      DpmPerHostsControl mClusterDPMHostEditor;
      private ClusterComputeResource mCluster;
      /// <summary>
      /// Read once in Initialize; every sub-editor is loaded from its sections, and
      /// ClusterConfigInfo exposes it as read.
      /// </summary>
      private Vmomi.Cluster.ConfigInfoEx mClusterConfigInfo;
      private Vmomi.Cluster.ConfigSpecEx mClusterConfigSpec;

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

      /// <summary>
      /// Sub-editors are created with the instance and reused: Initialize loads them and
      /// BuildClusterReconfigSpec reads their results back.
      /// </summary>
      private IClusterDrsEditorImpl mClusterDrsEditor = new IClusterDrsEditorImpl();
      private IClusterDasEditorImpl mClusterDasEditor = new IClusterDasEditorImpl();
      private IClusterRulesEditorImpl mClusterRulesEditor = new IClusterRulesEditorImpl();
      private IVmAutomationEditorImpl mVmAutomationEditor = new IVmAutomationEditorImpl();
      private IVmAvailabilityEditorImpl mVmAvailabilityEditor = new IVmAvailabilityEditorImpl();
      /// <summary>
      /// Receives only the cluster in Initialize, not a config section; its changes are applied
      /// after the reconfigure task through ConfigEVC.
      /// </summary>
      private IClusterEVCEditorImplTrans mClusterEVCEditor = new IClusterEVCEditorImplTrans();

      private IClusterDPMEditorImpl mClusterDpmEditor = new IClusterDPMEditorImpl();
      private IClusterDpmHostsEditorImpl mClusterDpmHostsEditor = new IClusterDpmHostsEditorImpl();

      private TextField mClusterName = new TextField();

      /// <summary>
      /// Starts at default and is overwritten by Initialize; the SwapPlacement property lets
      /// callers change it, and it goes into the spec as the server enum name.
      /// </summary>
      private Vm.ConfigInfo.SwapPlacementType mSwapPlacementType = Vm.ConfigInfo.SwapPlacementType.@default;
      public void Initialize(ClusterComputeResource cluster)
      {
         this.mCluster = cluster;

         // The cast yields null when the returned config is not the extended type; the assert
         // flags that case, since the section reads below dereference it.
         mClusterConfigInfo = this.mCluster.GetConfigurationEx() as Vmomi.Cluster.ConfigInfoEx;
         VpxDebug.Assert(mClusterConfigInfo != null);

         mClusterConfigSpec = Vmomi.Cluster.ConfigSpecEx.NewInstance();
         if (this.mCluster != null)
         {
            this.mClusterName.Text = this.mCluster.Service.Inventory.GetName(this.mCluster);
         }
         // Cleared after loading so that setting Text above does not count as an edit; Reconfigure
         // renames only when this flag is set.
         this.mClusterName.Modified = false;

         // This initializes the setting page for HA/DRS/EVC
         mClusterDrsEditor.Initialize(mClusterConfigInfo.DrsConfig);
         mClusterDasEditor.Initialize(mClusterConfigInfo.DasConfig);
         mClusterRulesEditor.Initialize(mClusterConfigInfo.Rule, mCluster);
         mClusterEVCEditor.Cluster = cluster;

         // DPM editor setup
         mClusterDpmEditor.Initialize(mClusterConfigInfo.DpmConfigInfo);
         mClusterDpmHostsEditor.Initialize(mClusterConfigInfo.DpmHostConfig, this.mCluster);

         // One list of all VMs across the cluster's hosts is shared by both per-VM editors so they
         // work on the same set.
         Vmomi.VirtualMachineArray vmArray = GetClusterVirtualMachineArray();

         mVmAutomationEditor.Attach(vmArray, mClusterConfigInfo.DrsVmConfig, mClusterDrsEditor);

         mVmAvailabilityEditor.Initialize(vmArray, mClusterConfigInfo.DasVmConfig);

         // Init editor for VM build options.
         if (mClusterConfigInfo.VmSwapPlacement != null && mClusterConfigInfo.VmSwapPlacement != System.String.Empty)
         {
            // Case-insensitive parse of the server string, so "DEFAULT" gives @default; Enum.Parse
            // throws ArgumentException for a name not defined in the enum.
            this.mSwapPlacementType = (Vm.ConfigInfo.SwapPlacementType)Enum.Parse(typeof(Vm.ConfigInfo.SwapPlacementType), mClusterConfigInfo.VmSwapPlacement, true);
         }
         else
         {
            // A null or empty server value maps to the default placement.
            this.mSwapPlacementType = Vm.ConfigInfo.SwapPlacementType.@default;
         }
      }

      /// <summary>
      /// Walks every host of the cluster and appends each host's VMs in host order; a cluster with
      /// no hosts yields an empty array.
      /// </summary>
      private Vmomi.VirtualMachineArray GetClusterVirtualMachineArray()
      {
         HostSystemArray hostArray = mCluster.GetHost();
         Vmomi.VirtualMachineArray vmArray = new Vmomi.VirtualMachineArray();

         foreach (HostSystem host in hostArray)
         {
            foreach (VirtualMachine vm in host.GetVm())
            {
               vmArray.Append(vm);
            }
         }

         return vmArray;
      }

      /// <summary>
      /// Returns false when the user cancels a warning, leaving nothing renamed or submitted; true
      /// only means the task was started, not that it succeeded.
      /// </summary>
      public bool Reconfigure()
      {
         // The DRS check below reads this freshly built spec rather than the stored config, so it
         // reacts to what the user set in the editors.
         Vmomi.Cluster.ConfigSpecEx spec = BuildClusterReconfigSpec();

         if (mClusterDPMHostEditor.NeedWarning())
         {
            String strWarning = Resource.GetString("General.IClusterEditorImpl.EnableDPMPreLogan");
            string strCaption = Resource.GetString("General.IClusterEditorImpl.EnableDPM.Caption");
            // The second button, Cancel, is the default, so pressing Enter leaves the cluster
            // untouched.
            DialogResult res = DialogBox.ShowHintDialog(
                                               MessageBoxIcon.Warning, MessageBoxButtons.OKCancel,
                                               MessageBoxDefaultButton.Button2, strWarning,
                                               strCaption, "General.IClusterEditorImpl.EnableDPMPreLogan", DialogResult.OK);
            if (res == DialogResult.Cancel)
            {
               return false;
            }
         }

         bool bUpdate = true;

         // Any Enabled value other than true enters the resource pool check.
         if ((spec.DrsConfig.Enabled != true))
         {
            ClusterNode node = (ClusterNode)((mCluster != null) ? mCluster.Service.Inventory.GetNode(mCluster) : null);

            ResourcePool pool = mCluster.Service.Inventory.ResourcePoolFor[mCluster];

            // The prompt appears only when the cluster's resource pool has child resource pools;
            // answering No skips both rename and reconfigure.
            if (pool != null && VmomiSupport.Inventory.Utils.HasChildrenOfType(pool, typeof(ResourcePool)))
            {
               string strDisableDRSWarning = Resource.GetString("General.IClusterEditorImpl.DisableDRS");

               if (Dialogs.ShowWarning(
                   strDisableDRSWarning,
                   Resource.GetString("Common.Util.Warning"),
                   MessageBoxButtons.YesNo,
                   MessageBoxDefaultButton.Button2) == DialogResult.No)
               {
                  bUpdate = false;
               }
            }
         }

         if (bUpdate)
         {
            // The trimmed text is written back into the field, so "  Prod " becomes "Prod" before
            // any rename.
            ClusterName.Text = ClusterName.Text.Trim();
            if (mClusterName.Modified)
            {
               // The rename is issued directly and before the reconfigure task is created, so it
               // does not depend on that task's outcome.
               mCluster.Rename(ClusterName.Text);
               mClusterName.Modified = false;
            }

            Task task = mCluster.ReconfigureEx(spec, true);
            // The task is watched silently; OnReconfigureClusterCompleted then applies EVC
            // settings, so EVC changes follow the cluster reconfigure instead of running alongside
            // it.
            TaskMonitor.Watch(task, OnReconfigureClusterCompleted, TaskMonitor.Options.Silent);
         }
         return bUpdate;
      }

      void OnReconfigureClusterCompleted(TaskMonitor tm)
      {
         mClusterEVCEditor.ConfigEVC();
      }

      /// <summary>
      /// Each section of the spec comes from its sub-editor; the DPM host part comes from the
      /// externally assigned control, not from mClusterDpmHostsEditor.
      /// </summary>
      private Vmomi.Cluster.ConfigSpecEx BuildClusterReconfigSpec()
      {
         return new Vmomi.Cluster.ConfigSpecEx
         {
            DasVmConfigSpec = mVmAvailabilityEditor.BuildReconfigureSpec(mIncrementalUpdate),
            DrsVmConfigSpec = mVmAutomationEditor.BuildReconfigureSpec(mIncrementalUpdate),
            DasConfig = mClusterDasEditor.BuildReconfigureSpec(),
            DrsConfig = mClusterDrsEditor.BuildReconfigureSpec(),
            RulesSpec = mClusterRulesEditor.BuildReconfigureSpec(mIncrementalUpdate),
            DpmConfig = mClusterDpmEditor.BuildReconfigureSpec(),
            DpmHostConfigSpec = mClusterDPMHostEditor.BuildReconfigureSpec(),
            VmSwapPlacement = QuabeVia.Utils.TypeOps.ServerGivenEnumName(this.mSwapPlacementType)
         };
      }

      public IClusterDrsEditor ClusterDrsEditor
      {
         get { return this.mClusterDrsEditor; }
      }

      public IClusterDasEditor ClusterDasEditor
      {
         get { return this.mClusterDasEditor; }
      }

      public IClusterRulesEditor ClusterRulesEditor
      {
         get { return this.mClusterRulesEditor; }
      }

      public ITextField ClusterName
      {
         get
         {
            VpxDebug.Assert(null != this.mClusterName);
            return this.mClusterName;
         }
      }

      public Vm.ConfigInfo.SwapPlacementType SwapPlacement
      {
         get { return this.mSwapPlacementType; }
         set { this.mSwapPlacementType = value; }
      }

      public IVmAutomationEditor VmAutomationEditor
      {
         get { return this.mVmAutomationEditor; }
      }

      public IVmAvailabilityEditor VmAvailabilityEditor
      {
         get { return this.mVmAvailabilityEditor; }
      }

      public Vmomi.Cluster.ConfigInfoEx ClusterConfigInfo
      {
         get { return mClusterConfigInfo; }
      }

      /// <summary>
      /// Same host-by-host gathering as GetClusterVirtualMachineArray, returning a new array on
      /// each call so callers can change it without touching the list the per-VM editors received.
      /// </summary>
      public VirtualMachineArray GetClusterVMs()
      {
         Vmomi.VirtualMachineArray vmArray = new Vmomi.VirtualMachineArray();

         // We use Cluster API here in order to combine all VMs from all Hosts.
         HostSystemArray hostArray = mCluster.GetHost();
         foreach (HostSystem host in hostArray)
         {
            Vmomi.VirtualMachineArray vms = host.GetVm();
            foreach (Vmomi.VirtualMachine vm in vms)
            {
               vmArray.Append(vm);
            }
         }
         return vmArray;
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
            return this.mClusterDpmEditor;
         }
      }

      public IClusterDpmHostsEditor ClusterDpmHostsEditor
      {
         get
         {
            return this.mClusterDpmHostsEditor;
         }
      }
   }
}
