/*
 * Holds one selectable access method row for the add-networking wizard: name, bandwidth and usage
 * text, network hints and connection state, plus a Selected flag that the selector's check box
 * handler writes. The companion collection is a typed wrapper over CollectionBase, so callers
 * index and add AccessMethodItem values without casts.
 */
namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard
{
    using System.Collections;

    using Vmomi.Host;

    public class AccessMethodItem
    {
        private string                  mName;
        private string                  mBandwidth;
        private string                  mUsage;
        private PhysicalNic.NetworkHintArray   mNetworkHints;
        private VSwitchControl.ConnectionState  mState;
        /// <summary>
        /// Set by AccessMethodSelector when this row's check box changes, but only if that box was
        /// wired with bCheckEvent.
        /// </summary>
        private bool                    mbSelected;

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string Bandwidth
        {
            get { return mBandwidth; }
            set { mBandwidth = value; }
        }

        public string Usage
        {
            get { return mUsage; }
            set { mUsage = value; }
        }

        public PhysicalNic.NetworkHintArray NetworkHints
        {
            get { return mNetworkHints; }
            set { mNetworkHints = value; }
        }

        public VSwitchControl.ConnectionState State
        {
            get { return mState; }
            set { mState = value; }
        }

        public bool Selected
        {
            get { return mbSelected; }
            set { mbSelected = value; }
        }

        /// <summary>
        /// Shorthand for an item that starts unselected.
        /// </summary>
        public AccessMethodItem(
            string name, 
            string bandwidth, 
            string usage,
            PhysicalNic.NetworkHintArray networkHints,
            VSwitchControl.ConnectionState state)
            : this(name, bandwidth, usage, networkHints, state, false)
        {            
        }

        public AccessMethodItem(
            string name, 
            string bandwidth, 
            string usage,
            PhysicalNic.NetworkHintArray networkHints,
            VSwitchControl.ConnectionState state,
            bool bSelected)
        {
            this.mName = name;
            this.mBandwidth = bandwidth;
            this.mUsage = usage;
            this.mNetworkHints = networkHints;
            this.mState = state;
            this.mbSelected = bSelected;
        }
    }

    /// <summary>
    /// The indexer reads through 'as', so a slot holding null yields null rather than an exception.
    /// Add returns the new item's zero-based index. Insert with an index outside 0..Count throws
    /// ArgumentOutOfRangeException from the underlying list.
    /// </summary>
    public class AccessMethodItemCollection : CollectionBase
    {
        public AccessMethodItem this[int index]
        {
            get 
            { 
                return this.List[index] as AccessMethodItem; 
            }
            set 
            { 
                this.List[index] = value;
            }
        }

        public int Add(AccessMethodItem item)
        {
            return this.List.Add(item);
        }

        public void Insert(int index, AccessMethodItem item)
        {
            this.List.Insert(index, item);
        }

    }
}
