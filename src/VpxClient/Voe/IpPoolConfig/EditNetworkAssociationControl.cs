/*
 * Shows a checkbox list of networks and turns the checked ones into IP pool network associations.
 * Initialize stores a pool and a network array, then Populate adds one item per network, tagged
 * with the network object and checked when the pool already associates that network. The
 * NetworkAssociations property later reads the checked items back into a fresh association array,
 * so Initialize must run before it is read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.Voe.IpPoolConfig {
    public class EditNetworkAssociationControl : System.Windows.Forms.UserControl {
        
        /// <summary>
        /// May be null; IsInPool then leaves every item unchecked.
        /// </summary>
        private Vmomi.VApp.IpPool mIpPool;
        private Vmomi.NetworkArray mNetworks;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView mNetworkListView;
        private System.Windows.Forms.Label staticDescriptionLabel;

        public EditNetworkAssociationControl() {
            InitializeComponent();
        }

        /// <summary>
        /// The networks must be non-null, as Populate asserts, while the pool may be null.
        /// </summary>
        public void Initialize(Vmomi.VApp.IpPool pool, Vmomi.NetworkArray networks) {
            mIpPool = pool;
            mNetworks = networks;
            Populate();
        }

        /// <summary>
        /// Built anew on every read from the items' current check state, and each association gets
        /// only its Network, taken from the item's Tag. With nothing checked the array is empty.
        /// </summary>
        public Vmomi.VApp.IpPool.AssociationArray NetworkAssociations {
            get {
                Vmomi.VApp.IpPool.AssociationArray associations =
                    new Vmomi.VApp.IpPool.AssociationArray();

                foreach (ListViewItem item in mNetworkListView.Items) {
                    if (item.Checked) {
                        Vmomi.VApp.IpPool.Association association =
                            new Vmomi.VApp.IpPool.Association();
                        Vmomi.Network network = item.Tag as Vmomi.Network;
                        VpxDebug.Assert(network != null);
                        association.Network = network;

                        associations.Append(association);
                    }
                }

                return associations;
            }
        }

        private void Populate() {
            VpxDebug.Assert(mNetworks != null);

            // The list sorts ascending, so the display order follows the names rather than the
            // array order.
            foreach (Vmomi.Network network in mNetworks) {
                string networkName = GetNetworkName(network);

                ListViewItem item = new ListViewItem(networkName);
                item.Tag = network;
                item.Checked = IsInPool(network, mIpPool);

                mNetworkListView.Items.Add(item);
            }
        }

        /// <summary>
        /// Prefers the inventory tree's node name and asks the server only when the network has no
        /// node. If that call throws, the error is shown and the item gets an empty label.
        /// </summary>
        private string GetNetworkName(Vmomi.Network network) {
            VmomiSupport.InventoryTreeNode node =
                network.Service.Inventory.GetNode(network);

            if (node != null) {
                return node.Name;
            }
            else {
                try {
                    return network.GetName();
                }
                catch (Exception e) {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Compares each association's Network with == against the given network. A null pool
        /// matches nothing.
        /// </summary>
        private static bool IsInPool(Vmomi.Network network, Vmomi.VApp.IpPool pool) {
            if (pool == null) {
                return false;
            }

            foreach (Vmomi.VApp.IpPool.Association association in pool.NetworkAssociation) {
                if (association.Network == network) {
                    return true;
                }
            }

            return false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditNetworkAssociationControl));
            this.mNetworkListView = new System.Windows.Forms.ListView();
            this.staticDescriptionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mNetworkListView
            // 
            resources.ApplyResources(this.mNetworkListView, "mNetworkListView");
            this.mNetworkListView.CheckBoxes = true;
            this.mNetworkListView.MultiSelect = false;
            this.mNetworkListView.Name = "mNetworkListView";
            this.mNetworkListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mNetworkListView.UseCompatibleStateImageBehavior = false;
            this.mNetworkListView.View = System.Windows.Forms.View.List;
            // 
            // staticDescriptionLabel
            // 
            resources.ApplyResources(this.staticDescriptionLabel, "staticDescriptionLabel");
            this.staticDescriptionLabel.Name = "staticDescriptionLabel";
            // 
            // EditNetworkAssociationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.staticDescriptionLabel);
            this.Controls.Add(this.mNetworkListView);
            this.Name = "EditNetworkAssociationControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
