/*
 * Builds per-VM DRS automation overrides for a cluster and turns them back into an array of
 * DrsVmConfigSpec updates. Attach creates one IVmAutomationOptionImpl per VM, keyed by Suid: first
 * from existing DrsVmConfigInfo entries, then with inherited null settings for each remaining VM
 * in the pool list. It also subscribes to the DRS editor's automation choice so
 * ClusterLevelChanged can be raised. Each option keeps a master clone and an editable clone of its
 * info, and BuildReconfigureSpec collects an add, edit or remove spec from each option that
 * returns one.
 */
using System;
using System.Collections.Generic;
using Vmomi.Cluster;
using Vmomi;
using VpxClient.Cluster.ClusterProperties.DRS;
using VpxClient.Common.ControlBinding;
using Vmomi.Option;
using VpxClient.Cluster.ClusterProperties.EVC;
using EVCMode = VpxClient.Cluster.ClusterProperties.EVC.EVCMode;
using QuabeVia.Utils;
using System.Collections;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   internal class IVmAutomationEditorImpl : IVmAutomationEditor
   {
      public IVmAutomationEditorImpl() {}

      /// <summary>
      /// Entries already in mDrsVmAutomationOptions are kept, so a later Attach only adds VMs whose
      /// Suid is not yet present.
      /// </summary>
      public void Attach(Dictionary<Vmomi.VirtualMachine, string> virtualMachines, DrsVmConfigInfoArray drsVmConfigInfoArray,
                         IClusterDrsEditor clusterDrsEditor, IClusterEVCEditor clusterEVCEditor)
      {
         VpxDebug.Assert(null != drsVmConfigInfoArray);

         if (mClusterDrsEditor != null)
         {
            // A fresh delegate unsubscribes the earlier one because delegate equality compares
            // target and method.
            mClusterDrsEditor.Automation.ChoiceChanged -= new EventHandler(Automation_ChoiceChanged);
         }

         mVirtualMachines = virtualMachines;
         mClusterDrsEditor = clusterDrsEditor;
         mEVCEditor = clusterEVCEditor;
         // clusterDrsEditor is dereferenced here, so Attach requires a non-null DRS editor.
         mClusterDrsEditor.Automation.ChoiceChanged += new EventHandler(Automation_ChoiceChanged);

         // first make a key from the drs vm config info
         foreach(DrsVmConfigInfo info in drsVmConfigInfoArray)
         {
            VirtualMachine VM = info.Key;
            string VmBeingMonitored = null;
            if (virtualMachines != null && virtualMachines.ContainsKey (VM))
            {
               VmBeingMonitored = virtualMachines[VM];
            }
            IVmAutomationOptionImpl opt = new IVmAutomationOptionImpl();
            // existingInfo true means the server already holds this entry, so its spec will be an
            // edit or a remove, never an add.
            opt.Initialize(info, VmBeingMonitored, true);
               if (!mDrsVmAutomationOptions.ContainsKey(VM.Suid))
            {
               mDrsVmAutomationOptions.Add(VM.Suid, opt);
            }
            else 
            {
               // On a duplicate Suid the first option is kept.
               VpxDebug.Assert(false, "drsVmConfigInfoArray duplicate" + VM.Suid.ToString());
            }
         }

         // then add from the resource pool VMs list because pool VM list can
         // include VM that doesn't have a key in drsVmInfoArray
         if (virtualMachines != null)
         {
            foreach (Vmomi.VirtualMachine vm in virtualMachines.Keys)
            {
               object vmKey = vm.Suid;
               string name = virtualMachines[vm];
               if (!mDrsVmAutomationOptions.ContainsKey(vmKey))
               {
                  IVmAutomationOptionImpl opt = new IVmAutomationOptionImpl();
                  DrsVmConfigInfo info = DrsVmConfigInfo.NewInstance();
                  info.Key = vm;
                  info.Enabled = null; // inherited from cluster
                  info.Behavior = null; // inherited from cluster
                  // existingInfo false makes any spec for this VM an add; untouched, it equals its
                  // master clone and is skipped in incremental mode.
                  opt.Initialize(info, name, false);
                  mDrsVmAutomationOptions.Add(vmKey, opt);
               }
            }
         }
      }

      public VpxClient.Common.ControlBinding.IBoolean AllowVMOverrides
      {
         get
         {
            // Returns null when Attach has not supplied a DRS editor.
            VpxDebug.Assert(null != mClusterDrsEditor, "No value for AllowVMOverrides because this IVmAutomationEditor was not initialized with a ClusterDrsEditor");
            if (null != mClusterDrsEditor)
            {
               return mClusterDrsEditor.AllowVMOverrides;
            }

            return null;
         }
      }

      public IVmFaultToleranceEditor FtEditor
      {
         get
         {
            return mFtEditor;
         }
         set
         {
            mFtEditor = value;
            RecomputeFTVmsPresence();
         }
      }
     
      /// <summary>
      /// True as soon as one VM is reported as FT; it is recomputed only when FtEditor is set, not
      /// by Attach.
      /// </summary>
      void RecomputeFTVmsPresence()
      {
         mFTVMsPresent = false;
         if (null != mFtEditor && null != mVirtualMachines)
         {
            foreach (Vmomi.VirtualMachine vm in mVirtualMachines.Keys)
            {
               if (mFtEditor.IsFtVm(vm))
               {
                  mFTVMsPresent = true;
                  break;
               }
            }
         }
      }

      //
      // Reconfigure spec support
      //
      public DrsVmConfigSpecArray BuildReconfigureSpec(bool incremental)
      {
         VpxDebug.Assert(null != mDrsVmAutomationOptions);
         DrsVmConfigSpecArray specArray = new DrsVmConfigSpecArray();

         // Hashtable order is unspecified, so spec order in the array is too.
         foreach (IVmAutomationOptionImpl opt in mDrsVmAutomationOptions.Values)
         {
            // A null spec means the option is unchanged in incremental mode.
            DrsVmConfigSpec spec = opt.BuildReconfigureSpec(incremental);
            if (null != spec)
            {
               specArray.Append(spec);
            }
         }
         return specArray;
      }

      public System.Collections.ICollection GetAutomationOptions()
      {
         // Returns the live option objects; setting DrsLevel on them changes what
         // BuildReconfigureSpec later emits.
         return mDrsVmAutomationOptions.Values;
      }

      // is a particular mode of EVC enabled
      public bool IsEVCEnabled()
      {
         if (null == mEVCEditor)
         {
            return false;
         }

         bool evcEnabled = false;
         // The EVC editor is re-initialized on every call; a mode selected as the target wins,
         // otherwise the configured mode is used, and EVC counts as enabled when that mode exists
         // and is not disabled.
         mEVCEditor.Initialize();
         EVCMode evcMode = null;
         if (mEVCEditor.ConfigToEVCMode == null || mEVCEditor.ConfigToEVCMode.SelectedItem == null)
         {
            evcMode = mEVCEditor.ConfiguredEVCMode;
         }
         else
         {
            evcMode = mEVCEditor.ConfigToEVCMode.SelectedItem as EVCMode;               
         }

         if (evcMode != null && evcMode.ConfiguredMode != EVCMode.Mode.disabled)
         {
            evcEnabled = true;
         }
         else
         {
            evcEnabled = false;
         }
         return evcEnabled;
      }

      // call only if attached to dr editor
      public DrsAutomation.Level ClusterVmDefaultLevel  {
         get {
            // The raw choice is cast straight to the DRS level enum.
            return (DrsAutomation.Level)mClusterDrsEditor.Automation.GetChoice();
         }
      }

      public bool FTVMsPresent
      {
         get 
         {
            return mFTVMsPresent;
         }
      }

      public event EventHandler ClusterLevelChanged;

      Hashtable mDrsVmAutomationOptions = new Hashtable();

      bool mFTVMsPresent;
      // virtual machine being configured
      Dictionary<Vmomi.VirtualMachine, string> mVirtualMachines;

      IVmFaultToleranceEditor mFtEditor;
      IClusterEVCEditor mEVCEditor;
      public IClusterDrsEditor mClusterDrsEditor;

      private void Automation_ChoiceChanged(object sender, EventArgs e)
      {
         if (ClusterLevelChanged != null)
         {
            // Re-raised with this editor as sender, so listeners need no reference to the DRS
            // editor.
            ClusterLevelChanged(this, System.EventArgs.Empty);
         }
      }
   }

   /// <summary>
   /// Wraps one VM's DrsVmConfigInfo: mMasterConfigInfo is the unchanged baseline, and
   /// mDrsVmConfigInfo is the copy that DrsLevel edits.
   /// </summary>
   internal class IVmAutomationOptionImpl : IVmAutomationOption
   {
      public IVmAutomationOptionImpl() {}

      public void Initialize(DrsVmConfigInfo drsVmConfigInfo, string vmName, bool existingInfo)
      {
         mExistingInfo = existingInfo;
         mVmName = vmName;
         // Separate clones, so edits to the working copy never reach the baseline or the caller's
         // object.
         mMasterConfigInfo = (DrsVmConfigInfo)drsVmConfigInfo.ValueClone();
         mDrsVmConfigInfo = (DrsVmConfigInfo)drsVmConfigInfo.ValueClone();
         if (null != drsVmConfigInfo.Key)
         {
            mVM = drsVmConfigInfo.Key;
            if (string.IsNullOrEmpty(vmName))
            {
               // With no name given, it is read from the VM's service inventory.
               mVmName = drsVmConfigInfo.Key.Service.Inventory.GetName(drsVmConfigInfo.Key);
            }
         }
      }

      public DrsVmConfigSpec BuildReconfigureSpec(bool incremental)
      {
         // In incremental mode an unchanged copy yields no spec; a full build always returns one.
         if (incremental && mMasterConfigInfo.IsEquivalent(mDrsVmConfigInfo))
         {
            // copy isn't different so no spec is required
            return null;
         }
         DrsVmConfigSpec spec = new DrsVmConfigSpec();
         spec.Info = (DrsVmConfigInfo)mDrsVmConfigInfo.ValueClone();
         if( mExistingInfo )
         {
            // A server entry whose Behavior is now null (inherit from cluster) is removed by key
            // with no Info; any other change to it is an edit.
            if( null == mDrsVmConfigInfo.Behavior ) 
            {
               spec.Operation_     = ArrayUpdateSpec.Operation.remove;
               spec.RemoveKey      = mDrsVmConfigInfo.Key;               
               spec.Info           = null;
            } 
            else
            {
               spec.Operation_ = ArrayUpdateSpec.Operation.edit;
            }
         }
         else // new info
         {
            // Entries created by Attach for VMs without server info are sent as adds.
            spec.Operation_ = ArrayUpdateSpec.Operation.add;
         }
         return spec;
      }

      public string VmName
      {
         get
         {
            if (mVmName == null)
            {
               return string.Empty;
            }
            return mVmName;
         }
      }

      public VirtualMachine VM
      {
         get
         {
            return mVM;
         }
      }

      public DrsAutomation.Level DrsLevel  
      {
         get
         {
            // The level is derived from both Behavior and Enabled, so a null Behavior gives the
            // inherited level.
            DrsAutomation.Level drsLevel = DrsAutomation.EnumFromDrsBehavior(mDrsVmConfigInfo.Behavior, mDrsVmConfigInfo.Enabled);
            return drsLevel;
         }
         set
         {
            VpxDebug.Assert(null != mDrsVmConfigInfo);
            if (null != mDrsVmConfigInfo)
            {
               bool? enabledState = mDrsVmConfigInfo.Enabled;
               // Disabled only sets Enabled to false and keeps Behavior, so an existing entry
               // becomes an edit, not a remove.
               if (DrsAutomation.Level.Disabled != value)
               {
                  // EnumToDrsBehavior may change enabledState through ref, which is why it is
                  // written back.
                  mDrsVmConfigInfo.Behavior = DrsAutomation.EnumToDrsBehavior(value, ref enabledState);
                  mDrsVmConfigInfo.Enabled = enabledState;
               }
               else 
               {
                  mDrsVmConfigInfo.Enabled = false;
               }
            }
         }

      }

      // drs config vm info key, vm name and VM
      bool mExistingInfo;
      DrsVmConfigInfo mMasterConfigInfo;
      DrsVmConfigInfo mDrsVmConfigInfo;
      string mVmName;
      VirtualMachine mVM;
   }
}
