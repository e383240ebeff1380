/*
 * User control with two radio buttons for choosing where VM swap files go: the VM directory or
 * host-local storage. The choice lives in mSwapPlacementType, which defaults to vmDirectory.
 * OnLoad copies the stored value into the buttons once, and each button's CheckedChanged handler
 * writes its own value back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

using VpxClient.Common.Util;

namespace VpxClient.Cluster.NewClusterWizard
{
    public class UserControlSwapFile : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton mRadioButtonVmDir;
        private System.Windows.Forms.RadioButton mRadioButtonSwapLocal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox mGroupBox;

        #region member variables
        /// <summary>
        /// Because of this default, the VM-directory button is the one checked on load unless
        /// another value was set first.
        /// </summary>
        private Vmomi.Vm.ConfigInfo.SwapPlacementType mSwapPlacementType = Vmomi.Vm.ConfigInfo.SwapPlacementType.vmDirectory;
        public Vmomi.Vm.ConfigInfo.SwapPlacementType SwapPlacementType
        {
            get { return mSwapPlacementType; }
            // The setter does not touch the radio buttons, so a value set after load is not shown.
            set
            {
                mSwapPlacementType = value;
            }
        }
        #endregion

        public UserControlSwapFile()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer, the buttons are left as laid out.
            if (this.DesignMode)
            {
                return;
            }

            // Checking a button here raises its CheckedChanged handler, which stores the same
            // value again; any other enum value hits the assert and leaves both buttons unchecked.
            switch (SwapPlacementType)
            {
                case Vmomi.Vm.ConfigInfo.SwapPlacementType.vmDirectory :
                    mRadioButtonVmDir.Checked = true;
                    break;
                case Vmomi.Vm.ConfigInfo.SwapPlacementType.hostLocal:
                    mRadioButtonSwapLocal.Checked = true;
                    break;
                default:
                    VpxDebug.Assert(false);
                    break;
            }
        }

        /// <summary>
        /// Runs whenever this button is checked or unchecked and stores vmDirectory either way.
        /// </summary>
        private void mRadioButtonVmDir_CheckedChanged(object sender, EventArgs e)
        {
            SwapPlacementType = Vmomi.Vm.ConfigInfo.SwapPlacementType.vmDirectory;
        }

        /// <summary>
        /// Stores hostLocal whenever this button's checked state changes, whether it was checked or
        /// unchecked.
        /// </summary>
        private void mRadioButtonSwapLocal_CheckedChanged(object sender, EventArgs e)
        {
            SwapPlacementType = Vmomi.Vm.ConfigInfo.SwapPlacementType.hostLocal;
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true if disposing; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlSwapFile));
            this.label1 = new System.Windows.Forms.Label();
            this.mRadioButtonVmDir = new System.Windows.Forms.RadioButton();
            this.mRadioButtonSwapLocal = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.mGroupBox = new System.Windows.Forms.GroupBox();
            this.mGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.AutoEllipsis = true;
            this.label1.Name = "label1";
            // 
            // mRadioButtonVmDir
            // 
            resources.ApplyResources(this.mRadioButtonVmDir, "mRadioButtonVmDir");
            this.mRadioButtonVmDir.Name = "mRadioButtonVmDir";
            this.mRadioButtonVmDir.TabStop = true;
            this.mRadioButtonVmDir.UseVisualStyleBackColor = true;
            this.mRadioButtonVmDir.CheckedChanged += new System.EventHandler(this.mRadioButtonVmDir_CheckedChanged);
            // 
            // mRadioButtonSwapLocal
            // 
            resources.ApplyResources(this.mRadioButtonSwapLocal, "mRadioButtonSwapLocal");
            this.mRadioButtonSwapLocal.Name = "mRadioButtonSwapLocal";
            this.mRadioButtonSwapLocal.TabStop = true;
            this.mRadioButtonSwapLocal.UseVisualStyleBackColor = true;
            this.mRadioButtonSwapLocal.CheckedChanged += new System.EventHandler(this.mRadioButtonSwapLocal_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // mGroupBox
            // 
            this.mGroupBox.Controls.Add(this.label3);
            this.mGroupBox.Controls.Add(this.label1);
            this.mGroupBox.Controls.Add(this.mRadioButtonVmDir);
            this.mGroupBox.Controls.Add(this.mRadioButtonSwapLocal);
            resources.ApplyResources(this.mGroupBox, "mGroupBox");
            this.mGroupBox.Name = "mGroupBox";
            this.mGroupBox.TabStop = false;
            // 
            // UserControlSwapFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGroupBox);
            this.Name = "UserControlSwapFile";
            this.mGroupBox.ResumeLayout(false);
            this.mGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
