using System;
using System.Windows.Forms;
using EvteTo.CustomControls.Util;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A box for a network address of the kinds Type allows (IPv4, IPv6, host name).
   /// </summary>
   public class NetworkAddressInput : TextBox
   {
      private NetworkAddressType mType = NetworkAddressType.ipv46host;

      public event EventHandler NetworkAddressChanged;

      public NetworkAddressInput()
      {
      }

      public NetworkAddressType Type
      {
         get { return mType; }
         set { mType = value; }
      }

      /// <summary>
      /// The address typed, without surrounding blanks.
      /// </summary>
      public string NetworkAddress
      {
         get { return Text.Trim(); }
         set { Text = value ?? string.Empty; }
      }

      /// <summary>
      /// True when the address is one of the kinds Type allows.
      /// </summary>
      public bool ValidateNetworkAddress()
      {
         return Util.NetworkAddress.ValidateNetworkAddress(NetworkAddress, mType);
      }

      protected override void OnTextChanged(EventArgs e)
      {
         base.OnTextChanged(e);
         if (NetworkAddressChanged != null)
         {
            NetworkAddressChanged(this, EventArgs.Empty);
         }
      }
   }
}
