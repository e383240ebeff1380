/*
 * Turns one iSCSI port binding record into the display text and image index for five list columns:
 * network, VMkernel adapter, physical adapter, policy compliance and path status. The static Init
 * factory is the only way to build an instance. It calls one private static helper per column and
 * keeps the source record as the row's Tag. Text comes from shared Utils lookups and localized
 * resource strings. A null record yields a formatter whose columns keep empty text with
 * IMG_INDEX_NONE and whose Tag is null.
 */
using System;
using System.Windows.Forms;
using QuabeVia;

namespace VpxClient.HostConfig.iSCSIInitiators.IscsiPortInfoList
{
   internal class RowFormatter
   {
      /// <summary>
      /// Marks a column that shows no image; every column field starts with this value until Init
      /// replaces it.
      /// </summary>
      public static readonly int IMG_INDEX_NONE = -1;

      /// <summary>
      /// Image indices are grouped per column, and several groups reuse 0, so an index only has
      /// meaning together with the column it is set on.
      /// </summary>
      public static readonly int IMG_INDEX_NETWORK = 0;
      public static readonly int IMG_INDEX_DISTRIBUTEDPORTGROUP = 1;

      public static readonly int IMG_INDEX_PNIC = 0;

      public static readonly int IMG_INDEX_POLICY_COMPLIANT = 0;
      public static readonly int IMG_INDEX_POLICY_NON_COMPLIANT = 1;

      public static readonly int IMG_INDEX_PATH_STATUS_ACTIVE = 0;
      public static readonly int IMG_INDEX_PATH_STATUS_STAND_BY = 1;
      public static readonly int IMG_INDEX_PATH_STATUS_NOT_USED = 2;
      public static readonly int IMG_INDEX_PATH_STATUS_LAST_ACTIVE = 3;

      /// <summary>Column used for network item label.</summary>
      public Column NetworkColumn {
         get { return mNetworkColumn; }
      }
      private Column mNetworkColumn = new Column(string.Empty, IMG_INDEX_NONE);

      /// <summary>Column used for VMKernelAdapter item label.</summary>
      public Column VMkernelColumn {
         get { return mVMkernelColumn; }
      }
      private Column mVMkernelColumn = new Column(string.Empty, IMG_INDEX_NONE);

      /// <summary>Column used for PNIC item label.</summary>
      public Column PNICColumn {
         get { return mPNICColumn; }
      }
      private Column mPNICColumn = new Column(string.Empty, IMG_INDEX_NONE);

      /// <summary>Column used for Network Policy item label.</summary>
      public Column PolicyColumn {
         get { return mPolicyColumn; }
      }
      private Column mPolicyColumn = new Column(string.Empty, IMG_INDEX_NONE);

      /// <summary>Column used for path status</summary>
      public Column PathStatusColumn {
         get { return mPathStatusColumn; }
      }
      private Column mPathStatusColumn = new Column(string.Empty, IMG_INDEX_NONE);

      /// <summary>Corresponding tag. </summary>
      public Vmomi.Host.IscsiManager.IscsiPortInfo Tag {
         get { return mTag; }
      }
      private Vmomi.Host.IscsiManager.IscsiPortInfo mTag;

      /// <summary>Private & default constructor.</summary>
      private RowFormatter() { }

      /// <summary>
      /// The private constructor forces callers through this factory. Each helper asserts a
      /// non-null record, which the early return guarantees. Tag is assigned last, so a null Tag
      /// marks a formatter built from a null record.
      /// </summary>
      public static RowFormatter Init(Vmomi.Host.IscsiManager.IscsiPortInfo portInfo) {
         RowFormatter formatter = new RowFormatter();
         if (null == portInfo) {
            return formatter;
         }

         // network
         formatter.mNetworkColumn = GetNetworkColumn(portInfo);

         // vmkernel adapter
         formatter.mVMkernelColumn = GetVMkernelColumn(portInfo);

         // pnic
         formatter.mPNICColumn = GetPNICColumn(portInfo);

         // policy
         formatter.mPolicyColumn = GetPolicyColumn(portInfo);

         // path status
         formatter.mPathStatusColumn = GetPathStatusColumn(portInfo);

         formatter.mTag = portInfo;
         return formatter;
      }


