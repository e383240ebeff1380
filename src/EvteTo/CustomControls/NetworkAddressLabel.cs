using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A read-only text that shows a network address, IPv6 addresses in their short form when
   /// CompressIPv6Addresses is set.
   /// </summary>
   public class NetworkAddressLabel : TextBox
   {
      private bool mCompressIPv6Addresses;

      public NetworkAddressLabel()
      {
         ReadOnly = true;
      }

      public bool CompressIPv6Addresses
      {
         get { return mCompressIPv6Addresses; }
         set { mCompressIPv6Addresses = value; }
      }

      public override string Text
      {
         get { return base.Text; }
         set { base.Text = mCompressIPv6Addresses ? NetworkAddressList.Compress(value) : value; }
      }
   }
}
