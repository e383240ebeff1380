/*
 * Modal dialog that lists the names of a host's floppy or CD/DVD devices from a VM config target
 * and lets the user pick one. OnLoad fills the combo box from the target for the chosen device
 * type, the selection handler turns the OK button on or off, and the OK handler records the chosen
 * name before closing. After the dialog returns OK, the caller reads SelectedHostDevice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Common;

namespace VpxClient.Toolbars
{
    public class BrowseHostDevices : System.Windows.Forms.Form
    {
        private ComboBox mComboDevices;
        private Label mLblText;
        private Button mBtnCancel;
        private Button mBtnOK;
        private TableLayoutPanel mControlTableLayoutPanel;
        private IContainer components;
        private Vmomi.VirtualMachine mVM;
        private VpxClient.Common.DeviceType mType;
        private string mSelectedHostDevice = string.Empty;
        private Vmomi.Vm.ConfigTarget mTarget;

        /// <summary>
        /// Leaves mTarget null and mType at its default value, and skips the shared display
        /// settings; only the three-argument constructor prepares the dialog for real use.
        /// </summary>
        public BrowseHostDevices()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays empty unless the user confirms with OK.
        /// </summary>
        public string SelectedHostDevice
        {
            get
            {
                return mSelectedHostDevice;
            }
        }

        /// <summary>
        /// configTarget is enumerated in OnLoad for FD and CDDVD, so it must be non-null for those
        /// types.
        /// </summary>
        public BrowseHostDevices(Vmomi.VirtualMachine vm, VpxClient.Common.DeviceType type, Vmomi.Vm.ConfigTarget configTarget)
        {
            InitializeComponent();
            // Applies the shared dialog display settings right after the controls are built and
            // before the device fields are stored.
            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
            this.mVM = vm;
            this.mType = type;
            this.mTarget = configTarget;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Clearing first means the list holds only names from the current target.
            mComboDevices.Items.Clear();

            if (mType == DeviceType.FLOPPY)
            {
                foreach (Vmomi.Vm.FloppyInfo info in mTarget.Floppy)
                {
                    mComboDevices.Items.Add(info.Name);
                }
            }
            else if (mType == DeviceType.CDDVD)
            {
                foreach (Vmomi.Vm.CdromInfo info in mTarget.CdRom)
                {
                    mComboDevices.Items.Add(info.Name);
                }
            }

            // Selecting index 0 raises SelectedIndexChanged, which enables OK. An empty list,
            // including any device type other than FD or CDDVD, leaves OK disabled.
            if (mComboDevices.Items.Count > 0)
            {
                mComboDevices.SelectedIndex = 0;
            }
            else
            {
                mBtnOK.Enabled = false;
            }

            // Called after populating, so Load handlers see the filled list.
            base.OnLoad(e);
        }

        private void mBtnOK_Click(object sender, EventArgs e)
        {
            // OK is enabled only while an item is selected, so SelectedItem is non-null here. The
            // name is stored before DialogResult closes the dialog.
            mSelectedHostDevice = mComboDevices.SelectedItem.ToString();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// The combo uses DropDownList style, so a selection is always one of the listed names;
        /// when nothing is selected, OK is turned off.
        /// </summary>
        private void mComboDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(mComboDevices.SelectedItem != null)
            {
                mBtnOK.Enabled = true;
            }
            else
            {
                mBtnOK.Enabled = false;
            }
        }

        #region WindowsForms Code
        /// <summary>
        /// Designer components are released only on an explicit Dispose call (disposing is true),
        /// not when the finalizer runs.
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

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.Toolbars.BrowseHostDevices));
            this.mComboDevices = new System.Windows.Forms.ComboBox();
            this.mLblText = new System.Windows.Forms.Label();
            this.mBtnCancel = new System.Windows.Forms.Button();
            this.mBtnOK = new System.Windows.Forms.Button();
            this.mControlTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mControlTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mComboDevices
            // 
            this.mComboDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboDevices.FormattingEnabled = true;
            resources.ApplyResources(this.mComboDevices, "mComboDevices");
            this.mComboDevices.Name = "mComboDevices";
            this.mComboDevices.SelectedIndexChanged += new System.EventHandler(this.mComboDevices_SelectedIndexChanged);
            // 
            // mLblText
            // 
            resources.ApplyResources(this.mLblText, "mLblText");
            this.mLblText.Name = "mLblText";
            // 
            // mBtnCancel
            // 
            resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
            this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mBtnCancel.Name = "mBtnCancel";
            this.mBtnCancel.UseVisualStyleBackColor = true;
            // 
            // mBtnOK
            // 
            resources.ApplyResources(this.mBtnOK, "mBtnOK");
            this.mBtnOK.Name = "mBtnOK";
            this.mBtnOK.UseVisualStyleBackColor = true;
            this.mBtnOK.Click += new System.EventHandler(this.mBtnOK_Click);
            // 
            // mControlTableLayoutPanel
            // 
            resources.ApplyResources(this.mControlTableLayoutPanel, "mControlTableLayoutPanel");
            this.mControlTableLayoutPanel.Controls.Add(this.mComboDevices, 1, 0);
            this.mControlTableLayoutPanel.Controls.Add(this.mLblText, 0, 0);
            this.mControlTableLayoutPanel.Name = "mControlTableLayoutPanel";
            // 
            // BrowseHostDevices
            // 
            this.AcceptButton = this.mBtnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mBtnCancel;
            this.Controls.Add(this.mControlTableLayoutPanel);
            this.Controls.Add(this.mBtnOK);
            this.Controls.Add(this.mBtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseHostDevices";
            this.mControlTableLayoutPanel.ResumeLayout(false);
            this.mControlTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
