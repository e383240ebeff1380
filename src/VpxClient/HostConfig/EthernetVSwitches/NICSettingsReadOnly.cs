/*
 * Read-only panel showing a virtual NIC's MAC and, when showMTU is true, its MTU. With showMTU
 * false, both the MTU label and box are hidden. A missing MTU value displays the localized no-data
 * text.
 */
using System.Data;

using VpxClient.Common.Localization;

using static Vmomi.Host.VirtualNic;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public partial class NICSettingsReadOnly : System.Windows.Forms.UserControl
   {
      public NICSettingsReadOnly()
      {
         InitializeComponent();
      }

      public NICSettingsReadOnly(Specification vnicSpec, bool showMTU) : this()
      {
         mMACAddress.Text = vnicSpec.Mac;
         if (!showMTU)
         {
            staticMTU.Visible = false;
            mTextBoxMTU.Visible = false;
         }
         else
         {
            if (vnicSpec.Mtu.HasValue)
            {
               mTextBoxMTU.Text = vnicSpec.Mtu.ToString();
            }
            else
            {
               mTextBoxMTU.Text = Resource.GetString("vpxClient.NoData");
            }
         }
      }
   }
}
