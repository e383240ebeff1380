/*
 * Holds the detail values of one iSCSI port binding as ready-to-show strings, string lists and a
 * compliance image. The static Init factory is the only way to create one. It fills each field
 * once through Utils lookups and private helpers, and the class never changes a field afterwards.
 * Missing parts of the record become empty strings or empty lists rather than null, except for the
 * policy picture. A null record gives an instance with empty strings and lists, a null picture and
 * IsAdapterAssociated false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;

namespace VpxClient.HostConfig.iSCSIInitiators.IscsiPortInfoList
{
   public class Tag
   {
      /// <summary>
      /// These two images are loaded once for the type and shared by every Tag. NetworkPolicyCursor
      /// relies on the picture being one of these exact instances.
      /// </summary>
      public static readonly Image IMG_POLICY_COMPLIANT = VpxClient.Common.Localization.Resource.GetImage("icons/compliant");
      public static readonly Image IMG_POLICY_NON_COMPLIANT = VpxClient.Common.Localization.Resource.GetImage("icons/warning");

      /// <summary>IScsi port VMKernelAdapter name.</summary>
      public string VMKernelAdapter {
         get { return mVMKernelAdapter; }
      }
      private string mVMKernelAdapter = string.Empty;

      /// <summary>Port network policy compliant or not.</summary>
      public string NetworkPolicy {
         get { return mNetworkPolicy; }
      }
      private string mNetworkPolicy = string.Empty;

      /// <summary>Image for network policy column.</summary>
      public Image NetworkPolicyPicture { get { return mNetworkPolicyPicture; } }
      private Image mNetworkPolicyPicture;

      /// <summary>Cursor for network policy column.</summary>
      public Cursor NetworkPolicyCursor {
         get {
            // This is a reference comparison with the shared non-compliant image. A non-compliant
            // row shows the hand cursor. Compliant rows, and tags built from a null record whose
            // picture is null, show the default cursor.
            if (mNetworkPolicyPicture == IMG_POLICY_NON_COMPLIANT) {
               return Cursors.Hand;
            }
            return Cursors.Default;
         }
      }

      /// <summary>IScsi port PNIC name.</summary>
      public string PhysicalAdapter {
         get { return mPhysicalAdapter; }
      }
      private string mPhysicalAdapter = string.Empty;

      /// <summary>PNIC device id.</summary>
      public string DeviceId {
         get { return mDeviceId; }
      }
      private string mDeviceId = string.Empty;

      /// <summary>Whether PNIC is disconnected or not.</summary>
      public string LinkStatus {
         get { return mLinkStatus; }
      }
      private string mLinkStatus = string.Empty;

      /// <summary>Configured pnic speed.</summary>
      public string ConfiguredSpeed {
         get { return mConfiguredSpeed; }
      }
      private string mConfiguredSpeed = string.Empty;

      /// <summary>VSwitch name.</summary>
      public string VirtualSwitch {
         get { return mVirtualSwitch; }
      }
      private string mVirtualSwitch = string.Empty;

      /// <summary>Port group name of ScsiPortInfo.Port.</summary>
      public string PortGroup {
         get { return mPortGroup; }
      }
      private string mPortGroup = string.Empty;

      /// <summary>DVPort key from <see cref="Vmomi.Host.IscsiManager.IscsiPortInfo"/>.PortKey.</summary>
      public string PortKey {
         get { return mPortKey; }
      }
      private string mPortKey = string.Empty;

      /// <summary>IPAddress from <see cref="Vmomi.Host.IscsiManager.IscsiPortInfo.Vnic"/>.Spec.Ip.IpAddress</summary>
      public string IPAddress {
         get { return mIPAddress; }
      }
      private string mIPAddress = string.Empty;

      /// <summary>SubnetMask from <see cref="Vmomi.Host.IscsiManager.IscsiPortInfo.Vnic"/>.Spec.Ip.SubnetMask</summary>
      public string SubnetMask {
         get { return mSubnetMask; }
      }
      private string mSubnetMask = string.Empty;

      /// <summary>IPv6Address from <see cref="Vmomi.Host.IscsiManager.IscsiPortInfo.Vnic"/>.Spec.Ip.IpV6Config.IpV6Address</summary>
      public List<string> IPv6Address {
         get { return mIPv6Addresses; }
      }
      /// <summary>
      /// Starts as an empty list, so a tag built from a null record never exposes null here; the
      /// same holds for the compliance list below.
      /// </summary>
      private List<string> mIPv6Addresses = new List<string>(0);


      /// <summary>ScsiPort compliance status strings from <see cref="Vmomi.Host.IscsiManager.IscsiPortInfo.ComplianceStatusCheckState_"/>.</summary>
      public List<string> ComplianceStatus {
         get { return mComplianceStatus; }
      }
      private List<string> mComplianceStatus = new List<string>(0);

      /// <summary>Whether the port is associated with a physical adapter and vmkadapter.</summary>
      public bool IsAdapterAssociated {
         get { return mIsAdapterAssociated; }
      }
      private bool mIsAdapterAssociated;

      /// <summary>Path status from <see cref="Vmomi.Host.IscsiManager.IscsiPortInfo"/>.PathStatus.</summary>
      public string PathStatus {
         get { return mPathStatus; }
      }
      private string mPathStatus = string.Empty;

      /// <summary>Private & default constructor.</summary>
      private Tag() { }

      /// <summary>Initialize tag with <see cref="Vmomi.Host.IscsiManager.IscsiPortInfo"/>.</summary>
      public static Tag Init(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         // The private constructor forces callers through here. Every helper asserts a non-null
         // record, which the early return guarantees.
         Tag tag = new Tag();
         if (null == info) {
            return tag;
         }
         // collect VMKernelAdapter/Policy/Cpmpliance status.
         tag.mVMKernelAdapter = Utils.GetVMKernelName(info);
         tag.mNetworkPolicy = GetNetworkPolicy(info);
         tag.mNetworkPolicyPicture = GetNetworkPolicyPicture(info);

         // pnic/switch/Port group info
         tag.mPhysicalAdapter = Utils.GetPnicDeviceName(info);
         tag.mDeviceId = GetDeviceId(info);
         tag.mLinkStatus = GetLinkStatus(info);
         tag.mConfiguredSpeed = GetConfiguredSpeed(info);
         tag.mVirtualSwitch = Utils.GetVSwitchName(info);
         tag.mPortGroup = Utils.GetPorgroupName(info);
         // A null port key is stored as empty so the property never returns null.
         tag.mPortKey = info.PortKey ?? string.Empty;

         // ip address
         tag.mIPAddress = GetIPAddress(info);
         tag.mSubnetMask = GetSubnetMask(info);
         tag.mIPv6Addresses = GetIPv6Address(info);

         // Compliance status.
         tag.mComplianceStatus = Utils.GetComplianceMessages(info);

         // path status
         tag.mPathStatus = GetPathStatus(info);
         // whether pnic & vmkadapter are associated.
         tag.mIsAdapterAssociated = GetIsAdapterAssociated(info);
         return tag;
      }

      /// <summary>
      /// Uses the same compliance check and resource keys as RowFormatter's policy column, so both
      /// views show the same wording.
      /// </summary>
      private static string GetNetworkPolicy(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         if (Utils.IsNetworkPolicyCompliant(info)) {
            return VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.PolicyCompliant");
         }
         return VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.PolicyNonCompliant");
      }

      private static Image GetNetworkPolicyPicture(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         if (Utils.IsNetworkPolicyCompliant(info)) {
            return IMG_POLICY_COMPLIANT;
         }
         return IMG_POLICY_NON_COMPLIANT;
      }

      private static string GetDeviceId(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         // Returns the PCI id only when a pnic is present and its Pci value is non-empty.
         if (null != info.Pnic && !string.IsNullOrEmpty(info.Pnic.Pci)) {
            return info.Pnic.Pci;
         }
         return string.Empty;
      }

      private static string GetLinkStatus(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         // Link status is inferred from speed alone: any known link speed counts as connected, and
         // an unknown one as disconnected.
         if (Utils.GetLinkSpeedInMb(info).HasValue) {
            return VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.LinkStatusConnected");
         }
         return VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.LinkStatusDisconnected");
      }

      private static string GetConfiguredSpeed(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         string value = string.Empty;
         int? linkSpeedInMb = Utils.GetLinkSpeedInMb(info);
         bool? isFullDuplex = Utils.GetLinkSpeedInMbDuplex(info);
         // Speed and duplex are added independently. For example, 1000 with full duplex gives the
         // Mbps format filled with 1000, followed by the full-duplex text in parentheses. Duplex
         // without speed gives just the parenthesised part.
         if (linkSpeedInMb.HasValue) {
            string fmt = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.Mbps");
            value += string.Format(fmt, linkSpeedInMb);
         }
         if (isFullDuplex.HasValue) {
            value += string.Format("({0})", isFullDuplex.Value ?
               VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.DuplexFull") :
               VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.DuplexHalf"));
         }
         // When both speed and duplex are unknown, or the result is only whitespace, the localized
         // no-data string is returned instead.
         if (string.IsNullOrEmpty(value.Trim())) {
            value = VpxClient.Common.Localization.Resource.GetString("vpxClient.NoData");
         }
         return value;
      }

      private static string GetIPAddress(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         // Returns empty when the vnic or its IP settings are absent or the address is empty; the
         // subnet mask helper below follows the same pattern.
         if (null != info.Vnic && null != info.Vnic.Spec.Ip && !string.IsNullOrEmpty(info.Vnic.Spec.Ip.IpAddress)) {
            return info.Vnic.Spec.Ip.IpAddress;
         }
         return string.Empty;
      }

      private static string GetSubnetMask(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         if (null != info.Vnic && null != info.Vnic.Spec.Ip && !string.IsNullOrEmpty(info.Vnic.Spec.Ip.SubnetMask)) {
            return info.Vnic.Spec.Ip.SubnetMask;
         }
         return string.Empty;
      }

      private static List<string> GetIPv6Address(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         if (null != info.Vnic && null != info.Vnic.Spec.Ip &&
            null != info.Vnic.Spec.Ip.IpV6Config && null != info.Vnic.Spec.Ip.IpV6Config.IpV6Address) {
            // Addresses are reordered before being converted to strings, so the list order comes
            // from ReorderIPv6Addresses rather than from the record. Any missing level returns a
            // fresh empty list.
            return EthernetVSwitches.Util.IPv6AddressToString(EthernetVSwitches.Util.ReorderIPv6Addresses(info.Vnic.Spec.Ip.IpV6Config.IpV6Address), true);
         }
         return new List<string>(0);
      }

      private static string GetPathStatus(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         // Keeps the raw status value, while RowFormatter turns it into localized text; null
         // becomes empty.
         if (!string.IsNullOrEmpty(info.PathStatus_)) {
            return info.PathStatus_;
         }
         return string.Empty;
      }

      private static bool GetIsAdapterAssociated(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         // A port counts as associated only when both vnic and pnic are present; either one alone
         // gives false.
         return (null != info.Vnic && null != info.Pnic);
      }
   }
}
