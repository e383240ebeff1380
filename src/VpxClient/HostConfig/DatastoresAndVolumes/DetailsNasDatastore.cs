/*
 * A WinForms panel that shows one NAS datastore: its name, with a suffix when it is mounted
 * read-only, the remote server and folder, a capacity bar, and, in multi-host inventories, the
 * storage I/O control state and the storage profiles. RenderNasDetails fills every control from a
 * DatastoreItemInfo and keeps the datastore in mDatastore. RefreshStorageProfiles and the
 * StorageCapabilitiesLoaded handler later read mDatastore. A profile load disables the refresh
 * link, and the loaded event decides whether the link is enabled again.
 */
namespace VpxClient.HostConfig.DatastoresAndVolumes {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    using VpxClient.HostConfig;
    using VpxClient.Common.Util;
    using Format = EvteTo.CustomControls.Format;
    using VpxClient.Common.Localization;
    using VpxClient.Common;
    using TypeOps = QuabeVia.Utils.TypeOps;
    using static VpxClientCommon.DatastoreList;
    using VpxClient.StoragePBM;


    /// <summary>
    /// All child controls are created in InitializeComponent. mDatastore is the only field assigned
    /// anywhere else, in RenderNasDetails.
    /// </summary>
    public class DetailsNasDatastore : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label staticLocation;
        private System.Windows.Forms.Label mLabelServer;
        private System.Windows.Forms.Label mLabelFolder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label mLabelDatastoreName;
        private EvteTo.CustomControls.DiskCapacity mDiskCapacity;
        private HeaderLabel staticHeader1;
        private VpxClient.StoragePBM.StorageCapabilies.DatastoreCapabilitiesControl mDatastoreCapabilitiesControl;
        private System.Windows.Forms.Panel mPropertiesPanel;
        private System.Windows.Forms.Label staticIOStoragePropertiesLabel;
        private System.Windows.Forms.Label mStorageIOControlEnabledLabel;
        private EvteTo.CustomControls.LinkLabelEx mRefreshStorageProfilesLinkLabel;
        private System.Windows.Forms.TableLayoutPanel mStorageProfilesTableLayoutPanel;
        /// <summary>
        /// Holds the datastore from the latest RenderNasDetails call and is null before the first
        /// one. Storage profiles are loaded for it, and the refresh link's privilege check is made
        /// against its Service.
        /// </summary>
        private Vmomi.Datastore mDatastore;

        /// <summary>
        /// Disposed together with the control, but only when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public DetailsNasDatastore()
        {
            // Must run before RenderNasDetails, because that method writes to the controls created
            // here.
            InitializeComponent();
        }

        /// <summary>
        /// Fills the panel from info. info.summary and info.datastore are dereferenced without
        /// checks, so they must not be null.
        /// </summary>
        public void RenderNasDetails(DatastoreItemInfo info)
        {
            // Hidden first so the storage I/O control row stays hidden for a single host. It is
            // shown again below only for multi-host inventories.
            staticIOStoragePropertiesLabel.Visible = false;
            mStorageIOControlEnabledLabel.Visible = false;

            // Label for Datastore Name
            string labelString = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(info.summary.Name);
            // The read-only suffix is appended after unescaping, so it is never treated as part of
            // the name.
            if (info.mountInfo != null && info.mountInfo.AccessMode_ == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Host.MountInfo.AccessMode.readOnly))
            {
                labelString += " " + Resource.GetString("Datastore.Readonly");
            }
            mLabelDatastoreName.Text = labelString;

            // The as cast gives null for any info that is not NAS info. In that case the server
            // and folder labels keep whatever text they already had.
            Vmomi.Host.NasDatastoreInfo nasInfo = info.info as Vmomi.Host.NasDatastoreInfo;
            // Server and folder are set only when NAS details are present.
            if (nasInfo != null && nasInfo.Nas != null)
            {
                mLabelServer.Text = nasInfo.Nas.RemoteHost;
                mLabelFolder.Text = nasInfo.Nas.RemotePath;
            }

            // The DiskCapacity UserControl
            mDiskCapacity.Units = Resource.GetString("DatastoresAndVolumes.DetailsVmfsDatastore.GB");
            // The raw byte counts drive the bar, and the strings come from Format.Storage. Each
            // count is cast to float for formatting, so very large sizes may be rounded in the
            // text but not in the bar.
            mDiskCapacity.MaxCapacity = info.summary.Capacity;
            mDiskCapacity.MaxCapacityString = Format.Storage((float)info.summary.Capacity, 2, null, null, "B", 1024L);

