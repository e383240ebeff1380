/*
 * Fills a popup with one row per host: an icon and the host's name as a link. Clicking the link
 * makes the application navigate to that host.
 */
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Localization;

using VpxClient.Common;
using VpxClient.Common.Controls;

namespace VpxClient.Cluster
{
   public partial class FormPopupFailoverHosts : FormPopup
   {
      /// <summary>
      /// One color for the active, normal and visited states, so a link looks the same after it is
      /// clicked.
      /// </summary>
      private static Color LINK_COLOR = Color.FromArgb(0, 0x66, 0xFF);

      public FormPopupFailoverHosts()
      {
         InitializeComponent();
      }

      public FormPopupFailoverHosts(Control invokedFromControl)
         : base(invokedFromControl)
      {
         InitializeComponent();
      }

      /// <summary>
      /// Every row is held at 16 pixels high. Passing row -1 lets the table put each new line in
      /// the next free row of column 1.
      /// </summary>
      public void AddLine(Vmomi.HostSystem host, Image icon)
      {
         Panel linkPanel = new Panel();
         linkPanel.AutoSize = true;
         linkPanel.Dock = DockStyle.Fill;
         linkPanel.MinimumSize = new Size(0, 16);
         linkPanel.MaximumSize = new Size(0, 16);

         LinkLabel link = new LinkLabel();
         link.AutoSize = true;
         link.Dock = DockStyle.Fill;
         link.MinimumSize = new Size(0, 16);
         link.MaximumSize = new Size(0, 16);

         link.ActiveLinkColor = LINK_COLOR;
         link.LinkBehavior = LinkBehavior.NeverUnderline;
         link.LinkColor = LINK_COLOR;
         link.VisitedLinkColor = LINK_COLOR;
         link.Text = host.Service.Inventory.GetName(host);
         // The host travels in Tag to OnLinkClicked.
         link.Tag = host;
         link.LinkClicked +=
            new LinkLabelLinkClickedEventHandler(OnLinkClicked);

         Panel iconPanel = new Panel();
         iconPanel.AutoSize = true;
         iconPanel.Dock = DockStyle.Left;
         iconPanel.MinimumSize = new Size(0, 16);
         iconPanel.MaximumSize = new Size(0, 16);

         PictureBox iconControl = new PictureBox();
         iconControl.Image = icon;
         iconControl.Location = new Point(0, 0);
         iconControl.SizeMode = PictureBoxSizeMode.AutoSize;
         iconPanel.Controls.Add(iconControl);

         linkPanel.Controls.Add(link);
         // Added last, the icon panel is docked first on the left; the link then fills the rest of
         // the row.
         linkPanel.Controls.Add(iconPanel);

         mTableLayoutPanel.Controls.Add(linkPanel, 1, -1);
      }

      private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         LinkLabel link = sender as LinkLabel;
         if (sender == null) {
            return;
         }
         // A Tag that is not a host is ignored.
         Vmomi.HostSystem host = link.Tag as Vmomi.HostSystem;
         if (host != null) {
            Globals.TheApp.NavigateTo(host);
         }
      }
   }
}
