/*
 * Wizard page that collects a network share's server address, folder and datastore name, plus a
 * username and password when the parent wizard's storage type is "CIFS", and passes them to the
 * AddDatastoreWizard parent. OnActivate adapts the layout and example texts to that storage type
 * and then runs ValidateInput. Each edit of a text field also reruns ValidateInput, which turns
 * the wizard's Next button on only when the required fields are filled and the server address
 * validates. ValidateData checks the name with the parent before copying values into it. The
 * read-only checkbox writes to the parent directly on every change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using EvteTo.CustomControls.Util;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    public class NASPg : TocWzPage
    {        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxProperties;
        private System.Windows.Forms.Label staticFolderNameExample;
        private System.Windows.Forms.Label staticServerNameExample;
        private System.Windows.Forms.Label staticFolder;
        private System.Windows.Forms.Label staticServerName;        
        private System.Windows.Forms.GroupBox staticGBvolLabel;
        private System.Windows.Forms.TextBox mTextDatastoreLabel;
        private System.Windows.Forms.TextBox mTextFolder;
        private System.Windows.Forms.CheckBox mNFSReadonlyChBox;
        private System.Windows.Forms.GroupBox mAuthorizeGrpBox;
        private System.Windows.Forms.TextBox mPasswordTxtBox;
        private System.Windows.Forms.Label mPasswordLbl;
        private System.Windows.Forms.TextBox mUsernameTxtBox;
        private System.Windows.Forms.Label mUserNameLbl;
        private EvteTo.CustomControls.NetworkAddressInput mServerNameInput;
        private AddDatastoreWizard mParent;
        private System.Windows.Forms.Label staticUserNameExample;
        private System.Windows.Forms.Label mLblWarning;
        private System.Windows.Forms.PictureBox mPicBxWarning;
        /// <summary>
        /// Location of the name group box as loaded from resources, kept so the CIFS layout can
        /// move the box back after a NAS activation has moved it up.
        /// </summary>
        private Point originalStaticGBvolLabelLocation;

        public NASPg()
        {
            InitializeComponent();
        }

        public NASPg(TocWizard parent)
            : base(parent)
        {
             InitializeComponent();
            // mParent is set only here, so the parameterless constructor leaves it null; the cast
            // throws InvalidCastException if the wizard is not an AddDatastoreWizard.
            mParent = (AddDatastoreWizard) parent;

            mGroupDepth = 1;
            mTitle = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.NASPage.Title");
            mSubtitle = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.NASPage.SubTitle");
            mTocEntry = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.NASPage.TOCentry");

            mPicBxWarning.Image = VpxClient.Common.Localization.Resource.GetImage("icons/dialogBulletWarning");
            mServerNameInput.NetworkAddressChanged += new System.EventHandler(this.mServerNameInput_NetworkAddressChanged);
            // MaxLength limits typing in the box; it does not cut text that code assigns to Text.
            mTextDatastoreLabel.MaxLength = 42; 
            // Captured after InitializeComponent, so it holds the resource-applied position rather
            // than the default one.
            originalStaticGBvolLabelLocation = staticGBvolLabel.Location;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            // Next starts disabled, and the ValidateInput call at the end turns it back on if the
            // fields already hold valid values, for example when the user returns to this page.
            mWizard.NextEnabled = false;
            mServerNameInput.Focus();
            // The comparisons are exact and case-sensitive, so any value other than "NAS" or
            // "CIFS" takes the last branch.
            if (mParent.StorageType == "NAS")
            {
                mAuthorizeGrpBox.Visible = false;
                mNFSReadonlyChBox.Visible = true;
                staticFolderNameExample.Text = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.NASPage.NFSExample");
                staticServerNameExample.Text = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.NASPage.NFSServerNameExample");
                // Moves the name group into the slot of the hidden credentials box so no empty gap
                // is left.
                staticGBvolLabel.Location = mAuthorizeGrpBox.Location;
            }
            else if (mParent.StorageType == "CIFS")
            {
                staticGBvolLabel.Location = originalStaticGBvolLabelLocation;
                mAuthorizeGrpBox.Visible = true;
                mNFSReadonlyChBox.Visible = false;
                staticFolderNameExample.Text = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.NASPage.CIFSExample");
                staticServerNameExample.Text = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.NASPage.CIFSServerNameExample");
            }
            else
            {
                // Any other storage type hides the credentials, moves the name group up and
                // shortens the page by the credentials box height.
                mAuthorizeGrpBox.Visible = false;
                staticGBvolLabel.Location = mAuthorizeGrpBox.Location;
                this.Height -= mAuthorizeGrpBox.Size.Height;
            }
            ValidateInput();
        }

        public override PageValidationResult ValidateData()
        {
            // On failure it returns before anything is copied, so the parent keeps whatever values
            // it held before.
            if (!mParent.ValidateDatastoreNameAtHostLevel(mTextDatastoreLabel.Text.Trim())) {
                return PageValidationResult.Failure;
            }

            mParent.NFSServerName = mServerNameInput.NetworkAddress;
            mParent.NFSFolder = mTextFolder.Text;
            mParent.DatastoreName = mTextDatastoreLabel.Text;
            // Credentials are copied only for CIFS; for other types this page leaves the parent's
            // Username and Password untouched.
            if (mParent.StorageType == "CIFS")
            {
                mParent.Username = mUsernameTxtBox.Text;
                mParent.Password = mPasswordTxtBox.Text; 
            }
            return PageValidationResult.Success;
        }

        /// <summary>
        /// Adds one label/value row each for server, folder and datastore name. The password never
        /// appears in the summary.
        /// </summary>
        public override void AddSummaryItems(ListView list)
        {
            ListViewItem item;
            item = new ListViewItem(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.NASPg.Server"));
            item.SubItems.Add(mServerNameInput.NetworkAddress);
            list.Items.Add(item);

            item = new ListViewItem(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.NASPg.Folder"));
            item.SubItems.Add(mTextFolder.Text);
            list.Items.Add(item);

            item = new ListViewItem(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.NASPg.VolumeLabel"));
            item.SubItems.Add(mTextDatastoreLabel.Text);
            list.Items.Add(item);

            // The username row depends on the parent's VolumeTypeList containing lowercase "cifs",
            // not on StorageType. The cast throws if the list is another type.
            if (((QuabeVia.ArrayObject) mParent.VolumeTypeList).Contains("cifs"))
            {
                item = new ListViewItem(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.NASPg.Username"));
                item.SubItems.Add(mUsernameTxtBox.Text);
                list.Items.Add(item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The server input accepts DNS names, IPv4 and IPv6 addresses. The folder, name, username,
        /// password and read-only handlers are wired here, but the server input's change event is
        /// wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NASPg));
            this.groupBoxProperties = new System.Windows.Forms.GroupBox();
            this.mServerNameInput = new EvteTo.CustomControls.NetworkAddressInput();
            this.staticFolderNameExample = new System.Windows.Forms.Label();
            this.mTextFolder = new System.Windows.Forms.TextBox();
            this.staticServerNameExample = new System.Windows.Forms.Label();
            this.staticFolder = new System.Windows.Forms.Label();
            this.staticServerName = new System.Windows.Forms.Label();
            this.mNFSReadonlyChBox = new System.Windows.Forms.CheckBox();
            this.staticGBvolLabel = new System.Windows.Forms.GroupBox();
            this.mTextDatastoreLabel = new System.Windows.Forms.TextBox();
            this.mAuthorizeGrpBox = new System.Windows.Forms.GroupBox();
            this.staticUserNameExample = new System.Windows.Forms.Label();
            this.mPasswordTxtBox = new System.Windows.Forms.TextBox();
            this.mPasswordLbl = new System.Windows.Forms.Label();
            this.mUsernameTxtBox = new System.Windows.Forms.TextBox();
            this.mUserNameLbl = new System.Windows.Forms.Label();
            this.mPicBxWarning = new System.Windows.Forms.PictureBox();
            this.mLblWarning = new System.Windows.Forms.Label();
            this.groupBoxProperties.SuspendLayout();
            this.staticGBvolLabel.SuspendLayout();
            this.mAuthorizeGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPicBxWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxProperties
            // 
            resources.ApplyResources(this.groupBoxProperties, "groupBoxProperties");
            this.groupBoxProperties.Controls.Add(this.mLblWarning);
            this.groupBoxProperties.Controls.Add(this.mPicBxWarning);
            this.groupBoxProperties.Controls.Add(this.mServerNameInput);
            this.groupBoxProperties.Controls.Add(this.staticFolderNameExample);
            this.groupBoxProperties.Controls.Add(this.mTextFolder);
            this.groupBoxProperties.Controls.Add(this.staticServerNameExample);
            this.groupBoxProperties.Controls.Add(this.staticFolder);
            this.groupBoxProperties.Controls.Add(this.staticServerName);
            this.groupBoxProperties.Controls.Add(this.mNFSReadonlyChBox);
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.TabStop = false;
            // 
            // mServerNameInput
            // 
            resources.ApplyResources(this.mServerNameInput, "mServerNameInput");
            this.mServerNameInput.Name = "mServerNameInput";
            this.mServerNameInput.NetworkAddress = "";
            this.mServerNameInput.Type = EvteTo.CustomControls.Util.NetworkAddressType.DnsName | EvteTo.CustomControls.Util.NetworkAddressType.IPv4 | EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
            // 
            // staticFolderNameExample
            // 
            resources.ApplyResources(this.staticFolderNameExample, "staticFolderNameExample");
            this.staticFolderNameExample.Name = "staticFolderNameExample";
            // 
            // mTextFolder
            // 
            resources.ApplyResources(this.mTextFolder, "mTextFolder");
            this.mTextFolder.Name = "mTextFolder";
            this.mTextFolder.TextChanged += new System.EventHandler(this.mTextFolder_TextChanged);
            // 
            // staticServerNameExample
            // 
            resources.ApplyResources(this.staticServerNameExample, "staticServerNameExample");
            this.staticServerNameExample.Name = "staticServerNameExample";
            // 
            // staticFolder
            // 
            resources.ApplyResources(this.staticFolder, "staticFolder");
            this.staticFolder.Name = "staticFolder";
            // 
            // staticServerName
            // 
            resources.ApplyResources(this.staticServerName, "staticServerName");
            this.staticServerName.Name = "staticServerName";
            // 
            // mNFSReadonlyChBox
            // 
            resources.ApplyResources(this.mNFSReadonlyChBox, "mNFSReadonlyChBox");
            this.mNFSReadonlyChBox.Name = "mNFSReadonlyChBox";
            this.mNFSReadonlyChBox.CheckedChanged += new System.EventHandler(this.mNFSReadonlyChBox_CheckedChanged);
            // 
            // staticGBvolLabel
            // 
            resources.ApplyResources(this.staticGBvolLabel, "staticGBvolLabel");
            this.staticGBvolLabel.Controls.Add(this.mTextDatastoreLabel);
            this.staticGBvolLabel.Name = "staticGBvolLabel";
            this.staticGBvolLabel.TabStop = false;
            // 
            // mTextDatastoreLabel
            // 
            resources.ApplyResources(this.mTextDatastoreLabel, "mTextDatastoreLabel");
            this.mTextDatastoreLabel.Name = "mTextDatastoreLabel";
            this.mTextDatastoreLabel.TextChanged += new System.EventHandler(this.mTextVolumeLabel_TextChanged);
            // 
            // mAuthorizeGrpBox
            // 
            resources.ApplyResources(this.mAuthorizeGrpBox, "mAuthorizeGrpBox");
            this.mAuthorizeGrpBox.Controls.Add(this.staticUserNameExample);
            this.mAuthorizeGrpBox.Controls.Add(this.mPasswordTxtBox);
            this.mAuthorizeGrpBox.Controls.Add(this.mPasswordLbl);
            this.mAuthorizeGrpBox.Controls.Add(this.mUsernameTxtBox);
            this.mAuthorizeGrpBox.Controls.Add(this.mUserNameLbl);
            this.mAuthorizeGrpBox.Name = "mAuthorizeGrpBox";
            this.mAuthorizeGrpBox.TabStop = false;
            // 
            // staticUserNameExample
            // 
            resources.ApplyResources(this.staticUserNameExample, "staticUserNameExample");
            this.staticUserNameExample.Name = "staticUserNameExample";
            // 
            // mPasswordTxtBox
            // 
            resources.ApplyResources(this.mPasswordTxtBox, "mPasswordTxtBox");
            this.mPasswordTxtBox.Name = "mPasswordTxtBox";
            this.mPasswordTxtBox.UseSystemPasswordChar = true;
            this.mPasswordTxtBox.TextChanged += new System.EventHandler(this.mPasswordTxtBox_TextChanged);
            // 
            // mPasswordLbl
            // 
            resources.ApplyResources(this.mPasswordLbl, "mPasswordLbl");
            this.mPasswordLbl.Name = "mPasswordLbl";
            // 
            // mUsernameTxtBox
            // 
            resources.ApplyResources(this.mUsernameTxtBox, "mUsernameTxtBox");
            this.mUsernameTxtBox.Name = "mUsernameTxtBox";
            this.mUsernameTxtBox.TextChanged += new System.EventHandler(this.mUsernameTxtBox_TextChanged);
            // 
            // mUserNameLbl
            // 
            resources.ApplyResources(this.mUserNameLbl, "mUserNameLbl");
            this.mUserNameLbl.Name = "mUserNameLbl";
            // 
            // mPicBxWarning
            // 
            resources.ApplyResources(this.mPicBxWarning, "mPicBxWarning");
            this.mPicBxWarning.Name = "mPicBxWarning";
            this.mPicBxWarning.TabStop = false;
            // 
            // mLblWarning
            // 
            resources.ApplyResources(this.mLblWarning, "mLblWarning");
            this.mLblWarning.Name = "mLblWarning";
            // 
            // NASPg
            // 
            this.Controls.Add(this.mAuthorizeGrpBox);
            this.Controls.Add(this.staticGBvolLabel);
            this.Controls.Add(this.groupBoxProperties);
            resources.ApplyResources(this, "$this");
            this.Name = "NASPg";
            this.groupBoxProperties.ResumeLayout(false);
            this.groupBoxProperties.PerformLayout();
            this.staticGBvolLabel.ResumeLayout(false);
            this.staticGBvolLabel.PerformLayout();
            this.mAuthorizeGrpBox.ResumeLayout(false);
            this.mAuthorizeGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPicBxWarning)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion       

        void ValidateInput()
        {
            // Compares against "" exactly, so a field holding only spaces counts as filled.
            if (mServerNameInput.NetworkAddress == "" ||
                mTextFolder.Text == "" ||
                mTextDatastoreLabel.Text == "")
            {
                this.mWizard.NextEnabled = false;
            }
            else if (mParent.StorageType == "CIFS")
            {
                if (mUsernameTxtBox.Text == "" ||
                    mPasswordTxtBox.Text == "")
                {
                    this.mWizard.NextEnabled = false;
                }
                else
                {
                    if (!mServerNameInput.ValidateNetworkAddress())
                    {
                        this.mWizard.NextEnabled = false;
                    }
                    else
                    {
                        this.mWizard.NextEnabled = true;
                    }
                }
            }
            else
            {
                if (!mServerNameInput.ValidateNetworkAddress())
                {
                    this.mWizard.NextEnabled = false;
                }
                else
                {
                    this.mWizard.NextEnabled = true;
                }
            }
        }

        private void mServerNameInput_NetworkAddressChanged(object sender, System.EventArgs e)
        {
            ValidateInput();
        }

        private void mTextFolder_TextChanged(object sender, System.EventArgs e)
        {
            ValidateInput();
        }

        private void mTextVolumeLabel_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void mTextDatastoreName_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void mNFSReadonlyChBox_CheckedChanged(object sender, EventArgs e)
        {
            // The flag reaches the parent immediately, even if the page later fails ValidateData.
            mParent.MountReadOnly = mNFSReadonlyChBox.Checked;
        }

        private void mUsernameTxtBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void mPasswordTxtBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }
    }
}
