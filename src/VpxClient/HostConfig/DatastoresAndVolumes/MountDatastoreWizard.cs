/*
 * Defines a two-page wizard, a host-selection page followed by a summary page, for mounting one
 * datastore on hosts. The parameterised constructor first runs the default constructor, which
 * loads the designer layout, applies the display settings and builds both pages. It then stores
 * the datastore and host set and sets the window title from the datastore's name. The pages
 * receive the wizard itself, and the wizard exposes the datastore, its attached hosts and a
 * settable HostsToAdd list for them.
 */
using System.Collections;
using System.Drawing;

using VimClient = Vmomi;

using QuabeVia.Utils;

using VpxClient.Common;

using VpxClient.HostConfig.DatastoresAndVolumes.Common;
using VpxClient.Common.Localization;

using VpxClientCommon.WizardFramework;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   internal class MountDatastoreWizard : TocWizard
   {
      private VimClient.Datastore mDatastore;

      /// <summary>
      /// Stays null unless the constructor receives a non-null datastore and a non-empty host set;
      /// AttachedHosts treats null as no hosts.
      /// </summary>
      private Set<VimClient.HostSystem> mHosts;

      private ArrayList mHostsToAdd;

      private SelectHostsPage mSelectHostsPage;

      private SummaryPage mSummaryPage;

      public VimClient.Datastore Datastore
      {
         get
         {
            return mDatastore;
         }
      }

      /// <summary>
      /// Returns an empty string when no datastore was stored, so the title still formats, just
      /// without a name.
      /// </summary>
      public string DatastoreName
      {
         get
         {
            string datastoreName = string.Empty;

            if (mDatastore != null)
            {
               datastoreName = mDatastore.Service.Inventory.GetName(mDatastore);
            }

            return datastoreName;
         }
      }

      /// <summary>
      /// Builds a new ArrayList on every read, so a caller that edits the result does not change
      /// mHosts.
      /// </summary>
      public ArrayList AttachedHosts
      {
         get
         {
            ArrayList selectedHosts = new ArrayList();

            if (mHosts != null)
            {
               foreach (VimClient.HostSystem host in mHosts)
               {
                  selectedHosts.Add(host);
               }
            }

            return selectedHosts;
         }
      }

      public ArrayList HostsToAdd
      {
         get
         {
            return mHostsToAdd;
         }

         set
         {
            mHostsToAdd = value;
         }
      }

      public MountDatastoreWizard()
      {
         InitializeComponent();
         SetWizardDisplayParams();
         CreatePages();
      }

      /// <summary>
      /// The fields are set only when both checks pass; otherwise the wizard keeps null state even
      /// after the debug asserts report the problem.
      /// </summary>
      public MountDatastoreWizard(VimClient.Datastore datastore, Set<VimClient.HostSystem> hosts) : this()
      {
         VpxDebug.Assert(datastore != null, "The datastore does not exist!");
         VpxDebug.Assert(hosts.Count > 0, "The host set must not be empty!");

         if ((datastore != null) && (hosts.Count > 0))
         {
            mDatastore = datastore;
            mHosts = hosts;
         }

         // Runs after the fields are assigned, because DatastoreName reads mDatastore to build the
         // title.
         SetTitle();
      }

      public override void AddPages
         (
         )
      {
         // The order of these calls sets the page order, with host selection first and the summary
         // last.
         mPages.AddPage(mSelectHostsPage);
         mPages.AddPage(mSummaryPage);
         mPages.Initialize();
      }

      private void SetWizardDisplayParams()
      {
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mTocWidth = 175;
         mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_MOUNT_VMFS_DATASTORE";
      }

      private void CreatePages
         (
         )
      {
         // Both pages get this wizard so they can read its properties; they must exist before
         // AddPages runs.
         mSelectHostsPage = new SelectHostsPage(this);
         mSummaryPage = new SummaryPage(this);
      }

      private void SetTitle
         (
         )
      {
         this.Text = string.Format(Resource.GetString("MountDatastoreWizard.Title"), DatastoreName);
      }

      #region UI Init

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MountDatastoreWizard));
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.mPnlWait.SuspendLayout();
         this.SuspendLayout();
         // 
         // tocTOC
         // 
         this.tocTOC.LineColor = System.Drawing.Color.Black;
         // 
         // MountDatastoreWizard
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "MountDatastoreWizard";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion
   }
}
