/*
 * Lets the user choose a vApp IP allocation policy (DHCP, transient or fixed) and an IP protocol,
 * and warns when the chosen networks can't support that choice. SetIPAssignmentInfo stores the
 * current policy, protocol and the supported lists, then Populate enables the radio buttons and
 * protocol combo box to match and forces the policy or protocol to a supported value where needed.
 * Initialize supplies the networks, and the environment properties run InvestigateNetworks once
 * and cache the result until the next Initialize. Every real change to policy or protocol goes
 * through a private setter that raises IpAllocationChangedEvent, and mPopulating keeps the
 * control's own event handlers from writing back while Populate sets the controls from code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Voe.IpPoolConfig;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using Vmomi;
using VpxClient.Ovf;
using Helper = VpxClientCommon.Util.Helper;

namespace VpxClient.Voe
{
   public partial class IPAllocationControl : UserControl
   {
      /// <summary>
      /// VMODL policy identifiers stored in IPAssignmentPolicy; VmodlToUiMapping and
      /// UiToVmodlMapping translate between these and the localized texts.
      /// </summary>
      public const string VMODL_DHCP_POLICY = "dhcpPolicy";
      public const string VMODL_TRANSIENT_POLICY = "transientPolicy";
      public const string VMODL_FIXED_POLICY = "fixedPolicy";

      /// <summary>
      /// Cache flag for the environment results; Initialize clears it and InvestigateNetworks sets
      /// it in a finally block, so early returns and exceptions also count as investigated.
      /// </summary>
      bool mNetworksInvestigated = false;
      NetworkArray mNetworks = null;

      /// <summary>
      /// Lists copied from the IPAssignmentInfo; a null scheme list makes PopulateAssignmentSchemes
      /// fall back to offering only the fixed policy.
      /// </summary>
      StringArray mSupportedAssignmentSchemes = null;
      StringArray mSupportedIpProtocols = null;

      /// <summary>
      /// Handlers receive the VMODL policy string and the protocol ("IPv4", "IPv6" or null).
      /// </summary>
      public delegate void IpAllocationChanged(string policy, string protocol);
      IpAllocationChanged mIpAllocationChangedHandlers = null;

      /// <summary>
      /// True only while Populate runs, so CheckedChanged and the combo box handler don't turn
      /// programmatic control updates into new policy or protocol values.
      /// </summary>
      private bool mPopulating = false;

      /// <summary>
      /// Localized policy texts, loaded once in the constructor and used for both directions of the
      /// mapping.
      /// </summary>
      readonly string mDhcpPolicyText;
      readonly string mTransientPolicyText;
      readonly string mFixedPolicyText;

      #region Protocol
      private string mIpAssignmentPolicy = null;
      /// <summary>
      /// The setter raises the change event only when the value differs, so one SetIPAssignmentInfo
      /// call can raise it twice: from an all-null state, policy "dhcpPolicy" with protocol "IPv6"
      /// fires ("dhcpPolicy", null) and then ("dhcpPolicy", "IPv6").
      /// </summary>
      public string IPAssignmentPolicy
      {
         get { return mIpAssignmentPolicy; }
         private set
         {
            if (mIpAssignmentPolicy != value)
            {
               mIpAssignmentPolicy = value;
               OnIpAllocationChanged();
            }
         }
      }

      private string mIpProtocol = null;
      public string IpProtocol
      {
         get { return mIpProtocol; }
         private set
         {
            if (mIpProtocol != value)
            {
               mIpProtocol = value;
               OnIpAllocationChanged();
            }
         }
      }
      #endregion

      #region Environment discovery
      /// <summary>
      /// False when no networks were given, a network lacks Read privilege, or an IP pool lookup
      /// threw; a network that simply has no pool leaves this true.
      /// </summary>
      private bool mNetworkInfoAccessible = false;
      public bool NetworkInfoAccessible
      {
         get
         {
            if (!mNetworksInvestigated)
            {
               InvestigateNetworks();
            }

            return mNetworkInfoAccessible;
         }
      }

      /// <summary>
      /// Like the other environment properties, the first read after Initialize triggers
      /// InvestigateNetworks.
      /// </summary>
      private bool mDhcpV4PresentInEnvironment = false;
      private bool DhcpV4PresentInEnvironment
      {
         get
         {
            if (!mNetworksInvestigated)
            {
               InvestigateNetworks();
            }

            return mDhcpV4PresentInEnvironment;
         }
      }

      private bool mDhcpV6PresentInEnvironment = false;
      private bool DhcpV6PresentInEnvironment
      {
         get
         {
            if (!mNetworksInvestigated)
            {
               InvestigateNetworks();
            }

            return mDhcpV6PresentInEnvironment;
         }
      }

      private bool mIpv4RangePresentInEnvironment = false;
      public bool Ipv4RangePresentInEnvironment
      {
         get
         {
            if (!mNetworksInvestigated)
            {
               InvestigateNetworks();
            }

            return mIpv4RangePresentInEnvironment;
         }
      }

      private bool mIpv6RangePresentInEnvironment = false;
      public bool Ipv6RangePresentInEnvironment
      {
         get
         {
            if (!mNetworksInvestigated)
            {
               InvestigateNetworks();
            }

            return mIpv6RangePresentInEnvironment;
         }
      }
      #endregion

      public IPAllocationControl()
      {
         InitializeComponent();
         mDhcpPolicyText = Resource.GetString("vpxClient.NetworkConfiguration.DhcpPolicy");
         mTransientPolicyText = Resource.GetString("vpxClient.NetworkConfiguration.TransientPolicy");
         mFixedPolicyText = Resource.GetString("vpxClient.NetworkConfiguration.FixedPolicy");
      }

      /// <summary>
      /// Unknown values pass through unchanged, e.g. "other" returns "other"; UiToVmodlMapping
      /// below is the reverse mapping with the same fallback.
      /// </summary>
      public string VmodlToUiMapping(string value)
      {
         switch (value)
         {
            case VMODL_DHCP_POLICY:
               return mDhcpPolicyText;
            case VMODL_TRANSIENT_POLICY:
               return mTransientPolicyText;
            case VMODL_FIXED_POLICY:
               return mFixedPolicyText;
            default:
               return value;
         }
      }

      public string UiToVmodlMapping(string value)
      {
         if (value == mDhcpPolicyText)
            return VMODL_DHCP_POLICY;
         if (value == mTransientPolicyText)
            return VMODL_TRANSIENT_POLICY;
         if (value == mFixedPolicyText)
            return VMODL_FIXED_POLICY;
         return value;
      }

      /// <summary>
      /// Only stores the networks and invalidates the cache; nothing is repopulated or revalidated
      /// until Populate or CheckedChanged runs again.
      /// </summary>
      public void Initialize(NetworkArray networks)
      {
         mNetworksInvestigated = false;
         mNetworks = networks;
      }

      /// <summary>
      /// A null info clears both values and both supported lists; Populate then shows the
      /// fixed-only layout.
      /// </summary>
      public void SetIPAssignmentInfo(Vmomi.VApp.IPAssignmentInfo info)
      {         
         if (info == null)
         {
            IPAssignmentPolicy = null;
            mSupportedAssignmentSchemes = null;

            IpProtocol = null;
            mSupportedIpProtocols = null;
         }
         else
         {
            IPAssignmentPolicy = info.IpAllocationPolicy_;
            mSupportedAssignmentSchemes = info.SupportedAllocationScheme;
            
            IpProtocol = info.IpProtocol;
            mSupportedIpProtocols = info.SupportedIpProtocol;
         }

         Populate();
      }

      #region Events

      /// <summary>
      /// Explicit accessors combine or remove handlers under the instance lock so concurrent
      /// subscriptions don't lose each other.
      /// </summary>
      public event IpAllocationChanged IpAllocationChangedEvent
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add { mIpAllocationChangedHandlers = (IpAllocationChanged)Delegate.Combine(mIpAllocationChangedHandlers, value); }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove { mIpAllocationChangedHandlers = (IpAllocationChanged)Delegate.Remove(mIpAllocationChangedHandlers, value); }
      }

      /// <summary>
      /// Passes the backing fields, so handlers see both current values even when only one of them
      /// changed.
      /// </summary>
      private void OnIpAllocationChanged()
      {
         if (mIpAllocationChangedHandlers != null)
            mIpAllocationChangedHandlers(this.mIpAssignmentPolicy, this.mIpProtocol);
      }
      #endregion

      /// <summary>
      /// Starts from all-true and clears flags network by network, so each result is the AND over
      /// every network: if one network has an IPv4 DHCP server and another doesn't,
      /// mDhcpV4PresentInEnvironment ends false. An empty array leaves everything true.
      /// </summary>
      private void InvestigateNetworks()
      {
        try
        {
          if (mNetworks == null)
          {
            // networks were not provided
            mIpv4RangePresentInEnvironment = false;
            mIpv6RangePresentInEnvironment = false;
            mDhcpV4PresentInEnvironment = false;
            mDhcpV6PresentInEnvironment = false;
            mNetworkInfoAccessible = false;
            return;
          }

          // assume the best case
          mIpv4RangePresentInEnvironment = true;
          mIpv6RangePresentInEnvironment = true;
          mDhcpV4PresentInEnvironment = true;
          mDhcpV6PresentInEnvironment = true;
          mNetworkInfoAccessible = true;

          // The loop stops at the first network that lacks Read privilege, throws on pool lookup,
          // or has no pool, so later networks are not examined.
          foreach (Network network in mNetworks)
          {
            // we must have the Read permission on the network to access the configuration
            if (!Helper.CheckPrivilegeOnEntity(network, PrivilegeIds.System.Read))
            {
              // we don't have sufficient privilege to read the networks
              mIpv4RangePresentInEnvironment = false;
              mIpv6RangePresentInEnvironment = false;
              mDhcpV4PresentInEnvironment = false;
              mDhcpV6PresentInEnvironment = false;
              mNetworkInfoAccessible = false;
              return;
            }

            // Only the pool lookup is guarded here; an exception from the privilege check
            // propagates to the property getter's caller, though the finally block still marks the
            // networks as investigated.
            Vmomi.VApp.IpPool ipPool = null;
            try
            {
                ipPool = IpPoolUtils.GetIpPool(network);
            }
            catch (Exception ex)
            {
                // if it fails then we don't have the info needed to decide
                Log.Trace("Error getting network IP pool.", ex);
                mIpv4RangePresentInEnvironment = false;
                mIpv6RangePresentInEnvironment = false;
                mDhcpV4PresentInEnvironment = false;
                mDhcpV6PresentInEnvironment = false;
                mNetworkInfoAccessible = false;
                return;
            }

            // Unlike the failure cases, this return keeps mNetworkInfoAccessible true, so
            // ValidateSelectedPolicy still shows a warning for DHCP or transient.
            if (ipPool == null)
            {
               // no pool, so neither a range nor DHCP is present
               mIpv4RangePresentInEnvironment = false;
               mIpv6RangePresentInEnvironment = false;
               mDhcpV4PresentInEnvironment = false;
               mDhcpV6PresentInEnvironment = false;
               return;
            }

            // dhcp server must be available on all networks for DHCP
            if (ipPool.Ipv4Config == null || ipPool.Ipv4Config.DhcpServerAvailable == null || ipPool.Ipv4Config.DhcpServerAvailable == false)
            {
              mDhcpV4PresentInEnvironment = false;
            }
            if (ipPool.Ipv6Config == null || ipPool.Ipv6Config.DhcpServerAvailable == null || ipPool.Ipv6Config.DhcpServerAvailable == false)
            {
              mDhcpV6PresentInEnvironment = false;
            }

            // ip range must be available on all networks for transient
            if (ipPool.Ipv4Config == null || ipPool.Ipv4Config.IpPoolEnabled == null || ipPool.Ipv4Config.IpPoolEnabled == false || string.IsNullOrEmpty(ipPool.Ipv4Config.Range))
            {
              mIpv4RangePresentInEnvironment = false;
            }
            if (ipPool.Ipv6Config == null || ipPool.Ipv6Config.IpPoolEnabled == null || ipPool.Ipv6Config.IpPoolEnabled == false || string.IsNullOrEmpty(ipPool.Ipv6Config.Range))
            {
              mIpv6RangePresentInEnvironment = false;
            }
          }
        }
        finally
        {
          mNetworksInvestigated = true;
        }
      }

      /// <summary>
      /// Clears the warning first, then sets it only for a checked DHCP or transient button whose
      /// protocol lacks support; the fixed policy and a null protocol never warn.
      /// </summary>
      private void ValidateSelectedPolicy()
      {
         mWarningLabel.Text = "";

         if (!rbDhcp.Enabled && !rbTransient.Enabled)
            // configuration is not supported anyway, no need to warn unecessarily
            return;
         if (!NetworkInfoAccessible)
            // we can't currently detect all required aspects, skip warning because it would be too spammy
            return;

         if (rbDhcp.Checked)
         {
            if (IpProtocol == "IPv4" && !DhcpV4PresentInEnvironment)
               mWarningLabel.Text = Resource.GetString("vpxClient.NetworkConfiguration.DhcpWarning");
            else if (IpProtocol == "IPv6" && !DhcpV6PresentInEnvironment)
               mWarningLabel.Text = Resource.GetString("vpxClient.NetworkConfiguration.DhcpWarning");
         }
         else if (rbTransient.Checked)
         {
            if (IpProtocol == "IPv4" && !Ipv4RangePresentInEnvironment)
               mWarningLabel.Text = Resource.GetString("vpxClient.NetworkConfiguration.OvfEnvIpv4Warning");
            else if (IpProtocol == "IPv6" && !Ipv6RangePresentInEnvironment)
               mWarningLabel.Text = Resource.GetString("vpxClient.NetworkConfiguration.OvfEnvIpv6Warning");
         }
      }


      /// <summary>
      /// Repopulates when the control loads, so info set before the control was shown is applied to
      /// the buttons.
      /// </summary>
      private void IPAllocationControl_Load(object sender, EventArgs e)
      {
         Populate();
      }

      /// <summary>
      /// Order matters: ValidateSelectedPolicy reads IpProtocol, which PopulateProtocols may have
      /// just changed, so validation runs last; the finally block resets mPopulating even if
      /// population throws.
      /// </summary>
      private void Populate()
      {
         mPopulating = true;
         try
         {
            PopulateAssignmentSchemes();
            PopulateProtocols();

            ValidateSelectedPolicy();
         }
         finally
         {
            mPopulating = false;
         }
      }

      /// <summary>
      /// With no scheme list the radio buttons are set directly and IPAssignmentPolicy is left as
      /// it was, so after SetIPAssignmentInfo(null) fixed is checked while the policy stays null.
      /// </summary>
      private void PopulateAssignmentSchemes()
      {
         if (mSupportedAssignmentSchemes == null)
         {
            // this should not happen, but if we don't have the info then leave the control in sensible state
            rbDhcp.Enabled = false;
            rbFixed.Enabled = true;
            rbFixed.Checked = true;
            rbTransient.Enabled = false;

            mDhcpDescriptionLabel.Enabled = false;
            mFixedDescriptionLabel.Enabled = true;
            mTransientDescriptionLabel.Enabled = false;
         }
         else
         {
            // The supported schemes become a flags value compared against exact combinations
            // below.
            OvfUtils.AssignmentScheme assignmentScheme = OvfUtils.ArrayToAssignment(mSupportedAssignmentSchemes);

            // Both schemes supported: any existing policy is kept and a missing one defaults to
            // fixed.
            if (assignmentScheme == (OvfUtils.AssignmentScheme.Dhcp | OvfUtils.AssignmentScheme.OvfEnv))
            {
               if (IPAssignmentPolicy == null)
               {
                  IPAssignmentPolicy = VMODL_FIXED_POLICY;
               }

               rbDhcp.Enabled = true;
               rbFixed.Enabled = true;
               rbTransient.Enabled = true;

               mDhcpDescriptionLabel.Enabled = true;
               mFixedDescriptionLabel.Enabled = true;
               mTransientDescriptionLabel.Enabled = true;
            }
            else if (assignmentScheme == OvfUtils.AssignmentScheme.OvfEnv)
            {
               // Only the OVF environment scheme: DHCP isn't offered, so a DHCP or missing policy
               // becomes fixed while transient is kept.
               if (IPAssignmentPolicy == null || IPAssignmentPolicy == VMODL_DHCP_POLICY)
               {
                  IPAssignmentPolicy = VMODL_FIXED_POLICY;
               }

               rbDhcp.Enabled = false;
               rbFixed.Enabled = true;
               rbTransient.Enabled = true;

               mDhcpDescriptionLabel.Enabled = false;
               mFixedDescriptionLabel.Enabled = true;
               mTransientDescriptionLabel.Enabled = true;
            }
            else if (assignmentScheme == OvfUtils.AssignmentScheme.Dhcp)
            {
               // Only DHCP: the policy is forced to DHCP whatever it was before.
               if (IPAssignmentPolicy != VMODL_DHCP_POLICY)
               {
                  IPAssignmentPolicy = VMODL_DHCP_POLICY;
               }

               rbDhcp.Enabled = true;
               rbFixed.Enabled = false;
               rbTransient.Enabled = false;

               mDhcpDescriptionLabel.Enabled = true;
               mFixedDescriptionLabel.Enabled = false;
               mTransientDescriptionLabel.Enabled = false;
            }
            else
            {
               // Any other combination, including none, forces the fixed policy.
               if (IPAssignmentPolicy != VMODL_FIXED_POLICY)
               {
                  IPAssignmentPolicy = VMODL_FIXED_POLICY;
               }

               rbDhcp.Enabled = false;
               rbFixed.Enabled = true;
               rbTransient.Enabled = false;

               mDhcpDescriptionLabel.Enabled = false;
               mFixedDescriptionLabel.Enabled = true;
               mTransientDescriptionLabel.Enabled = false;
            }

            // Checking one button unchecks its siblings in the same container; a policy value
            // outside the three constants checks nothing and leaves the previous button checked.
            switch (IPAssignmentPolicy)
            {
               case VMODL_DHCP_POLICY:
                 rbDhcp.Checked = true;
                 break;
               case VMODL_TRANSIENT_POLICY:
                 rbTransient.Checked = true;
                 break;
               case VMODL_FIXED_POLICY:
                 rbFixed.Checked = true;
                 break;
            }
         }
      }

      /// <summary>
      /// The combo box appears only when both protocols are supported; otherwise the protocol is
      /// forced to the single supported one, with IPv4 used for any result other than IPv6 alone.
      /// </summary>
      private void PopulateProtocols()
      {
         OvfUtils.Protocol protocol = OvfUtils.ArrayToIpProtocol(mSupportedIpProtocols);

         mProtocolComboBox.Visible = protocol == (OvfUtils.Protocol.Ipv4 | OvfUtils.Protocol.Ipv6);
         mProtocolLabel.Visible = protocol == (OvfUtils.Protocol.Ipv4 | OvfUtils.Protocol.Ipv6);

         if (protocol == (OvfUtils.Protocol.Ipv4 | OvfUtils.Protocol.Ipv6))
         {
            mProtocolComboBox.Items.Clear();
            mProtocolComboBox.Items.Add("IPv4");
            mProtocolComboBox.Items.Add("IPv6");
            // Defaults to IPv4 when both are offered and none was chosen; an existing choice is
            // kept and shown as the selected item.
            if (IpProtocol == null)
            {
               IpProtocol = "IPv4";
            }
            mProtocolComboBox.SelectedItem = IpProtocol;
         }
         else if (protocol == OvfUtils.Protocol.Ipv6)
         {
            if (IpProtocol != "IPv6")
            {
               IpProtocol = "IPv6";
            }
         }
         else
         {
            if (IpProtocol != "IPv4")
            {
               IpProtocol = "IPv4";
            }
         }
      }

      /// <summary>
      /// Validation runs even while populating so the warning follows programmatic changes. This
      /// handler can fire for the button being cleared as well as the one being set; the equality
      /// check stops repeat calls from raising the event again.
      /// </summary>
      private void CheckedChanged(object sender, EventArgs e)
      {
         ValidateSelectedPolicy();
         if (mPopulating)
            return;

         // Fixed is the fallback when neither DHCP nor transient is checked.
         string selectedPolicy;
         if (rbDhcp.Checked)
            selectedPolicy = VMODL_DHCP_POLICY;
         else if (rbTransient.Checked)
            selectedPolicy = VMODL_TRANSIENT_POLICY;
         else
            selectedPolicy = VMODL_FIXED_POLICY;

         if (IPAssignmentPolicy != selectedPolicy)
            IPAssignmentPolicy = selectedPolicy;
      }

      /// <summary>
      /// Ignored while populating because PopulateProtocols has already set IpProtocol before
      /// assigning SelectedItem.
      /// </summary>
      private void mProtocolComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (mPopulating)
            return;

         IpProtocol = mProtocolComboBox.SelectedItem.ToString();
      }
   }
}
