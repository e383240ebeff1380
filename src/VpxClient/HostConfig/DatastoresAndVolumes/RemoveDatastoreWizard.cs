using System.Windows.Forms;
using System.Collections;
using Resource = VpxClient.Common.Localization.Resource;
using VpxClient.HostConfig.DatastoresAndVolumes.Common;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using static VpxClient.Common.UiCommands;
using QuabeVia.Utils;
using VpxClient.Common.Util;
using VmomiSupport;
using VpxClient.Common;

namespace VpxClient.HostConfig.DatastoresAndVolumes {
    /// <summary>
    /// Remove Datastore wizard supports three modes.  Each mode requires a specific page layout or activation logic.
    /// RemoveDatastore:
    ///     host selection, summary
    /// UnmountForceMountedDatastore:
    ///     host selection, summary
    /// UnmountAutoMountedDatastore:
    ///     host selection, prerequisite checks, summary
    /// </summary>
    public class RemoveDatastoreWizard : TocWizard
    {
        /// <summary>
        /// Wizard modes: Remove Datastore or Unmount Forcibly Mounted Datastore or
        /// Unmount vSphere Auto Mounted Datastore
        /// </summary>
        public enum WizardModes { RemoveDatastore, 
                                  UnmountForceMountedDatastore,
                                  UnmountAutoMountedDatastore
                                  }

        protected SelectHostsPage       mRemoveHostPage;
        protected SummaryPage           mSummaryPage;

        protected UnmountPrerequisiteChecksPage
                                        mUnmountChecksPage;

        private Vmomi.Datastore mDatastore = null;
        private ArrayList mRemoveHosts = null;
        private ArrayList mHosts = null;
        private WizardModes mWizardMode = WizardModes.RemoveDatastore;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Wizard mode, Remove Datastore or Unmount Forcibly Mounted Datastore
        /// </summary>
        public WizardModes
        WizardMode {
            get {
                return mWizardMode;
            }
        }

        /// <summary>
        /// Datastore to remove mount point(s) from.
        /// </summary>
        public Vmomi.Datastore 
        Datastore {
            get {
                return mDatastore;
            }
        }

        /// <summary>
        /// Datastore name to remove mount point from.
        /// </summary>
        public string 
        DatastoreName {
            get {

                if (mDatastore != null) {
                    return mDatastore.Service.Inventory.GetName( mDatastore);
                }

                // Wizards built with the default constructor have no datastore, so the title is
                // formatted with an empty name.
                return string.Empty; //[STRDATAS]
            }
        }

