/*
 * Shows migration history for a storage pod: the context spec requests the StoragePod type, the
 * list is a StorageMigrationHistoryList, and the constructor sets that list's default filter
 * columns to action and time, turns on filtering and filtered-item caching, then builds the filter
 * control for it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Cluster.Migration;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Cluster;
using VpxClientCommon;
using Vmomi;

namespace VpxClient.StoragePod.Tabs.Migration
{
   public class StorageMigrationHistoryView : MigrationHistoryView
   {
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof (Vmomi.StoragePod));
            return spec;
         }
      }

      #region Constructor

      public StorageMigrationHistoryView()
      {
         InitializeComponent();
         // Runs after InitializeComponent so columnAction already carries its resources when it is
         // added as a filter column.
         TweakFilterControl();
      }
      #endregion

      protected override void CreateMigrationHistoryList()
      {
         mMigrationHistoryList = new StorageMigrationHistoryList();
      }
        
      private void TweakFilterControl()
      {
         ColumnHeaderCollection defaultFilterColumns =
            new ColumnHeaderCollection();
         defaultFilterColumns.Add(columnAction);
         defaultFilterColumns.Add(columnTime);
         mMigrationHistoryList.DefaultFilterColumns = defaultFilterColumns;
         mMigrationHistoryList.DefaultShowFiltering = true;
         mMigrationHistoryList.CacheFilteredItems = true;

         // Called last so the filter control is created from a list that already has its default
         // columns and flags set.
         CreateFilterControl(mMigrationHistoryList);
      }

      #region Destructor

      protected override void Dispose(bool disposing)
      {
         // Designer components are released only on an explicit Dispose, not from a finalizer.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Windows Forms Designer generated code

      private Container components = null;

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources =
             new System.ComponentModel.ComponentResourceManager(typeof(StorageMigrationHistoryView));
         this.SuspendLayout();

         resources.ApplyResources(this.columnAction, "columnAction");

         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "StorageMigrationHistoryView";
         this.ResumeLayout(false);
      }

      #endregion
        

   }
}
