/*
 * Builds and owns the five serial-port wizard pages and tells the wizard which of them to run.
 * Every thread starts with the type selection page and is followed by the single page for the
 * chosen backing, while GetPages lists all five. Backing changes on the device builder call
 * FirePageThreadChanged, so the wizard asks for the thread again.
 */
using System;
using System.Collections;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.SerialPort
{
	internal class SerialPortWizardPageManager : HWzPageManager
	{
		private TocWzPage page1;
		private TocWzPage page2;
		private TocWzPage page3;
		private TocWzPage page4;
		private TocWzPage page5;

		/// <summary>
		/// One page list per backing option, plus one holding every page; all are filled once in
		/// the constructor.
		/// </summary>
		private ArrayList mPagesPortBacking = new ArrayList();
		private ArrayList mPagesFileBacking = new ArrayList();
		private ArrayList mPagesPipeBacking = new ArrayList();
		private ArrayList mPagesNetworkBacking = new ArrayList();
		private ArrayList mPagesAllBackings = new ArrayList();

		public SerialPortWizardPageManager(TocWizard myBoss) : base(myBoss)
		{
			page1 = new SerialPortSelectTypePage(myBoss);
			page2 = new SerialPortPhysicalPortPage(myBoss);
			page3 = new SerialPortOutputFilePage(myBoss);
			page4 = new SerialPortNamedPipePage(myBoss);
			page5 = new SerialPortNetworkPage(myBoss);
			BuildPageArray();
		}

		private ArrayList BuildPageArray()
		{
			mPagesAllBackings.Add(page1);
			mPagesAllBackings.Add(page2);
			mPagesAllBackings.Add(page3);
			mPagesAllBackings.Add(page4);
			mPagesAllBackings.Add(page5);

			// The selection page is added first to every thread, so a pipe backing, for example,
			// yields the selection page followed by the named-pipe page.
			mPagesPortBacking.Add(page1);
			mPagesFileBacking.Add(page1);
			mPagesPipeBacking.Add(page1);
			mPagesNetworkBacking.Add(page1);

			mPagesPortBacking.Add(page2);
			mPagesFileBacking.Add(page3);
			mPagesPipeBacking.Add(page4);
			mPagesNetworkBacking.Add(page5);

			return mPagesAllBackings;
		}

		protected override void HookEventHandlers(VirtualDeviceBuilder deviceBuilder)
		{
			deviceBuilder.BackingOptionChanged += new EventHandler(builder_BackingOptionChanged);
		}

		protected override void UnhookEventHandlers(VirtualDeviceBuilder deviceBuilder)
		{
			// Removing a new delegate for the same method and instance detaches the one added in
			// HookEventHandlers.
			deviceBuilder.BackingOptionChanged -= new EventHandler(builder_BackingOptionChanged);
		}

		public override IEnumerable GetPages()
		{
			// Returns a shallow copy, so callers cannot change the stored list.
			return mPagesAllBackings.Clone() as IEnumerable;
		}

		public override IEnumerable GetPageThread()
		{
			VirtualSerialPortBuilder serialPortBuilder 
				= GetDeviceBuilder() as VirtualSerialPortBuilder;
			VpxDebug.Assert(null != serialPortBuilder);

			if(null != serialPortBuilder)
			{
				switch(serialPortBuilder.BackingOption)
				{
					case VirtualSerialPortBuilder.BackingOptions.Port:
						VpxDebug.Assert(null != mPagesPortBacking);
						return mPagesPortBacking.Clone() as IEnumerable;
					case VirtualSerialPortBuilder.BackingOptions.File:
						VpxDebug.Assert(null != mPagesFileBacking);
						return mPagesFileBacking.Clone() as IEnumerable;
					case VirtualSerialPortBuilder.BackingOptions.Pipe:
						VpxDebug.Assert(null != mPagesPipeBacking);
						return mPagesPipeBacking.Clone() as IEnumerable;
					case VirtualSerialPortBuilder.BackingOptions.URI:
						VpxDebug.Assert(null != mPagesNetworkBacking);
						return mPagesNetworkBacking.Clone() as IEnumerable;
					// With no backing chosen yet, only the selection page is in the thread.
					case VirtualSerialPortBuilder.BackingOptions.None:
						return new ArrayList() {page1};
					default:
						VpxDebug.Assert(false);
						return null;
				}
			}
			return null;

		}

		private void builder_BackingOptionChanged(object sender, EventArgs e)
		{
			FirePageThreadChanged();
		}
	}
}
