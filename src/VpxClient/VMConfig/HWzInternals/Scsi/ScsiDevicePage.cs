/*
 * Wizard page where the user picks a host SCSI device and a virtual bus node for SCSI passthrough.
 * On load, the device combo box is bound to the builder's device selection. Each change of device
 * rebinds the node combo box to a fresh node selection and hooks that binder's Validating event.
 * The handler asks the builder to check the node and shows a message box when the check fails. The
 * builder comes from GetDeviceBuilder and is read as a VirtualScsiDeviceBuilder, and the page also
 * writes the wizard summary through ScsiDeviceSummaryBuilder.
 */
using System;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.ControlBinding;

namespace VpxClient.VMConfig.HWzInternals.Scsi
{
	internal class ScsiDevicePage : HWzBasePage
    {
        /// <summary>
        /// Binder for the node combo box, kept so the previous binding can be unbound before each
        /// rebind.
        /// </summary>
        IComboBoxBinder     mComboBoxBinder;

		private System.Windows.Forms.Label staticLabelTitle;
		private System.Windows.Forms.GroupBox staticGroupBoxDevices;
		private System.Windows.Forms.ComboBox mComboBoxDevices;
		private System.Windows.Forms.GroupBox staticGroupBoxNodes;
		private System.Windows.Forms.ComboBox mComboBoxNodes;
		private System.Windows.Forms.Label staticLabelSCSIdevice;
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the controls; it loads no localized strings and sets no help context.
        /// </summary>
        public ScsiDevicePage()
        {
            InitializeComponent();
        }

        public ScsiDevicePage(TocWizard myBoss) : base (myBoss)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Title, subtitle and table-of-contents text come from localized resources.
			LoadStrings();
            mPageContextID = "IDH_ADDHW_SCSIDEV";
		}

