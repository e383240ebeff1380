/*
 * Wraps either a host PCI passthrough candidate or an existing passthrough device as a list item,
 * with ToString giving its display text. The constructor used decides everything. Host candidates
 * stay available and are shown as id, vendor and device name. Device items are marked unavailable
 * and formatted through a localized resource string with the device summary.
 */
using System;
using Vmomi.Vm;
using Vmomi.Vm.Device;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.Pci
{
   internal class PciDeviceInfoItem
   {
      private PciPassthroughInfo mPciPassthroughInfo;
      private VirtualPCIPassthrough mDevice;

      private string mDisplayName = string.Empty;
      private bool mAvailable = true;

      public bool Available
      {
         get
         {
            return mAvailable;
         }
      }

      public PciDeviceInfoItem( PciPassthroughInfo info )
      {
         mPciPassthroughInfo = info;

         BuildDisplayName();
      }

      public PciDeviceInfoItem( VirtualPCIPassthrough device )
      {
         mDevice = device;
         // Items built this way have a null PciPassthroughInfo, so callers cannot read host
         // details from them.
         mAvailable = false;

         BuildDisplayName();
      }

      private void BuildDisplayName()
      {
         mDisplayName = string.Empty;

         if ( mPciPassthroughInfo != null )
         {
            Vmomi.Host.PciDevice hpci = mPciPassthroughInfo.PciDevice;
            // The separator is a pipe followed by two spaces, placed between the id and the
            // vendor/device names.
            mDisplayName = String.Format( "{0} |  {1} {2}", hpci.Id, hpci.VendorName, hpci.DeviceName );
         }
         else if ( mDevice != null )
         {
            string deviceLabel = string.Empty;
            if ( mDevice.DeviceInfo != null )
            {
               // Without DeviceInfo, the formatted text gets an empty label.
               deviceLabel = mDevice.DeviceInfo.Summary;
            }
            mDisplayName = String.Format( Resource.GetString( "CfgEdit.PciPassthrough.PCIDisplayFormatUnavailable" ), deviceLabel );
         }
      }

      public PciPassthroughInfo PciPassthroughInfo
      {
         get
         {
            return mPciPassthroughInfo;
         }
      }

      public override string ToString()
      {
         return mDisplayName;
      }

   }
}
