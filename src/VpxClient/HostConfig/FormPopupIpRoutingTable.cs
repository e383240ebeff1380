/*
 * Popup that lists the routes of one network device. The constructor stores a device name and
 * route array, then Init fills three columns (network, prefix length, gateway) with just the
 * entries whose DeviceName equals that name. Right-clicking the list opens a clipboard copy menu.
 */
using System.Windows.Forms;
using Vmomi.Host;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   public partial class FormPopupIpRoutingTable : FormPopup
   {
      private readonly string mDeviceName;
      private readonly IpRouteEntryArray mRoutingEntries;

      /// <summary>
      /// Builds the controls only; without a device or routes and no Init call, the list stays
      /// empty.
      /// </summary>
      public FormPopupIpRoutingTable() {
         InitializeComponent();
      }
      
      public FormPopupIpRoutingTable(Control invokedFromControl, string device, IpRouteEntryArray routingEntries)
         : base(invokedFromControl)
      {
         InitializeComponent();
         mDeviceName = device;
         mRoutingEntries = routingEntries;
         Init();
      }

      private void Init() {
         HeaderText = Resource.GetString("HostConfig.FormPopupIPRoutingTable.Title");
         // EndUpdate sits in finally so redrawing resumes even if adding a row throws.
         try {
            mRoutingTableListView.BeginUpdate();

            if (null != mRoutingEntries) {
               foreach (IpRouteEntry entry in mRoutingEntries) {
                  // Exact, case-sensitive match; routes of other devices are left out.
                  if (entry.DeviceName == mDeviceName) {
                     ListViewItem item = mRoutingTableListView.AddItem(entry.Network, 0);
                     mRoutingTableListView.AddSubItem(item, entry.PrefixLength.ToString(), 0);
                     mRoutingTableListView.AddSubItem(item, entry.Gateway, 0);
                     mRoutingTableListView.Items.Add(item);
                  }
               }
            }
         } finally {
            mRoutingTableListView.EndUpdate();
         }
      }

      private void mRoutingTableListView_MouseClick(object sender, MouseEventArgs e) {
         if (e.Button == MouseButtons.Right) {
            var contextMenu = new ContextMenuStrip();

            mRoutingTableListView.AddClipboardContextMenu(contextMenu, null, false, false);

            var control = sender as Control;
            VpxDebug.Assert(null != control, "The popup must be activated from UI control");

            // Without a sender control there is nothing to anchor the menu to, so it is not shown.
            if (control != null) {
               contextMenu.Show(control, e.Location);
            }
         }
      }
   }
}
