using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VpxClient.Common.ControlBinding;
using VpxClient.Admin;
using Vmomi;
using Vmomi.Cluster;
using Vmomi.Option;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// Passes the fault tolerance editor and machine list to whoever asked for them.
   /// </summary>
   public delegate void FtEditorRetrieveDelegate(IVmFaultToleranceEditor ftEditor, VirtualMachineArray vmArray);

   /// <summary>
   /// Model for the cluster availability settings being edited; exposes bound controls and builds
   /// the config specs.
   /// </summary>
   public interface IClusterDasEditor
   {
      /// <summary>
      /// The HA enabled checkbox.
      /// </summary>
      IBoolean EnableService
      {
         get;
      }

      /// <summary>
      /// Returns true if the current license covers all of the cluster's hosts.
      /// </summary>
      /// <returns></returns>
      bool IsLicensed();

      /// <summary>
      /// Enum control for the AdmissionControlPolicy
      /// </summary>
      IEnum AdmissionControlPolicy
      {
         get;
      }

      /// <summary>
      /// Numeric control for the ClusterFailoverLevel
      /// </summary>
      INumericalField FailoverLevel
      {
         // The failover level and the two percentage fields each go with a different admission
         // control policy.
         get;
      }

      /// <summary>
      /// Numeric control for FailoverClusterPercentageCpu
      /// </summary>
      INumericalField FailoverClusterPercentageCpu
      {
         get;
      }

      /// <summary>
      /// Numeric control for FailoverClusterPercentageMemory
      /// </summary>
      INumericalField FailoverClusterPercentageMemory
      {
         get;
      }

      /// <summary>
      /// Selection control for the DefaultVMRestartPriority
      /// </summary>
      ISingleSelection RestartPriority
      {
         get;
      }

      /// <summary>
      /// Selection control for the isolation response
      /// </summary>
      ISingleSelection IsolationResponse
      {
         get;
      }

      /// <summary>
      /// Checkbox for the AdmissionControlEnabled
      /// </summary>
      IBoolean AdmissionControlEnabled
      {
         get;
      }

      /// <summary>
      /// Get/set dictionary of advanced options.
      /// </summary>
      OptionValueArray AdvancedOptions
      {
         // Setting replaces the whole option list rather than merging entries.
         get;
         set;
      }

      /// <summary>
      /// VM Monitoring enabled checkbox.
      /// Checked to enable VM monitoring
      /// </summary>
      IBoolean VMMonitoringRunning
      {
         get;
      }


      /// <summary>
      /// App Monitoring selected page.
      /// </summary>
      ISingleSelection VmAppMonitoringRunning
      {
         get;
      }

      /// <summary>
      /// Host monitoring enabled checkbox.
      /// </summary>
      IBoolean HostMonitoringRunning
      {
         get;
      }

      /// <summary>
      /// Retrieves the monitoring settings from the Monitoring tab.
      /// </summary>
      VmMonitoringSettings VMMonitoringSettings
      {
         get;
      }

      /// <summary>
      /// Builds a DasConfigInfo for the current settings to be applied at CCR creation.
      /// </summary>
      /// <returns></returns>
      DasConfigInfo BuildConfigureSpec();

      /// <summary>
      /// Builds a DasConfigInfo for the current settings to be applied at reconfiguration.
      /// </summary>
      /// <returns></returns>
      DasConfigInfo BuildReconfigureSpec();

      /// <summary>
      /// Returns all hosts of the current cluster in a dictionary of host/hostName.
      /// </summary>
      Dictionary<HostSystem, string> AllHosts
      {
         // Maps each host to its display name.
         get;
      }

      /// <summary>
      /// Set of all hosts to declare failover candidates.
      /// </summary>
      Dictionary<HostSystem, string> FailoverHosts
      {
         // Subset of AllHosts chosen as failover hosts, keyed the same way.
         get;
         set;
      }

      /// <summary>
      /// Heartbeat datastores.
      /// </summary>
      DatastoreArray HeartbeatDatastores
      {
         get;
         set;
      }

      /// <summary>
      /// Heartbeat datastore candidate policy.
      /// </summary>
      string HBDatastoreCandidatePolicy
      {
         // Policy name that says how heartbeat datastores are chosen from the candidates.
         get;
         set;
      }
   }

}
