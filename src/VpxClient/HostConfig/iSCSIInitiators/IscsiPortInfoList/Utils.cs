using System.Collections.Generic;
using QuabeVia.Utils;
using VmomiSupport;
using static Vmomi.Core.PropertyCollector;
using static Vmomi.Host.IscsiManager;
using QuabeVia;
using VpxClientCommon.Util;
using System;
using System.Windows.Forms;
using Vmomi.Fault;
using Vmomi.Host;
using EvteTo.CustomControls;

namespace VpxClient.HostConfig.iSCSIInitiators.IscsiPortInfoList
{
   internal class Utils
   {
      /// <summary>
      /// Shared empty list; callers must not add to it, since every user sees the same instance.
      /// </summary>
      internal static List<String> EMPTY_IPV6_LIST = new List<string>(0);	// Constant used to avoid no match from Type Converter

      /// <summary>
      /// Return VirtualNicDevice Name
      /// </summary>
      /// <param name="info">IscsiPortInfo as Vmomi Object</param>
      /// <returns>VirtualNic Name in IscsiPortInfo if exist, String.Empty otherwise</returns>
      public static String GetVMKernelName(IscsiPortInfo info)
      {
         // Empty rather than null, so callers can show the result directly.
         String vnicName = String.Empty;
         if (null == info)
            return vnicName;

         if (! String.IsNullOrEmpty(info.VnicDevice))
         {
            vnicName = info.VnicDevice;
         }

         return vnicName;
      }

      /// <summary>
      /// Return Port Group Name
      /// </summary>
      /// <param name="info">IscsiPortInfo as Vmomi Object</param>
      /// <returns>Port Group Name in IscsiPortInfo if exist, String.Empty otherwise</returns>
      public static String GetPorgroupName(IscsiPortInfo info)
      {
         String portgroup = String.Empty;
         if (null == info)
            return portgroup;

         if (!String.IsNullOrEmpty(info.PortgroupName))
         {
            portgroup = info.PortgroupName;
         }
         
         return portgroup;
      }

      /// <summary>
      /// Return Virtual Switch Name
      /// </summary>
      /// <param name="info">IscsiPortInfo as Vmomi Object</param>
      /// <returns>Virtual Switch Name in IscsiPortInfo if exist, String.Empty otherwise</returns>
      public static String GetVSwitchName(IscsiPortInfo info)
      {
         String vSwitchName = String.Empty;
         if (null == info)
            return vSwitchName;

         if (!String.IsNullOrEmpty(info.SwitchName))
         {
            vSwitchName = info.SwitchName;
         }

         return vSwitchName;
      }

      /// <summary>
      /// Return Physical Network Interface Card Name
      /// </summary>
      /// <param name="info">IscsiPortInfo as Vmomi Object</param>
      /// <returns>Pnic Name in IscsiPortInfo if exist, String.Empty otherwise</returns>
      public static String GetPnicDeviceName(IscsiPortInfo info)
      {
         String pNicName = String.Empty;
         if (null == info)
            return pNicName;

         if (!String.IsNullOrEmpty(info.PnicDevice))
         {
            pNicName = info.PnicDevice;
         }

         return pNicName;
      }
      /// <summary>
      /// Return the Link Speed of the associated PNIC as Vmomi Object
      /// </summary>
      /// <param name="info">IscsiPortInfo as Vmomi Object</param>
      /// <returns>nullable integer</returns>
      public static Nullable<int> GetLinkSpeedInMb(IscsiPortInfo info)
      {
         Nullable<int> value = null;

         if (null == info)
            return value;

         // Both Pnic and LinkSpeed may be absent; the result then stays null instead of zero.
         if (null != info.Pnic && null != info.Pnic.LinkSpeed)
         {
            value = new Nullable<int>(info.Pnic.LinkSpeed.SpeedMb);
         }

         return value;
      }

      /// <summary>
      /// Return True/False link speed support duplex
      /// </summary>
      /// <param name="info">IscsiPortInfo as Vmomi Object</param>
      /// <returns>nullable boolean</returns>
      public static Nullable<bool> GetLinkSpeedInMbDuplex(IscsiPortInfo info)
      {
         Nullable<bool> value = null;

         if (null == info)
            return value;

         // Null means the duplex mode is unknown, which is distinct from false.
         if (null != info.Pnic && null != info.Pnic.LinkSpeed)
         {
            value = new Nullable<bool>(info.Pnic.LinkSpeed.Duplex);
         }

         return value;
      }

      /// <summary>
      /// Return True if the pNic(s) in IscsiPortInfo is(are) All compliant to its network policy
      /// </summary>
      /// <param name="info">Vmomi IscsiPortInfo</param>
      /// <returns>True if PNIC(s) complaint network policy, false otherwise</returns>
      public static bool IsNetworkPolicyCompliant(IscsiPortInfo info)
      {
         // Compliant if compliant reason is empty
         return GetComplianceMessages(info).Count == 0;
      }

      /// <summary>
      /// Return a List of String that describes the reasons that the Piysical Network Adapter in IscsiPortInfo failed to be
      /// complaint network policy
      /// </summary>
      /// <param name="info"></param>
      /// <returns></returns>
      public static List<String> GetComplianceMessages(IscsiPortInfo info)
      {
         // Never null: an absent info, status or reason list yields an empty list, which counts as
         // compliant.
         List<String> complianceReasons = new List<string>(0);

         if (null == info)
            return complianceReasons;

         if (null != info.ComplianceStatus && null != info.ComplianceStatus.Reason)
         {
            foreach (MethodFault fault in info.ComplianceStatus.Reason)
            {
               // Null entries in the reason array are skipped rather than treated as faults.
               if (null != fault)
               {
                  FaultParser.AppendLocalizedErrorMessages(fault, complianceReasons);
               }
            }
         }

         return complianceReasons;
      }

      public static void AdjustIPv6AddressListPadding(NetworkAddressList list, int multiPadding, int singlePadding)
      {
         if (null == list)
            return;
         // More than one address gets the multi-line left padding; zero or one address gets the
         // single padding. Other padding sides are kept.
         if (list.NetworkAddresses.Count > 1)
         {
            list.Padding = new Padding(multiPadding, list.Padding.Top, list.Padding.Right, list.Padding.Bottom);
         }
         else
         {
            list.Padding = new Padding(singlePadding, list.Padding.Top, list.Padding.Right, list.Padding.Bottom);
         }
      }
   }
}
