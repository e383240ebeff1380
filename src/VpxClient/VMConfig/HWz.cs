using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// <p>A container for building a device to add to a virtual machine.</p>
   /// <p>This form inherits from the internal version of the abstract Wizard
   /// class.</p>
   /// </summary>
   internal class HWz : TocWizard
   {
      /// <summary>
      /// Gets the device specification the wizard dialog has built.
      /// </summary>
      public Vmomi.Vm.Device.VirtualDeviceSpec Result
      {
         get { return mResult; }
      }

      /// <summary>
      /// Gets or sets the ConfigEditor that owns the wizard. (This property
      /// should be set by whoever is invoking the wizard dialog.)
      /// </summary>
      public ConfigEditor owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      /// <summary>
      /// Gets or sets the storage profile.
      /// </summary>
      public Sps.Profile.StorageProfile StorageProfile
      {
         get { return mStorageProfile; }
         set { mStorageProfile = value; }
      }

      /// <summary>
      /// Gets the virtual device builder.
      /// </summary>
      public global::VpxClient.VMConfig.HWzInternals.IVirtualDeviceBuilder DeviceBuilder
      {
         get { return mDeviceBuilder; }
      }

      /// <summary>
      /// Gets the virtual disk task tracker spec.
      /// </summary>
      public global::VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec VirtualDiskTaskTrackerSpec
      {
         get { return mVirtualDiskTaskTrackerSpec; }
      }

      /// <summary>
      /// Holds information about each device wizard flow.
      /// </summary>
      private System.Collections.ArrayList mPageGroups = new ArrayList();

      /// <summary>
      /// Initializes the add hardware wizard.
      /// </summary>
      public HWz()
      {
         // The TOC width is set before InitializeComponent runs, so it is in place before the
         // designer layout is applied.
         mTocWidth = 170;
         InitializeComponent();

         global::VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mHelpFileName = global::VpxClient.Common.Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_ADD_HW_WIZARD";
      }

      /// <summary>
      /// Register a device set.  A device set is a group of pages that
      /// support the configuration of a device.  
      /// </summary>
      /// <param name="group">A device set descriptor.</param>
      public void AddPageGroup(global::VpxClient.VMConfig.HWzInternals.DevicePageGroup group)
      {
         // Groups must be registered before AddPages runs. AddPages reads this list only on its
         // first call, so groups added later never appear.
         mPageGroups.Add(group);
      }

      /// <summary>
      /// Enables or disables "propagation" of a home storage profile.
      /// To propagate means to use the profile in the home as it is in all of the disks.
      /// </summary>
      /// <param name="propagate">True to use the home profile for all of the disks.</param>
      public void SetHomeStorageProfilePropagation(bool propagate)
      {
         // This writes into the tracker spec that is created with the wizard and never replaced,
         // so the setting lasts for the wizard's lifetime.
         VirtualDiskTaskTrackerSpec.PropagateHomeProfileToDisks = propagate;
      }

      /// <summary>
      /// Adds the device set pages to the dialog.
      /// </summary>
      public override void AddPages()
      {
         // Pages are added once per wizard. Later calls return without touching the page list.
         if (mPagesAdded == true)
         {
            return;
         }
         VpxDebug.Assert(mPagesAdded == false, "You trying add pages more than once");

         if (mPagesAdded)
         {
            return;
         }

         // The type and summary pages are always present. Device pages follow them in the order
         // the groups were registered.
         mPageHardwareType = new HWzTypePage(this);
         mPageSummary = new global::VpxClient.VMConfig.HWzInternals.HWzSummaryPage(this);

         mPages.AddPage(mPageHardwareType);
         mPages.AddPage(mPageSummary);
         mPagesAdded = true;

         // Picking a device type on this page rethreads the wizard through that group's pages.
         mPageHardwareType.HardwareTypeSelectionChanged += new System.EventHandler(this.mPageHardwareType_HardwareTypeSelectionChanged);

         // Every group's pages are added up front, including ones never shown. Rethreading later
         // decides which of them are on the user's path. Each list item carries its group, and the
         // selection handler expects that group as the sender.
         foreach (global::VpxClient.VMConfig.HWzInternals.DevicePageGroup hwDevGroup in mPageGroups)
         {
            foreach (TocWzPage page in hwDevGroup.GetPages())
            {
                  mPages.AddPage(page);
            }

            mPageHardwareType.AddListViewItem(hwDevGroup.DisplayName
               , hwDevGroup
               , hwDevGroup.Bitmap
               );
         }

         // Cache the page threads created thus far.
         mPages.Initialize();

         // Start off by connecting the type page to the summary page.
         mPages.Rethread(mPageHardwareType, mPageSummary);

         // Add a jump from the end of the special type pages to the
         // summary page.
         mPages.RethreadEndAt(mPageSummary);

         // Until a device type is chosen, the table of contents lists only the type and summary
         // pages.
         mPages.RepopulateToc(tocTOC);
      }

      /// <summary>
      /// Reacts to a different device type being selected.
      /// </summary>
      private void mPageHardwareType_HardwareTypeSelectionChanged(object sender, System.EventArgs e)
      {
         VpxDebug.Assert(sender is global::VpxClient.VMConfig.HWzInternals.DevicePageGroup);

         global::VpxClient.VMConfig.HWzInternals.DevicePageGroup dataSource = sender as global::VpxClient.VMConfig.HWzInternals.DevicePageGroup;

         // The group can refuse activation. On false, the current builder, page manager and page
         // thread all stay as they were.
         bool goon = dataSource.OnBeforeActivate();

         if (goon == false)
         {
            return;
         }

         if (null != dataSource)
         {
            global::VpxClient.VMConfig.HWzInternals.HWzPageManager pageManager = dataSource.PageManager;

            // The builder is replaced even when the page manager is unchanged, so DoFinish uses
            // the builder of the group selected last.
            mDeviceBuilder = dataSource.DeviceBuilder;

            // Reselecting a group whose manager is already current does not rebuild the thread or
            // hook the handler a second time.
            if (null != pageManager
               && !ReferenceEquals(pageManager, mPageManager)
               )
            {
               // Unhook from the old page manager, if it existed.
               if (null != mPageManager)
               {
                  // Unhooking stops a previously selected manager from rethreading the wizard
                  // after the user switches device type.
                  mPageManager.PageThreadChanged
                     -= new System.EventHandler(this.mPageManager_PageThreadChanged);
               }

               mPageManager = pageManager;
               // The thread is built before the handler is hooked, so this first rethread is not
               // followed by a duplicate from the event.
               this.UpdatePageThread();

               // The Next button is disabled while the hardware
               // type page is visible.
               NextEnabled = true;

               // Notice changes to the page thread the manager
               // might make after the initial setup.
               mPageManager.PageThreadChanged
                  += new System.EventHandler(mPageManager_PageThreadChanged);
            }
         }
      }

      /// <summary>
      /// Re-establishes the jump to the summary page when a device
      /// wizard page manager adjusts the page thread.
      /// </summary>
      private void UpdatePageThread()
      {
         VpxDebug.Assert(!(null == mPageManager));

         if (null != mPageManager)
         {
            // The chain runs from the type page through each page of the manager's thread, in
            // order, to the summary page. For example, a thread of [A, B] gives type, A, B,
            // summary. An empty thread links type straight to summary.
            global::VpxClientCommon.WizardFramework.TocWzPage lastPage = mPageHardwareType;
            // Every page on the new path, the type page included, is marked incomplete so the user
            // has to pass through it again.
            lastPage.Complete = false;

            foreach (global::VpxClientCommon.WizardFramework.TocWzPage page
               in mPageManager.GetPageThread()
               )
            {
               page.Complete = false;
               mPages.Rethread(lastPage, page);
               lastPage = page;
            }

            // The summary page uses the help context of the last device
            // page, or the wizard's default one if that page has none.
            string newPageHelpContext = lastPage.GetPageHelpContext();
            string pageHelpContext = string.IsNullOrEmpty(newPageHelpContext)
               ? this.mWzContextHelpID : newPageHelpContext;
            mPageSummary.SetPageHelpContext(pageHelpContext);
            mPages.Rethread(lastPage, mPageSummary);
            // Navigation ends at the summary page whatever the thread length.
            mPages.RethreadEndAt(mPageSummary);

            mPages.RepopulateToc(tocTOC);
         }
      }

      /// <summary>
      /// Watches for notifications that the device impacted by the device
      /// configuration dialog changed.
      /// </summary>
      /// <param name="source">The device manager.</param>
      /// <remarks>
      /// <p>This listens for a notification that the pages used
      /// within the device manager were created differently (i.e.,
      /// the device changed).</p>
      /// </remarks>
      private void mPageManager_PageThreadChanged(object source
         , System.EventArgs args)
      {
         // Only the currently hooked page manager should raise this event, because the old one is
         // unhooked on every switch.
         VpxDebug.Assert(!(null == source));
         VpxDebug.Assert(source is global::VpxClient.VMConfig.HWzInternals.HWzPageManager);
         VpxDebug.Assert(ReferenceEquals(source, mPageManager));

         UpdatePageThread();
      }

      public override void  DoFinish()
      {
         // With no device type selected yet, Result stays null. A builder can also return null, as
         // the battery builder does.
         if (null != mDeviceBuilder)
         {
            // The spec is built before base.DoFinish runs.
            mResult = mDeviceBuilder.BuildDeviceSpec();
         }

 	      base.DoFinish();
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
         {
            components.Dispose();
         }

         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources
            = new System.ComponentModel.ComponentResourceManager(typeof(HWz));
         this.mImageListDevices = new System.Windows.Forms.ImageList(this.components);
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
         // mImageListDevices
         // 
         this.mImageListDevices.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageListDevices.ImageStream")));
         this.mImageListDevices.TransparentColor = System.Drawing.Color.Transparent;
         this.mImageListDevices.Images.SetKeyName(0, "");
         this.mImageListDevices.Images.SetKeyName(1, "");
         this.mImageListDevices.Images.SetKeyName(2, "");
         this.mImageListDevices.Images.SetKeyName(3, "");
         this.mImageListDevices.Images.SetKeyName(4, "");
         this.mImageListDevices.Images.SetKeyName(5, "");
         this.mImageListDevices.Images.SetKeyName(6, "");
         // 
         // HWz
         // 
         resources.ApplyResources(this, "$this");
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "HWz";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
      #region Data Members
      private HWzTypePage mPageHardwareType;
      private VpxClient.VMConfig.HWzInternals.HWzSummaryPage mPageSummary;
      private VpxClient.VMConfig.HWzInternals.HWzPageManager mPageManager;
      private VpxClient.VMConfig.HWzInternals.IVirtualDeviceBuilder mDeviceBuilder;
      /// <summary>
      /// There is one tracker spec per wizard. It is created with the wizard and never reassigned.
      /// </summary>
      private readonly VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec mVirtualDiskTaskTrackerSpec = new VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec();
      private bool mPagesAdded = false;
      private System.Windows.Forms.ImageList mImageListDevices;
      /// <summary>
      /// <p>The device spec built when the wizard finishes.</p>
      /// </summary>
      private Vmomi.Vm.Device.VirtualDeviceSpec mResult;
      private ConfigEditor mOwner;
      private global::Sps.Profile.StorageProfile mStorageProfile;

      // Designer components.
      private System.ComponentModel.IContainer components;
      #endregion
   }
}