            mDiskCapacity.FreeCapacity = info.summary.FreeSpace;
            mDiskCapacity.FreeCapacityString = Format.Storage((float)info.summary.FreeSpace, 2, null, null, "B", 1024L);

            // Used space is total minus free, e.g. 100 GB capacity with 40 GB free shows 60 GB
            // used.
            mDiskCapacity.UsedCapacity = info.summary.Capacity - info.summary.FreeSpace;
            mDiskCapacity.UsedCapacityString = Format.Storage((float)(info.summary.Capacity - info.summary.FreeSpace), 2, null, null, "B", 1024L);

            // Read through info.datastore.Service.Inventory, so the datastore's service and
            // inventory must be set. This one flag controls both the I/O control row and the
            // storage profiles panel.
            bool isSingleHost = info.datastore.Service.Inventory.IsSingleHost;

            if (!isSingleHost)
            {
                staticIOStoragePropertiesLabel.Visible = true;
                mStorageIOControlEnabledLabel.Visible = true;
                if (info.storageIormSupported)
                {
                    // iormConfigInfo is read only when storageIormSupported is true.
                    if (info.iormConfigInfo.Enabled)
                    {
                        this.mStorageIOControlEnabledLabel.Text = Resource.GetString("Datastores.Details.StorageIorm.Enabled");
                    }
                    else
                    {
                        this.mStorageIOControlEnabledLabel.Text = Resource.GetString("Datastores.Details.StorageIorm.Disabled");
                    }
                }
                else
                {
                    this.mStorageIOControlEnabledLabel.Text = Resource.GetString("Datastores.Details.StorageIorm.NotSupported");
                }
            }

