/*
 * A dialog that lists a cluster's hosts with their HA state on one tab and the cluster's heartbeat
 * datastores on another. The constructor only builds the layout; OnLoad queries the cluster once
 * and fills both lists. Any exception from those queries is shown in an error dialog rather than
 * escaping. A single OK button both accepts and cancels, closing the form with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster
{
   /// <summary>
   /// The HA status of a cluster: each host with the state its HA agent reports
   /// (DasFdmAvailabilityStateLookup's texts), and the datastores the cluster uses for
   /// heartbeating, as the server reports them when the form opens.
   /// </summary>
   public class DasClusterStatusForm : Form
   {
      private readonly Vmomi.ClusterComputeResource mCluster;
      private readonly ListViewEx mHostList = new ListViewEx();
      private readonly ListViewEx mDatastoreList = new ListViewEx();
      private readonly Button mCloseButton = new Button();

      /// <summary>
      /// A null cluster gives an empty form, because OnLoad returns before querying.
      /// </summary>
      public DasClusterStatusForm(Vmomi.ClusterComputeResource cluster)
      {
         mCluster = cluster;
         Text = Resource.GetString("Cluster.ClusterSummary.ClusterStatus");
         StartPosition = FormStartPosition.CenterParent;
         ShowInTaskbar = false;
         MinimizeBox = false;
         Width = 480;
         Height = 420;

         TabControl tabs = new TabControl();
         tabs.Dock = DockStyle.Fill;
         tabs.TabPages.Add(Page(Resource.GetString("Cluster.Properties.Hosts"), mHostList));
         tabs.TabPages.Add(Page(Resource.GetString("Cluster.Properties.DasHeartbeatDatastores"), mDatastoreList));
         mHostList.Columns.Add(Resource.GetString("Cluster.ClusterSummary.NameColumn"), 200);
         mHostList.Columns.Add(Resource.GetString("Cluster.ClusterSummary.StatusColumn"), 200);
         mDatastoreList.Columns.Add(Resource.GetString("Cluster.ClusterSummary.NameColumn"), 400);

         // A button with a DialogResult closes a modal form when clicked. Making it both
         // AcceptButton and CancelButton makes Enter and Escape close the form the same way.
         mCloseButton.Text = Resource.GetString("Common.OK");
         mCloseButton.DialogResult = DialogResult.OK;
         mCloseButton.Dock = DockStyle.Bottom;
         Controls.Add(tabs);
         Controls.Add(mCloseButton);
         AcceptButton = mCloseButton;
         CancelButton = mCloseButton;
      }

      /// <summary>
      /// Both lists get the same setup here: details view with full-row selection, filling their
      /// tab page.
      /// </summary>
      private static TabPage Page(string title, ListView list)
      {
         list.Dock = DockStyle.Fill;
         list.View = View.Details;
         list.FullRowSelect = true;
         TabPage page = new TabPage(title);
         page.Controls.Add(list);
         return page;
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         if (mCluster == null)
         {
            return;
         }
         // One try block covers both queries. If a query fails partway, the hosts added so far
         // stay in the list and the datastore list is left unfilled.
         try
         {
            foreach (Vmomi.HostSystem host in mCluster.GetHost())
            {
               Vmomi.Host.RuntimeInfo runtime = host.GetRuntime();
               // A host with no runtime info or no reported HA state shows the not-applicable
               // text; any other state string is turned into display text through the lookup.
               string state = runtime == null || runtime.DasHostState == null ? null : runtime.DasHostState.State;
               ListViewItem item = new ListViewItem(host.Service.Inventory.Topology.NameOf(host));
               item.SubItems.Add(state == null ? Resource.GetString("vpxClient.NA")
                  : DasFdmAvailabilityStateLookup.States.VcVal(state));
               mHostList.Items.Add(item);
            }
            Vmomi.Cluster.DasAdvancedRuntimeInfo info = mCluster.RetrieveDasAdvancedRuntimeInfo();
            if (info != null && info.HeartbeatDatastoreInfo_ != null)
            {
               foreach (Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo ds in info.HeartbeatDatastoreInfo_)
               {
                  // Entries without a datastore are skipped rather than listed blank.
                  if (ds.Datastore != null)
                  {
                     mDatastoreList.Items.Add(new ListViewItem(ds.Datastore.Service.Inventory.Topology.NameOf(ds.Datastore)));
                  }
               }
            }
         }
         catch (Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }
   }
}
