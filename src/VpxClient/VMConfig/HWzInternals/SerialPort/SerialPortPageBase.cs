/*
 * Base for serial port wizard pages; it gives each page the current device builder as a
 * VirtualSerialPortBuilder.
 */
using VpxClientCommon.WizardFramework;
using System.Resources;
using System.Windows.Forms;

namespace VpxClient.VMConfig.HWzInternals.SerialPort
{
	internal class SerialPortPageBase : HWzBasePage
	{
		protected SerialPortPageBase()
		{
		}

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SerialPortPageBase));
            // 
            // SerialPortPageBase
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SerialPortPageBase";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

        }


		protected SerialPortPageBase(TocWizard myBoss) : base (myBoss)
		{
		}


        protected VirtualSerialPortBuilder Port
        {
            get
            {
                // The as cast yields null when the wizard's builder is of another type.
                return GetDeviceBuilder() as VirtualSerialPortBuilder;
            }
        }
    }
}
