/*
 * Dialog that collects one manually configured IPv6 address and its prefix length. It serves both
 * adding (a null address, with the "Add" title) and editing (the "Edit" title). Every constructor
 * chains into the three-argument one, which fills the input controls and stores an optional list
 * of addresses already taken. Pressing OK runs ValidateForm, and only a passing result sets
 * DialogResult to OK; a failure shows an error box instead. Callers then read IPv6Address, which
 * builds its object from whatever the controls currently hold.
 */
using System;
using System.Text;
using System.Windows.Forms;

using EvteTo.CustomControls;
using Util = EvteTo.CustomControls.Util;
using VpxClient.Common.Util;
using static Vmomi.Host.IpConfig;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public partial class FormEditIPv6Address : Form
   {
      /// <summary>
      /// Prefix used when adding; the constructor's assignment overwrites the designer's initial
      /// 128 with this value.
      /// </summary>
      private const int DEFAULT_PREFIX_LENGTH = 64;
      /// <summary>
      /// Null unless a caller passes it; when null or empty, the duplicate check in ValidateForm is
      /// skipped entirely.
      /// </summary>
      private IpV6AddressArray mAlreadyTakenIPv6AddressesArray;
      
      public string NetworkAddress
      {
         get
         {
            return mNetworkAddresInput.NetworkAddress;
         }
      }

      public int SubnetPrefixLength
      {
         get
         {
            return mSubnetPrefixLength.Value;
         }
      }

      /// <summary>
      /// Builds a new object with manual origin on every read, straight from the controls, so
      /// reading it before a successful OK returns unvalidated input.
      /// </summary>
      public IpV6Address IPv6Address
      {
         get
         {
            return new IpV6Address
            {
               Origin = VpxClient.HostConfig.EthernetVSwitches.Util.ADDRESS_CONFIG_TYPE_MANUAL, 
               IpAddress = NetworkAddress, 
               PrefixLength = SubnetPrefixLength,
            };
         }
      }

      public FormEditIPv6Address() : this(null, DEFAULT_PREFIX_LENGTH) { }

      public FormEditIPv6Address(IpV6AddressArray alreadyTakenIPv6AddressesArray) : this(null, DEFAULT_PREFIX_LENGTH, alreadyTakenIPv6AddressesArray) { }

      /// <summary>
      /// The address is dereferenced before chaining, so a null argument throws here. No
      /// taken-address list is passed, so edits made through this overload get no duplicate check.
      /// </summary>
      public FormEditIPv6Address(IpV6Address address) : this(address.IpAddress, address.PrefixLength) { }

      public FormEditIPv6Address(string ipv6Address, int subnetPrefixLength) : this(ipv6Address, subnetPrefixLength, null) { }

      public FormEditIPv6Address(string ipv6Address, int subnetPrefixLength, IpV6AddressArray alreadyTakenIPv6AddressesArray)
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         AcceptButton = mButtonOK;
         CancelButton = mButtonCancel;
         mButtonOK.Click += new EventHandler(OnOk);

         // Only null selects add mode; an empty string still gets the edit title.
         if (ipv6Address == null)
         {
            this.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.FormEditIPv6Address.Title_Add");
         }
         else
         {
            this.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.FormEditIPv6Address.Title_Edit");
         }
         
         mNetworkAddresInput.NetworkAddress = ipv6Address;
         mSubnetPrefixLength.Value = subnetPrefixLength;
         mAlreadyTakenIPv6AddressesArray = alreadyTakenIPv6AddressesArray;
         mNetworkAddresInput.Focus();
      }
      
      /// <summary>
      /// Closes with OK once validation passes; a failed validation keeps the dialog open.
      /// </summary>
      private void OnOk(object sender, EventArgs e)
      {
         if (ValidateForm())
         {
            this.DialogResult = DialogResult.OK;
         }
      }

      /// <summary>
      /// Escape cancels directly and returns true so the key goes no further; every other key falls
      /// through to the base handling.
      /// </summary>
      protected override bool ProcessDialogKey(Keys keyData)
      {
         if (keyData == Keys.Escape)
         {
            this.DialogResult = DialogResult.Cancel;
            return true;
         }

         return base.ProcessDialogKey(keyData);
      }

      private bool ValidateForm()
      {
         // Emptiness is tested first so a blank field gets its own message rather than the generic
         // invalid-format one, whose text embeds the address.
         if (string.IsNullOrEmpty(mNetworkAddresInput.NetworkAddress))
         {
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.FormEditIPv6Address.EmptyIPv6Address"),
               VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.FormEditIPv6Address.InvalidIPv6AddressCaption"));
            return false;
         }
         if (!EvteTo.CustomControls.Util.NetworkAddress.ValidateIPv6Address(mNetworkAddresInput.NetworkAddress, false))
         {
            VpxClientCommon.Util.Dialogs.ShowError(string.Format(VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.FormEditIPv6Address.InvalidIPv6Address"), mNetworkAddresInput.NetworkAddress),
               VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.FormEditIPv6Address.InvalidIPv6AddressCaption"));
            return false;
         }

         // A duplicate needs both an equal address and the same prefix. For example, with X/64
         // already taken, entering X/64 is rejected, but X/48 passes. The first match shows the
         // error and stops the loop.
         if (mAlreadyTakenIPv6AddressesArray != null && mAlreadyTakenIPv6AddressesArray.Count > 0)
         {
            string currentAddress = NetworkAddress;
            int currentPrefix = SubnetPrefixLength;

            foreach (IpV6Address ipv6 in mAlreadyTakenIPv6AddressesArray)
            {
               if (VpxClient.HostConfig.EthernetVSwitches.Util.EqualIPv6Addresses(currentAddress, ipv6.IpAddress) && currentPrefix == ipv6.PrefixLength)
               {
                  string errorMessage = string.Format(VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.FormEditIPv6Address.DuplicateIP"),
                     VpxClient.HostConfig.EthernetVSwitches.Util.IPv6AddressToString(ipv6, true));
                  VpxClientCommon.Util.Dialogs.ShowError(errorMessage,
                     VpxClient.Common.Localization.Resource.GetString("HostConfig.EthernetVSwitches.FormEditIPv6Address.DuplicateIPCaption"));
                  return false;
               }
            }
         }
         return true;
      }
   }
}
