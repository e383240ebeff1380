/*
 * Lists the solutions of one server as rows of name, vendor, version and health, keyed by the
 * solution key held in each row's Tag. Assigning Solutions merges the new list into the existing
 * rows, and every added or kept row starts a health request whose result arrives through
 * HealthCallback. Health text objects are tracked in a key map, so the callback, posted onto the
 * captured synchronization context, can update the row's cell and skip rows removed while the
 * request was out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using System.Threading;

namespace VpxClient.SolutionManager {
    /**
     * Viewable list of solutions for a given VC or ESX host.
     */
   public class SolutionManagerSolutionsView : ViewData {
      /// <summary>
      /// Context of the creating thread, captured in the constructor; every list change from a
      /// health callback or a refresh is posted through it.
      /// </summary>
      private SynchronizationContext mSyncContext;
      /// <summary>
      /// List of solutions to display.
      /// </summary>
      private List<SolutionInfo> mSolutions;

      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.ListViewEx mListViewData;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumnHeader;
      private EvteTo.CustomControls.ColumnHeaderEx mVendorColumnHeader;
      private EvteTo.CustomControls.ColumnHeaderEx mVersionColumnHeader;
      private EvteTo.CustomControls.ColumnHeaderEx mHealthColumnHeader;

      /// <summary>
      /// Column positions must follow the order in which the column headers are added to the list
      /// in InitializeComponent.
      /// </summary>
      private const int SOLUTION_COLUMN_INDEX = 0;
      private const int VENDOR_COLUMN_INDEX = 1;
      private const int VERSION_COLUMN_INDEX = 2;
      private const int HEALTH_COLUMN_INDEX = 3;
      // Indices in the health column of the health images.
      private const int HEALTH_RED_IMAGE_INDEX = 0;
      private const int HEALTH_YELLOW_IMAGE_INDEX = 1;
      private const int HEALTH_GREEN_IMAGE_INDEX = 2;
      private const int HEALTH_UNKNOWN_IMAGE_INDEX = 3;

      /// <summary>
      /// Map that tracks the values displayed in the health column.  The key value is the
      /// the solution key.  This is needed because the GetHealth call is asynchronous and
      /// there may be multiple threads updating the list view.
      /// </summary>
      private Dictionary<String, TextObject> mHealthTextObjectMap = new Dictionary<String, TextObject>();

      public SolutionManagerSolutionsView() {
         InitializeComponent();
         mSyncContext = SynchronizationContext.Current;

         // Note: The indices used for the health images have to correspond
         // with the constants above.
         mHealthColumnHeader.AddColumnImage(Health.Images.Red);
         mHealthColumnHeader.AddColumnImage(Health.Images.Yellow);
         mHealthColumnHeader.AddColumnImage(Health.Images.Green);

         // NOTE: Because of a bug in CustomControls, AddColumnImage will end-up
         // creating and using a filter image list. We do not want to use any
         // filtering on the Health column header, but we have no other way of
         // providing context menu image to the column. We create an additional
         // list image for Unknown, which will remain unused due to the nature
         // of the bug in CustomControls.
         mHealthColumnHeader.AddColumnImage(Health.Images.Unknown);
      }

      /// <summary>
      /// Setting the list triggers an immediate merge; a null value clears the view.
      /// </summary>
      public List<SolutionInfo> Solutions {
         set {
            mSolutions = value;
            RefreshData();
         }
      }

      /// <summary>
      /// This merges by solution key instead of rebuilding the list. Existing rows are kept and
      /// their health is re-queried, new keys get rows, and rows whose keys are gone are removed. A
      /// null list clears the rows and the health map.
      /// </summary>
      private void RefreshData() {
         if (mSolutions == null) {
            mListViewData.Items.Clear();
            mHealthTextObjectMap.Clear();
            return;
         }

         // Each solution is matched to a row by a linear search of the Tags. A duplicate key in
         // the list finds the row the first copy just added, so that row is refreshed instead of
         // added twice and the map never receives the same key twice.
         foreach (SolutionInfo solutionInfo in mSolutions) {
            String solnKey = solutionInfo.Solution.Key;
            ListViewItem existingItem = null;
            foreach (ListViewItem item in mListViewData.Items) {
               String itemKey = (String) item.Tag;
               if (itemKey == solnKey) {
                  existingItem = item;
                  break;
               }
            }
            if (existingItem == null) {
               AddSolution(solutionInfo);
            } else {
               RefreshSolution(solutionInfo, existingItem);
            }
         }

         // Remove any items not in mSolutions.
         List<ListViewItem> removedItems = new List<ListViewItem>();
         // Example: rows A and B with a new list of B and C leave B refreshed, C added, and A
         // collected here. Rows are collected first and removed in a second pass, after the
         // enumeration of Items has ended.
         foreach (ListViewItem item in mListViewData.Items) {
            String itemKey = (String) item.Tag;
            Predicate<SolutionInfo> match =
            delegate(SolutionInfo matchSolution) {
               return matchSolution.Solution.Key == itemKey;
            };
            if (mSolutions.Find(match) == null) {
               removedItems.Add(item);
            }
         }
         foreach (ListViewItem removedItem in removedItems) {
            // Dropping the map entry makes HealthCallback ignore any health result still in flight
            // for this row.
            mHealthTextObjectMap.Remove(removedItem.Tag as String);
            mListViewData.Items.Remove(removedItem);
         }
      }

      private void RefreshSolution(SolutionInfo solutionInfo, ListViewItem item) {
         ListViewItem.ListViewSubItem healthItem = item.SubItems[HEALTH_COLUMN_INDEX];
         // The reset to the unknown image and the retrieving label is posted to the list's thread,
         // and it is queued before the new health request is issued.
         mSyncContext.Post(
            delegate(object postObj) {
               TextObject textObj = healthItem.Tag as TextObject;
               textObj.ImageIndex = HEALTH_UNKNOWN_IMAGE_INDEX;
               mListViewData.UpdateTextSubitem(item, HEALTH_COLUMN_INDEX, Health.Labels.Retrieving);
            }, null);
         solutionInfo.GetHealth(HealthCallback);
      }

      /**
       * Add a solution to be displayed in the view.
       */
      private void AddSolution(SolutionInfo solutionInfo) {
         Vmomi.Extension solution = solutionInfo.Solution;
         ListViewItem item = new ListViewItem();
         // The key in Tag is what RefreshData and HealthCallback match rows by.
         item.Tag = solution.Key;
         string label = solution.Description.Label;
         mListViewData.AddSimpleTextSubItem(item, "", SOLUTION_COLUMN_INDEX, label);
         string vendor = solution.Company;
         mListViewData.AddSimpleTextSubItem(item, "", VENDOR_COLUMN_INDEX, vendor);
         string version = solution.Version;
         mListViewData.AddSimpleTextSubItem(item, "", VERSION_COLUMN_INDEX, version);
         string healthLabel = Health.Labels.Retrieving;
         // The health cell starts with the retrieving label and the unknown image until the
         // callback replaces them.
         TextObject healthTextObj = mListViewData.AddTextSubItem(item, "", HEALTH_COLUMN_INDEX, healthLabel);
         healthTextObj.ImageIndex = HEALTH_UNKNOWN_IMAGE_INDEX;
         // Add throws if the key is already mapped; RefreshData only calls this for keys with no
         // row, and it removes map entries together with their rows.
         mHealthTextObjectMap.Add(solution.Key, healthTextObj);

         // The request is started before the row is added to Items; HealthCallback posts its
         // update, so it looks up the row only when the posted delegate runs.
         solutionInfo.GetHealth(HealthCallback);
         mListViewData.Items.Add(item);
      }

      private void HealthCallback(String health, SolutionInfo solutionInfo) {
         // The label is computed on the calling thread; only the list update is posted.
         String label = Health.GetLabel(health);
         VpxDebug.Assert(mSyncContext != null);
         mSyncContext.Post(
            delegate(object postObj) {
               String solutionKey = solutionInfo.Solution.Key;
               // The row may have been removed after the request was made.
               TextObject healthTextObj;
               if (!mHealthTextObjectMap.TryGetValue(solutionKey, out healthTextObj)) {
                  return;
               }
               // Only the exact strings red, yellow and green pick a colored image; any other
               // value, null included, shows the unknown image.
               if (health == "red") {
                  healthTextObj.ImageIndex = HEALTH_RED_IMAGE_INDEX;
               } else if (health == "yellow") {
                  healthTextObj.ImageIndex = HEALTH_YELLOW_IMAGE_INDEX;
               } else if (health == "green") {
                  healthTextObj.ImageIndex = HEALTH_GREEN_IMAGE_INDEX;
               } else {
                  healthTextObj.ImageIndex = HEALTH_UNKNOWN_IMAGE_INDEX;
               }
               // The row is found again by key, since the map holds only the cell's text object.
               ListViewItem listItem = null;
               foreach (ListViewItem item in mListViewData.Items) {
                  if ((String) item.Tag == solutionKey) {
                     listItem = item;
                     break;
                  }
               }
               VpxDebug.Assert(listItem != null);
               mListViewData.UpdateTextSubitem(listItem, HEALTH_COLUMN_INDEX, label);
            }, null);
      }

      protected override void Dispose( bool disposing ) {
         if( disposing && components != null ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }
      
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionManagerSolutionsView));
         this.mListViewData = new EvteTo.CustomControls.ListViewEx();
         this.mNameColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mVendorColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mVersionColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mHealthColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mListViewData
         // 
         this.mListViewData.AllowColumnReorder = true;
         this.mListViewData.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListViewData.AntiAliasedText = false;
         this.mListViewData.ApplyMultiSelectionChanges = false;
         this.mListViewData.AutoResizeVertical = false;
         this.mListViewData.AutoSizeColumn = false;
         this.mListViewData.AutoSizeLastCol = false;
         this.mListViewData.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mListViewData.CacheFilteredItems = false;
         this.mListViewData.CanSelectColumn = true;
         this.mListViewData.CanSelectSubItem = true;
         this.mListViewData.CanShowHeaderContextMenu = true;
         this.mListViewData.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewData.CenterDraw = true;
         this.mListViewData.ChangeSelectionOnRightClick = true;
         this.mListViewData.CollapseExpandColumn = null;
         this.mListViewData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumnHeader,
            this.mVendorColumnHeader,
            this.mVersionColumnHeader,
            this.mHealthColumnHeader});
         this.mListViewData.ColumnsEx.Add(this.mNameColumnHeader);
         this.mListViewData.ColumnsEx.Add(this.mVendorColumnHeader);
         this.mListViewData.ColumnsEx.Add(this.mVersionColumnHeader);
         this.mListViewData.ColumnsEx.Add(this.mHealthColumnHeader);
         this.mListViewData.ComboBoxAutoSuggest = false;
         this.mListViewData.DefaultFilterColumns = null;
         this.mListViewData.DefaultImageColumn = 0;
         this.mListViewData.DefaultImageColumnIndex = -1;
         this.mListViewData.DefaultInlineEditColumnIndex = -1;
         this.mListViewData.DefaultShowFiltering = false;
         this.mListViewData.DesignProp = true;
         this.mListViewData.DisplayMessage = "";
         this.mListViewData.DoubleBuffer = true;
         this.mListViewData.DrawGrid = false;
         this.mListViewData.EnableClipboardCopying = true;
         this.mListViewData.EnableContextMenu = true;
         this.mListViewData.EnableDelete = false;
         this.mListViewData.EnableDrag = true;
         this.mListViewData.EnableRename = true;
         this.mListViewData.EnableSetRedraw = true;
         this.mListViewData.EnableShowInView = false;
         this.mListViewData.EnableShowInViewColor = false;
         this.mListViewData.EnableSubitemSelection = false;
         this.mListViewData.EndDrag = false;
         this.mListViewData.EndTrack = false;
         this.mListViewData.EscapeEdit = false;
         this.mListViewData.FullRowSelect = true;
         this.mListViewData.HasEmbeddedControls = false;
         this.mListViewData.HasFilterControl = false;
         this.mListViewData.HeaderColumnsWidthProp = "";
         this.mListViewData.HeaderControlHeight = 17;
         this.mListViewData.HeaderControlIntegral = 1;
         this.mListViewData.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mListViewData.InitialExpandState = true;
         this.mListViewData.InsertItems = false;
         this.mListViewData.IntegralHeight = false;
         this.mListViewData.ItemHeight = 17;
         this.mListViewData.Loading = false;
         resources.ApplyResources(this.mListViewData, "mListViewData");
         this.mListViewData.MatrixView = false;
         this.mListViewData.MaxLengthInlineEditing = 80;
         this.mListViewData.Name = "mListViewData";
         this.mListViewData.PropagateCheckboxStates = true;
         this.mListViewData.RemoveSelectionOnClick = true;
         this.mListViewData.RemovingItems = false;
         this.mListViewData.SavePropWhenDestroyed = false;
         this.mListViewData.SavePropWhenModified = true;
         this.mListViewData.ShowLines = false;
         this.mListViewData.SortedColumnProp = "";
         this.mListViewData.SubitemSelectionIndex = -1;
         this.mListViewData.TopLevelContextMenu = true;
         this.mListViewData.UseCompatibleStateImageBehavior = false;
         this.mListViewData.UseDefaultLinkColor = true;
         this.mListViewData.UseHeaderFont = true;
         this.mListViewData.UseInitialExpandState = true;
         this.mListViewData.View = System.Windows.Forms.View.Details;
         // 
         // mNameColumnHeader
         // 
         resources.ApplyResources(this.mNameColumnHeader, "mNameColumnHeader");
         // 
         // mVendorColumnHeader
         // 
         resources.ApplyResources(this.mVendorColumnHeader, "mVendorColumnHeader");
         // 
         // mVersionColumnHeader
         // 
         resources.ApplyResources(this.mVersionColumnHeader, "mVersionColumnHeader");
         // 
         // mHealthColumnHeader
         // 
         resources.ApplyResources(this.mHealthColumnHeader, "mHealthColumnHeader");
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mListViewData);
         this.Name = "SolutionManagerSolutionsView";
         this.ResumeLayout(false);

      }
   }
}
