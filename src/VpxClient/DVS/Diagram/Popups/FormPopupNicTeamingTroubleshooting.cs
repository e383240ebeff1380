/*
 * Shows a popup of warnings and info messages about IP-hash load balancing, driven by a
 * LoadBalancingValidationResult. The constructor substitutes an empty result when given null, so
 * Init never reads through a null reference. The result type holds three settable flags, and its
 * other properties are derived from them, mostly from IsLoadBalancingEnabled alone.
 */
using System.Windows.Forms;
using Vmomi.Dvs;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.DVS;
using VpxClient.Common.Util;

namespace VpxClient.DVS.Diagram.Popups
{
   public partial class FormPopupNicTeamingTroubleshooting : FormPopupProperties
   {
      private readonly LoadBalancingValidationResult mLoadBalancingValidationResult;

      public FormPopupNicTeamingTroubleshooting()
      {
         InitializeComponent();
      }

      public FormPopupNicTeamingTroubleshooting(Control invokedFromControl, LoadBalancingValidationResult loadBalancingValidationResult)
         : base(invokedFromControl)
      {
         InitializeComponent();

         HeaderText = Resource.GetString("DVS.NicTeamingTroubleshooting.Title");

         VpxDebug.Assert(loadBalancingValidationResult != null, "Load Balancing validation result expexted, but not set");

         // A fresh result has every flag false, so Init adds no message and the popup shows only
         // its header.
         if (loadBalancingValidationResult != null)
         {
            mLoadBalancingValidationResult = loadBalancingValidationResult;
         }
         else
         {
            mLoadBalancingValidationResult = new LoadBalancingValidationResult();
         }

         Init();
      }

      private void Init()
      {
         // When load balancing is off, nothing is added even if the warning flags are set.
         if (mLoadBalancingValidationResult.IsLoadBalancingEnabled)
         {
            // The combined case is tested first, so two set flags give one joint message instead
            // of two: beacon probing true and standby uplink true adds only the combined string.
            if (mLoadBalancingValidationResult.ShowIpHashBeaconProbingWarning &&
              mLoadBalancingValidationResult.ShowIpHashStandbyUplinkWarning)
            {
               AddWarningMessage(Resource.GetString("DVS.NicTeamingTroubleshooting.Warning.IPHash.BeaconProbingEnabledAndStandbyLinkPresent"));
            }
            else if (mLoadBalancingValidationResult.ShowIpHashBeaconProbingWarning)
            {
               AddWarningMessage(Resource.GetString("DVS.NicTeamingTroubleshooting.Warning.IPHash.BeaconProbingEnabled"));
            }
            else if (mLoadBalancingValidationResult.ShowIpHashStandbyUplinkWarning)
            {
               AddWarningMessage(Resource.GetString("DVS.NicTeamingTroubleshooting.Warning.IPHash.StandbyLinkPresent"));
            }

            // Both info flags equal IsLoadBalancingEnabled, so inside this branch both info
            // messages are always added, after any warning.
            if (mLoadBalancingValidationResult.ShowIpHashEtherChannelRequiredInfo)
            {
               AddInfoMessage(Resource.GetString("DVS.NicTeamingTroubleshooting.Info.IPHash.EtherchannelRequired"));
            }

            if (mLoadBalancingValidationResult.ShowIpHashHomogenousConfigRequiredInfo)
            {
               AddInfoMessage(Resource.GetString("DVS.NicTeamingTroubleshooting.Info.IPHash.HomogenousConfigRequired"));
            }
         }
      }
   }

   /// <summary>
   /// Callers set the three public fields; the get-only properties are recomputed from them on each
   /// read.
   /// </summary>
   public class LoadBalancingValidationResult
   {
      public bool IsLoadBalancingEnabled;
      public bool ShowIpHashBeaconProbingWarning;
      public bool ShowIpHashStandbyUplinkWarning;

      public bool ValidationPassed
      {
         get
         {
            // True whenever load balancing is disabled, as no warning applies then.
            return !IsLoadBalancingEnabled || 
               !(ShowIpHashBeaconProbingWarning || ShowIpHashStandbyUplinkWarning);
         }
      }

      public bool ShowIpHashEtherChannelRequiredInfo
      {
         get
         {
            return IsLoadBalancingEnabled;
         }
      }

      public bool ShowIpHashHomogenousConfigRequiredInfo
      {
         get
         {
            return IsLoadBalancingEnabled;
         }
      }
   }
}
