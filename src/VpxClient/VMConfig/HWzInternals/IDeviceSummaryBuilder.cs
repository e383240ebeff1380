namespace VpxClient.VMConfig.HWzInternals
{
   /// <summary>
   /// This interface defines the behavior for device summary builder.
   /// The vm wizard use this interface to prepare the device summary
   /// ready to display on the wizard summary page.
   /// </summary>
   internal interface IDeviceSummaryBuilder
   {
      /// <summary>
      /// Attach a referrence to a summary writer.
      /// </summary>
      /// <param name="builder">Writer to attach.</param>
      void AttachSummaryWriter( ISummaryWriter builder );

      /// <summary>
      /// Attach a device builder.
      /// </summary>
      /// <param name="builder">Device builder referrence.</param>
      void AttachDeviceBuilder( VirtualDeviceBuilder builder );

      /// <summary>
      /// Start to build the summary of the device.
      /// </summary>
      void BuildDeviceSummary();
   }
}
