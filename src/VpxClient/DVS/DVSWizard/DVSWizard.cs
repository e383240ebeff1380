/*
 * Builds a Windows Forms table-of-contents wizard that creates a distributed virtual switch, adds
 * hosts to one, or manages its hosts, plus the properties page used when creating one. The
 * constructor creates every page, then InitializeDvsWizardDirector hands the pages, the wizard,
 * three new data sets and a configuration to a new mediator object. The operation type picks the
 * help ID, the window title and the page sequence that AddPages builds. Run passes the service and
 * any selected switch to the mediator before the base wizard runs. PropertiesPage seeds a default
 * switch and diagram preview on first activation, redraws the preview on later property changes,
 * and copies the name and uplink policy into the shared configuration when it validates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Vmomi;

using VpxClientGraphics.DVS.Diagram;
using VpxClientGraphics.DVS.Diagram.Data;

using VpxClientCommon.WizardFramework;

using VpxClient.DVS;
using VpxClient.DVS.DVSWizard.Engine;
using VpxClient.DVS.DVSWizard.Command;

namespace VpxClient.DVS.DVSWizard {
   /// <summary>
   /// The page sequence and title depend on the OperationType fixed in the constructor.
   /// </summary>
   public class DVSWizard : TocWizard, IDvsWizardColleague {
      #region Member Variables


      private PropertiesPage          mPageProperties;
      private SelectDVSVersionPage    mPageSelectVersion;
      private SelectHostsPage         mPageSelectHosts;
      private ManageHostsPage         mPageManageHosts;
      private SelectVirtualAdaptersPage mPageSelectVirtualAdapters;
      private SelectVMPage            mPageSelectVM;
      private SummaryPage             mPageSummary;
      private Folder                   mTargetFolder;
      private ManagedEntity            mManagedEntity;
      private OperationType           mOpType;
      /// <summary>
      /// Null until assigned through DvsWizardMediator; Run and the TargetFolder setter both
      /// dereference it.
      /// </summary>
      private IDvsWizardMediator      mDvsWizardMediator       = null;
      private IDvsUpdateCommand       mUpdateCommand           = null;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #endregion

      #region Properties

      public IDvsWizardMediator DvsWizardMediator {
         set { this.mDvsWizardMediator = value; }
         get { return this.mDvsWizardMediator;  }
      }
      /// <summary>
      /// The setter also writes into the mediator's configuration, so a mediator must be assigned
      /// before TargetFolder is set.
      /// </summary>
      public Folder TargetFolder {
         set { 
            this.mTargetFolder = value;
            this.DvsWizardMediator.DvsWizardConfiguration.TargetFolder = value;
         }
         get { return this.mTargetFolder; }
      }
      public ManagedEntity ManagedEntity { 
         set { this.mManagedEntity = value; }
         get { return this.mManagedEntity;  }
      }
      public OperationType OpType { get { return this.mOpType; } }

      public IDvsUpdateCommand UpdateCommand {
        set { this.mUpdateCommand = value; }
        get { return this.mUpdateCommand;  }
      }

      /// <summary>
      /// Write-only: the value is put into the localized version format string and shown in the
      /// gray text label.
      /// </summary>
      public string ProductSpecVersion {
        set 
         { 
            // Update Version text
            this.mGrayText.Text = string.Format(VpxClient.Common.Localization.Resource.GetString("DVSWizard.Common.VersionFormat"), value);
         }
      }
      #endregion

      #region Constructors
      /// <summary>
      /// InitializeComponent runs first so the designer controls exist, and all pages are built
      /// before InitializeDvsWizardDirector, which reads the page fields, including
      /// mPageSelectHosts.HostTreeList.
      /// </summary>
      public DVSWizard(OperationType opType) {
         this.InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         this.mTocWidth       = 220;
         this.mOpType          = opType;
         this.mPageManageHosts = new ManageHostsPage(this);
         this.mPageProperties = new PropertiesPage(this);
         this.mPageSelectHosts= new SelectHostsPage(this);
         this.mPageSelectVersion = new SelectDVSVersionPage(this);
         this.mPageSelectVirtualAdapters = new SelectVirtualAdaptersPage(this);
         this.mPageSelectVM   = new SelectVMPage(this);
         this.mPageSummary    = new SummaryPage(this);
         this.mHelpFileName   = VpxClient.Common.Constants.HELP_FILE_NAME;

         this.InitializeDvsWizardDirector();

         // For any other operation type, the help ID and title stay as the base wizard and
         // designer left them.
         switch(this.mOpType) {
            case OperationType.CreateDVS :
               this.mWzContextHelpID = "IDH_ADD_DVS";
               this.Text = VpxClient.Common.Localization.Resource.GetString("DVSWizard.CreateDVS.Text");
               break;
            case OperationType.AddHostToDVS:
               this.mWzContextHelpID = "IDH_DVS_ADDHOST";
               this.Text             = VpxClient.Common.Localization.Resource.GetString("DVSWizard.AddHostToDVS.Text");
               break;
            case OperationType.ManageHosts:
               this.mWzContextHelpID = "IDH_VDS_MANAGEHOSTS";
               this.Text             = VpxClient.Common.Localization.Resource.GetString("DVSWizard.ManageDVSHosts.Text");
               break;
         }
      }
      #endregion

      #region Methods

      /// <summary>
      /// Hands the service and the selected switch to the mediator and then runs the wizard
      /// </summary>
      /// <param name="parent"></param>
      /// <returns></returns>
      public override bool Run(Form parent) { 
         // The service is passed on only when both the context and its service exist; otherwise
         // the mediator keeps whatever service it already had.
         if(null != this.VimContext && null != this.VimContext.Service) {
            DvsWizardMediator.Service = this.VimContext.Service;
         }
         // Only a switch entity is handed to the mediator; any other entity, such as a target
         // folder, is skipped here.
         if(this.ManagedEntity is DistributedVirtualSwitch) {
            DvsWizardMediator.SetDvs(this.ManagedEntity as DistributedVirtualSwitch);
         }

         return base.Run(parent); 
      }

      /// <summary>
      /// Compares references, so it is true only for the exact page instance now shown.
      /// </summary>
      public bool IsActivePage(TocWzPage page) {
         return ( this.mPages.CurrentPage == page );
      }
      /// <summary>
      /// Has an effect only when the page is already complete: later pages are marked for redoing,
      /// then the table of contents is redrawn to show that.
      /// </summary>
      public void IncompletePagesFrom(TocWzPage page) {
         if ( page.Complete ) {
            this.ForceRedoAfter( page );
            this.mPages.UpdateToc( this.tocTOC );
         }
      }
      #endregion

      #region ImplementationHelpers
      /// <summary>
      /// Creates a new configuration carrying this wizard's operation type, then gives the mediator
      /// the wizard, every page, the host tree list, three fresh data sets and a configuration
      /// manager.
      /// </summary>
      private void InitializeDvsWizardDirector() {
         DvsWizardMediatorImpl       pDvsWizardMediator      = null;
         DvsWizardConfiguration      pDvsWizardConfiguration = null;

         pDvsWizardMediator              = new DvsWizardMediatorImpl();
         pDvsWizardConfiguration         = new DvsWizardConfiguration();
         pDvsWizardConfiguration.OpType  = this.OpType;

         pDvsWizardMediator.DvsWizard                    = this;
         pDvsWizardMediator.SelectDvsVersionPage         = this.mPageSelectVersion;
         pDvsWizardMediator.PropertiesPage               = this.mPageProperties;
         pDvsWizardMediator.ManageHostsPage              = this.mPageManageHosts;
         pDvsWizardMediator.SelectHostsPage              = this.mPageSelectHosts;
         pDvsWizardMediator.HostsList                    = this.mPageSelectHosts.HostTreeList;
         pDvsWizardMediator.SelectVirtualAdaptersPage    = this.mPageSelectVirtualAdapters;
         pDvsWizardMediator.SelectVMPage                 = this.mPageSelectVM;
         pDvsWizardMediator.SummaryPage                  = this.mPageSummary;
         pDvsWizardMediator.HostsData                    = new VpxClient.DVS.DVSWizard.Data.HostsDataSet();
         pDvsWizardMediator.DvsData                      = new VpxClient.DVS.DVSWizard.Data.DvsDataSet();
         pDvsWizardMediator.VMData                       = new VpxClient.DVS.DVSWizard.Data.VMDataSet();
         pDvsWizardMediator.DvsWizardConfiguration       = pDvsWizardConfiguration;
         pDvsWizardMediator.DvsWizardConfigurationManager= new DvsWizardConfigurationManager();
      }

      /// <summary>
      /// Example sequences: CreateDVS gives SelectVersion, Properties, SelectHosts, Summary;
      /// AddHostToDVS gives SelectHosts, SelectVirtualAdapters, SelectVM, Summary; ManageHosts puts
      /// ManageHosts before that same four-page run.
      /// </summary>
      public override void AddPages() {

         if ( this.mOpType == OperationType.ManageHosts) {
            this.mPages.AddPage(this.mPageManageHosts);
         }
         if (this.mOpType == OperationType.CreateDVS) {
            this.mPages.AddPage( this.mPageSelectVersion );
            this.mPages.AddPage(this.mPageProperties);
         }
         this.mPages.AddPage(this.mPageSelectHosts );
         if (this.mOpType != OperationType.CreateDVS) {
            this.mPages.AddPage(this.mPageSelectVirtualAdapters);
            this.mPages.AddPage(this.mPageSelectVM);

         }

         this.mPages.AddPage( this.mPageSummary );

         // Called only after every page for this operation type has been added.
         this.mPages.Initialize();
      }
      #endregion

      /// <summary>
      /// The summary view is prepared only when a switch was selected, which is not the case for
      /// CreateDVS started from another entity.
      /// </summary>
      private void DVSWizard_Shown(object sender, System.EventArgs e) {
         if (this.ManagedEntity is DistributedVirtualSwitch) {

            this.mPageSummary.PrepareSummaryView((DistributedVirtualSwitch) this.ManagedEntity);
         }
      }

      #region Windows Form Designer generated code
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVSWizard));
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
          resources.ApplyResources(this.tocTOC, "tocTOC");
          this.tocTOC.LineColor = System.Drawing.Color.Black;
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
          // DVSWizard
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Name = "DVSWizard";
          this.Shown += new System.EventHandler(this.DVSWizard_Shown);
          ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
          this.pnlHeading.ResumeLayout(false);
          this.pnlButtons.ResumeLayout(false);
          this.mPnlWait.ResumeLayout(false);
          this.ResumeLayout(false);

      }
      #endregion
   }

   /// <summary>
   /// Collects the new switch's general properties and shows a live diagram preview of the switch
   /// being created.
   /// </summary>
   public class PropertiesPage : TocWzPage, IDvsWizardColleague {
      private DVSWizard mParent;
      private DVSDiagramAdapter mDVSDiagramAdapter;
      private IDvsWizardMediator mDvsWizardMediator;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Panel mTopPanel;
      private GeneralProperties mGeneralProperties;
      private System.Windows.Forms.Panel mBottomPanel;
      private System.Windows.Forms.Splitter splitter1;
      private DVSDiagram mDVSDiagram;

      public IDvsWizardMediator DvsWizardMediator {
          set { this.mDvsWizardMediator = value; }
          get { return this.mDvsWizardMediator;  }
      }

      /// <summary>
      /// Gates the one-time setup in OnActivate and blocks preview redraws until the diagram
      /// adapter exists.
      /// </summary>
      private bool mFirstActive = true;

      #region Constructors
      /// <summary>
      /// Designer-only constructor: no parent, page text or table-of-contents entry is set.
      /// </summary>
      public PropertiesPage() {
         InitializeComponent();
      }

      public PropertiesPage(TocWizard myBoss) : base(myBoss) {
         InitializeComponent();

         // mParent is null if the owning wizard is not a DVSWizard; OnActivate later reads
         // mParent.VimContext.
         this.mParent         = myBoss as DVSWizard;
         this.mTocEntry       = VpxClient.DVS.Localization.Resource.GetString("DVSWizard.PropertiesPage.TOCEntry");
         this.mTitle          = VpxClient.DVS.Localization.Resource.GetString("DVSWizard.PropertiesPage.Title");
         this.mSubtitle       = VpxClient.DVS.Localization.Resource.GetString("DVSWizard.PropertiesPage.Subtitle");
      }
      #endregion

      #region Methods

      /// <summary>
      /// The mediator resets this page's configuration on every activation, including returns via
      /// Back.
      /// </summary>
      public override void OnActivate() {
         // Reset the Property Page Configuration
         mDvsWizardMediator.ResetPageConfiguration(this);

         // Runs once; later activations keep the values the user already entered.
         if (mFirstActive) {
            this.mGeneralProperties.UplinkPortPolicy = mDvsWizardMediator.DvsWizardConfiguration.UplinkPortPolicy;
            this.mGeneralProperties.TargetFolder = mDvsWizardMediator.DvsWizardConfiguration.TargetFolder;

            // Create a default config
            DistributedVirtualSwitch.ConfigInfo config = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo.NewInstance();
            // The localized default name is made unique against the names of all existing switches
            // that the mediator reports.
            config.Name = Util.GetUniqueName(VpxClient.DVS.Localization.Resource.GetString("DVSWizard.DVSName"), mDvsWizardMediator.GetAllDVSNames());
            this.mGeneralProperties.Init(null, config, null);

            // The adapter must exist before ShowDVSDiagramPreview, which uses it.
            this.mDVSDiagramAdapter = new VpxClient.DVS.Diagram.Data.DVSDiagramAdapterEx(this.mDVSDiagram, this.mParent.VimContext);
            ShowDVSDiagramPreview();

            // Cleared only after Init and the first preview, so PropertyChanged events raised
            // while the controls are filled do not redraw the preview early.
            this.mFirstActive = false;
         }
         base.OnActivate();
      }

      // Do the real data validation here
      public override PageValidationResult ValidateData() {
          // If the controls reject their values, the base invalid result is returned and nothing
          // is copied into the configuration.
          if (!this.mGeneralProperties.ValidateChanges()) { 
            return base.InValidateData();
          }

          mDvsWizardMediator.DvsWizardConfiguration.DvsName = this.mGeneralProperties.DVSName;
          mDvsWizardMediator.DvsWizardConfiguration.UplinkPortPolicy = this.mGeneralProperties.UplinkPortPolicy;

          // Success is signalled by the default PageValidationResult value.
          return default(PageValidationResult);
      }
      #endregion

      #region Implementation 

      /// <summary>
      /// Builds a fresh spec from the current control values each time, so the preview always
      /// matches what is on screen.
      /// </summary>
      private void ShowDVSDiagramPreview() {
          DistributedVirtualSwitch.ConfigSpec config = DistributedVirtualSwitch.ConfigSpec.NewInstance();

          config.Name = mGeneralProperties.DVSName;
          // The control's uplink policy value is cast to the switch's UplinkPortPolicy type for
          // the spec.
          config.UplinkPortPolicy = (DistributedVirtualSwitch.UplinkPortPolicy) this.mGeneralProperties.UplinkPortPolicy;
          this.mDVSDiagramAdapter.InitializeDVS(config, null);

          this.mDVSDiagramAdapter.ShowDVSPreview(true);
      }
      #endregion

      /// <summary>
      /// Before the first activation finishes, changes are ignored because the adapter is not yet
      /// built.
      /// </summary>
      private void mGeneralProperties_PropertyChanged(object sender, System.EventArgs e) {
          if (!this.mFirstActive) {
              ShowDVSDiagramPreview();
          }
      }

      #region Component Designer generated code
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Releases designer components only when disposing explicitly, then lets the base page
         // clean up.
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesPage));
          this.mTopPanel = new System.Windows.Forms.Panel();
          this.mBottomPanel = new System.Windows.Forms.Panel();
          this.splitter1 = new System.Windows.Forms.Splitter();
          this.mDVSDiagram = new VpxClient.DVS.Diagram.DVSDiagramEx();
          this.mGeneralProperties = new GeneralProperties();
          this.mTopPanel.SuspendLayout();
          this.mBottomPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // mTopPanel
          // 
          this.mTopPanel.Controls.Add(this.mBottomPanel);
          this.mTopPanel.Controls.Add(this.splitter1);
          this.mTopPanel.Controls.Add(this.mGeneralProperties);
          resources.ApplyResources(this.mTopPanel, "mTopPanel");
          this.mTopPanel.Name = "mTopPanel";
          // 
          // mBottomPanel
          // 
          this.mBottomPanel.BackColor = System.Drawing.SystemColors.Window;
          this.mBottomPanel.Controls.Add(this.mDVSDiagram);
          resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
          this.mBottomPanel.Name = "mBottomPanel";
          // 
          // splitter1
          // 
          resources.ApplyResources(this.splitter1, "splitter1");
          this.splitter1.Name = "splitter1";
          this.splitter1.TabStop = false;
          // 
          // mDVSDiagram
          // 
          this.mDVSDiagram.AllowDragDrop = false;
          this.mDVSDiagram.AutoHideSelection = true;
          resources.ApplyResources(this.mDVSDiagram, "mDVSDiagram");
          this.mDVSDiagram.CanvasAutoSize = false;
          this.mDVSDiagram.DiagramAlignment = VpxClientGraphics.DVS.Diagram.DiagramAlignment.Top;
          this.mDVSDiagram.DVPortgroupsAvailable = true;
          this.mDVSDiagram.HorizontalScrollBarPolicy = VpxClientGraphics.DVS.Diagram.DvsScrollBarVisibility.Always;
          this.mDVSDiagram.Name = "mDVSDiagram";
          this.mDVSDiagram.SelectionEnabled = false;
          this.mDVSDiagram.ShowDetailsButtons = false;
          this.mDVSDiagram.ShowSecondaryVMs = false;
          this.mDVSDiagram.Size = this.mBottomPanel.Size;
          this.mDVSDiagram.Switch = null;
          this.mDVSDiagram.SwitchEditMode = false;
          this.mDVSDiagram.X = 236F;
          this.mDVSDiagram.Y = 40F;
          // 
          // mGeneralProperties
          // 
          resources.ApplyResources(this.mGeneralProperties, "mGeneralProperties");
          this.mGeneralProperties.Name = "mGeneralProperties";
          this.mGeneralProperties.TargetFolder = null;
          this.mGeneralProperties.PropertyChanged += new System.EventHandler(this.mGeneralProperties_PropertyChanged);
          // 
          // PropertiesPage
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.mTopPanel);
          this.Name = "PropertiesPage";
          this.mTopPanel.ResumeLayout(false);
          this.mBottomPanel.ResumeLayout(false);
      this.ResumeLayout(false);

      }
      #endregion
   }
}
