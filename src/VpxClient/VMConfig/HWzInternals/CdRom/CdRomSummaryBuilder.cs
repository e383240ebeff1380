/*
 * Writes the summary lines for a CD/DVD device from its VirtualCdRomBuilder to SummaryWriter, and
 * writes nothing when CheckValid fails. A physical-drive backing gives the connection type,
 * location, selected drive and access mode, and the power-on line for Host only. An ISO backing
 * gives the connection type, the image file and the power-on line. Every valid build ends with the
 * virtual node line.
 */
using System;

using QuabeVia.Utils;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.CdRom {
   internal class CdRomSummaryBuilder : DeviceSummaryBuilder {
      public CdRomSummaryBuilder() { }

      /// <summary>
      /// Lines are added in the order they are shown in the summary list.
      /// </summary>
      public override void BuildDeviceSummary() {
         if(!CheckValid()) {
            return;
         }

         VirtualCdRomBuilder builder = DeviceBuilder as VirtualCdRomBuilder;

         //
         // ***Backing Option***
         //
         if(VirtualCdRomBuilder.BackingOptions.DiskDrive == builder.BackingOption) {
            // Both arguments here are resource keys, as with the location and access-mode lines
            // below.
            SummaryWriter.AddLocalizedItem2("HWz.Cdrom.SummaryConnection", "HWz.Cdrom.SummaryUsePhysical");

            string loc = "";
            if(VirtualCdRomBuilder.DeviceLocations.Client == builder.DeviceLocation) {
               loc = "HWz.Cdrom.SummaryLocationClient";
            } else if(VirtualCdRomBuilder.DeviceLocations.Host == builder.DeviceLocation) {
               loc = "HWz.Cdrom.SummaryLocationHost";
            } else {
               VpxDebug.Assert(false, "Unknown location");
            }
            SummaryWriter.AddLocalizedItem2("HWz.Cdrom.SummaryLocation", loc);
            
            // The drive is the selected item of the list matching the location. A null selection
            // leaves out the drive line, and its text is written as given rather than looked up.
            object drive = string.Empty;
            if(VirtualCdRomBuilder.DeviceLocations.Client == builder.DeviceLocation) {
               drive = builder.ClientCdromDrives.SelectedItem;
            } else if (VirtualCdRomBuilder.DeviceLocations.Host == builder.DeviceLocation) {
               drive = builder.HostCdromDrives.SelectedItem;
            } else {
               VpxDebug.Assert(false);
            }
            if(null != (drive)) {
               SummaryWriter.AddLocalizedItem("HWz.Cdrom.SummaryDrive", drive.ToString());
            }

            String mode = "";
            switch(builder.DeviceAccess) {
               case VirtualCdRomBuilder.DeviceAccessModes.DirectAccess:
                  mode = "HWz.Cdrom.SummaryDirectAccess";
                  break;
               case VirtualCdRomBuilder.DeviceAccessModes.AtapiEmulation:
                  mode = "HWz.Cdrom.SummaryAtapiEmulatoin";
                  break;
               default:
                  VpxDebug.Assert(false);
                  break;
            }
            SummaryWriter.AddLocalizedItem2("HWz.Cdrom.SummaryDriveAccess", mode);
            // Client drives get no power-on line, matching the device page, which disables and
            // clears that option for Client.
            if(VirtualCdRomBuilder.DeviceLocations.Client != builder.DeviceLocation) {
            AppendConnectableSummary();
         }
         }
         else if(VirtualCdRomBuilder.BackingOptions.FileImage == builder.BackingOption) {
            SummaryWriter.AddLocalizedItem2("HWz.Cdrom.SummaryConnection", "HWz.Cdrom.SummaryUseIsoImage");

            // A missing image file is shown as the localized null text, so the file line is always
            // written.
            object iso = builder.IsoImageFile;
            if(iso == null) {
               iso = Resource.GetString("Common.Rules.NullParen");
            }

            SummaryWriter.AddLocalizedItem("HWz.Cdrom.SummaryIsoImageFile", iso.ToString());

            AppendConnectableSummary();
         } else {
            VpxDebug.Assert(false, "Unknown device backing option");
         }

         //
         // ***Virtual Device***
         //  
         object vdevice = builder.SelectedVirtualNode;
         if (vdevice == null) {
            vdevice = Resource.GetString("Common.Rules.NullParen");
         }

         SummaryWriter.AddLocalizedItem("HWz.BusDevice.SummaryVirtualNode", vdevice.ToString());  
      }

   }
}
