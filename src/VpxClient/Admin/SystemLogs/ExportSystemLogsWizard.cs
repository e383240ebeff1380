/*
 * Runs the export system logs wizard: the source, manifests, export path and summary pages in that
 * order, then packs the answers into an ExportSpec. Sources come either from the source page
 * through CollectInputFromSourcePage, or from ForceSystemLogSources, which marks the source page
 * to be skipped. ReviseThread applies the two skip flags to the page list, puts the manifests page
 * back when hosts are selected again, and refreshes the table of contents. OKToFinish builds the
 * spec, so Spec stays null until the wizard finishes.
 */
namespace VpxClient.Admin.SystemLogs
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Windows.Forms;

   using VpxClientCommon.WizardFramework;
   using VpxClient.Common;
   using VpxClient.Common.Localization;

   using Vmomi = Vmomi;

   // Wizard facilitating export of system logs
   //
   public class ExportSystemLogsWizard : TocWizard
   {
      // wizard pages
      #region Member variables
      SourcePage mSourcePage;
      ManifestsPage mManifestsPage;     // page for user to select diagnostics
      ExportPathPage mExportPathPage;    // page for user to enter export location
      TocSummaryPage mSummaryPage;

      VmomiSupport.Service mService = null;
      Vmomi.ManagedEntity mRootEntity = null;
      /// <summary>
      /// Rebuilt from scratch by both ForceSystemLogSources and CollectInputFromSourcePage.
      /// </summary>
      Vmomi.ManagedEntityArray mSourceEntities = new Vmomi.ManagedEntityArray();
      List<VmomiSupport.Service> mSourceServices = new List<VmomiSupport.Service>();
      /// <summary>
      /// Defaults to Hosts, the enum's first value; only ForceSystemLogSources switches it to
      /// VirtualMachines.
      /// </summary>
      SourceEntityType mSourceType;
      ExportSpec mExportSpec = null;
      bool mIncludeClientAndServerLogs = false;

      /// <summary>
      /// Read by ReviseThread; the source-page flag is only set by ForceSystemLogSources.
      /// </summary>
      bool mSkipSourcePage = false;
      bool mSkipManifestsPage = false;

      private System.ComponentModel.IContainer components;
      #endregion Member variables

      #region Class Construction
      /// <summary>
      /// The pages are created here but only added to the page list in AddPages.
      /// </summary>
      public ExportSystemLogsWizard(VmomiSupport.Service service)
      {
         InitializeComponent();

         mService = service;

         // Create pages.
         mSourcePage = new SourcePage(this);
         mManifestsPage = new ManifestsPage(this);
         mExportPathPage = new ExportPathPage(this);
         mSummaryPage = new TocSummaryPage(this, Resource.GetString("Admin.ExportSystemLogs.SummaryPage.Title"), Resource.GetString("Admin.ExportSystemLogs.SummaryPage.SubTitle"));

         // Wizard properties.
         mTocWidth = 150;
         mHelpFileName = Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_DIAGNOSTIC_SAVE";
      }
      #endregion Class Construction

      #region Class Properties
      public VmomiSupport.Service Service
      {
         get { return mService; }
      }

      public Vmomi.ManagedEntity RootEntity
      {
         get { return mRootEntity; }
         set { mRootEntity = value; }
      }

      public ExportSystemLogsWizard.SourceEntityType SourceType
      {
         get { return mSourceType; }
      }

      public Vmomi.ManagedEntityArray SourceEntities
      {
         get { return mSourceEntities; }
      }
      public ExportSpec Spec
      {
         get
         {
            return mExportSpec;
         }
      }

      #endregion Class Properties

      #region Class Methods
      public enum SourceEntityType
      {
         Hosts,
         VirtualMachines
      }

      //
      // Use this method to bypass SourcePage and directly set sources to be exported 
      //
      public void ForceSystemLogSources(Vmomi.ManagedEntityArray entities)
      {
         mSourceEntities.Clear();
         bool containsHosts = false;
         bool containsVms = false;

         foreach (Vmomi.ManagedEntity entity in entities)
         {
            VpxDebug.Assert((entity is Vmomi.HostSystem || entity is Vmomi.VirtualMachine),
               string.Format("{0} is not a supported type of source entity.", entity.GetType()));
            // Entities of any other type fail the debug assert and are then dropped.
            if (entity is Vmomi.HostSystem || entity is Vmomi.VirtualMachine)
            {
               // Each flag stays true once set, so the loop records whether any VM and any host
               // was seen.
               if (!containsVms)
               {
                  containsVms = entity is Vmomi.VirtualMachine;
               }
               if (!containsHosts)
               {
                  containsHosts = entity is Vmomi.HostSystem;
               }

               mSourceEntities.Append(entity);
            }
         }
         VpxDebug.Assert(!containsVms || !containsHosts, "Wizard can only export system logs for a set of hosts or a set of virtual machines.");
         // A mixed set still ends up as VirtualMachines after the assert; a host-only or empty set
         // keeps the current type.
         if (containsVms)
         {
            mSourceType = SourceEntityType.VirtualMachines;
         }

         // The skip takes effect at the next ReviseThread call, such as the one in AddPages.
         mSkipSourcePage = true;
      }

      // Collects user input from source page
      //
      public void CollectInputFromSourcePage()
      {
         IDictionary<VmomiSupport.Service, Vmomi.HostSystemArray> sourceMap = mSourcePage.SourceMap;
         mIncludeClientAndServerLogs = mSourcePage.IncludeClientAndServerLogs;

         // pack up the host systems and the vc system into the member variable after clearing it
         mSourceEntities.Clear();
         mSourceServices.Clear();
         foreach (VmomiSupport.Service service in sourceMap.Keys)
         {
            // Services are kept only when client and server logs were requested, but every
            // service's hosts are collected either way.
            if (mIncludeClientAndServerLogs)
            {
               mSourceServices.Add(service);
            }

            Vmomi.HostSystemArray hosts = sourceMap[service];
            foreach (Vmomi.HostSystem host in hosts)
            {
               mSourceEntities.Append(host);
            }
         }
         // With no hosts selected, for example when only server logs are wanted, the manifests
         // page is skipped; ReviseThread then updates the page list.
         mSkipManifestsPage = mSourceEntities.Count == 0;
         ReviseThread();
      }

      // All the pages are visited... collect user input to start the actual export.
      //
      public override bool OKToFinish()
      {
         mExportSpec = new ExportSpec();

         // collecting data from manifest page
         if (!mSkipManifestsPage)
         {
            List<EntityData> data = mManifestsPage.Data;
            foreach (EntityData entityData in data)
            {
               // For a VM the manifest decision is made by its host, so VmData.Host must be set.
               HostData host = (entityData as HostData) ?? (entityData as VmData).Host;
               // we should not add virtual machines if their host does not support manifests
               if (!(entityData is VmData) || host.SupportsManifests)
               {
                  mExportSpec.Entities.Add(entityData);
               }
            }
            List<ManifestInfo> manifests = mManifestsPage.SelectedManifests;
            mExportSpec.Manifests.AddRange(manifests);
            // Extensions are only exported for host sources, which matches the factory adding
            // extension items only for hosts.
            if (ExportSystemLogsWizard.SourceEntityType.Hosts == mSourceType)
            {
               List<string> exts = mManifestsPage.SelectedExtensions;
               mExportSpec.Extensions.AddRange(exts);
            }
            // The performance spec is built only when gathering is selected; otherwise Performance
            // stays null.
            if (mManifestsPage.GatherPerformanceData)
            {
               mExportSpec.Performance = new ExportSpec.PerformanceSpec(
                  mManifestsPage.PerformanceDataDuration, mManifestsPage.PerformanceDataInterval);
            }
         }

         // Client and server logs are flagged and their services added whether or not the
         // manifests page was skipped.
         if (mIncludeClientAndServerLogs)
         {
            mExportSpec.IncludeClientLogs = true;
            mExportSpec.Services.AddRange(mSourceServices);
         }

         // Collecting data from Download Path page
         mExportSpec.DownloadPath = mExportPathPage.SelectedPath;

         // Always allows finishing; the path's validity is enforced earlier by the export path
         // page's Next button.
         return true;
      }

      // Log Bundle pages
      public override void AddPages()
      {
         // The order here is the order in which the wizard shows the pages.
         mPages.AddPage(mSourcePage);
         mPages.AddPage(mManifestsPage);
         mPages.AddPage(mExportPathPage);
         mPages.AddPage(mSummaryPage);
         mPages.Initialize();

         ReviseThread();
      }
      private void ReviseThread()
      {
         if (mSkipSourcePage)
         {
            mPages.SkipPage(mSourcePage);
         }
         if (mSkipManifestsPage)
         {
            mPages.SkipPage(mManifestsPage);
         }
         else
         {
            // A manifests page skipped earlier is injected again, anchored on the source page,
            // once hosts are selected.
            if (!mPages.IsReachable(mManifestsPage))
            {
               mPages.InjectPage(mManifestsPage, mSourcePage);
            }
         }
         // The table of contents is rebuilt so that skipped or injected pages show correctly.
         RepopulateToc();
      }

      public override bool Run(Form parent)
      {
         // The window handle is created before the base Run shows the wizard.
         CreateWindowHandle();
         return base.Run(parent);
      }

      // workaround not to lose the tocWz dialog's handle
      private void CreateWindowHandle()
      {
         // Reading Handle makes Windows Forms create the window handle if it does not exist yet;
         // the trace only records its value.
         IntPtr handle = Handle;
         VpxDebug.Log.Trace("Accessed ExportSystemLogsWizard window handle: " + handle.ToString());
      }

      #endregion Class Methods

      #region Dispose
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion Dispose

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSystemLogsWizard));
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
         // pnlPage
         // 
         resources.ApplyResources(this.pnlPage, "pnlPage");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         resources.ApplyResources(this, "$this");
         this.Name = "ExportSystemLogsWizard";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion Component Designer generated code
   }
}
