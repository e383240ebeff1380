using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals
{
   /// <summary>
   /// Base class for summary builders.
   /// </summary>
   internal abstract class DeviceSummaryBuilder : IDeviceSummaryBuilder
   {
      /// <summary>
      /// Provides a pointer to the device backing a summary.
      /// </summary>
      protected VirtualDeviceBuilder DeviceBuilder { get { return this.mDeviceBuilder; } }

      /// <summary>
      /// Provides a pointer to the writer of the device backing a summary.
      /// </summary>
      protected ISummaryWriter SummaryWriter { get { return this.mSummaryWriter; } }

      /// <summary>
      /// Attaches the writer that receives the summary.
      /// </summary>
      /// <param name="builder">The summary writer.</param>
      public void AttachSummaryWriter(ISummaryWriter builder)
      {
         VpxDebug.Assert(!(null == builder));
         // A null writer is ignored, and any writer already attached is kept.
         if (null != builder)
         {
            mSummaryWriter = builder;
         }
      }

      /// <summary>
      /// Attaches a device builder that the summary refers to.
      /// </summary>
      /// <param name="builder">A device builder backing the device
      /// in the summary.</param>
      public void AttachDeviceBuilder(VirtualDeviceBuilder builder)
      {
         VpxDebug.Assert(!(null == builder));
         if (null != builder)
         {
            // A null builder is ignored, and any builder already attached is kept.
            mDeviceBuilder = builder;
         }
      }

      /// <summary>
      /// Builds a summary of the device.
      /// </summary>
      public abstract void BuildDeviceSummary();

      /// <summary>
      /// Validates the object initialization.
      /// </summary>
      /// <returns>True if the preconditions are valid.</returns>
      /// <remarks>
      /// <p>Derived classes can override the base class behavior by first
      /// calling this method, after which performing more specific validation.
      /// or by customizing the behavior to implement something else
      /// entirely.</p>
      /// </remarks>
      protected virtual bool CheckValid()
      {
         // Both a writer and a builder must be attached. Derived BuildDeviceSummary
         // implementations check this first.
         return (null != SummaryWriter && null != DeviceBuilder);
      }

      /// <summary>
      /// A common method to append the connectPowered on setting to the summary.
      /// </summary>
      protected void AppendConnectableSummary()
      {
         // Callers must pass CheckValid first. The values read from the same switch as
         // ConnectAtPowerOn. Resource keys are passed, not display text.
         string connectableValue = DeviceBuilder.ConnectAtPowerOnSwitch.State
            ? "HWz.Connectable.SummaryYes"
            : "HWz.Connectable.SummaryNo";

         SummaryWriter.AddLocalizedItem2("HWz.Connectable.SummaryStatus"
     , connectableValue)
     ;
      }
      #region Lifecycle
      protected DeviceSummaryBuilder()
      {
      }
      #endregion
      private VirtualDeviceBuilder mDeviceBuilder;
      private ISummaryWriter mSummaryWriter;
   }
}
