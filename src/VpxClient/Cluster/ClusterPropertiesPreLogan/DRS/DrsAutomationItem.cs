/*
 * Holds one DRS automation level together with the cluster-wide level and turns them into display
 * text through DrsAutomation.GetDisplayName. ToString returns the same text, so list controls can
 * show the item directly.
 */
#region Using Directives

using QuabeVia;
using VpxClient.Common;
using VpxClient.Common.Localization;

using System.Windows.Forms;
#endregion

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
	internal class DrsAutomationItem
	{
		private DrsAutomation.Level mAutomationLevel;
		private DrsAutomation.Level mClusterWideLevel;
		public DrsAutomation.Level DrsAutomationLevel
		{
			get { return mAutomationLevel; }
		}

		public DrsAutomationItem( DrsAutomation.Level automationLevel, DrsAutomation.Level clusterWideLevel )
		{
			mAutomationLevel = automationLevel;
			mClusterWideLevel = clusterWideLevel;
		}

		public string GetDisplayString()
		{
			string displayName = string.Empty;
			// A new DrsAutomation is made on each call, so a Default entry always shows the
			// cluster-wide level stored in this item.
			DrsAutomation drsAutomation = new DrsAutomation( mClusterWideLevel );
			displayName = drsAutomation.GetDisplayName( DrsAutomationLevel );
			return displayName;
		}

		public override string ToString()
		{
			return GetDisplayString();
		}
	}
}
