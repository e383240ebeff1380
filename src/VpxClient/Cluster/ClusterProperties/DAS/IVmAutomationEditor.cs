using System;
using System.Collections;
using System.Windows.Forms;

using Vmomi;

using VpxClient.Common.ControlBinding;
using static VpxClient.Cluster.ClusterProperties.DRS.DrsAutomation;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// Model for per-machine automation settings in cluster properties.
   /// </summary>
   interface IVmAutomationEditor
   {
      /// <summary>
      /// Gets the collection of VMOptions.
      /// </summary>
      ICollection GetAutomationOptions();

      /// <summary>
      /// Tells the caller, whether the cluster has EVC enabled.
      /// </summary>
      /// <returns></returns>
      bool IsEVCEnabled();

      /// <summary>
      /// Fired when the cluster automation level changes.
      /// </summary>
      event EventHandler ClusterLevelChanged;

      /// <summary>
      /// The currently selected cluster default level.
      /// </summary>
      Level ClusterVmDefaultLevel
      {
         // Level that machines without their own override take.
         get;
      }

      /// <summary>
      /// Whether fault tolerant VMs are present.
      /// </summary>
      bool FTVMsPresent
      {
         // Presence of fault tolerant machines limits what automation can be set for them.
         get;
      }

      /// <summary>
      /// CheckBox for allowing VM settings to override cluster settings.
      /// </summary>
      IBoolean AllowVMOverrides
      {
         get;
      }

      IVmFaultToleranceEditor FtEditor
      {
         get; 
      }
   }
}
