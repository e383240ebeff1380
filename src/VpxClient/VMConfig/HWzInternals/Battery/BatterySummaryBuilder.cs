/*
 * Writes the battery summary: once CheckValid confirms a writer and builder are attached, it only
 * fetches that builder.
 */
namespace VpxClient.VMConfig.HWzInternals.Battery
{
   internal class BatterySummaryBuilder : VpxClient.VMConfig.HWzInternals.DeviceSummaryBuilder
   {
      #region Lifecycle
      public BatterySummaryBuilder()
      {
      }
      #endregion
      public override void BuildDeviceSummary()
      {
         if (!CheckValid()) { return; }

         VirtualDeviceBuilder builder = this.DeviceBuilder;

      }
   }
}