      /// <summary>Get network column properties from ScsiPortInfo.</summary>
      ///  <param name="info">Vmomi.Host.IscsiManager.IscsiPortInfo.</param>
      /// <returns><see cref="Column"/> for item.</returns>
      private static Column GetNetworkColumn(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         Column column = new Column();
         string portGroup = Utils.GetPorgroupName(info);
         string vswitch = Utils.GetVSwitchName(info);
         // Text is set only when a switch name exists. For example, port group "PG1" on switch
         // "vSwitch0" gives "PG1 (vSwitch0)". With no port group but a port key, the localized
         // standalone-port format is filled with the key first and the switch second. Otherwise
         // Text stays as the parameterless Column left it.
         if (!string.IsNullOrEmpty(vswitch)) {
            if (!string.IsNullOrEmpty(portGroup)) {
               column.Text = string.Format("{0} ({1})", portGroup, vswitch);
            } else if (!string.IsNullOrEmpty(info.PortKey)) {
               string fmt = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.StandaloneDVPortFormat");
               column.Text = string.Format(fmt, info.PortKey, vswitch);
            }
         }
         // The icon depends only on SwitchUuid: a null or empty UUID picks the plain network image
         // and any other value the distributed port group image, even when Text was left unset
         // above.
         if (string.IsNullOrEmpty(info.SwitchUuid)) {
            column.ImageIndex = IMG_INDEX_NETWORK;
         } else {
            column.ImageIndex = IMG_INDEX_DISTRIBUTEDPORTGROUP;
         }
         return column;
      }

      private static Column GetVMkernelColumn(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         // Shows the adapter name from Utils with no image.
         return new Column() { Text = Utils.GetVMKernelName(info), ImageIndex = IMG_INDEX_NONE };
      }

      private static Column GetPNICColumn(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         Column column = new Column();

         string label = string.Empty;
         string pnicName = Utils.GetPnicDeviceName(info);
         int? linkSpeedInMb = Utils.GetLinkSpeedInMb(info);
         bool? isFullDuplex = Utils.GetLinkSpeedInMbDuplex(info);

         if (!string.IsNullOrEmpty(pnicName)) {
            label += pnicName;
         }

         // Speed and duplex are appended only when a device name exists and both values are known.
         // For example, "vmnic0" at 1000 with full duplex gives "vmnic0 (1000, X)", where X is the
         // short localized full-duplex text. A missing name leaves the label empty even when the
         // speed is known.
         if (!string.IsNullOrEmpty(label) && linkSpeedInMb.HasValue && isFullDuplex.HasValue) {
            label += String.Format(" ({0}, {1})", linkSpeedInMb.ToString(), isFullDuplex.Value ?
               VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.DuplexFull_Short") :
               VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.DuplexHalf_Short"));
         }

         // The PNIC image is set even when the label is empty.
         column.Text = label.Trim();
         column.ImageIndex = IMG_INDEX_PNIC;
         return column;
      }

      private static Column GetPolicyColumn(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         Column column = new Column();

         // This column always gets both text and image, chosen by the same compliance check that
         // Tag uses for its policy string and picture.
         if (Utils.IsNetworkPolicyCompliant(info)) {
            column.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.PolicyCompliant");
            column.ImageIndex = IMG_INDEX_POLICY_COMPLIANT;
         } else {
            column.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.PolicyNonCompliant");
            column.ImageIndex = IMG_INDEX_POLICY_NON_COMPLIANT;
         }

         return column;
      }

      private static Column GetPathStatusColumn(Vmomi.Host.IscsiManager.IscsiPortInfo info) {
         VpxDebug.Assert(null != info);
         Column column = new Column();

         // A null or empty status returns the column untouched, with no text or image set here.
         if (string.IsNullOrEmpty(info.PathStatus_)) {
            return column;
         }
         // The status is matched against the four known PathStatusEnum values in turn; a value
         // matching none of them also returns the column untouched.
         if (PathStatusEnum.ACTIVE.Equals(info.PathStatus_)) {
            column.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.PathStatus.Active");
            column.ImageIndex = IMG_INDEX_PATH_STATUS_ACTIVE;
         } else if (PathStatusEnum.STAND_BY.Equals(info.PathStatus_)) {
            column.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.PathStatus.StandBy");
            column.ImageIndex = IMG_INDEX_PATH_STATUS_STAND_BY;
         } else if (PathStatusEnum.NOT_USED.Equals(info.PathStatus_)) {
            column.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.PathStatus.NotUsed");
            column.ImageIndex = IMG_INDEX_PATH_STATUS_NOT_USED;
         } else if (PathStatusEnum.LAST_ACTIVE.Equals(info.PathStatus_)) {
            column.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.PathStatus.LastActive");
            column.ImageIndex = IMG_INDEX_PATH_STATUS_LAST_ACTIVE;
         }

         return column;
      }
   }
}
