/*
 * A WinForms menu item for one DRS automation level. Its text is copied from the wrapped
 * DrsAutomationItem at construction, and it exposes that item's level.
 */
using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
    /// <summary>
    /// Represents a drop down menu item for DRS automation level
    /// </summary>
    internal class DrsMenuItem : MenuItem
    {
        DrsAutomationItem mDrsAutomationItem;

        public DrsAutomation.Level DrsAutomationLevel
        {
            get
            {
                return mDrsAutomationItem.DrsAutomationLevel;
            }
        }

        public DrsMenuItem(DrsAutomationItem drsAutomationItem)
        {
            VpxDebug.Assert(!(null == drsAutomationItem));

            if (drsAutomationItem != null)
            {
                mDrsAutomationItem = drsAutomationItem;
                // Text is captured once here, and ToString returns this stored text rather than
                // asking the item again.
                this.Text = drsAutomationItem.ToString();
            }
        }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
