/*
 * Writes a serial port's settings to the wizard summary through the attached summary writer.
 * BuildDeviceSummary first requires a VirtualSerialPortBuilder. It then switches on the backing
 * option to write the port type row and that backing's details. Last, it writes the connectable
 * summary and the CPU-yield setting. Rows whose label and value are both resource keys go through
 * AddLocalizedItem2, and rows that show a value taken from the builder go through
 * AddLocalizedItem.
 */
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.SerialPort
{
	internal class SerialPortSummaryBuilder : DeviceSummaryBuilder
	{
		public SerialPortSummaryBuilder() : base()
		{
		}

		protected override bool CheckValid()
		{
			// Adds to the base check that the device builder is a serial port builder, so the cast
			// in BuildDeviceSummary cannot yield null once this passes.
			return base.CheckValid() && ((DeviceBuilder as VirtualSerialPortBuilder) != null);
		}

		public override void BuildDeviceSummary()
		{
			if(!CheckValid())
			{
				VpxDebug.Assert(false);
				return;
			}
			VirtualSerialPortBuilder portBuilder = DeviceBuilder as VirtualSerialPortBuilder;
			switch(portBuilder.BackingOption)
			{
				case VirtualSerialPortBuilder.BackingOptions.File:
					AppendCaseOutputFile(portBuilder);
					break;
				case VirtualSerialPortBuilder.BackingOptions.Pipe:
					AppendCaseNamedPipe(portBuilder);
					break;
				case VirtualSerialPortBuilder.BackingOptions.Port:
					AppendCasePhysicalPort(portBuilder);
					break;
				case VirtualSerialPortBuilder.BackingOptions.URI:
					AppendCaseNetworkPort(portBuilder);
					break;
				// Any other option, None included, only asserts; the advanced options below are
				// still written.
				default:
					VpxDebug.Assert(false);
					break;
			}
			AppendAdvancedOptions(portBuilder);
		}
		
		private void AppendCaseNetworkPort(VirtualSerialPortBuilder builder)
		{			
			SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryPortType", "HWz.SerialPort.SummaryPortTypeNetwork");

			// Only Project is reported as project; any other direction is reported as publish.
			if(VirtualSerialPortBuilder.Direction.Project == builder.ConnectionDirection)
			{
				SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryNetworkDirection", "HWz.SerialPort.SummaryPortDirectionProject");
			}
			else
			{
				SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryNetworkDirection", "HWz.SerialPort.SummaryPortDirectionPublish");
			}

			SummaryWriter.AddLocalizedItem("HWz.SerialPort.SummaryNetworkPortURI", builder.PortURI);
			// The proxy URI row appears only when a proxy is used; otherwise a single No row is
			// written.
			if(builder.UseProxy)
			{
				SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryNetworkUseProxyURI", "HWz.SerialPort.SummaryvSPCYes");
				SummaryWriter.AddLocalizedItem("HWz.SerialPort.SummaryNetworkProxyURI", builder.ProxyURI);
			}
			else
			{
				SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryNetworkUseProxyURI", "HWz.SerialPort.SummaryvSPCNo");
			}

		}

		private void AppendCasePhysicalPort(VirtualSerialPortBuilder builder)
		{
			SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryPortType", "HWz.SerialPort.SummaryPortTypePhysical");
			object selectedPort 
				= builder.PhysicalPorts.SelectedItem;
			// With no port selected, the row shows the localized placeholder instead of calling
			// ToString on null.
			selectedPort = selectedPort ?? Resource.GetString("Common.Rules.NullParen");
			SummaryWriter.AddLocalizedItem("HWz.SerialPort.SummaryPhysicalPort",
							selectedPort.ToString());
		}
		
		private void AppendCaseOutputFile(VirtualSerialPortBuilder builder)
		{
			SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryPortType", "HWz.SerialPort.SummaryPortTypeOutputFile");
			SummaryWriter.AddLocalizedItem("HWz.SerialPort.SummaryOutputFile", builder.OutputFile);
		}
		
		private void AppendCaseNamedPipe(VirtualSerialPortBuilder builder)
		{
			SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryPortType", "HWz.SerialPort.SummaryPortTypeNamedPipe");
			SummaryWriter.AddLocalizedItem("HWz.SerialPort.SummaryNamedPipe", builder.PipeName);
			// Near and far ends each fall back to the same placeholder when nothing is selected,
			// so a pipe with no near end chosen still gets both rows.
			object nearEnd 
				= builder.PipeNearEnds.SelectedItem;
			nearEnd = nearEnd ?? Resource.GetString("Common.Rules.NullParen");
			SummaryWriter.AddLocalizedItem("HWz.SerialPort.SummaryPipeNearEnd",
												nearEnd.ToString());
			object farEnd 
				= builder.PipeFarEnds.SelectedItem;
			farEnd = farEnd ?? Resource.GetString("Common.Rules.NullParen");
			SummaryWriter.AddLocalizedItem("HWz.SerialPort.SummaryPipeFarEnd",
												farEnd.ToString());
		}

		private void AppendAdvancedOptions(VirtualSerialPortBuilder builder)
		{
			// Connectable settings come first, then the yield-CPU row as Yes or No.
			AppendConnectableSummary();
			if(builder.YieldCpuOnPoll)
			{
				SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryYieldCpuOnPoll", "HWz.SerialPort.SummaryYeldCpuYes");
			}
			else
			{
				SummaryWriter.AddLocalizedItem2("HWz.SerialPort.SummaryYieldCpuOnPoll", "HWz.SerialPort.SummaryYieldCpuNo");
			}
		}
	}
}
