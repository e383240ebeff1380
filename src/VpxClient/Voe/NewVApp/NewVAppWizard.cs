/*
 * Gathers the settings for a new vApp over a row of pages and creates it once the wizard finishes.
 * The wizard keeps the shared targets (resource pool, folder, vApp name), and the pages read and
 * write them through the interfaces it implements. NameAndLocationPg reads TargetResourcePool and
 * FixedFolder when it is activated, and it writes TargetFolder and TargetVAppName once its data
 * validates. DoFinish then builds the resource and vApp config specs from the allocation page and
 * passes them to CreateVApp on the chosen pool.
 */
using System;
using System.Text;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Util;
using Dialogs = VpxClientCommon.Util.Dialogs;

namespace VpxClient.Voe.NewVApp
{
   // ------------------------------------------------------------------------
   /// <summary>
   /// NewVAppWizard
   /// 
   /// All the pages for the New vApp Wizard in sequential order.
   /// </summary>
   // ------------------------------------------------------------------------
   public partial class NewVAppWizard : VpxClientCommon.WizardFramework.TocWizard, 
                                IResourcePoolSelectingWizard, 
                                INameAndLocationSelectingWizard
   {
      /// <summary>
      /// AccumulateSummary starts its walk at this page, so its name and folder rows come first in
      /// the summary.
      /// </summary>
      NameAndLocationPg mNamePg;
      ResourcePoolSelectionPg mResourceSelectionPg;
      ResourceAllocationPg    mAllocationPg;
      SummaryPg               mSummaryPg;
     
      //target information from the UI
      private Vmomi.Folder mTargetFolder;

      // ------------------------------------------------------------------------
      // properties
      // ------------------------------------------------------------------------
      public Vmomi.Folder TargetFolder
      {
         get { return mTargetFolder; }
         set { mTargetFolder = value; }
      }

      // ------------------------------------------------------------------------
      private Vmomi.ResourcePool mTargetResourcePool;
      
      /// <summary>
      /// Read-only here; it is set by the constructor or by SetTarget. While it is null, AddPages
      /// includes the resource pool selection page.
      /// </summary>
      public Vmomi.ResourcePool TargetResourcePool
      {
         get { return mTargetResourcePool; }
      }

      /// <summary>
      /// When this is non-null, NameAndLocationPg hides its folder tree, so the folder passed to
      /// the constructor is kept.
      /// </summary>
      private Vmomi.Folder mFixedFolder;

      public Vmomi.Folder FixedFolder {
          get { return mFixedFolder; }
      }

      // ------------------------------------------------------------------------
      // constructor()
      // ------------------------------------------------------------------------
      public NewVAppWizard()
      {
         InitializeComponent();
         mNamePg = new NameAndLocationPg();
         String s = VpxClient.Common.Localization.Resource.GetString("NVW.ResourcePoolPg.Title");
         s = VpxClient.Common.Localization.Resource.GetString("NVW.ResourcePoolPg.SubTitle");
         s = VpxClient.Common.Localization.Resource.GetString("NVW.ResourcePoolPg.TOCentry");
         mResourceSelectionPg = new ResourcePoolSelectionPg();
         mAllocationPg = new ResourceAllocationPg();
      }
      // ------------------------------------------------------------------------
      public NewVAppWizard(Vmomi.ResourcePool targetResourcePool, Vmomi.Folder folder)
      {
         InitializeComponent();
         mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_VSERVICE_NEW";

         mTargetResourcePool = targetResourcePool;
         // Both fields start with the same folder. TargetFolder can change later: the name page
         // sets it from the tree, or sets it to null when the pool sits inside a vApp.
         // mFixedFolder does not change.
         mTargetFolder = mFixedFolder = folder;

         // Passing this lets the page cast the wizard to INameAndLocationSelectingWizard and share
         // its targets.
         mNamePg = new NameAndLocationPg( this );
                  
         String s = VpxClient.Common.Localization.Resource.GetString("NVW.ResourcePoolPg.Title");
         String t = VpxClient.Common.Localization.Resource.GetString("NVW.ResourcePoolPg.SubTitle");
         String u = VpxClient.Common.Localization.Resource.GetString("NVW.ResourcePoolPg.TOCentry");

         mResourceSelectionPg = new ResourcePoolSelectionPg( this, s, t, u );
         mAllocationPg = new ResourceAllocationPg( this );
         mSummaryPg = new SummaryPg( this );
         
         //adjust the padding for more room around the TOC list
         mTocWidth = 150;
      }

      // ------------------------------------------------------------------------
      // AddPages()
      // ------------------------------------------------------------------------
      public override void AddPages() {
         // Pages are added in the order shown: name, then the pool page only if no pool was given,
         // then allocation and summary. For example, a wizard opened on a pool has three pages and
         // one opened without a pool has four.
         mPages.Preallocate( 10 );
         
         // Name and Location
         mPages.AddPage( mNamePg );
         
         // Select Resource pool
         if( TargetResourcePool == null )
            mPages.AddPage( mResourceSelectionPg );

         // Resource allocation and summary
         mPages.AddPage( mAllocationPg );
         mPages.AddPage( mSummaryPg );

         mPages.Initialize();

         RepopulateToc();
      }

      // ------------------------------------------------------------------------
      public override void AccumulateSummary(ListView list)
      {
         list.BeginUpdate();
         list.Items.Clear();
         // Summarizer is applied to each page from mNamePg onward. BeginUpdate and EndUpdate wrap
         // the walk so the list redraws once.
         PageList.PageListDelegate del = new PageList.PageListDelegate( Summarizer );
         mPages.ForAllFrom( mNamePg, del, list );
         list.EndUpdate();
      }
      
      public override void DoFinish()
      {
         Vmomi.ResourceConfigSpec rcSpec;        
         Vmomi.VApp.VAppConfigSpec vSpec;        

         // Start the long op
         using(new HourglassCursor()) {
             try
             {
                 rcSpec = Vmomi.ResourceConfigSpec.NewInstance();
                 // CPU and memory allocations come straight from the allocation page's current
                 // values.
                 rcSpec.CpuAllocation = mAllocationPg.CPUResourceAllocation;
                 rcSpec.MemoryAllocation = mAllocationPg.MemoryResourceAllocation;

                 // Fix up the VApp config spec arrays
                 vSpec = Vmomi.VApp.VAppConfigSpec.NewInstance();
                 // The property and entity config arrays are assigned new, empty instances, so
                 // CreateVApp receives arrays rather than unset members.
                 vSpec.Property = new Vmomi.VApp.PropertySpecArray();
                 vSpec.EntityConfig = new Vmomi.VApp.EntityConfigInfoArray();

                 //bug 562068 - make sure the tree structure and view nodes are present
                 //when the "vm added" event comes out from the service.
                 VpxClient.Common.Globals.TheNavView.ExpandNodeIfRepresented( TargetResourcePool );
                 
                 // TargetVAppName was stored by the name page's ValidateData. TargetFolder is null
                 // if the name page found the pool inside a vApp.
                 TargetResourcePool.CreateVApp(TargetVAppName,
                                              rcSpec,
                                              vSpec,
                                              TargetFolder);
             }
             catch (Vmomi.Fault.InvalidResourcePoolStructureFault irpsFault)
             {
                 // Each catch shows the fault in a dialog and does not rethrow, so DoFinish
                 // returns normally after a failed create.
                 Dialogs.ShowException(irpsFault);
             }
             catch (Exception ex)
             {
                 Dialogs.ShowException(ex);
             }
         }
      }
/// <summary>
      /// called when resource pool is selected - the wizard will hold onto this setting and
      ///   pass it to the task when creating a vApp.
      /// </summary>
      public void SetTarget( Vmomi.ComputeResource computeResource, Vmomi.ResourcePool rp )
      {
         // Only the pool is kept, and computeResource is not stored. A later AddPages call would
         // leave out the pool page.
         mTargetResourcePool = rp;
      }

      public Vmomi.ManagedEntity ResourcePoolSelectionRoot
      {
         get 
         {
             // Pool selection is rooted at the inventory root folder of the wizard's service.
             return VimContext.Service.Inventory.RootFolder;
         }
      }

      /// <summary>
      /// Filter for selection - allow clusters, hosts and resource pools.
      ///   (disallow VMs present at the top level.)
      /// </summary>
      public VpxClientCommon.TreeFilters ResourcePoolSelectionFilter
      {
         get 
         { 
            // Clusters, hosts, pools, compute resource folders and vApps are shown, so VMs do not
            // appear in the tree.
            return 
                (VpxClientCommon.TreeFilters.ComputeResources |
                VpxClientCommon.TreeFilters.HostSystems |
                VpxClientCommon.TreeFilters.ResourcePools |
                VpxClientCommon.TreeFilters.ComputeResourceFolders |
                VpxClientCommon.TreeFilters.VirtualApps);
         }
      }
      #region INameAndLocationSelectingWizard Members
      public VpxClient.VMMigration.MigrationValidator MigrationValidator
      {
         get 
         { 
            return null;
         }
      }

      private String mTargetVAppName;
      public String TargetVAppName
      {
         get { return mTargetVAppName; }
         set { mTargetVAppName = value; }
      }

      public bool DoNameUniquenessValidation
      {
         get 
         {
            // Always true, so name uniqueness checks are requested for every new vApp.
            return true;
         }
      }
      #endregion
   }
}
