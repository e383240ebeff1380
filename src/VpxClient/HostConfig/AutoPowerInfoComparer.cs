using System;
using System.Collections;
using System.Windows.Forms;
using Vmomi.Host;

namespace VpxClient.HostConfig
{
    /// <summary>
    /// Comparer for host auto power information.
    /// </summary>
    public class AutoPowerInfoComparer : IComparer 
    {
        public int Compare(Object x, Object y) 
        {
            AutoStartManager.AutoPowerInfo virtualMachine1 = x as AutoStartManager.AutoPowerInfo;
            AutoStartManager.AutoPowerInfo virtualMachine2 = y as AutoStartManager.AutoPowerInfo;

            // If either argument is null or not an AutoPowerInfo, the pair counts as equal.
            if(virtualMachine1 != null && virtualMachine2 != null) 
            {
                // Subtracts y from x, so entries sort in ascending StartOrder. With x=1 and y=3
                // the result is -2, which places x before y.
                return virtualMachine1.StartOrder - virtualMachine2.StartOrder;
            }
            else 
            {
                return 0;
            }
        }
    }
}
