/*
 * Wizard page where the user picks how a virtual serial port is backed: a physical port, an output
 * file, a named pipe or a network URI. On load each radio button is tagged with its backing option
 * and bound to the port's backing switch. The page also listens for backing changes, so Next is
 * enabled only while an option other than None is chosen. The summary comes from a
 * SerialPortSummaryBuilder that writes into the wizard's list view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.SerialPort
{
	internal class SerialPortSelectTypePage : SerialPortPageBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox staticGroupBoxPortOutput;
		private System.Windows.Forms.RadioButton mRadioButtonPipe;
		private System.Windows.Forms.RadioButton mRadioButtonFile;
		private System.Windows.Forms.RadioButton mRadioButtonPort;
		private System.Windows.Forms.Label staticLabelPageTitle;
		private System.Windows.Forms.RadioButton mRadioButtonNetwork;

		public SerialPortSelectTypePage()
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public SerialPortSelectTypePage(TocWizard myBoss)
			: base(myBoss)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Title, subtitle and table-of-contents text are set only by this constructor; the
			// parameterless one leaves them unset.
			LoadStrings();
			mPageContextID = "IDH_ADDHW_SERIAL";
		}

		private void LoadStrings()
		{
			mTitle = Resource.GetString("HWz.SerialPortSelectTypePage.Title");
			mSubtitle = Resource.GetString("HWz.SerialPortSelectTypePage.SubTitle");
			mTocEntry = Resource.GetString("HWz.SerialPortSelectTypePage.TocEntry");
			mSummaryOption = string.Empty;

		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Each button's Tag holds the backing option it stands for, set before the buttons are
			// handed to GuiMediator.Bind.
			mRadioButtonPort.Tag = VirtualSerialPortBuilder.BackingOptions.Port;
			mRadioButtonFile.Tag = VirtualSerialPortBuilder.BackingOptions.File;
			mRadioButtonPipe.Tag = VirtualSerialPortBuilder.BackingOptions.Pipe;
			mRadioButtonNetwork.Tag = VirtualSerialPortBuilder.BackingOptions.URI;

			// Without a port there is nothing to bind, and no backing-change handler is attached.
			if (null != Port)
			{
				GuiMediator.Bind(Port.BackingOptionSwitch, new RadioButton[] {
				mRadioButtonPort, mRadioButtonFile, mRadioButtonPipe, mRadioButtonNetwork});
				Port.BackingOptionChanged += new EventHandler(OnBackingOptionChanged);
			}
		}
		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialPortSelectTypePage));
			this.staticGroupBoxPortOutput = new System.Windows.Forms.GroupBox();
			this.mRadioButtonNetwork = new System.Windows.Forms.RadioButton();
			this.mRadioButtonPipe = new System.Windows.Forms.RadioButton();
			this.mRadioButtonFile = new System.Windows.Forms.RadioButton();
			this.mRadioButtonPort = new System.Windows.Forms.RadioButton();
			this.staticLabelPageTitle = new System.Windows.Forms.Label();
			this.staticGroupBoxPortOutput.SuspendLayout();
			this.SuspendLayout();
			// 
			// staticGroupBoxPortOutput
			// 
			this.staticGroupBoxPortOutput.Controls.Add(this.mRadioButtonNetwork);
			this.staticGroupBoxPortOutput.Controls.Add(this.mRadioButtonPipe);
			this.staticGroupBoxPortOutput.Controls.Add(this.mRadioButtonFile);
			this.staticGroupBoxPortOutput.Controls.Add(this.mRadioButtonPort);
			resources.ApplyResources(this.staticGroupBoxPortOutput, "staticGroupBoxPortOutput");
			this.staticGroupBoxPortOutput.Name = "staticGroupBoxPortOutput";
			this.staticGroupBoxPortOutput.TabStop = false;
			resources.ApplyResources(this.mRadioButtonNetwork, "mRadioButtonNetwork");
			this.mRadioButtonNetwork.Name = "mRadioButtonNetwork";
			this.mRadioButtonNetwork.TabStop = true;
			this.mRadioButtonNetwork.UseVisualStyleBackColor = true;
			// 
			// mRadioButtonPipe
			// 
			resources.ApplyResources(this.mRadioButtonPipe, "mRadioButtonPipe");
			this.mRadioButtonPipe.Name = "mRadioButtonPipe";
			// 
			// mRadioButtonFile
			// 
			resources.ApplyResources(this.mRadioButtonFile, "mRadioButtonFile");
			this.mRadioButtonFile.Name = "mRadioButtonFile";
            // 
			// mRadioButtonPort
			// 
			resources.ApplyResources(this.mRadioButtonPort, "mRadioButtonPort");
			this.mRadioButtonPort.Name = "mRadioButtonPort";
			// 
			// staticLabelPageTitle
			// 
			resources.ApplyResources(this.staticLabelPageTitle, "staticLabelPageTitle");
			this.staticLabelPageTitle.Name = "staticLabelPageTitle";
			// 
			// SerialPortSelectTypePage
			// 
			this.Controls.Add(this.staticLabelPageTitle);
			this.Controls.Add(this.staticGroupBoxPortOutput);
			resources.ApplyResources(this, "$this");
			this.Name = "SerialPortSelectTypePage";
			this.staticGroupBoxPortOutput.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Always succeeds; a missing choice is held back by the disabled Next button instead.
		/// </summary>
		public override PageValidationResult ValidateData()
		{
			// Nothing to validate just pass through
			return PageValidationResult.Success;
		}

		public override void OnBack()
		{
			base.OnBack();
		}

		public override void OnDevalidate()
		{
			base.OnDevalidate();
		}

		public override void OnActivate()
		{
			EnableNextPageButton(
				VirtualSerialPortBuilder.BackingOptions.None != Port.BackingOption);
			base.OnActivate();
		}

		public override void AddSummaryItems(ListView list)
		{
			IDeviceSummaryBuilder deviceSummary = new SerialPortSummaryBuilder();
			// The port must be attached before building, since the summary builder's check needs a
			// VirtualSerialPortBuilder and otherwise asserts and writes nothing.
			deviceSummary.AttachDeviceBuilder(this.Port);
			deviceSummary.AttachSummaryWriter(new ListViewSummaryWriter(list));
			deviceSummary.BuildDeviceSummary();
		}

		private void OnBackingOptionChanged(object sender, EventArgs e)
		{
			EnableNextPageButton(
				VirtualSerialPortBuilder.BackingOptions.None != Port.BackingOption);
		}
	}
}
