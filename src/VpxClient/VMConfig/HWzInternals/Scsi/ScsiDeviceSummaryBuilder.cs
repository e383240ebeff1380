/*
 * Writes two summary rows for the SCSI wizard: the selected host device and the selected virtual
 * node. Each one is replaced by a localized placeholder when nothing is selected.
 */
namespace VpxClient.VMConfig.HWzInternals.Scsi
{	
    internal class ScsiDeviceSummaryBuilder : DeviceSummaryBuilder
    {
        public ScsiDeviceSummaryBuilder()
        {
        }

        override public void BuildDeviceSummary()
        {
            // Expects the attached builder to be a VirtualScsiDeviceBuilder; any other type gives
            // null here.
            VirtualScsiDeviceBuilder scsiBuilder = DeviceBuilder as VirtualScsiDeviceBuilder;

            object device = scsiBuilder.GetDevices().SelectedItem;
            if (null == device)
            {
                device = VpxClient.Common.Localization.Resource.GetString ("Common.Rules.NullParen");
            }
            // The selected item's ToString supplies the row text, which for a device is its
            // display name.
            SummaryWriter.AddLocalizedItem("HWz.ScsiDevice.SummaryScsiDevice", device.ToString());

            object node = scsiBuilder.GetScsiVirtualNodes().SelectedItem;
            if (null == node)
            {
                node = VpxClient.Common.Localization.Resource.GetString ("Common.Rules.NullParen");
            }

            if (null != node)
            {   
                SummaryWriter.AddLocalizedItem("HWz.BusDevice.SummaryVirtualNode", node.ToString());
            }
        }
    }
}
