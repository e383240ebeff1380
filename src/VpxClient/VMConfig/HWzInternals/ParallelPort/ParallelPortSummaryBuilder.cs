/*
 * Writes the parallel-port lines of the hardware wizard summary from a VirtualParallelPortBuilder.
 * The builder's backing option decides which lines appear: the physical port type and the selected
 * port, or the file type and the output file path. AppendConnectableSummary then adds the
 * connection lines. CheckValid must pass first, or nothing is written.
 */
using System;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.ParallelPort
{
   internal class ParallelPortSummaryBuilder : DeviceSummaryBuilder
   {
      public ParallelPortSummaryBuilder()
      {
      }

      /// <summary>
      /// Needs both a summary writer and a builder of the parallel-port type.
      /// </summary>
      protected override bool CheckValid()
      {
         return ((null != SummaryWriter) &&
            ((null != DeviceBuilder) && (DeviceBuilder is VirtualParallelPortBuilder)));
      }

      public override void BuildDeviceSummary()
      {
         // On invalid state it asserts in debug builds and writes no lines at all.
         if (false == CheckValid())
         {
            VpxDebug.Assert(false);
            return;
         }
         VirtualParallelPortBuilder builder = (DeviceBuilder as VirtualParallelPortBuilder);

         if (VirtualParallelPortBuilder.BackingOptions.Port == builder.BackingOption)
         {
            SummaryWriter.AddLocalizedItem2("HWz.ParallelPort.SummaryPortType", "HWz.ParallelPort.SummaryPhysicalPortType");

            Object selectedPort = builder.GetPortSelection().SelectedItem;
            // String.Format turns a null selection into an empty string rather than throwing.
            SummaryWriter.AddLocalizedItem("HWz.ParallelPort.SummaryDevicePort", String.Format("{0}", selectedPort));
         }
         else if (VirtualParallelPortBuilder.BackingOptions.File == builder.BackingOption)
         {
            SummaryWriter.AddLocalizedItem2("HWz.ParallelPort.SummaryPortType", "HWz.ParallelPort.SummaryFilePortType");
            SummaryWriter.AddLocalizedItem("HWz.ParallelPort.SummaryOutputFile", builder.BackingFile);
         }
         else
         {
            // Any other option, such as None, writes no type line, yet the connection lines below
            // are still appended.
            VpxDebug.Assert(false);
         }
         AppendConnectableSummary();
      }
   }
}
