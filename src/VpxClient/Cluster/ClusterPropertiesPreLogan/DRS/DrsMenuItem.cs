/*
 * Wraps a DrsAutomationItem as a Windows Forms menu item, with the item's display string used as
 * the menu text.
 */
#region Using Directives

using QuabeVia;
using VpxClient.Common;
using VpxClient.Common.Localization;

using System.Windows.Forms;
#endregion

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
	internal class DrsMenuItem : MenuItem
	{
		private DrsAutomationItem mDrsAutomationItem;

		public DrsAutomation.Level DrsAutomationLevel
		{
			get { return mDrsAutomationItem.DrsAutomationLevel; }
		}

		public DrsMenuItem( DrsAutomationItem drsAutomationItem )
		{
			// If the item is null, the text stays unset and reading DrsAutomationLevel throws a
			// NullReferenceException.
			VpxDebug.Assert( null != drsAutomationItem );
			if( null != drsAutomationItem )
			{
				mDrsAutomationItem = drsAutomationItem;
				Text = drsAutomationItem.ToString();
			}
		}

		public override string ToString()
		{
			return Text;
		}
	}
}
