/*
 * Shows and edits the product metadata (name, vendor, URLs, versions) of the first product entry
 * in the vApp config spec held in `mCE.OutSpec`, and opens dialogs for vApp properties and IP
 * allocation. `Activate` calls `Populate`, which fills the text boxes from the spec while
 * `mPopulating` is set. After that, each user edit goes through `ProductInfo_TextChanged`, which
 * writes all seven trimmed fields back, creating the spec, product array and product entry as
 * needed. The two link labels are enabled only while the matching URL box holds a well-formed
 * absolute URI.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Ovf;
using VpxClientCommon.Util;
using VpxClient.Voe;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.VMConfig
{
    public partial class OPAdvancedVAppOptions : GenericPage
    {
        private string mSummaryConfigured;
        private string mSummaryNotConfigured;
        private string mSummaryDisabled;
        /// <summary>
        /// True only while `Populate` assigns text. Assigning `Text` raises `TextChanged`, so
        /// without this flag even `DisableTB` clearing a box would create a new `VAppConfig` on a
        /// VM that has none.
        /// </summary>
        private bool mPopulating;

        /// <summary>
        /// Builds the controls only; `mCE` and the summary strings stay null, so `GetSummary`,
        /// `Populate` and the handlers rely on the `ConfigEditor` overload.
        /// </summary>
        public OPAdvancedVAppOptions()
        {
            InitializeComponent();
            mPopulating = false;
        }

        public OPAdvancedVAppOptions(ConfigEditor ce)
            : base(ce)
        {
            InitializeComponent();
            mPopulating = false;
            mHelpID = "IDH_OPT_APPLIANCE_ADVANCED";
            mName = Resource.GetString("CfgEdit.OPAdvancedApplianceInfo.Name");
            mSummaryDisabled   = Resource.GetString("CfgEdit.OPVAppOptions.Disabled");
            mSummaryConfigured = Resource.GetString("CfgEdit.OPAdvancedApplianceInfo.SummaryConfigured");
            mSummaryNotConfigured = Resource.GetString("CfgEdit.OPAdvancedApplianceInfo.SummaryNotConfigured");
        }        

        /// <summary>
        /// vApp options count as off when there is no spec, or when the spec is flagged as removed.
        /// </summary>
        private bool IsEnabled()
        {
            if (mCE.OutSpec.VAppConfig == null) return false;
            if (mCE.OutSpec.VAppConfigRemoved == true) return false;
            return true;
        }

        /// <summary>
        /// Configured means a `Product` array is present on the spec; its length is not checked
        /// here.
        /// </summary>
        private bool IsConfigured()
        {
            return (mCE.OutSpec.VAppConfig != null && mCE.OutSpec.VAppConfig.Product != null);
        }

        /// <summary>
        /// The disabled check comes first, so a removed spec that still carries products reports
        /// the disabled text.
        /// </summary>
        public override string GetSummary()
        {
            if (IsEnabled() == false) return mSummaryDisabled;

            if (IsConfigured() == false) return mSummaryNotConfigured;

            return mSummaryConfigured;
        }

        private void Populate()
        {
            try
            {
                mPopulating = true;

                // This one privilege check gates both group boxes and whether every text box is
                // editable.
                bool hasConfigPermissions = Helper.CheckPrivilegeOnEntity(mCE.VM, VmomiSupport.PrivilegeIds.VApp.ApplicationConfig);

                mPropertiesGroupBox.Enabled = hasConfigPermissions;
                // IP allocation also requires the VM to have no root vApp, even when the user
                // holds the privilege.
                mIpAllocationGroupBox.Enabled = hasConfigPermissions && (VAppTools.GetRootVApp(mCE.VM) == null);

                if (IsEnabled() == false)
                {
                    DisableTB(mProductName);
                    DisableTB(mVendor);
                    DisableTB(mVendorUrl);
                    DisableTB(mProductUrl);
                    DisableTB(mApplicationUrl);
                    DisableTB(mVersion);
                    DisableTB(mFullVersion);
                }
                else if (IsConfigured() == false)
                {
                    EnableTB(mProductName, String.Empty, hasConfigPermissions);
                    EnableTB(mVendor, String.Empty, hasConfigPermissions);
                    EnableTB(mVendorUrl, String.Empty, hasConfigPermissions);
                    EnableTB(mProductUrl, String.Empty, hasConfigPermissions);
                    EnableTB(mApplicationUrl, String.Empty, hasConfigPermissions);
                    EnableTB(mVersion, String.Empty, hasConfigPermissions);
                    EnableTB(mFullVersion, String.Empty, hasConfigPermissions);
                }
                else
                {
                    // Only the first product entry is read; any further entries are neither shown
                    // nor edited.
                    var info = mCE.OutSpec.VAppConfig.Product[0].Info;
                    EnableTB(mProductName, info.Name, hasConfigPermissions);
                    EnableTB(mVendor, info.Vendor, hasConfigPermissions);
                    EnableTB(mVendorUrl, info.VendorUrl, hasConfigPermissions);
                    EnableTB(mProductUrl, info.ProductUrl, hasConfigPermissions);
                    EnableTB(mApplicationUrl, info.AppUrl, hasConfigPermissions);
                    EnableTB(mVersion, info.Version, hasConfigPermissions);
                    EnableTB(mFullVersion, info.FullVersion, hasConfigPermissions);
                }
            }
            finally
            {
                // Reset in `finally` so a failure while reading the spec does not leave later user
                // edits silently ignored.
                mPopulating = false;
            }

            // Runs once after all boxes are filled, and outside the guarded block, so the link
            // states match the loaded URLs.
            UpdateViewLinksState();
        }

        void EnableTB(TextBox tb, string text, bool canEdit)
        {
            tb.Enabled = canEdit;
            // Missing fields in the spec are shown as empty boxes.
            tb.Text = text == null ? "" : text;
        }

        void DisableTB(TextBox tb)
        {
            tb.Enabled = false;
            tb.Text = "";
        }

        public override void Activate(ListViewEx list, ListViewItem item)
        {
            base.Activate(list, item);
            // Reloads from `OutSpec` on every activation, so the page reflects the spec's current
            // state.
            Populate();
        }


        private void ProductInfo_TextChanged(object sender, EventArgs e)
        {
            if (mPopulating) { return; }
            if (mCE.OutSpec.VAppConfig == null)
            {
                // Creating the spec flips `IsEnabled`, so the summary is refreshed; the same holds
                // for the product array and `IsConfigured` below.
                mCE.OutSpec.VAppConfig = new Vmomi.VApp.VmConfigSpec();
                mCE.UpdateSummary(mList, mListItem);
            }

            if (mCE.OutSpec.VAppConfig.Product == null)
            {
                mCE.OutSpec.VAppConfig.Product = new Vmomi.VApp.ProductSpecArray();
                mCE.UpdateSummary(mList, mListItem);
            }

            Vmomi.VApp.ProductInfo info;
            // The first edit appends one entry with `Key` 1 and an add operation; later edits
            // change that same info object in place. For example, typing "A" into the vendor box
            // on a VM with no spec creates the spec, the array and one entry whose `Vendor` is "A"
            // and whose other fields are "".
            if (mCE.OutSpec.VAppConfig.Product.Count == 0)
            {
                info = new Vmomi.VApp.ProductInfo();
                info.Key = 1;

                Vmomi.VApp.ProductSpec ps = new Vmomi.VApp.ProductSpec();
                ps.Info = info;
                ps.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.add;
                mCE.OutSpec.VAppConfig.Product.Append(ps);
            }
            else
            {
                info = mCE.OutSpec.VAppConfig.Product[0].Info;
            }

            // Every field is rewritten from its box on each change, whichever box raised the
            // event. Values are trimmed only in the spec: "  Acme " is stored as "Acme" while the
            // box keeps the spaces.
            info.Name       = mProductName.Text.Trim();
            info.Vendor     = mVendor.Text.Trim();
            info.VendorUrl  = mVendorUrl.Text.Trim();
            info.ProductUrl = mProductUrl.Text.Trim();
            info.AppUrl     = mApplicationUrl.Text.Trim();
            info.Version    = mVersion.Text.Trim();
            info.FullVersion = mFullVersion.Text.Trim();

            UpdateViewLinksState();
        }

        private void staticProductUrlLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Launches the untrimmed box text; any exception is reported with the quoted text
                // inserted into the localized message.
                OvfUtils.LaunchUrl(mProductUrl.Text);
            }
            catch (Exception)
            {
                String Message = Resource.GetString("CfgEdit.OPAdvancedApplianceInfo.UnableToOpenUrl");
                Message = String.Format(Message, "\"" + mProductUrl.Text + "\"");
                Dialogs.ShowError(Message);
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
                String Message = Resource.GetString("CfgEdit.OPAdvancedApplianceInfo.UnableToOpenUrl");
                Message = String.Format(Message, "\"" + mVendorUrl.Text + "\"");
                Dialogs.ShowError(Message);
            }
        }

        void UpdateViewLinksState()
        {
            // `UriKind.Absolute` requires a scheme, so a bare host name without one leaves the
            // link disabled.
            staticProductUrlLink.Enabled = Uri.IsWellFormedUriString(mProductUrl.Text, UriKind.Absolute);
            staticVendorUrlLink.Enabled = Uri.IsWellFormedUriString(mVendorUrl.Text, UriKind.Absolute);
        }

        private void mPropertiesButton_Click(object sender, EventArgs e)
        {
            // Passes an empty array rather than null to the dialog; an empty result is turned back
            // into null below.
            if (mCE.VAppProperties == null) { mCE.VAppProperties = new Vmomi.VApp.PropertyInfoArray(); }

            Vmomi.NetworkArray networks;
            // If the network list cannot be read, the error has already been shown and the dialog
            // is not opened.
            if (TryGetNetworks(out networks) == false) return;

            // Passwords are shown in every power state except powered off.
            bool showPasswords = !(mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff);

            List<string> parentPropertyNames = VAppTools.GetParentPropertyNames(mCE.VM);
            using (PropertyConfigurationForm pcf = new PropertyConfigurationForm(mCE.VAppProperties, networks, parentPropertyNames, 
                showPasswords, true))
            {
                if (DialogResult.OK != pcf.ShowDialog()) return;
                mCE.VAppProperties = pcf.PropertyArray;
                // An empty property set is stored as null rather than as an empty array.
                if (mCE.VAppProperties.Count == 0) mCE.VAppProperties = null;
                // Property changes can affect other pages, so every option summary is refreshed,
                // not just this page's.
                mCE.UpdateAllOptionSummaries();

            }
        }

        /// <summary>
        /// Shows the hourglass cursor while the network list is fetched from the server. On failure
        /// it displays the exception and returns false with `networks` left null.
        /// </summary>
        private bool TryGetNetworks(out Vmomi.NetworkArray networks)
        {
            networks = null;

            try
            {
                using (new HourglassCursor())
                {
                    networks = mCE.VM.GetNetwork();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Dialogs.ShowException(ex);
                return false;
            }
        }

        private void mIpAllocationButton_Click(object sender, EventArgs e)
        {
            // The dialog starts from the editor's current schemes and protocols. Only OK writes
            // the new ones back and refreshes all summaries; cancel leaves them unchanged.
            using (NetworkConfiguration nc = new NetworkConfiguration(
                mCE.SupportedIPAssignmentSchemes, mCE.SupportedIpProtocols))
            {
                if (DialogResult.OK != nc.ShowDialog()) return;

                mCE.UpdateSupportedAssignment(nc.SupportedAssignmentSchemes, nc.SupportedProtocols);
                mCE.UpdateAllOptionSummaries();
            }
        }

    }
}