        /// <summary>
        /// List of hosts to remove datastore mount point from
        /// </summary>
        public ArrayList
        HostsToRemove {
            get {
                return mRemoveHosts;
            }
            set {
                // Stores the caller's list reference, so later changes to that list show through
                // this property.
                mRemoveHosts = value;
            }
        }
        /// <summary>
        /// List of hosts that have datastore mounted
        /// </summary>
        public ArrayList
        AttachedHosts
        {
            get
            {
                // Built once on first read from the datastore's mount list and cached afterwards.
                // The three-argument constructor fills it up front, so this lookup is skipped
                // there.
                if( mHosts == null)
                {
                    // get mounted hosts
                    mHosts = new ArrayList();
                    Vmomi.Datastore.HostMountArray mountArray = VpxClient.Common.UiCommands.Datastore.GetDatastoreHosts(this.mDatastore) ;
                    foreach( Vmomi.Datastore.HostMount mount in mountArray)
                    {
                        // Stores each mount's Key, not the HostMount, so the list has the same
                        // kind of entries as the explicit host set.
                        mHosts.Add( mount.Key);
                    }
                }
                return mHosts;
            }
        }
        /// <summary>
        /// Default wizard constructor
        /// </summary>
        public 
        RemoveDatastoreWizard() {
            InitializeComponent();
            DialogsDisplayParams.SetDialogDisplayParams(this);
            mTocWidth        = 175;
            mHelpFileName    = Constants.HELP_FILE_NAME;
            mWzContextHelpID = "IDH_UNMOUNT_DATASTORE";
            // Runs before any mode constructor assigns mWizardMode, so all three pages are always
            // created; AddPages picks which ones are shown.
            CreatePages();
        }
        /// <summary>
        /// Wizard constructor that specifies mode and an datastore to unmount
        /// all mount points for.
        /// </summary>
        /// <param name="mode">Wizard mode</param>
        /// <param name="datastore">Datastore</param>
        public
        RemoveDatastoreWizard( WizardModes mode, Vmomi.Datastore datastore ) : this()
        {
            // The mode and datastore must be set before SetTitle, which reads both through the
            // mode and DatastoreName.
            mWizardMode = mode;
            mDatastore = datastore;
            SetTitle();
        }
        /// <summary>
        /// Wizard constructor that specified wizard mode, datastore to unmount,
        /// and list of hosts that the datastore is mounted on.
        /// </summary>
        /// <param name="mode">Wizard mode</param>
        /// <param name="datastore">Datastore to unmount</param>
        /// <param name="hosts">List of hosts that the datastore is mounted on</param>
        public
        RemoveDatastoreWizard( WizardModes mode, Vmomi.Datastore datastore, Set<Vmomi.HostSystem> hosts ) : this( mode, datastore)
        {
            VpxDebug.Assert( hosts.Count > 1, "At least two hosts must be attached to the datastore!");

            // With fewer than two hosts mHosts stays null, and AttachedHosts falls back to reading
            // the datastore's mounts.
            if( hosts.Count > 1)
            {
                mHosts = new ArrayList();
                foreach( Vmomi.HostSystem host in hosts)
                {
                    mHosts.Add(host);
                }    
            }
            SetTitle();
        }

        /// <summary>
        /// Add pages to the wizard according to the wizard mode.
        /// </summary>
        public override void
        AddPages() {
            mPages.AddPage( mRemoveHostPage);
            // The page list comes from mWizardMode. It only matches the requested mode if this
            // runs after a mode constructor has set it.
            if( mWizardMode == WizardModes.UnmountAutoMountedDatastore )
            {
                mPages.AddPage( mUnmountChecksPage );   // check prerequisites when in UnmountAutoMounted mode
            }
            mPages.AddPage( mSummaryPage);
            // Initialize is called after every page is added. The order is host selection, then
            // the optional checks, then the summary.
            mPages.Initialize();
        }

        /// <summary>
        /// Set wizard title.
        /// </summary>
        private void
        SetTitle() {
            switch( mWizardMode) {
                case WizardModes.RemoveDatastore:
                    Text = string.Format( Resource.GetString("RemoveDatastoreWizard.Wizard.Title"), DatastoreName); // [STR]
                    break;
                case WizardModes.UnmountForceMountedDatastore:
                    Text = string.Format( Resource.GetString("RemoveDatastoreWizard.Wizard.TitleUnmount"), DatastoreName); // [STR]
                    break;
                // Both unmount modes share one title string.
                case WizardModes.UnmountAutoMountedDatastore:
                    Text = string.Format( Resource.GetString("RemoveDatastoreWizard.Wizard.TitleUnmount"), DatastoreName); // [STR]
                    break;
                default:
                    // Reached only for values outside the enum, for example an int cast to
                    // WizardModes.
                    VpxDebug.Assert( false, "Invalid wizard mode!");    // [ASSERT]
                    break;
            }
        }

        /// <summary>
        /// Create UnmountPrerequisiteChecksPage and SelectHostsPage and SummaryPage.
        /// </summary>
        private void
        CreatePages() {
            mRemoveHostPage = new SelectHostsPage( this);
            mSummaryPage    = new SummaryPage( this);
            mUnmountChecksPage    = new UnmountPrerequisiteChecksPage( this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void
        Dispose( bool disposing) {
            // components is null unless the designer added components, hence the check.
            if( disposing && components != null) {
                components.Dispose();
            }
            base.Dispose( disposing);
        }

        private void
        InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveDatastoreWizard));
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tocTOC
            // 
            this.tocTOC.LineColor = System.Drawing.Color.Black;
            // 
            // RemoveDatastoreWizard
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RemoveDatastoreWizard";
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