        void LoadStrings()
        {
            mTitle = VpxClient.Common.Localization.Resource.GetString("HWz.ScsiDevicePage.Title");
            mSubtitle = VpxClient.Common.Localization.Resource.GetString("HWz.ScsiDevicePage.SubTitle");
            mTocEntry = VpxClient.Common.Localization.Resource.GetString("HWz.ScsiDevicePage.TocEntry");
        }

        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScsiDevicePage));
            this.staticLabelTitle = new System.Windows.Forms.Label();
            this.staticGroupBoxDevices = new System.Windows.Forms.GroupBox();
            this.mComboBoxDevices = new System.Windows.Forms.ComboBox();
            this.staticLabelSCSIdevice = new System.Windows.Forms.Label();
            this.staticGroupBoxNodes = new System.Windows.Forms.GroupBox();
            this.mComboBoxNodes = new System.Windows.Forms.ComboBox();
            this.staticGroupBoxDevices.SuspendLayout();
            this.staticGroupBoxNodes.SuspendLayout();
            this.SuspendLayout();
            // 
            // staticLabelTitle
            // 
            resources.ApplyResources(this.staticLabelTitle, "staticLabelTitle");
            this.staticLabelTitle.Name = "staticLabelTitle";
            // 
            // staticGroupBoxDevices
            // 
            resources.ApplyResources(this.staticGroupBoxDevices, "staticGroupBoxDevices");
            this.staticGroupBoxDevices.Controls.Add(this.mComboBoxDevices);
            this.staticGroupBoxDevices.Controls.Add(this.staticLabelSCSIdevice);
            this.staticGroupBoxDevices.Name = "staticGroupBoxDevices";
            this.staticGroupBoxDevices.TabStop = false;
            // 
            // mComboBoxDevices
            // 
            resources.ApplyResources(this.mComboBoxDevices, "mComboBoxDevices");
            this.mComboBoxDevices.Name = "mComboBoxDevices";
            this.mComboBoxDevices.SelectedIndexChanged += new System.EventHandler(this.mComboBoxDevices_SelectedIndexChanged);
            // 
            // staticLabelSCSIdevice
            // 
            resources.ApplyResources(this.staticLabelSCSIdevice, "staticLabelSCSIdevice");
            this.staticLabelSCSIdevice.Name = "staticLabelSCSIdevice";
            // 
            // staticGroupBoxNodes
            // 
            resources.ApplyResources(this.staticGroupBoxNodes, "staticGroupBoxNodes");
            this.staticGroupBoxNodes.Controls.Add(this.mComboBoxNodes);
            this.staticGroupBoxNodes.Name = "staticGroupBoxNodes";
            this.staticGroupBoxNodes.TabStop = false;
            // 
            // mComboBoxNodes
            // 
            this.mComboBoxNodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mComboBoxNodes, "mComboBoxNodes");
            this.mComboBoxNodes.Name = "mComboBoxNodes";
            // 
            // ScsiDevicePage
            // 
            this.Controls.Add(this.staticGroupBoxNodes);
            this.Controls.Add(this.staticGroupBoxDevices);
            this.Controls.Add(this.staticLabelTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "ScsiDevicePage";
            this.staticGroupBoxDevices.ResumeLayout(false);
            this.staticGroupBoxNodes.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


        /// <summary>
        /// Only the device combo box is bound here; the node combo box is bound later, when a
        /// device is selected.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // do all of the databindings that we are going to need.
            GuiMediator.Bind(ScsiBuilder.GetDevices(), mComboBoxDevices);
        }

        public override void OnActivate()
        {
            base.OnActivate();

            // Next stays enabled only when both a node and a device are selected, as
            // ValidateSelection checks.
            UpdateNextButton();
        }

        VirtualScsiDeviceBuilder ScsiBuilder
        {
            get 
            {
                // The check runs only in debug builds; otherwise a builder of another type makes
                // the cast below throw InvalidCastException.
                VpxDebug.Assert(GetDeviceBuilder() is VirtualScsiDeviceBuilder);
                return (VirtualScsiDeviceBuilder)GetDeviceBuilder(); 
            }
        }



        private void mComboBoxDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateComboBoxNodes();
            // Enables Next as soon as any device is chosen, without the node check that
            // ValidateSelection makes.
            EnableNextPageButton(null != mComboBoxDevices.SelectedItem);
        }

        private void mCheckBoxEnforceUnit_CheckedChanged(object sender, EventArgs e)
        {
            PopulateComboBoxNodes();
        }

        private void PopulateComboBoxNodes()
        {
            if (null != ScsiBuilder && null != GuiMediator)
            {
                // Asks for a new node selection on every call, so the node list follows the
                // current device choice.
                ISingleSelection ss = ScsiBuilder.GetScsiVirtualNodes(-1);

                // Unbinding first keeps the node combo box from being bound to two selections at
                // once.
                if (null != mComboBoxBinder)
                {
                    mComboBoxBinder.Unbind();
                }

                this.mComboBoxBinder = GuiMediator.Bind(ss, mComboBoxNodes);
                // Removing before adding leaves exactly one handler, even when the same binder
                // instance is returned again.
                this.mComboBoxBinder.Validating -= new System.ComponentModel.CancelEventHandler(this.OnValidateVirtualNode);
                this.mComboBoxBinder.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidateVirtualNode);
            }
        }

        public override void AddSummaryItems(ListView list)
        {
            // The summary builder reads the selections from ScsiBuilder and writes rows into the
            // given ListView.
            IDeviceSummaryBuilder summary = new ScsiDeviceSummaryBuilder();
            summary.AttachDeviceBuilder(ScsiBuilder);
            summary.AttachSummaryWriter(new ListViewSummaryWriter(list));   
            summary.BuildDeviceSummary();
        }

        private bool ValidateVirtualNode()
        {
            string error = string.Empty;
            object virtualNode = mComboBoxNodes.SelectedItem;

            // The builder fills error when the node is rejected, and that text is formatted into
            // the localized message.
            if (!ScsiBuilder.ValidateVirtualNode(virtualNode, out error))
            {
                MessageBox.Show(this, String.Format(VpxClient.Common.Localization.Resource.GetString("Scsi.ScsiDevicePage.BusNode"), error), VpxClient.Common.Localization.Resource.GetString("Scsi.ScsiDevicePage.DeviceNode"));
                return false;
            }

            return true;
        }

        private void OnValidateVirtualNode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool valid = ValidateVirtualNode();
            if (!valid)
            {
                // Cancel tells the binder that the chosen node failed validation.
                e.Cancel = true;
            }
        }

        void UpdateNextButton()
        {
            bool canProceed = ValidateSelection();
            EnableNextPageButton(canProceed);
        }

        /// <summary>
        /// True only when a node and a device are both selected; a node with no device, or no node
        /// at all, gives false.
        /// </summary>
        bool ValidateSelection()
        {
            bool haveVirtualNode = null != ScsiBuilder.SelectedVirtualNode;
            bool haveDevice = null != ScsiBuilder.GetDevices().SelectedItem;
            if (  haveVirtualNode  )
            {
                return haveDevice;
            }
            return false;
        }
    }
}
