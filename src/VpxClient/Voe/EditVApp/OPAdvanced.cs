/*
 * Shows and edits a vApp's product information, custom properties and IP allocation settings, all
 * held in a shared EditVAppSettings object. On load, Populate copies the product fields into the
 * text boxes. It makes them read-only and disables the buttons when the user lacks the
 * application-config privilege or editing is disabled, and sets mPopulating so the change handler
 * stays quiet meanwhile. Each later edit in any product box rebuilds a whole ProductInfo from all
 * seven boxes plus the stored key and ids, and writes it back to the settings. The two buttons
 * open modal dialogs whose OK result replaces Properties or IPAssignmentInfo on the settings, and
 * each link label is enabled only while its box holds an absolute well-formed URI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Vmomi.VApp;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Ovf;
using VpxClientCommon.Util;

namespace VpxClient.Voe.EditVApp
{
   public partial class OPAdvanced : UserControl, IOptionsPage
   {
      /// <summary>
      /// Settings read by Populate and written by every edit handler; it is null only after the
      /// parameterless constructor, in which case Populate returns at once.
      /// </summary>
      private EditVAppSettings mEVS;
      /// <summary>
      /// True while Populate fills the text boxes, so mProductInfo_TextChanged does not write a
      /// half-filled ProductInfo back on each assignment.
      /// </summary>
      private bool mPopulating;
      /// <summary>
      /// Key, class id and instance id of the loaded ProductInfo; no text box shows them, so they
      /// are kept here to carry over unchanged into each rebuilt ProductInfo.
      /// </summary>
      private int mKey;
      private string mClassId;
      private string mInstanceId;

      public OPAdvanced()
      {
         mEVS = null;
         mPopulating = false;
         InitializeComponent();
      }

      public OPAdvanced(EditVAppSettings editVAppSettings)
      {
         mEVS = editVAppSettings;
         mPopulating = false;
         InitializeComponent();
      }

      #region IOptionsPage Members
      /// <summary>
      /// Always true because edits are written to the settings as they happen, not on page exit.
      /// </summary>
      public bool ValidatePage()
      {
         // nothing to validate
         return true;
      }
      #endregion

      private void Populate()
      {
         if (mEVS == null)
         {
            return;
         }

         mPopulating = true;
         try
         {
            bool enabled = Helper.CheckPrivilegeOnEntity(mEVS.VirtualApp,
               VmomiSupport.PrivilegeIds.VApp.ApplicationConfig);

            // EditDisabled overrides the privilege check: with it set, enabled is false even for a
            // user holding the privilege.
            enabled = !mEVS.EditDisabled ? enabled : false;
            bool inTransition = ((mEVS.State == Vmomi.VirtualApp.VAppState.starting) || 
               (mEVS.State == Vmomi.VirtualApp.VAppState.stopping));
            // The properties button is also disabled while the vApp is starting or stopping; the
            // IP allocation button follows only the privilege and edit flag.
            mPropertiesButton.Enabled = inTransition ? false : enabled;
            mIpAllocationButton.Enabled = enabled;

            if (null == mEVS.ProductInfo)
            {  // clear
               SetText(mProductName, null, enabled);
               SetText(mVersion, null, enabled);
               SetText(mFullVersion, null, enabled);
               SetText(mProductUrl, null, enabled);
               SetText(mVendor, null, enabled);
               SetText(mVendorUrl, null, enabled);
               SetText(mApplicationUrl, null, enabled);
               // With no product info the key becomes 1 and the ids are cleared, so the first edit
               // creates a ProductInfo carrying these values.
               mKey = 1;
               mInstanceId = null;
               mClassId = null;
            }
            else 
            {
               SetText(mProductName, mEVS.ProductInfo.Name, enabled);
               SetText(mVersion, mEVS.ProductInfo.Version, enabled);
               SetText(mFullVersion, mEVS.ProductInfo.FullVersion, enabled);
               SetText(mProductUrl, mEVS.ProductInfo.ProductUrl, enabled);
               SetText(mVendor, mEVS.ProductInfo.Vendor, enabled);
               SetText(mVendorUrl, mEVS.ProductInfo.VendorUrl, enabled);
               SetText(mApplicationUrl, mEVS.ProductInfo.AppUrl, enabled);
               mKey = mEVS.ProductInfo.Key;
               mInstanceId = mEVS.ProductInfo.InstanceId;
               mClassId = mEVS.ProductInfo.ClassId;
            }
         }
         finally
         {
            // Reset in finally so that a throw from the privilege check or a property read does
            // not leave later edits silently ignored.
            mPopulating = false;
         }

         // Needed here because the TextChanged handler, which normally refreshes the links,
         // returned early during population.
         UpdateViewLinksState();
      }

      private void SetText(TextBox tb, string text, bool canEdit)
      {
         // A null value is shown as an empty box.
         tb.Text = text == null ? "" : text;
         tb.ReadOnly = !canEdit;
      }

      private void OPAdvanced_Load(object sender, EventArgs e)
      {
         Populate();
      }

      private void mProductInfo_TextChanged(object sender, EventArgs e)
      {
         if (mPopulating)
         {
            return;
         }

         // Values are trimmed only in the stored copy: typing " a " stores "a" while the box still
         // shows the spaces.
         ProductInfo productInfo = new ProductInfo();

         productInfo.Name        = mProductName.Text.Trim();
         productInfo.Version     = mVersion.Text.Trim();
         productInfo.FullVersion = mFullVersion.Text.Trim();
         productInfo.ProductUrl  = mProductUrl.Text.Trim();
         productInfo.Vendor      = mVendor.Text.Trim();
         productInfo.VendorUrl   = mVendorUrl.Text.Trim();
         productInfo.AppUrl      = mApplicationUrl.Text.Trim();

         productInfo.Key         = mKey;
         productInfo.InstanceId  = mInstanceId;
         productInfo.ClassId     = mClassId;

         mEVS.ProductInfo = productInfo;

         this.UpdateViewLinksState();
      }

      private void staticProductUrlLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try 
         {
            OvfUtils.LaunchUrl(mProductUrl.Text);
         } 
         catch (Exception) 
         {
            string msg = Resource.GetString("vpxClient.EditVApp.UnableToOpenUrl");
            // The URL is quoted in the message exactly as typed, untrimmed.
            msg = string.Format(msg, "\"" + mProductUrl.Text + "\"");
            Dialogs.ShowError(msg);
         }
      }

      private void staticVendorUrlLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try 
         {
            OvfUtils.LaunchUrl(mVendorUrl.Text);
         } 
         catch (Exception) 
         {
            string msg = Resource.GetString("vpxClient.EditVApp.UnableToOpenUrl");
            msg = string.Format(msg, "\"" + mVendorUrl.Text + "\"");
            Dialogs.ShowError(msg);
         }
      }

      private void UpdateViewLinksState()
      {
         staticProductUrlLink.Enabled = Uri.IsWellFormedUriString(mProductUrl.Text, UriKind.Absolute);
         staticVendorUrlLink.Enabled = Uri.IsWellFormedUriString(mVendorUrl.Text, UriKind.Absolute);
      }

      private void mPropertiesButton_Click(object sender, EventArgs e)
      {
         // Gives the form a non-null array to edit.
         if (null == mEVS.Properties)
         {  // create as needed
            mEVS.Properties = new PropertyInfoArray();
         }

         // get networks
         Vmomi.NetworkArray networks;
         if (!TryGetNetworks(out networks))
         {
            return;
         }

         // Editable only when stopped; the negation passed to the form is true in every other
         // state.
         bool enabled = mEVS.State == Vmomi.VirtualApp.VAppState.stopped;
         List<string> parentNames = VAppTools.GetParentPropertyNames(mEVS.VirtualApp);

         // launch property configuration wizard
         using (PropertyConfigurationForm pcf = new PropertyConfigurationForm(
            mEVS.Properties, networks, parentNames, !enabled, false))
         {
            if (DialogResult.OK == pcf.ShowDialog())
            {  // update
               mEVS.Properties = pcf.PropertyArray;
               // An emptied list is stored as null rather than an empty array.
               if (mEVS.Properties.Count == 0)
               {  // keep it empty
                  mEVS.Properties = null;
               }
            }
         }
      }

      /// <summary>
      /// Fetches the vApp's networks under an hourglass cursor; on any exception it shows the error
      /// and returns false, so the caller opens no dialog.
      /// </summary>
      private bool TryGetNetworks(out Vmomi.NetworkArray networks)
      {
         networks = null;

         using (new HourglassCursor())
         {
            try
            {
               networks = mEVS.VirtualApp.GetNetwork();
               return true;
            }
            catch (Exception exception)
            {
               Dialogs.ShowException(exception);
               return false;
            }
         }
      }

      private void mIpAllocationButton_Click(object sender, EventArgs e)
      {
         QuabeVia.StringArray supportedSchemes;
         QuabeVia.StringArray supportedProtocols;
         // With no existing assignment info the dialog starts from null supported lists.
         if (null == mEVS.IPAssignmentInfo)
         {
            supportedSchemes = null;
            supportedProtocols = null;
         }
         else
         {
            supportedSchemes = mEVS.IPAssignmentInfo.SupportedAllocationScheme;
            supportedProtocols = mEVS.IPAssignmentInfo.SupportedIpProtocol;
         }

         using (NetworkConfiguration iac = new NetworkConfiguration(
            supportedSchemes, supportedProtocols))
         {
            if (DialogResult.OK == iac.ShowDialog())
            {  // update
               // The new object carries the old policy and chosen protocol, and takes the
               // supported lists from the dialog.
               IPAssignmentInfo ipai = new IPAssignmentInfo();

               if (mEVS.IPAssignmentInfo != null)
               {
                  ipai.IpAllocationPolicy_ = mEVS.IPAssignmentInfo.IpAllocationPolicy_;
                  ipai.IpProtocol = mEVS.IPAssignmentInfo.IpProtocol;
               }

               ipai.SupportedAllocationScheme = iac.SupportedAssignmentSchemes;
               ipai.SupportedIpProtocol = iac.SupportedProtocols;

               // When ArrayToIpProtocol yields Ipv4, the chosen protocol is forced to "IPv4", and
               // likewise for Ipv6; so a carried "IPv4" becomes "IPv6" when the result is Ipv6.
               // Any other result keeps the carried value, which is null if there was no prior
               // info.
               OvfUtils.Protocol spp = OvfUtils.ArrayToIpProtocol(ipai.SupportedIpProtocol);

               if (OvfUtils.Protocol.Ipv4 == spp)
               {
                  if (ipai.IpProtocol != "IPv4")
                  {
                     ipai.IpProtocol = "IPv4";
                  }
               }
               else if (OvfUtils.Protocol.Ipv6 == spp)
               {
                  if (ipai.IpProtocol != "IPv6")
                  {
                     ipai.IpProtocol = "IPv6";
                  }
               }

               mEVS.IPAssignmentInfo = ipai;
            }
         }
      }
   }
}
