/*
 * Dialog that shows the details of one physical NIC by passing host data to an embedded
 * PnicDetails control, with one Cancel button to close it. Both Init overloads fill the control in
 * the same order: general host data, then the NIC with its network hints, then making the inner
 * content scrollable.
 */
using VpxClient.Common.Util;
using VpxClient.HostConfig.DVS;
using VpxClient.HostConfig.iSCSIInitiators;
using Vmomi;
using Vmomi.Host;
using VpxClient.DVS.DVSWizard.Data;
using System.Collections.Generic;

namespace VpxClient.DVS
{
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
   public partial class FormPnicDetails : System.Windows.Forms.Form
   {
      public FormPnicDetails()
      {
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      public void Init(PhysicalNic pNic, HostItemInfo hostItemInfo, PhysicalNic.NetworkHintArray nHints)
      {
         // Only this overload caches the host item's iSCSI manager for the adapter, and it does so
         // before the control is filled.
         IscsiManagerAdapter.CacheIscsiManager(hostItemInfo.Host, hostItemInfo.IscsiManager);

         mPnicDetails.InitGeneralData(
            hostItemInfo.Host,
            hostItemInfo.NetworkInfo,
            hostItemInfo.NetCapabilities,
            hostItemInfo.PciDeviceMap);

         mPnicDetails.InitPnicData(pNic, nHints, false /*disableCheckBox*/);
         mPnicDetails.MakeInnerContentScrollable();
      }

      public void Init(PhysicalNic pNic, HostSystem host, NetworkInfo networkInfo, 
         NetCapabilities netCapabilities, Dictionary<string, PciDevice> pciDeviceMap, PhysicalNic.NetworkHintArray nHints)
      {
         mPnicDetails.InitGeneralData(host, networkInfo, netCapabilities, pciDeviceMap);
         mPnicDetails.InitPnicData(pNic, nHints, false /*disableCheckBox*/);
         mPnicDetails.MakeInnerContentScrollable();
      }
   }
}
