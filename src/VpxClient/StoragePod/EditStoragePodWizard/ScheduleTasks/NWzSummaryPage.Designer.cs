using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks {
   public partial class NWzSummaryPage {
      private System.ComponentModel.IContainer components = null;
      private Label staticSummary;
      private ScheduleTaskDetailsListViewEx mSummaryList;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();

         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(NWzSummaryPage));
         this.staticSummary = new Label();
         this.mSummaryList = new ScheduleTaskDetailsListViewEx();

         this.SuspendLayout();

         resources.ApplyResources(this.staticSummary, "staticSummary");
         this.staticSummary.Name = "staticSummary";

         this.mSummaryList.AllowColumnReorder = true;
         this.mSummaryList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mSummaryList.AntiAliasedText = false;
         this.mSummaryList.ApplyMultiSelectionChanges = false;
         this.mSummaryList.AutoResizeVertical = false;
         this.mSummaryList.AutoSizeColumn = false;
         this.mSummaryList.AutoSizeLastCol = false;
         this.mSummaryList.CacheFilteredItems = false;
         this.mSummaryList.CanSelectColumn = false;
         this.mSummaryList.CanSelectSubItem = false;
         this.mSummaryList.CanShowHeaderContextMenu = false;
         this.mSummaryList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F,
            System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

         this.mSummaryList.CenterDraw = true;
         this.mSummaryList.ChangeSelectionOnRightClick = false;
         this.mSummaryList.CollapseExpandColumn = null;
         this.mSummaryList.ComboBoxAutoSuggest = false;
         this.mSummaryList.DefaultFilterColumns = null;
         this.mSummaryList.DefaultImageColumn = 0;
         this.mSummaryList.DefaultImageColumnIndex = -1;
         this.mSummaryList.DefaultInlineEditColumnIndex = -1;
         this.mSummaryList.DefaultShowFiltering = false;
         this.mSummaryList.DesignProp = true;
         this.mSummaryList.DisplayMessage = "";
         this.mSummaryList.DoubleBuffer = true;
         this.mSummaryList.DrawGrid = false;
         this.mSummaryList.EnableClipboardCopying = true;
         this.mSummaryList.EnableContextMenu = true;
         this.mSummaryList.EnableDelete = false;
         this.mSummaryList.EnableDrag = false;
         this.mSummaryList.EnableRename = false;
         this.mSummaryList.EnableSetRedraw = true;
         this.mSummaryList.EnableShowInView = false;
         this.mSummaryList.EnableShowInViewColor = false;
         this.mSummaryList.EnableSubitemSelection = false;
         this.mSummaryList.EndDrag = false;
         this.mSummaryList.EndTrack = false;
         this.mSummaryList.EscapeEdit = false;
         this.mSummaryList.FullRowSelect = true;
         this.mSummaryList.HasEmbeddedControls = false;
         this.mSummaryList.HasFilterControl = false;
         this.mSummaryList.HeaderColumnsWidthProp = "";
         this.mSummaryList.HeaderControlHeight = 0;
         this.mSummaryList.HeaderControlIntegral = -2;
         this.mSummaryList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mSummaryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mSummaryList.InitialExpandState = false;
         this.mSummaryList.InsertItems = false;
         this.mSummaryList.IntegralHeight = false;
         this.mSummaryList.ItemHeight = 17;
         this.mSummaryList.Loading = false;

         resources.ApplyResources(this.mSummaryList, "mSummaryList");

         this.mSummaryList.MatrixView = false;
         this.mSummaryList.MaxLengthInlineEditing = 80;
         this.mSummaryList.Name = "mSummaryList";
         this.mSummaryList.PropagateCheckboxStates = true;
         this.mSummaryList.RemoveSelectionOnClick = true;
         this.mSummaryList.RemovingItems = false;
         this.mSummaryList.SavePropWhenDestroyed = false;
         this.mSummaryList.SavePropWhenModified = true;
         this.mSummaryList.ShowLines = false;
         this.mSummaryList.SortedColumnProp = "";
         this.mSummaryList.SubitemSelectionIndex = -1;
         this.mSummaryList.TopLevelContextMenu = false;
         this.mSummaryList.UseCompatibleStateImageBehavior = false;
         this.mSummaryList.UseDefaultLinkColor = true;
         this.mSummaryList.UseHeaderFont = true;
         this.mSummaryList.UseInitialExpandState = true;
         this.mSummaryList.View = System.Windows.Forms.View.Details;

         this.Controls.Add(this.staticSummary);
         this.Controls.Add(this.mSummaryList);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzSummaryPage";

         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
