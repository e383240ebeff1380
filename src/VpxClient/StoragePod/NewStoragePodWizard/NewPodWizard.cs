/*
 * Provides the table-of-contents wizard that creates a storage pod under a given folder and
 * datacenter. The constructor builds one IStoragePodConfigImpl and hands it to the features,
 * automation, runtime and datastores pages, so each of them edits the same config. AddPages fixes
 * the page order and leaves out the hosts and clusters page when the root folder is a
 * ComputeResource. The results (name, datastores, a spec built on each read, and the chosen
 * clusters and hosts) are exposed as properties, and static helpers let the pages write summary
 * rows.
 */
using System;
using VpxClientCommon.WizardFramework;
using EvteTo.CustomControls;
using Vmomi;
using StorageDrs = Vmomi.StorageDrs;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Util;
using QuabeVia;
using System.Drawing;

namespace VpxClient.StoragePod.NewStoragePodWizard
{
    public class NewPodWizard : TocWizard
    {
        /// <summary>
        /// Shared by the pages as the bold summary heading font; it is static, so one instance
        /// serves every wizard.
        /// </summary>
        public static Font FontBold = new Font("Tahoma", 8.500000f, FontStyle.Bold);

        private const int RIGHT_PANEL_WIDTH = 220;       // Magic number

        private NWzPodFeaturesPage   mPodFeaturesPage;
        private NWzAutomationLevelPage mAutomationLevelPage;
        private NWzRuntimeOptionsPage mRuntimeOptionsPage;
        private NWzHostsClustersPage mHostsClustersPage;
        private NWzDatastoresPage mDatastoresPage;
        private NWzSummaryPage mSummaryPage;
        /// <summary>
        /// Starts true and is changed only through the IoCompatible setter.
        /// </summary>
        private bool mIoCompatible = true;

        private Folder mTargetFolder;
        private Datacenter mDatacenter;

        /// <summary>
        /// The single config editor shared by the pages; StoragePodName, DatastoresArray and
        /// ConfigSpec all read from it.
        /// </summary>
        private IStoragePodConfigImpl mEditor;
        
        /// <summary>
        /// Stays null until ChangeClusterAndHostsTarget is called.
        /// </summary>
        private ManagedEntityArray mTargetClustersAndHosts;

        public NewPodWizard(Folder folder, Datacenter datacenter) : base()
        {
            InitializeComponent();
            DialogsDisplayParams.SetDialogDisplayParams(this);

            mTocWidth = RIGHT_PANEL_WIDTH;
            mTargetFolder = folder;
            mDatacenter = datacenter;

            mEditor = new IStoragePodConfigImpl(VpxClient.StoragePod.EditStoragePodWizard.Rules.ViewType.Pod);

            mPodFeaturesPage = new NWzPodFeaturesPage(this, mEditor);
            mAutomationLevelPage = new NWzAutomationLevelPage(this, mEditor);
            mRuntimeOptionsPage = new NWzRuntimeOptionsPage(this, mEditor);
            // These two pages receive only the wizard, not the shared editor.
            mHostsClustersPage = new NWzHostsClustersPage(this);
            mDatastoresPage = new NWzDatastoresPage(this, mEditor);
            mSummaryPage = new NWzSummaryPage(this);

            mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;
            mWzContextHelpID = "IDH_POD_NEW";
        }

        public Folder TargetFolder
        {
            get
            {
                return mTargetFolder;
            }
        }

        public ManagedEntityArray TargetClustersAndHosts
        {
            get
            {
                return mTargetClustersAndHosts;
            }
        }

        public string StoragePodName
        {
            get
            {
                return mEditor.PodName.Text;
            }
        }

        public ManagedEntityArray DatastoresArray
        {
            get
            {
                return mEditor.Datastores;
            }
        }

        /// <summary>
        /// Calls BuildReconfigureSpec on every read, so the spec matches the editor's values at
        /// that moment.
        /// </summary>
        public StorageDrs.ConfigSpec ConfigSpec
        {
            get
            {
                return mEditor.BuildReconfigureSpec();
            }
        }

        public bool IoCompatible
        {
            get
            {
                return mIoCompatible;
            }
            set
            {
                mIoCompatible = value;
            }
        }

        public Datacenter Datacenter
        {
            get
            {
                return mDatacenter;
            }
        }

        /// <summary>
        /// Replaces the stored array reference; the caller's array is kept as given.
        /// </summary>
        public void ChangeClusterAndHostsTarget(ManagedEntityArray objs)
        {
            mTargetClustersAndHosts = objs;
        }

