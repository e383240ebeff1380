/*
 * Dialog that lets the user place VM swap files either in the VM's directory or on a host-local
 * datastore chosen from a list. The caller sets the properties and calls SetDatastoreArray and
 * SetSelectedDatastore before showing it. On Load, InitForm checks the radio button that matches
 * the current placement and disables both buttons for a clustered host. The radio handlers enable
 * the datastore list only for the datastore choice. ApplyChanges writes the selected local swap
 * datastore through the host's datastore system and, for a standalone host whose choice changed,
 * reconfigures the compute resource with the new placement.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.VMMigration;
using VpxClient.Common.Util;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.HostConfig
{
    public class VMSwapfileLocationForm : FormPropertiesBase
    {
        #region Properties
        /// <summary>
        /// The only property that can also be read back. The others are write-only inputs set
        /// before the dialog is shown.
        /// </summary>
        public bool IsHostPresentInCluster
        {
            get
            {
                return mIsHostInCluster;
            }
            set
            {
                mIsHostInCluster = value;
            }
        }
        public Vmomi.ComputeResource ComputeResource
        {
            set
            {
                mComputeResource = value;
            }
        }
        public Vmomi.HostSystem HostSystem
        {
            set
            {
                mHostSystem = value;
            }
        }
        /// <summary>
        /// Baseline placement that ApplyChanges compares against. If it is never set, it holds the
        /// enum's default value.
        /// </summary>
        public Vmomi.Vm.ConfigInfo.SwapPlacementType SwapFilePlacement
        {
            set
            {
                mSwapFilePlacement = value;
            }
        }
        #endregion

        #region Data Members
        private Vmomi.Vm.ConfigInfo.SwapPlacementType mSwapFilePlacement;
        private Vmomi.Datastore mDatastore;
        private bool mIsHostInCluster;
        private Vmomi.ComputeResource mComputeResource;
        private Vmomi.HostSystem mHostSystem;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox;
        private RadioButton mRadVMDirectory;
        private RadioButton mRadDatastore;
        private UserControlDatastores mUserControlDatastores;
        private Label staticLblWarning;
        private PictureBox pictureBoxWarning;
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Loads the warning icon after the controls exist, then sets the help id and the dialog
        /// display parameters.
        /// </summary>
        public VMSwapfileLocationForm()
        {
            InitializeComponent();
            pictureBoxWarning.Image = Resource.GetImage("icons/dialogBulletWarning");
            mHelpID = "IDH_HOST_VMSWAP";
            DialogsDisplayParams.SetDialogDisplayParams(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Attach must precede Initialize so the list control is built from this array.
        /// </summary>
        public void SetDatastoreArray(Vmomi.Vm.DatastoreInfoArray datastoreInfoArray)
        {
            mUserControlDatastores.Attach(datastoreInfoArray);
            mUserControlDatastores.Initialize();            
        }

        public void SetSelectedDatastore(Vmomi.Datastore datastore)
        {
            mDatastore = datastore;
            mUserControlDatastores.SetSelectedDatastore(datastore);
        }
        #endregion

        /// <summary>
        /// Exceptions from InitForm are shown to the user instead of escaping the Load event.
        /// </summary>
        private void VMSwapfileLocationForm_Load(object sender, EventArgs e)
        {
            try
            {
                InitForm();
            }
            catch(Exception ex)
            {
                Dialogs.ShowException(ex);
            }
        }

        /// <summary>
        /// Checking a radio button raises its CheckedChanged handler, which sets the list's enabled
        /// state. A placement that is neither value leaves both buttons unchecked. For a clustered
        /// host the placement is locked, but with host-local checked the datastore list stays
        /// enabled.
        /// </summary>
        private void InitForm()
        {
            if (mSwapFilePlacement == Vmomi.Vm.ConfigInfo.SwapPlacementType.vmDirectory)
            {
                mRadVMDirectory.Checked = true;
            }
            else if (mSwapFilePlacement 
                                == Vmomi.Vm.ConfigInfo.SwapPlacementType.hostLocal)
            {
                mRadDatastore.Checked = true;
            }

            if (mIsHostInCluster)
            {
                //both RB disabled
                mRadVMDirectory.Enabled = false;
                mRadDatastore.Enabled = false;
            }
            else
            {
                mRadVMDirectory.Enabled = true;
                mRadDatastore.Enabled = true;
            }
        }

        /// <summary>
        /// Acts only when this button becomes checked. The unchecked event of the other button is
        /// ignored because the newly checked one sets the state.
        /// </summary>
        private void mRadVMDirectory_CheckedChanged(object sender, EventArgs e)
        {
            if (mRadVMDirectory.Checked)
            {
                mUserControlDatastores.SetEnabled(false);
            }
        }

        private void mRadDatastore_CheckedChanged(object sender, EventArgs e)
        {
            if (mRadDatastore.Checked)
            {
                mUserControlDatastores.SetEnabled(true);
            }
        }

        /// <summary>
        /// Only the datastore choice with no selection can fail. A standalone host gets an error
        /// and validation fails. A clustered host gets a Yes/No warning that defaults to No, and
        /// only Yes accepts. The VM-directory choice always passes.
        /// </summary>
        protected override bool ValidateForm()
        {
            if (mRadDatastore.Checked)
            {
                // Host local datastore
                Vmomi.Datastore datastore = mUserControlDatastores.GetSelectedDatastore();
                if (datastore == null)
                {
                    // No datastore selected for the host local datastore choice.
                    
                    if (!mIsHostInCluster)
                    {
                        // if host not in cluster
                        string errorMessage = Resource.GetString("HostConfig.VMSwapfileLocation.DatastoreNotSelected");
                        string errorCaption = Resource.GetString("HostConfig.VMSwapfileLocation.CaptionDSNotSelected");
                        Dialogs.ShowError(errorMessage, errorCaption);
                        return false;
                    }
                    else
                    {
                        // if host present in cluster
                        string warningMessage = Resource.GetString("HostConfig.VMSwapfileLocation.HostInClusterDSNotSelected");
                        string warningCaption = Resource.GetString("HostConfig.VMSwapfileLocation.CaptionDSNotSelected");
                        DialogResult dialogResult = Dialogs.ShowWarning(warningMessage, warningCaption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                        if (dialogResult == DialogResult.No)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Anything other than the VM-directory button being checked maps to hostLocal, including
        /// the case where neither button is checked.
        /// </summary>
        private Vmomi.Vm.ConfigInfo.SwapPlacementType GetSwapfilePlacementChoice()
        {
            Vmomi.Vm.ConfigInfo.SwapPlacementType swapDetailType;

            if (mRadVMDirectory.Checked)
            {
                swapDetailType = Vmomi.Vm.ConfigInfo.SwapPlacementType.vmDirectory;
            }
            else
            {
                swapDetailType = Vmomi.Vm.ConfigInfo.SwapPlacementType.hostLocal;
            }
            return swapDetailType;
        }

        /// <summary>
        /// Converts the enum to the server's name for it. On failure, the exception is shown and an
        /// empty string is returned.
        /// </summary>
        private string MakeSwapPlacementString(Vmomi.Vm.ConfigInfo.SwapPlacementType type)
        {
            string returnValue = string.Empty;
            try
            {
                returnValue = TypeOps.ServerGivenEnumName(type);
            }
            catch(Exception e)
            {
                Dialogs.ShowException(e);
            }
            return returnValue;
        }

        /// <summary>
        /// The local swap datastore is written on every apply whichever button is checked, and the
        /// list's current selection is passed as is, which can be null.
        /// </summary>
        protected override void ApplyChanges()
        {
            if (mHostSystem != null)
            {
                Vmomi.Host.ConfigManager configManager = mHostSystem.GetConfigManager();
                if (configManager != null)
                {
                    Vmomi.Host.DatastoreSystem datastoreSystem = configManager.DatastoreSystem;
                    if (datastoreSystem != null)
                    {
                        Vmomi.Datastore datastore = mUserControlDatastores.GetSelectedDatastore();
                        datastoreSystem.UpdateLocalSwapDatastore(datastore);
                    }
                }
            }

            // A clustered host never has its placement reconfigured here. A standalone host is
            // reconfigured only when the choice differs from the baseline, for example a baseline
            // of vmDirectory with the datastore button checked sends the hostLocal name.
            if (!mIsHostInCluster)
            {
                Vmomi.Vm.ConfigInfo.SwapPlacementType swapPlacementType = GetSwapfilePlacementChoice();
                if (swapPlacementType != mSwapFilePlacement)
                {
                    Vmomi.ComputeResource.ConfigSpec configSpec = new Vmomi.ComputeResource.ConfigSpec();
                    configSpec.VmSwapPlacement = MakeSwapPlacementString(swapPlacementType);
                    mComputeResource.ReconfigureEx(configSpec, false);
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Every control sits inside the group box. The Load handler that runs InitForm and the two
        /// radio CheckedChanged handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMSwapfileLocationForm));
            this.groupBox = new GroupBox();
            this.pictureBoxWarning = new PictureBox();
            this.staticLblWarning = new Label();
            this.mUserControlDatastores = new UserControlDatastores();
            this.mRadDatastore = new RadioButton();
            this.mRadVMDirectory = new RadioButton();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Controls.Add(this.pictureBoxWarning);
            this.groupBox.Controls.Add(this.staticLblWarning);
            this.groupBox.Controls.Add(this.mUserControlDatastores);
            this.groupBox.Controls.Add(this.mRadDatastore);
            this.groupBox.Controls.Add(this.mRadVMDirectory);
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // pictureBoxWarning
            // 
            resources.ApplyResources(this.pictureBoxWarning, "pictureBoxWarning");
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.TabStop = false;
            // 
            // staticLblWarning
            // 
            resources.ApplyResources(this.staticLblWarning, "staticLblWarning");
            this.staticLblWarning.Name = "staticLblWarning";
            // 
            // mUserControlDatastores
            // 
            resources.ApplyResources(this.mUserControlDatastores, "mUserControlDatastores");
            this.mUserControlDatastores.Name = "mUserControlDatastores";
            this.mUserControlDatastores.ShowVmfs3PlusOnly = false;
            // 
            // mRadDatastore
            // 
            resources.ApplyResources(this.mRadDatastore, "mRadDatastore");
            this.mRadDatastore.Name = "mRadDatastore";
            this.mRadDatastore.TabStop = true;
            this.mRadDatastore.UseVisualStyleBackColor = true;
            this.mRadDatastore.CheckedChanged += new EventHandler(this.mRadDatastore_CheckedChanged);
            // 
            // mRadVMDirectory
            // 
            resources.ApplyResources(this.mRadVMDirectory, "mRadVMDirectory");
            this.mRadVMDirectory.Name = "mRadVMDirectory";
            this.mRadVMDirectory.TabStop = true;
            this.mRadVMDirectory.UseVisualStyleBackColor = true;
            this.mRadVMDirectory.CheckedChanged += new EventHandler(this.mRadVMDirectory_CheckedChanged);
            // 
            // VMSwapfileLocationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "VMSwapfileLocationForm";
            this.Load += new EventHandler(this.VMSwapfileLocationForm_Load);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
