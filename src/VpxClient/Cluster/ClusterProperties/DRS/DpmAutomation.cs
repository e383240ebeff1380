using System;
using Vmomi.Cluster;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
   /// <summary>
   /// Supporting functions for calculating the DpmAutomation "Level" from
   /// the (DefaultDpmBehavior, Enabled) theory in DpmConfigInfo.
   /// </summary>
   public class DpmAutomation
   {
      /// <summary>
      /// Levels of Automation we want to show to the customer.
      /// </summary>
      public enum Level
      {
         /// <summary>
         /// Values are cast to and from int as the IEnum state, so the order here is the stored
         /// state and must not change.
         /// </summary>
         Manual = 0,
         Automated,
         Disabled,
         Default
      };

      /// <summary>
      /// Method converts DpmConfigInfo theory into Automation Level
      /// </summary>
      /// <param name="behavior"> DpmBehavior </param>
      /// <param name="enabled"> DpmConfigInfo.Enabled</param>
      /// <returns></returns>
      public static Level EnumFromDpmBehavior(DpmConfigInfo.DpmBehavior? behavior, Boolean? enabled)
      {
         // Both unset means the setting is inherited, so Default is returned rather than an error.
         if (null == behavior && null == enabled)
         {
            return Level.Default;
         }

         // Enabled == false wins over any behavior, so (automated, false) maps to Disabled.
         if (null != enabled && !enabled.Value)
         {
            return Level.Disabled;
         }
         else if (behavior == DpmConfigInfo.DpmBehavior.automated)
         {
            return Level.Automated;
         }
         else if (behavior == DpmConfigInfo.DpmBehavior.manual)
         {
            return Level.Manual;
         }

         // Reached when behavior is null but enabled is true or null, e.g. (null, true); callers
         // must pass a behavior whenever the setting is enabled.
         throw new ApplicationException("Illegal DPM Behavior specified");
      }

      /// <summary>
      /// Method converts Automation Level into a nullable DpmBehavior,
      /// which can then be used to populate DpmConfigInfo.behavior   
      /// </summary>
      /// <param name="level"></param>   
      /// <returns> DpmBehavior? </returns>
      public static DpmConfigInfo.DpmBehavior? EnumToDpmBehavior(DpmAutomation.Level level)
      {
         switch (level)
         {
            case Level.Automated:
               return DpmConfigInfo.DpmBehavior.automated;
            case Level.Manual:
               return DpmConfigInfo.DpmBehavior.manual;
            // Disabled and Default both yield null; Disabled is carried by Enabled = false
            // instead.
            default:
               // use default value;
               break;
         }
         return null;
      }
   }
}