        /// <summary>
        /// The name becomes the item text and the value becomes its first subitem; the item is
        /// appended to the list and returned.
        /// </summary>
        public static System.Windows.Forms.ListViewItem AddSimpleSummaryItem(System.Windows.Forms.ListView listView, String name, String value)
        {
            System.Windows.Forms.ListViewItem newItem = new System.Windows.Forms.ListViewItem(name);
            newItem.SubItems.Add(value);
            listView.Items.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// The font is set on the item, but the custom-draw flags are set only when SetItemTag
        /// leaves an ItemInfo in Tag.
        /// </summary>
        public static System.Windows.Forms.ListViewItem AddSimpleSummaryItem(EvteTo.CustomControls.ListViewEx listView, String name, String value, Font customFont)
        {
            System.Windows.Forms.ListViewItem newItem = NewPodWizard.AddSimpleSummaryItem(listView, name, value);
            listView.SetItemTag(newItem, String.Empty);

            newItem.Font = customFont;
            ItemInfo info = newItem.Tag as ItemInfo;
            if (info != null)
            {
                info.Style = ItemStyle.CustomDrawText | ItemStyle.CustomDrawFont;
            }

            return newItem;
        }

        /// <summary>
        /// A null font leaves the item's default look and sets no custom-draw flags.
        /// </summary>
        public static System.Windows.Forms.ListViewItem AddSummaryItem(EvteTo.CustomControls.ListViewEx listView, string text, int imageIndex, Font customFont)
        {
            System.Windows.Forms.ListViewItem item = listView.AddItem(text, imageIndex);
            listView.SetItemTag(item, string.Empty);

            if (customFont != null)
            {
                item.Font = customFont;
                ItemInfo info = item.Tag as ItemInfo;
                if (info != null)
                {
                    info.Style = ItemStyle.CustomDrawText | ItemStyle.CustomDrawFont;
                }
            }

            listView.Items.Add(item);
            return item;
        }

        public static System.Windows.Forms.ListViewItem AddSummaryItem(EvteTo.CustomControls.ListViewEx listView, string text)
        {
            return AddSummaryItem(listView, text, -1);
        }

        /// <summary>
        /// Unlike the four-argument overload, this sets no tag and no font.
        /// </summary>
        public static System.Windows.Forms.ListViewItem AddSummaryItem(EvteTo.CustomControls.ListViewEx listView, string text, int imageIndex)
        {
            System.Windows.Forms.ListViewItem item = listView.AddItem(text, imageIndex);
            listView.Items.Add(item);
            return item;
        }

        public static System.Windows.Forms.ListViewItem.ListViewSubItem AddSummarySubItem(EvteTo.CustomControls.ListViewEx listView, System.Windows.Forms.ListViewItem item, string name)
        {
            return AddSummarySubItem(listView, item, name, -1);
        }

        public static System.Windows.Forms.ListViewItem.ListViewSubItem AddSummarySubItem(EvteTo.CustomControls.ListViewEx listView, System.Windows.Forms.ListViewItem item, string name, int imageIndex)
        {
            return listView.AddSubItem(item, name, imageIndex);
        }

        /// <summary>
        /// Pages are shown in the order added, and mPages.Initialize runs only after all pages are
        /// in. mTargetFolder must be non-null, because its service is used to reach the root
        /// folder.
        /// </summary>
        public override void AddPages()
        {
            mPages.AddPage(mPodFeaturesPage);
            mPages.AddPage(mAutomationLevelPage);
            mPages.AddPage(mRuntimeOptionsPage);
            ManagedEntity rootFolder = mTargetFolder.Service.ServiceInstanceContent.RootFolder;
            if (!(rootFolder is ComputeResource))
            {
                mPages.AddPage(mHostsClustersPage);
            }
            mPages.AddPage(mDatastoresPage);
            mPages.AddPage(mSummaryPage);
            mPages.Initialize();
        }

        /// <summary>
        /// Clears and rebuilds the whole summary on each call, running base.Summarizer over the
        /// pages from the features page onward. BeginUpdate and EndUpdate hold back redrawing until
        /// all rows are in.
        /// </summary>
        public override void AccumulateSummary(System.Windows.Forms.ListView list)
        {
            list.BeginUpdate();
            list.Items.Clear();
            PageList.PageListDelegate summarizer = new PageList.PageListDelegate(base.Summarizer);
            mPages.ForAllFrom(mPodFeaturesPage, summarizer, list);
            list.EndUpdate();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPodWizard));
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.mPnlWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // picWatermark
            // 
            resources.ApplyResources(this.picWatermark, "picWatermark");
            // 
            // tocTOC
            // 
            this.tocTOC.LineColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tocTOC, "tocTOC");
            // 
            // pnlHeading
            // 
            resources.ApplyResources(this.pnlHeading, "pnlHeading");
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            // 
            // mGrayText
            // 
            resources.ApplyResources(this.mGrayText, "mGrayText");
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            // 
            // pnlPage
            // 
            resources.ApplyResources(this.pnlPage, "pnlPage");
            // 
            // mPnlWait
            // 
            resources.ApplyResources(this.mPnlWait, "mPnlWait");
            // 
            // NewPodWizard
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "NewPodWizard";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
