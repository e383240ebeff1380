using System;
using System.Windows.Forms;

using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterProperties.DRS
   {
   /// <summary>
   /// Model for the cluster power management settings.
   /// </summary>
   public interface IClusterDPMEditor
      {
      #region events
      /// <summary>
      /// Fired when automation level changed in Dpm.
      /// </summary>
      event EventHandler AutomationLevelChanged;
      #endregion

      #region properties
      /// <summary>
      /// Dmp agresiveness value.
      /// </summary>
      VpxClient.Common.ControlBinding.IEnum DPMRate
         {
         get;
         }

      /// <summary>
      /// DPM automation level.
      /// </summary>
      IEnum Automation
         {
         get;
         }
      #endregion

      }
   }
