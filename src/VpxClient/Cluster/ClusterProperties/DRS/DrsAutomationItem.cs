/*
 * Pairs one DRS automation level with the cluster-wide level so it can be shown in a list or menu.
 * ToString returns the display string, so anything that calls ToString shows Default with the
 * cluster level appended, and the other levels as plain names.
 */
using System;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
    /// <summary>
    /// Represents a drop down menu item for DRS automation level
    /// </summary>
    internal class DrsAutomationItem
    {
        DrsAutomation.Level mAutomationLevel;
        DrsAutomation.Level mClusterWideLevel;

        public DrsAutomation.Level DrsAutomationLevel
        {
            get
            {
                return mAutomationLevel;
            }
        }

        public DrsAutomationItem(DrsAutomation.Level automationLevel, DrsAutomation.Level clusterWideLevel)
        {
            mAutomationLevel = automationLevel;
            mClusterWideLevel = clusterWideLevel;
        }

        public string GetDisplayString()
        {
            string displayText = String.Empty;

            // A new DrsAutomation is built on each call, carrying the cluster-wide level needed to
            // name Default.
            DrsAutomation automation = new DrsAutomation(mClusterWideLevel);

            displayText = automation.GetDisplayName(this.DrsAutomationLevel);

            return displayText;
        }

        public override string ToString()
        {
            return GetDisplayString();
        }
    }
}
