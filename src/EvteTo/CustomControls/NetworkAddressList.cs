/*
 * Shows address strings one per line, painted directly in OnPaint, with a link below them that
 * switches between the first VisibleAddressesNumber lines and all of them. Changing the addresses,
 * the visible count or Expanded calls UpdateLayout, which works out from ShownCount where the link
 * goes, what it says and how tall the control is. OnPaint draws the same ShownCount lines.
 * Compress turns IPv6 text into its short form only when drawing, so the stored strings stay as
 * given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A list of network addresses, one a line. Collapsed it shows the first
   /// VisibleAddressesNumber addresses and a link that expands it to all of them (and back);
   /// ExpandedChanged tells the change.
   /// </summary>
   public class NetworkAddressList : UserControl
   {
      /// <summary>
      /// The getter hands out this list itself; only the setter and AddNetworkAddress trigger a
      /// relayout.
      /// </summary>
      private List<string> mAddresses = new List<string>();
      /// <summary>
      /// This many lines show while the list is collapsed.
      /// </summary>
      private int mVisibleAddressesNumber = 1;
      private bool mExpanded;
      private bool mCompressIPv6Addresses;
      private readonly LinkLabel mToggle = new LinkLabel();

      public event EventHandler ExpandedChanged;

      public NetworkAddressList()
      {
         mToggle.AutoSize = true;
         // Clicking the link flips Expanded, whose setter relays out the control and raises
         // ExpandedChanged.
         mToggle.LinkClicked += delegate { Expanded = !Expanded; };
         Controls.Add(mToggle);
      }

      public NetworkAddressList(List<string> addresses)
         : this()
      {
         NetworkAddresses = addresses;
      }

      public List<string> NetworkAddresses
      {
         get { return mAddresses; }
         set
         {
            // The list is copied, so later changes to the caller's list do not reach the control,
            // and null gives an empty list.
            mAddresses = value != null ? new List<string>(value) : new List<string>();
            UpdateLayout();
         }
      }

      public void AddNetworkAddress(string address)
      {
         mAddresses.Add(address);
         UpdateLayout();
      }

      public int VisibleAddressesNumber
      {
         get { return mVisibleAddressesNumber; }
         set
         {
            // At least one line shows while collapsed, so 0 or a negative value becomes 1.
            mVisibleAddressesNumber = Math.Max(1, value);
            UpdateLayout();
         }
      }

      public bool CompressIPv6Addresses
      {
         get { return mCompressIPv6Addresses; }
         set
         {
            mCompressIPv6Addresses = value;
            // Only a repaint is needed, because compression changes the text drawn but not the
            // number of lines.
            Invalidate();
         }
      }

      public bool ShowLines { get; set; }

      public bool Expanded
      {
         get { return mExpanded; }
         set
         {
            // Setting the same value does nothing, so ExpandedChanged fires only on a real change.
            if (mExpanded == value)
            {
               return;
            }
            mExpanded = value;
            UpdateLayout();
            if (ExpandedChanged != null)
            {
               ExpandedChanged(this, EventArgs.Empty);
            }
         }
      }

      /// <summary>
      /// The short form of an IPv6 address (with an optional prefix); other text as it is.
      /// </summary>
      internal static string Compress(string text)
      {
         if (string.IsNullOrEmpty(text))
         {
            return text;
         }
         string address, prefix;
         // The prefix, if any, is split off so that only the address part is parsed; it is added
         // back after a slash.
         Util.NetworkAddress.ExtractAddressPrefix(text, out address, out prefix);
         IPAddress parsed;
         // IPAddress.ToString gives the short IPv6 form, for example "fe80:0:0:0:0:0:0:1" becomes
         // "fe80::1". IPv4 text and host names are returned unchanged.
         if (IPAddress.TryParse(address, out parsed) && parsed.AddressFamily == AddressFamily.InterNetworkV6)
         {
            return parsed.ToString() + (prefix != null ? "/" + prefix : string.Empty);
         }
         return text;
      }

      private int ShownCount
      {
         // For example, with 5 addresses and VisibleAddressesNumber 2, this gives 2 lines
         // collapsed and 5 expanded.
         get { return mExpanded ? mAddresses.Count : Math.Min(mVisibleAddressesNumber, mAddresses.Count); }
      }

      private void UpdateLayout()
      {
         int lineHeight = Font.Height + 2;
         int lines = ShownCount;
         // The link shows only when the list has more addresses than the collapsed view holds.
         bool more = mAddresses.Count > mVisibleAddressesNumber;
         mToggle.Visible = more;
         mToggle.Text = mExpanded ? "<<" : "...";
         // The link sits directly below the last shown line.
         mToggle.Location = new Point(Padding.Left, Padding.Top + lines * lineHeight);
         // For example, a font height of 13 gives 15-pixel lines, so 2 lines with no padding and
         // no link make the control 30 pixels tall.
         Height = Padding.Vertical + lines * lineHeight + (more ? mToggle.Height : 0);
         Invalidate();
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         int lineHeight = Font.Height + 2;
         int shown = ShownCount;
         for (int i = 0; i < shown; i++)
         {
            string text = mCompressIPv6Addresses ? Compress(mAddresses[i]) : mAddresses[i];
            Rectangle line = new Rectangle(Padding.Left, Padding.Top + i * lineHeight, Math.Max(0, Width - Padding.Horizontal), lineHeight);
            TextRenderer.DrawText(e.Graphics, text, Font, line, ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            // Separators go between lines only, not below the last one.
            if (ShowLines && i < shown - 1)
            {
               e.Graphics.DrawLine(SystemPens.ControlLight, line.Left, line.Bottom - 1, line.Right, line.Bottom - 1);
            }
         }
      }
   }
}
