/*
 * Holds a cluster's HA (DAS) settings as bindable controls, loads them from a DasConfigInfo, and
 * turns them back into a DasConfigInfo for the server. Initialize copies each field the server
 * supplied into its control and clears the control's Modified flag, so only later edits count as
 * changes. BuildReconfigureSpec and BuildConfigureSpec both go through BuildSpec: the first sends
 * only modified fields, the second sends them all. Call Initialize with a non-null config before
 * building a spec, because BuildSpec reads mVMMonitoringSettings and mHeartbeatDatastores, which
 * only Initialize (or the datastore setter) creates.
 */
using System;
using System.Collections.Generic;
using VpxClient.Cluster.ClusterProperties.DRS;
using Vmomi.Cluster;
using Vmomi.Option;
using VpxClient.Common;
using VpxClient.Common.ControlBinding;
using QuabeVia.Utils;
using Vmomi;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// The public properties hand out the control objects themselves, so UI bindings edit this
   /// editor's state directly and set the Modified flags that BuildSpec later reads.
   /// </summary>
   internal class IClusterDasEditorImpl : IClusterDasEditor
   {
      public IClusterDasEditorImpl() {}


      // Options
      static string ENABLED = "enabled";
      /// <summary>
      /// Only ENABLED is ever compared: Initialize turns a monitoring checkbox on only for that
      /// exact string, so any other non-empty server value reads as off.
      /// </summary>
      static string DISABLED = "disabled";




      /// <summary>
      /// With a null host map, failover hosts loaded by Initialize get null display names.
      /// </summary>
      public void Initialize(DasConfigInfo info)
      {
         Initialize(info, null, null);
      }

      public void Initialize(
         DasConfigInfo info,
         Vmomi.ClusterComputeResource cluster,
         Dictionary<Vmomi.HostSystem, string> hosts)
      {
         VpxDebug.Assert(null != info);

         // save the list for reconfig spec
         mAllHosts = hosts;

         // A null info skips the whole block, leaving every control at its field default and
         // mVMMonitoringSettings and mHeartbeatDatastores null.
         if (info != null)
         {
            // Initialize the UI bits with the data from the virtual infrastructure

            // service section
            if (info.Enabled != null)
            {
               // The cast unwraps a nullable already checked for null; clearing Modified makes the
               // loaded value the baseline, so BuildReconfigureSpec does not resend it.
               mEnableService.State = (bool)info.Enabled;
               mEnableService.Modified = false;
            }

            if (info.AdmissionControlEnabled != null)
            {
               mAdmissionControlEnabled.State = (bool)info.AdmissionControlEnabled;
               mAdmissionControlEnabled.Modified = false;
            }

            // Admission control policy
            if (info.AdmissionControlPolicy is FailoverLevelAdmissionControlPolicy)
            {
               // The policy's runtime type picks the index; a null or unrecognised policy falls
               // back to POLICY_DEFAULT (failover level), and a later configure spec would then
               // send a failover-level policy.
               mAdmissionControlPolicy.State = POLICY_FAILOVER_LEVEL_IDX;
            }
            else if (info.AdmissionControlPolicy is FailoverResourcesAdmissionControlPolicy)
            {
               mAdmissionControlPolicy.State = POLICY_CLUSTER_PERCENTAGE_IDX;
            }
            else if (info.AdmissionControlPolicy is FailoverHostAdmissionControlPolicy)
            {
               mAdmissionControlPolicy.State = POLICY_FAILOVER_HOST_IDX;
            }
            else 
            {
               // Something wrong
               mAdmissionControlPolicy.State = POLICY_DEFAULT;
            }
            mAdmissionControlPolicy.Modified = false;

            // State was just set to one of the three indices above, so the matching case reads
            // that policy's values.
            switch (mAdmissionControlPolicy.State)
            {
            case POLICY_FAILOVER_LEVEL_IDX:
               FailoverLevelAdmissionControlPolicy levelPolicy = info.AdmissionControlPolicy as FailoverLevelAdmissionControlPolicy;
               if (levelPolicy != null)
               {
                  mFailoverLevel.Value = levelPolicy.FailoverLevel;
                  mFailoverLevel.Modified = false;
               }
               else if (info.FailoverLevel != null)
               {
                  // Reached when the policy was null or of an unknown type and the index
                  // defaulted, so the level falls back to the top-level FailoverLevel field when
                  // present.
                  mFailoverLevel.Value = (int)info.FailoverLevel;
                  mFailoverLevel.Modified = false;
               }
               break;
            case POLICY_CLUSTER_PERCENTAGE_IDX:
               FailoverResourcesAdmissionControlPolicy clusterPercentagePolicy = 
                  info.AdmissionControlPolicy as FailoverResourcesAdmissionControlPolicy;
               if (clusterPercentagePolicy != null)
               {
                  mFailoverClusterPercentageCpu.Value = clusterPercentagePolicy.CpuFailoverResourcesPercent;
                  mFailoverClusterPercentageCpu.Modified = false;
                  mFailoverClusterPercentageMemory.Value = clusterPercentagePolicy.MemoryFailoverResourcesPercent;
                  mFailoverClusterPercentageMemory.Modified = false;
               }
               break;
            case POLICY_FAILOVER_HOST_IDX:
               FailoverHostAdmissionControlPolicy hostPolicy = info.AdmissionControlPolicy as FailoverHostAdmissionControlPolicy;
               // With an empty host list nothing is loaded and mFailoverHostsMofified keeps its
               // initial true, so BuildSpec will emit a null admission control policy for this
               // index.
               if (hostPolicy != null && hostPolicy.FailoverHosts.Count > 0)
               {
                  mFailoverHosts = new Dictionary<HostSystem, string>();
                  foreach (HostSystem host in hostPolicy.FailoverHosts)
                  {
                     // Add throws on a repeated host, and the mAllHosts indexer throws
                     // KeyNotFoundException for a failover host missing from a non-null map.
                     mFailoverHosts.Add(host, mAllHosts != null ? mAllHosts[host] : null);
                  }
                  mFailoverHostsMofified = false;
               }
               break;
            default:
               VpxDebug.Assert(false);
               break;
            }
            

            // VM settings
            if (info.DefaultVmSettings != null)
            {               
               // The disabled priority is left out of the choices, so the user can pick only
               // active priorities; SelectedItem is the display string mapped from the server
               // value by VcVal.
               string[] choices = DasPrioritiesLookup.Priorities.ValuesArray();
               string disabledStr = DasPrioritiesLookup.Priorities.Val(DasVmSettings.RestartPriority.disabled);
               foreach (string s in choices)
               {
                  if (s != disabledStr)
                  {
                     mRestartPriorty.Add(s);
                  }
               }
               mRestartPriorty.SelectedItem = DasPrioritiesLookup.Priorities.VcVal(info.DefaultVmSettings.RestartPriority_);

               string[] isolationResChoices = DasResponseLookup.Response.ValuesArray();
               // For isolation response the value left out of the choices is none.
               disabledStr = DasResponseLookup.Response.Val(DasVmSettings.IsolationResponse.none);
               foreach (string s in isolationResChoices)
               {
                  if (s != disabledStr)
                  {
                     mIsolationResponse.Add(s);
                  }
               }
               mIsolationResponse.SelectedItem = DasResponseLookup.Response.VcVal(info.DefaultVmSettings.IsolationResponse_);
            }

            // Advanced options
            if (info.Option != null)
            {
               // Two separate clones: mDasAdvancesOptions is the working copy behind
               // AdvancedOptions, mInitialDasAdvancedOptions the untouched baseline that
               // SetAdvancedOptions checks keys against.
               mDasAdvancesOptions = info.Option.ValueClone() as OptionValueArray;

               // Store a copy of the initial advanced options so we can later
               // decide if it is worth posting advanced options in the reconfigure spec
               mInitialDasAdvancedOptions = 
                  (OptionValueArray)mDasAdvancesOptions.ValueClone();
            }

            // Host monitoring running
            if (!string.IsNullOrEmpty(info.HostMonitoring))
            {
               mHostMonitoringRunning.State = info.HostMonitoring.Equals(ENABLED);
            }
            // VM monitoring running
            if (!string.IsNullOrEmpty(info.VmMonitoring))
            {
               // The same ReleaseFeatures flag decides in BuildSpec which control supplies
               // VmMonitoring, so the list control and the checkbox are never both used.
               if (ReleaseFeatures.VmMonitoringImprovements)
               {
                  string[] availableVmMonitoringStateStr = DasVmMonitoringStateLookup.State.ValuesArray();

                  foreach (string vmMonitoringState in availableVmMonitoringStateStr)
                  {
                     mVmAppMonitoringRunning.Add(vmMonitoringState);
                  }

                  mVmAppMonitoringRunning.SelectedItem = DasVmMonitoringStateLookup.State.VcVal(info.VmMonitoring);
               }
               else
               {
                  mVMMonitoringRunning.State = info.VmMonitoring.Equals(ENABLED);
               }
            }

            // VM Monitoring Sensitivity
            mVMMonitoringSettings = new VmMonitoringSettings(VmMonitoringSettings.Mode.PerCluster);
            // Monitoring settings come from DefaultVmSettings when the server supplies them,
            // otherwise they are parsed from the advanced options.
            VmToolsMonitoringSettings vmMonitoringAdvancedOptions = null;
            if (info.DefaultVmSettings != null)
            {
               vmMonitoringAdvancedOptions = info.DefaultVmSettings.VmToolsMonitoringSettings;
            }
            if (vmMonitoringAdvancedOptions != null)
            {
               //for vSphere 4.0 and above
               mVMMonitoringSettings.Populate(vmMonitoringAdvancedOptions);
            }
            else
            {
               // If info.Option was null this reads the empty array the field was constructed
               // with.
               mVMMonitoringSettings.Populate(mDasAdvancesOptions);
            }

            // Heartbeat Datastores
            mHeartbeatDatastores = new DatastoreArray();
            // Copied element by element, so later appends to mHeartbeatDatastores do not change
            // info's array.
            if (info.HeartbeatDatastore != null)
            {
               foreach (Datastore d in info.HeartbeatDatastore)
               {
                  mHeartbeatDatastores.Append(d);
               }
            }

            // HB Datastore Candidate Policy
            if (!string.IsNullOrEmpty(info.HBDatastoreCandidatePolicy))
            {
               // When the server sends no policy, the field keeps its
               // allFeasibleDsWithUserPreference default and the flag stays false, so BuildSpec
               // omits it.
               mHBDatastoreCandidatePolicy = info.HBDatastoreCandidatePolicy;
               mHBDatastoreCandidatePolicyModified = false;
            }
         }
      }

      /// <summary>
      /// Refills the working options with a filtered clone: an option is kept if it has a non-empty
      /// value or if its key was among the initial options. Example: initial {a=1}, incoming {a="",
      /// b=""} keeps a (so the cleared value is sent) and drops b.
      /// </summary>
      private void SetAdvancedOptions(OptionValueArray advancedOptions)
      {
         // The framework will clone when appending.
         OptionValueArray optionsClone = 
            (OptionValueArray)advancedOptions.ValueClone();

         // AdvancedOptions returns mDasAdvancesOptions, so this clears and refills that array in
         // place and holders of the reference see the new contents.
         AdvancedOptions.Clear();
         foreach(OptionValue option in optionsClone)
         {
            string value = (null==option.Value) ? null : option.Value.ToString();

            // FindOption returns null when mInitialDasAdvancedOptions is null (the server sent no
            // options), so then only non-empty options survive.
            if (!string.IsNullOrEmpty(value) || FindOption(option.Key, mInitialDasAdvancedOptions) != null)
            {
               AdvancedOptions.Append(option);
            }
         }
      }

      //
      // Reconfigure spec builder
      //
      private DasConfigInfo BuildSpec(bool includeAll)
      {
         // Each field is set only when its control is Modified or includeAll is true, so in a
         // reconfigure spec an unset field means unchanged; DefaultVmSettings is created
         // unconditionally and later always receives tools monitoring settings.
         DasConfigInfo spec = new DasConfigInfo();

         // DasVmSettings may not be accessible by user though it is required as configure spec
         // For more details see defect 858600: EC0080:60173

         // Build empty vm settings
         spec.DefaultVmSettings = new DasVmSettings();

         // service
         if (mAdmissionControlEnabled.Modified || includeAll)
         {
            spec.AdmissionControlEnabled = mAdmissionControlEnabled.State;
         }

         if (mEnableService.Modified || includeAll)
         {
            spec.Enabled = mEnableService.State;
         }

         // A policy is rebuilt when the choice itself or any value of the chosen policy changed;
         // values of the policies not selected are ignored.
         switch (mAdmissionControlPolicy.State)
         {
         case POLICY_FAILOVER_LEVEL_IDX:
            if (mAdmissionControlPolicy.Modified || mFailoverLevel.Modified || includeAll)
            {
               FailoverLevelAdmissionControlPolicy levelPolicy = new FailoverLevelAdmissionControlPolicy();
               levelPolicy.FailoverLevel = mFailoverLevel.Value;
               spec.AdmissionControlPolicy = levelPolicy;
            }
            break;
         case POLICY_CLUSTER_PERCENTAGE_IDX:
            if (mAdmissionControlPolicy.Modified || mFailoverClusterPercentageCpu.Modified ||
               mFailoverClusterPercentageMemory.Modified || includeAll)
            {
               FailoverResourcesAdmissionControlPolicy clusterPercentagePolicy = 
                  new FailoverResourcesAdmissionControlPolicy();
               clusterPercentagePolicy.CpuFailoverResourcesPercent = mFailoverClusterPercentageCpu.Value;
               clusterPercentagePolicy.MemoryFailoverResourcesPercent = mFailoverClusterPercentageMemory.Value;
               spec.AdmissionControlPolicy = clusterPercentagePolicy;
            }
            break;
         case POLICY_FAILOVER_HOST_IDX:
            if (mAdmissionControlPolicy.Modified || mFailoverHostsMofified || includeAll)
            {
               // With no hosts chosen the policy is set to null rather than to an empty host list.
               if (mFailoverHosts != null && mFailoverHosts.Count > 0)
               {
                  FailoverHostAdmissionControlPolicy hostPolicy = new FailoverHostAdmissionControlPolicy();
                  hostPolicy.FailoverHosts = new HostSystemArray();
                  foreach (HostSystem h in mFailoverHosts.Keys)
                  {
                     hostPolicy.FailoverHosts.Append(h);
                  }
                  spec.AdmissionControlPolicy = hostPolicy;
               }
               else
               {
                  spec.AdmissionControlPolicy = null;
               }
            }
            break;
         default:
            VpxDebug.Assert(false);
            break;
         }

         // vm
         if (mRestartPriorty.Modified || includeAll)
         {
            // SelectedItem holds the display string; VcKey maps it back to the server name, the
            // inverse of the VcVal used in Initialize.
            string val = (string)mRestartPriorty.SelectedItem;
            VpxDebug.Assert (null != val);
            spec.DefaultVmSettings.RestartPriority_ = 
               (string)DasPrioritiesLookup.Priorities.VcKey(val);
         }

         if (mIsolationResponse.Modified || includeAll)
         {
            string val = (string)mIsolationResponse.SelectedItem;
            VpxDebug.Assert(null != val);
            spec.DefaultVmSettings.IsolationResponse_ = 
               (string)DasResponseLookup.Response.VcKey(val);
         }

         // HA Monitoring
         if( mHostMonitoringRunning.Modified || includeAll)
         {
            if (mHostMonitoringRunning.State)
            {
               spec.HostMonitoring = ENABLED;
            }
            else
            {
               spec.HostMonitoring = DISABLED;
            }
         }

         // VM Monitoring
         if (ReleaseFeatures.VmMonitoringImprovements)
         {
            // Mirrors Initialize: with the feature on, the selected state's server key is sent;
            // otherwise the checkbox becomes ENABLED or DISABLED.
            if (mVmAppMonitoringRunning.Modified || includeAll)
            {
               string val = (string)mVmAppMonitoringRunning.SelectedItem;
               VpxDebug.Assert(null != val);
               spec.VmMonitoring = (string)DasVmMonitoringStateLookup.State.VcKey(val);
            }
         }
         else if (mVMMonitoringRunning.Modified || includeAll)
         {
            if (mVMMonitoringRunning.State)
            {
               spec.VmMonitoring = ENABLED;
            }
            else
            {
               spec.VmMonitoring = DISABLED;
            }
         }


         // advanced options
         spec.Option =
            (OptionValueArray)mDasAdvancesOptions.ValueClone();

         // Advanced options (cloned above) and tools monitoring settings go into every spec,
         // changed or not; this check always passes because DefaultVmSettings was created at the
         // top.
         if (spec.DefaultVmSettings != null)
         {
            spec.DefaultVmSettings.VmToolsMonitoringSettings = mVMMonitoringSettings.Persist();
         }

         // Heartbeat Datastores
         spec.HeartbeatDatastore = new DatastoreArray();
         // Heartbeat datastores are also sent in every spec; iterating requires that Initialize or
         // the setter provided an array.
         foreach (Datastore d in mHeartbeatDatastores)
         {
            spec.HeartbeatDatastore.Append(d);
         }

         // HB Datastore Candidate Policy
         if (mHBDatastoreCandidatePolicyModified)
         {
            // Unlike the other fields, includeAll does not force this; it is sent only after the
            // HBDatastoreCandidatePolicy setter has run.
            spec.HBDatastoreCandidatePolicy = mHBDatastoreCandidatePolicy;
         }

         return spec;
      }

      /// <summary>
      /// Linear scan comparing keys with string ==; returns the first match, or null when none
      /// matches or the array is null.
      /// </summary>
      private static OptionValue FindOption(string key, OptionValueArray options)
      {
         if (options == null)
         {
            return null;
         }

         foreach(OptionValue option in options)
         {
            if (key == option.Key)
            {
               return option;
            }
         }
         return null;
      }


      // Interface
      public IBoolean EnableService
      {
         get
         {
            return mEnableService;
         }
      }

      // Service license
      public bool IsLicensed()
      {
         return mServiceLicensed;
      }

      public IEnum AdmissionControlPolicy
      {
         get
         {
            return mAdmissionControlPolicy;
         }
      }

      public INumericalField FailoverLevel
      {
         get
         {
            return mFailoverLevel;
         }
      }

      public INumericalField FailoverClusterPercentageCpu
      {
         get
         {
            return mFailoverClusterPercentageCpu;
         }
      }

      public INumericalField FailoverClusterPercentageMemory
      {
         get
         {
            return mFailoverClusterPercentageMemory;
         }
      }

      public ISingleSelection RestartPriority
      {
         get
         {
            return mRestartPriorty;
         }
      }

      public ISingleSelection IsolationResponse
      {
         get
         {
            return mIsolationResponse;
         }
      }

      public IBoolean AdmissionControlEnabled
      {
         get
         {
            return mAdmissionControlEnabled;
         }
      }

      /// <summary>
      /// The getter returns the live working array; the setter never swaps the reference but
      /// filters the given values into it through SetAdvancedOptions.
      /// </summary>
      public OptionValueArray AdvancedOptions
      {
         get
         {
            return mDasAdvancesOptions;
         }
         set
         {
            SetAdvancedOptions(value);
         }
      }

      public IBoolean VMMonitoringRunning
      {
         get
         {
            return mVMMonitoringRunning;
         }
      }

      public IBoolean HostMonitoringRunning
      {
         get
         {
            return mHostMonitoringRunning;
         }
      }

      public VmMonitoringSettings VMMonitoringSettings
      {
         get
         {
            return mVMMonitoringSettings;
         }
      }

      public ISingleSelection VmAppMonitoringRunning
      {
         get
         {
            return mVmAppMonitoringRunning;
         }
      }

      //
      // Reconfigure spec builder
      //
      public DasConfigInfo BuildReconfigureSpec()
      {
         // Incremental form: only modified fields, plus the always-sent options, monitoring
         // settings and heartbeat datastores.
         return BuildSpec(false);
      }

      //
      // Configure spec - includes everything
      //
      public DasConfigInfo BuildConfigureSpec()
      {
         return BuildSpec(true);
      }

      // host list
      public Dictionary<Vmomi.HostSystem, string> AllHosts
      {
         get
         {
            return mAllHosts;
         }
      }

      /// <summary>
      /// Setting marks the hosts modified, so BuildSpec builds a failover-host policy from the
      /// keys; the string values are display names and are not sent.
      /// </summary>
      public Dictionary<Vmomi.HostSystem, string> FailoverHosts
      {
         set
         {
            mFailoverHosts = value;
            mFailoverHostsMofified = true;
         }
         get
         {
            return mFailoverHosts;
         }
      }

      public DatastoreArray HeartbeatDatastores
      {
         get
         {
            return mHeartbeatDatastores;
         }
         set
         {
            // No modified flag is kept here, because BuildSpec copies the heartbeat datastores
            // into every spec.
            mHeartbeatDatastores = value;
         }
      }

      public string HBDatastoreCandidatePolicy
      {
         get
         {
            return mHBDatastoreCandidatePolicy;
         }
         set
         {
            mHBDatastoreCandidatePolicy = value;
            // Setting the policy is the only way to get it into a spec.
            mHBDatastoreCandidatePolicyModified = true;
         }
      }

      // service state

      IBooleanImpl mEnableService = new IBooleanImpl(true);
      /// <summary>
      /// Both start true and keep that until Initialize reads the server's values.
      /// </summary>
      IBooleanImpl mAdmissionControlEnabled = new IBooleanImpl(true);

      // admission control policy
      const int POLICY_FAILOVER_LEVEL_IDX = 0;
      const int POLICY_CLUSTER_PERCENTAGE_IDX = 1;
      /// <summary>
      /// Indices stored in mAdmissionControlPolicy; Initialize and BuildSpec both switch on them.
      /// </summary>
      const int POLICY_FAILOVER_HOST_IDX = 2;

      // Max Number of failover hosts HA supports
      const int POLICY_FAILOVER_HOST_LIMIT = 31;

      /// <summary>
      /// Used when the server's policy is null or of an unknown type.
      /// </summary>
      const int POLICY_DEFAULT = POLICY_FAILOVER_LEVEL_IDX;
      private bool mServiceLicensed = true;

      // host and vm monitoring statuses
      IBooleanImpl mHostMonitoringRunning = new IBooleanImpl(true);
      IBooleanImpl mVMMonitoringRunning = new IBooleanImpl(true);

      SimpleSingleSelection mVmAppMonitoringRunning = new SimpleSingleSelection(typeof(System.String));
      
      // advanced options
      private OptionValueArray mInitialDasAdvancedOptions = null;
      OptionValueArray mDasAdvancesOptions = new OptionValueArray();

      // Vm monitoring settings
      VmMonitoringSettings mVMMonitoringSettings = null;

      IEnumImpl mAdmissionControlPolicy = new IEnumImpl(POLICY_DEFAULT);
      /// <summary>
      /// The failover-level field is bounded by POLICY_FAILOVER_HOST_LIMIT; the CPU and memory
      /// percentages are built with 25, 0 and 100.
      /// </summary>
      NumericalField mFailoverLevel = new NumericalField(1, 1, POLICY_FAILOVER_HOST_LIMIT);
      NumericalField mFailoverClusterPercentageCpu = new NumericalField(25, 0, 100);
      NumericalField mFailoverClusterPercentageMemory = new NumericalField(25, 0, 100);
      SimpleSingleSelection mRestartPriorty = new SimpleSingleSelection(typeof(string));
      SimpleSingleSelection mIsolationResponse = new SimpleSingleSelection(typeof(string));

      Dictionary<HostSystem, string> mAllHosts;
      Dictionary<HostSystem, string> mFailoverHosts;
      /// <summary>
      /// Starts true, so a host list that Initialize never loaded is treated as changed.
      /// </summary>
      bool mFailoverHostsMofified = true;

      DatastoreArray mHeartbeatDatastores;
      /// <summary>
      /// Default policy name, kept when the server supplies none.
      /// </summary>
      string mHBDatastoreCandidatePolicy = TypeOps.ServerGivenEnumName(
                                                DasConfigInfo.HBDatastoreCandidate.allFeasibleDsWithUserPreference);

      /// <summary>
      /// Defaults to false; only the HBDatastoreCandidatePolicy setter sets it.
      /// </summary>
      bool mHBDatastoreCandidatePolicyModified;
   }
}
