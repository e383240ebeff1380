using System;
using System.Globalization;
using System.Windows.Forms;
using EvteTo.CustomControls.Util;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// An IPv4 address box. AddressString is the dotted text; Address the 32-bit value of it
   /// (first octet highest), -1 for a blank box. Typing takes digits and dots only; every change
   /// raises IpAddressChanged.
   /// </summary>
   public class IPAddressEdit : TextBox
   {
      public event EventHandler IpAddressChanged;

      public IPAddressEdit()
      {
         MaxLength = 15;
      }

      /// <summary>
      /// True when text is a dotted IPv4 address.
      /// </summary>
      public static bool CheckIp(string text)
      {
         return NetworkAddress.ValidateIPv4Address(text, false);
      }

      /// <summary>
      /// The scroll settings the forms' designers give the box; a one-line box does not scroll,
      /// so they are only kept.
      /// </summary>
      public bool AutoScroll { get; set; }

      public System.Drawing.Size AutoScrollMargin { get; set; }

      public System.Drawing.Size AutoScrollMinSize { get; set; }

      public string AddressString
      {
         get { return Text.Trim(); }
         set { Text = value ?? string.Empty; }
      }

      public long Address
      {
         get
         {
            if (!CheckIp(AddressString))
            {
               return -1;
            }
            long value = 0;
            foreach (string part in AddressString.Split('.'))
            {
               value = (value << 8) | long.Parse(part, CultureInfo.InvariantCulture);
            }
            return value;
         }
         set
         {
            if (value < 0)
            {
               Text = string.Empty;
               return;
            }
            Text = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}",
                                 (value >> 24) & 0xFF, (value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);
         }
      }

      protected override void OnKeyPress(KeyPressEventArgs e)
      {
         base.OnKeyPress(e);
         if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
         {
            e.Handled = true;
         }
      }

      protected override void OnTextChanged(EventArgs e)
      {
         base.OnTextChanged(e);
         if (IpAddressChanged != null)
         {
            IpAddressChanged(this, EventArgs.Empty);
         }
      }
   }
}
