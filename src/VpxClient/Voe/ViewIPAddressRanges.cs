using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace VpxClient.Voe
{
   /// <summary>
   /// A small window listing the addresses of an IP pool's ranges, opened at a point of the
   /// screen (beside the link that shows it); it closes when it loses the focus.
   /// </summary>
   public class ViewIPAddressRanges : Form
   {
      private ListBox mAddresses;

      public ViewIPAddressRanges(Point location, List<IPAddress> addresses)
      {
         mAddresses = new ListBox();
         mAddresses.Dock = DockStyle.Fill;
         mAddresses.IntegralHeight = false;
         foreach (IPAddress address in addresses)
         {
            mAddresses.Items.Add(address.ToString());
         }
         Controls.Add(mAddresses);

         FormBorderStyle = FormBorderStyle.SizableToolWindow;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.Manual;
         Location = location;
         Size = new Size(200, 240);
      }

      protected override void OnDeactivate(EventArgs e)
      {
         base.OnDeactivate(e);
         Close();
      }
   }
}
