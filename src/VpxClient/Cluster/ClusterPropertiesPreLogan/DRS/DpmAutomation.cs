/*
 * Converts between the four-value DPM automation level and the nullable DPM behavior plus enabled
 * flag of the cluster config, in both directions, with Disabled and Default both mapping to no
 * behavior.
 */
using System;
using Vmomi.Cluster;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
	public class DpmAutomation
	{
        public enum Level { Manual = 0, Automated = 1, Disabled = 2, Default = 3 };

        public DpmAutomation()
        {

        }

        public static Level EnumFromDpmBehavior(Vmomi.Cluster.DpmConfigInfo.DpmBehavior? behavior, bool? enabled)
        {
            // An explicit false flag wins over any behavior, while a null flag counts as enabled.
            if (enabled.HasValue && !enabled.Value)
            {
                return Level.Disabled;
            }

            if (behavior == Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated)
            {
                return Level.Automated;
            }
            
            if (behavior == Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual)
            {
                return Level.Manual;
            }
            // Reached when behavior is null or neither value and the flag isn't false; for
            // example, (null, null) throws.
            throw new ApplicationException("Illegal DPM Behavior specified");
        }


        public static Vmomi.Cluster.DpmConfigInfo.DpmBehavior? EnumToDpmBehavior(Level level)
        {
            switch (level)
            {
                case Level.Automated:  return Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated;
                case Level.Manual: return Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual;
                // Disabled and Default both yield null, so this result alone cannot tell them
                // apart.
                default: return null;
            }
        }
	}
}
