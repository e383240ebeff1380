/*
 * Holds a switch and a map from each host to its switch port array, both freely settable. The
 * static constructor builds one shared Empty instance with both values null.
 */
using System.Collections.Generic;
using Vmomi.Dvs;
namespace VpxClient.DVS.DVSWizard.Command
{
    public class DvsUpdateCommandArgs
    {
        /// <summary>
        /// Every caller of Empty gets this same object, so setting Dvs or PortsByHostMap on it
        /// changes it for all of them.
        /// </summary>
        private static readonly DvsUpdateCommandArgs mEmptyArgs;
        private Vmomi.DistributedVirtualSwitch mDvs;
        private Dictionary<Vmomi.HostSystem, DistributedVirtualPortArray> mPortsByHostMap;
        public static DvsUpdateCommandArgs Empty
        {
            get
            {
                return DvsUpdateCommandArgs.mEmptyArgs;
            }
        }
        public Vmomi.DistributedVirtualSwitch Dvs
        {
            get
            {
                return this.mDvs;
            }
            set
            {
                this.mDvs = value;
            }
        }
        public Dictionary<Vmomi.HostSystem, DistributedVirtualPortArray> PortsByHostMap
        {
            get
            {
                return this.mPortsByHostMap;
            }
            set
            {
                this.mPortsByHostMap = value;
            }
        }
        static DvsUpdateCommandArgs()
        {
            DvsUpdateCommandArgs.mEmptyArgs = new DvsUpdateCommandArgs();
        }
    }
}
