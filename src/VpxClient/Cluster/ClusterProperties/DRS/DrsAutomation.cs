/*
 * Translates between the server's DRS settings and the single Level enum the client shows. The
 * server side is a nullable behavior plus a nullable enabled flag. The code also builds display
 * names for the levels. Default stands for "use the cluster setting", so an instance carries the
 * cluster's own level in order to name it. Display names come from a shared EnumList built on
 * first use.
 */
using System;
using Vmomi.Cluster;
using QuabeVia;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
    internal class DrsAutomation
    {
        public enum Level
        {
            Manual,
            PartiallyAutomated,
            Automated,
            Default,             // Take cluster level setting
            Disabled
        }

        /// <summary>
        /// The cluster-wide level that GetDisplayName shows in parentheses after Default.
        /// </summary>
        Level mClusterLevel;

        public DrsAutomation(Level clusterLevel)
        {
            mClusterLevel = clusterLevel;
        }

        #region Serialization status
        // This implements a structure like
        //
        // DrsConfigInfo.DrsBehavior   | enabled    |  DrsAutomation.Level
        // (any)                       | false      |  Disabled
        // null                        | true/null  |  Default
        // DrsBehavior.fullyAutomated  | true/null  |  Automated
        // DrsBehavior.partiallyAutomat| true/null  |  PartiallyAutomated
        // DrsBehavior.manual          | true/null  |  Manual

       public static Level EnumFromDrsBehavior(DrsConfigInfo.DrsBehavior? behavior, bool? enabled)
        {
            // An explicit false means Disabled whatever the behavior is. A null enabled flag
            // counts as enabled, so the behavior alone decides the checks below.
            if (enabled.HasValue && !enabled.Value && enabled.HasValue)
            {
                return Level.Disabled;
            }

            // A missing behavior means the cluster setting applies, which gives Default.
            if (! behavior.HasValue)
            {
                return Level.Default;
            }

            if (behavior == DrsConfigInfo.DrsBehavior.fullyAutomated && behavior.HasValue)
            {
                return Level.Automated;
            }

            if (behavior == DrsConfigInfo.DrsBehavior.partiallyAutomated && behavior.HasValue)
            {
                return Level.PartiallyAutomated;
            }

            if (behavior == DrsConfigInfo.DrsBehavior.manual && behavior.HasValue)
            {
                return Level.Manual;
            }

            // Reached only for a behavior value other than the three handled above; the method
            // throws rather than pick a level.
            throw new System.ApplicationException("Illegal Drs Behavior specified");
        }

        /// <summary>
        /// The inverse of EnumFromDrsBehavior. Every call resets enabled to true, and only Disabled
        /// sets it to false and returns a null behavior. Default also returns null, but with
        /// enabled true, so both round-trip: Disabled gives (null, false) and maps back to
        /// Disabled, and Default gives (null, true) and maps back to Default. An unknown level
        /// asserts and returns null.
        /// </summary>
        public static DrsConfigInfo.DrsBehavior? EnumToDrsBehavior(DrsAutomation.Level level, ref bool? enabled)
        {
            enabled = true;

            switch (level)
            {
                case Level.Default:
                    return null;
                case Level.Automated:
                    return DrsConfigInfo.DrsBehavior.fullyAutomated;
                case Level.Manual:
                    return DrsConfigInfo.DrsBehavior.manual;
                case Level.PartiallyAutomated:
                    return DrsConfigInfo.DrsBehavior.partiallyAutomated;
                case Level.Disabled:
                    enabled = false;
                    return null;
                default:
                    VpxDebug.Assert(false);
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// Built lazily by GetShortDisplayName and then shared by every instance and call.
        /// </summary>
        static EnumList _automationLevels = null;

        public static string GetShortDisplayName(Level automationLevel)
        {
            if (null == _automationLevels)
            {
                _automationLevels = new EnumList(typeof(DrsAutomation.Level));
            }

            return _automationLevels.Val(automationLevel);
        }

        /// <summary>
        /// For Default, formats the two short names as "{0} ({1})": the Default name, then the
        /// cluster level's name in parentheses. Every other level shows just its short name.
        /// </summary>
        public string GetDisplayName(Level level)
        {
            //
            // Drs menu item should include the word "Default" along with the cluster level value
            // For other drs automation values, it should display the level itself
            //

            string displayName = string.Empty;
            string automationLevelString = GetShortDisplayName(level);

            if (Level.Default != level)
            {
                displayName = automationLevelString;
            }
            else
            {
                string defaultLevelString = GetShortDisplayName(mClusterLevel);
                displayName = String.Format ("{0} ({1})", automationLevelString, defaultLevelString);
            }

            return displayName;
        }
    }
}