            // Stored before the refresh below because RefreshStorageProfiles loads profiles for
            // mDatastore.
            mDatastore = info.datastore;
            if (!isSingleHost)
            {
                mStorageProfilesTableLayoutPanel.Visible = true;
                this.RefreshStorageProfiles();
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the child controls and applies their layout and text from the resource file. It
        /// also wires the link click and StorageCapabilitiesLoaded handlers. Layout stays suspended
        /// until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsNasDatastore));
            this.mLabelDatastoreName = new System.Windows.Forms.Label();
            this.mLabelServer = new System.Windows.Forms.Label();
            this.staticLocation = new System.Windows.Forms.Label();
            this.mLabelFolder = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mDiskCapacity = new EvteTo.CustomControls.DiskCapacity();
            this.mPropertiesPanel = new System.Windows.Forms.Panel();
            this.mStorageIOControlEnabledLabel = new System.Windows.Forms.Label();
            this.staticIOStoragePropertiesLabel = new System.Windows.Forms.Label();
            this.mRefreshStorageProfilesLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
            this.mStorageProfilesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mDatastoreCapabilitiesControl = new VpxClient.StoragePBM.StorageCapabilies.DatastoreCapabilitiesControl();
            this.staticHeader1 = new VpxClient.HeaderLabel();
            this.mPropertiesPanel.SuspendLayout();
            this.mStorageProfilesTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLabelDatastoreName
            // 
            resources.ApplyResources(this.mLabelDatastoreName, "mLabelDatastoreName");
            this.mLabelDatastoreName.Name = "mLabelDatastoreName";
            // 
            // mLabelServer
            // 
            resources.ApplyResources(this.mLabelServer, "mLabelServer");
            this.mLabelServer.AutoEllipsis = true;
            this.mLabelServer.Name = "mLabelServer";
            // 
            // staticLocation
            // 
            resources.ApplyResources(this.staticLocation, "staticLocation");
            this.staticLocation.Name = "staticLocation";
            // 
            // mLabelFolder
            // 
            resources.ApplyResources(this.mLabelFolder, "mLabelFolder");
            this.mLabelFolder.AutoEllipsis = true;
            this.mLabelFolder.Name = "mLabelFolder";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mDiskCapacity
            // 
            this.mDiskCapacity.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.mDiskCapacity, "mDiskCapacity");
            this.mDiskCapacity.FreeCapacity = 0F;
            this.mDiskCapacity.FreeColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
            this.mDiskCapacity.MaxCapacity = 0;
            this.mDiskCapacity.Name = "mDiskCapacity";
            this.mDiskCapacity.Units = null;
            this.mDiskCapacity.UsedCapacity = 0F;
            this.mDiskCapacity.UsedColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(136)))), ((int)(((byte)(184)))));
            // 
            // mPropertiesPanel
            // 
            this.mPropertiesPanel.Controls.Add(this.mStorageIOControlEnabledLabel);
            this.mPropertiesPanel.Controls.Add(this.staticIOStoragePropertiesLabel);
            resources.ApplyResources(this.mPropertiesPanel, "mPropertiesPanel");
            this.mPropertiesPanel.Name = "mPropertiesPanel";
            // 
            // mStorageIOControlEnabledLabel
            // 
            resources.ApplyResources(this.mStorageIOControlEnabledLabel, "mStorageIOControlEnabledLabel");
            this.mStorageIOControlEnabledLabel.Name = "mStorageIOControlEnabledLabel";
            // 
            // staticIOStoragePropertiesLabel
            // 
            resources.ApplyResources(this.staticIOStoragePropertiesLabel, "staticIOStoragePropertiesLabel");
            this.staticIOStoragePropertiesLabel.Name = "staticIOStoragePropertiesLabel";
            // 
            // mRefreshStorageProfilesLinkLabel
            // 
            resources.ApplyResources(this.mRefreshStorageProfilesLinkLabel, "mRefreshStorageProfilesLinkLabel");
            this.mRefreshStorageProfilesLinkLabel.Name = "mRefreshStorageProfilesLinkLabel";
            this.mRefreshStorageProfilesLinkLabel.TabStop = true;
            this.mRefreshStorageProfilesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshStorageProfilesLinkLabel_LinkClicked);
            // 
            // mStorageProfilesTableLayoutPanel
            // 
            resources.ApplyResources(this.mStorageProfilesTableLayoutPanel, "mStorageProfilesTableLayoutPanel");
            this.mStorageProfilesTableLayoutPanel.Controls.Add(this.mRefreshStorageProfilesLinkLabel, 0, 0);
            this.mStorageProfilesTableLayoutPanel.Controls.Add(this.mDatastoreCapabilitiesControl, 0, 1);
            this.mStorageProfilesTableLayoutPanel.Name = "mStorageProfilesTableLayoutPanel";
            // 
            // mDatastoreCapabilitiesControl
            // 
            resources.ApplyResources(this.mDatastoreCapabilitiesControl, "mDatastoreCapabilitiesControl");
            this.mDatastoreCapabilitiesControl.Name = "mDatastoreCapabilitiesControl";
            this.mDatastoreCapabilitiesControl.StorageCapabilitiesLoaded += new System.EventHandler(this.mDatastoreCapabilitiesControl_StorageCapabilitiesLoaded);
            // 
            // staticHeader1
            // 
            resources.ApplyResources(this.staticHeader1, "staticHeader1");
            this.staticHeader1.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
            this.staticHeader1.Caption = null;
            this.staticHeader1.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
            this.staticHeader1.Closed = false;
            this.staticHeader1.Name = "staticHeader1";
            // 
            // DetailsNasDatastore
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mStorageProfilesTableLayoutPanel);
            this.Controls.Add(this.mPropertiesPanel);
            this.Controls.Add(this.staticHeader1);
            this.Controls.Add(this.mDiskCapacity);
            this.Controls.Add(this.mLabelFolder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mLabelDatastoreName);
            this.Controls.Add(this.mLabelServer);
            this.Controls.Add(this.staticLocation);
            resources.ApplyResources(this, "$this");
            this.Name = "DetailsNasDatastore";
            this.mPropertiesPanel.ResumeLayout(false);
            this.mPropertiesPanel.PerformLayout();
            this.mStorageProfilesTableLayoutPanel.ResumeLayout(false);
            this.mStorageProfilesTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Called by RenderNasDetails for multi-host inventories and by the refresh link.
        /// </summary>
        private void RefreshStorageProfiles()
        {
            // Disabled first so a second click cannot start another load while one runs. Only the
            // StorageCapabilitiesLoaded handler enables it again.
            this.mRefreshStorageProfilesLinkLabel.Enabled = false;
            // With no datastore nothing is loaded, so no load completes to re-enable the link and
            // it stays disabled.
            if (mDatastore != null)
            {
                mDatastoreCapabilitiesControl.LoadStorageCapabilities(mDatastore);
            }
        }

        private void mRefreshStorageProfilesLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Reloads profiles for the datastore kept by the most recent RenderNasDetails call.
            RefreshStorageProfiles();
        }

        /// <summary>
        /// Wired to StorageCapabilitiesLoaded in InitializeComponent. It is the counterpart of
        /// RefreshStorageProfiles, which disabled the link before starting the load.
        /// </summary>
        private void mDatastoreCapabilitiesControl_StorageCapabilitiesLoaded(object sender, EventArgs e)
        {
            // Re-enabled only when there is a datastore and the user may view its storage
            // profiles, so without that privilege the link stays disabled after a load.
            this.mRefreshStorageProfilesLinkLabel.Enabled = mDatastore != null && StoragePbmUtil.HasViewPrivilege(mDatastore.Service);
        }
    }
}
