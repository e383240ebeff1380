/*
 * Two-column list view, option name and value, with the header hidden, used to show schedule task
 * settings. RenderDetailsForScheduleTask appends a bold name row, five setting rows and a blank
 * row. It never clears the list, so callers clear it first when they need to.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks {
   public class ScheduleTaskDetailsListViewEx : EvteTo.CustomControls.ListViewEx {
      // Members
      private IContainer components = null;
      private EvteTo.CustomControls.ColumnHeaderEx mOptionsColumnEx;
      private EvteTo.CustomControls.ColumnHeaderEx mValueColumnEx;

      public ScheduleTaskDetailsListViewEx() {
         InitializeComponent();
      }

      /// <summary>
      /// Works on any ListView: text1 becomes the item text and text2 its second subitem; the added
      /// item is returned.
      /// </summary>
      public static ListViewItem AddSummaryItem(ListView listView, string text1, string text2) {
         ListViewItem item1 = new ListViewItem(text1);
         item1.SubItems.Add(text2);
         listView.Items.Add(item1);
         return item1;
      }

      /// <summary>
      /// Builds on the plain overload, then sets a tag through ListViewEx and the given font. If
      /// the resulting tag is an ItemInfo, the row is also marked with category style.
      /// </summary>
      public static ListViewItem AddSummaryItem(EvteTo.CustomControls.ListViewEx listView,
         string name, string value, Font customFont) {
         ListViewItem item = AddSummaryItem(listView, name, value);
         listView.SetItemTag(item, string.Empty); // ignored for filters
         item.Font = customFont;

         EvteTo.CustomControls.ItemInfo info = item.Tag as EvteTo.CustomControls.ItemInfo;
         if (info != null) {
            // Show all categories at all times
            info.Style = EvteTo.CustomControls.ItemStyle.Category;
         }
         return item;
      }

      public void RenderDetailsForScheduleTask(StorageDrsScheduleTask task) {
         // Seed the list with the task name
         AddSummaryItem(this, task.Name, string.Empty, NewScheduleTaskWizard.FontBold);

         // Include the task settings for this option
         AddSummaryItem(this, VpxClient.Common.Localization.Resource.GetString("StoragePod.AutomationLevel"),
            task.GetAutomationLevelFormatted());
         // Each setting row pairs a localized label with the task's own formatted value.
         AddSummaryItem(this, VpxClient.Common.Localization.Resource.GetString("StoragePod.IoMetrics"),
            task.GetIoMetricsFormatted());
         AddSummaryItem(this, VpxClient.Common.Localization.Resource.GetString(
            "StoragePod.RuntimeOptions.StorageSpaceUtilizationThreshold"),
            task.GetSpaceUtilizationFormatted());
         AddSummaryItem(this, VpxClient.Common.Localization.Resource.GetString(
            "StoragePod.RuntimeOptions.StorageIoLatencyThreshold"), task.GetIoLatencyFormatted());
         AddSummaryItem(this, VpxClient.Common.Localization.Resource.GetString(
            "StoragePod.RuntimeOptions.StorageIoLoadImbalanceThreshold"), task.GetImbalanceLatencyFormatted());
         // The empty row separates one task's block from the next when a start task and an end
         // task are rendered into the same list.
         AddSummaryItem(this, string.Empty, string.Empty);
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();

         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(
            typeof(ScheduleTaskDetailsListViewEx));
         this.mOptionsColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mValueColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();

         this.SuspendLayout();

         this.mOptionsColumnEx.AllowDuplicateText = true;
         this.mOptionsColumnEx.AntiAliasedText = false;
         this.mOptionsColumnEx.CanCollapseExpand = false;
         this.mOptionsColumnEx.CanDisposeFont = true;
         this.mOptionsColumnEx.CanDrag = true;
         this.mOptionsColumnEx.CanEdit = false;
         this.mOptionsColumnEx.CanEditMultiSelect = false;
         this.mOptionsColumnEx.CanResize = true;
         this.mOptionsColumnEx.CanShowHide = false;
         this.mOptionsColumnEx.CanSort = false;
         this.mOptionsColumnEx.CheckBoxImage = null;
         this.mOptionsColumnEx.CheckBoxImageCount = 5;
         this.mOptionsColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mOptionsColumnEx.CheckBoxTransparentColor = Color.Empty;
         this.mOptionsColumnEx.CollapseExpandImage = null;
         this.mOptionsColumnEx.CollapseExpandImageCount = 2;
         this.mOptionsColumnEx.CollapseExpandTransparentColor = Color.Empty;
         this.mOptionsColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mOptionsColumnEx.ColumnImage = null;
         this.mOptionsColumnEx.ColumnImageCount = 1;
         this.mOptionsColumnEx.ColumnImageCountEx = 1;
         this.mOptionsColumnEx.ColumnImageEx = null;
         this.mOptionsColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Label;
         this.mOptionsColumnEx.Custom = false;
         this.mOptionsColumnEx.Disabled = false;
         this.mOptionsColumnEx.HasCheckBox = false;
         this.mOptionsColumnEx.HasMultiLineText = false;
         this.mOptionsColumnEx.HasRadioButton = false;
         this.mOptionsColumnEx.HdrColumnImageCount = 1;
         this.mOptionsColumnEx.HdrImageIndex = 0;
         this.mOptionsColumnEx.HeaderImage = null;
         this.mOptionsColumnEx.Hidden = false;
         this.mOptionsColumnEx.ImageOffset = 4;
         this.mOptionsColumnEx.IntegralHeight = false;
         this.mOptionsColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mOptionsColumnEx.LinkColor = Color.Blue;
         this.mOptionsColumnEx.LinkLabel = false;
         this.mOptionsColumnEx.RadioButtonImage = null;
         this.mOptionsColumnEx.RadioButtonImageCount = 6;
         this.mOptionsColumnEx.RadioButtonTransparentColor = Color.Empty;
         this.mOptionsColumnEx.Selected = false;
         this.mOptionsColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mOptionsColumnEx.TagEx = null;

         resources.ApplyResources(this.mOptionsColumnEx, "mOptionsColumnEx");

         this.mOptionsColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mOptionsColumnEx.TextEx = "";
         this.mOptionsColumnEx.TextWrap = true;
         this.mOptionsColumnEx.ToolTip = null;
         this.mOptionsColumnEx.TransparentColor = Color.Empty;
         this.mOptionsColumnEx.ValidateValue = false;
         this.mOptionsColumnEx.WidthEx = 240;

         this.mValueColumnEx.AllowDuplicateText = true;
         this.mValueColumnEx.AntiAliasedText = false;
         this.mValueColumnEx.CanCollapseExpand = false;
         this.mValueColumnEx.CanDisposeFont = true;
         this.mValueColumnEx.CanDrag = true;
         this.mValueColumnEx.CanEdit = false;
         this.mValueColumnEx.CanEditMultiSelect = false;
         this.mValueColumnEx.CanResize = true;
         this.mValueColumnEx.CanShowHide = true;
         this.mValueColumnEx.CanSort = true;
         this.mValueColumnEx.CheckBoxImage = null;
         this.mValueColumnEx.CheckBoxImageCount = 5;
         this.mValueColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mValueColumnEx.CheckBoxTransparentColor = Color.Empty;
         this.mValueColumnEx.CollapseExpandImage = null;
         this.mValueColumnEx.CollapseExpandImageCount = 2;
         this.mValueColumnEx.CollapseExpandTransparentColor = Color.Empty;
         this.mValueColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mValueColumnEx.ColumnImage = null;
         this.mValueColumnEx.ColumnImageCount = 1;
         this.mValueColumnEx.ColumnImageCountEx = 1;
         this.mValueColumnEx.ColumnImageEx = null;
         this.mValueColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Label;
         this.mValueColumnEx.Custom = false;
         this.mValueColumnEx.Disabled = false;
         this.mValueColumnEx.HasCheckBox = false;
         this.mValueColumnEx.HasMultiLineText = false;
         this.mValueColumnEx.HasRadioButton = false;
         this.mValueColumnEx.HdrColumnImageCount = 1;
         this.mValueColumnEx.HdrImageIndex = 0;
         this.mValueColumnEx.HeaderImage = null;
         this.mValueColumnEx.Hidden = false;
         this.mValueColumnEx.ImageOffset = 4;
         this.mValueColumnEx.IntegralHeight = false;
         this.mValueColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mValueColumnEx.LinkColor = Color.Blue;
         this.mValueColumnEx.LinkLabel = false;
         this.mValueColumnEx.RadioButtonImage = null;
         this.mValueColumnEx.RadioButtonImageCount = 6;
         this.mValueColumnEx.RadioButtonTransparentColor = Color.Empty;
         this.mValueColumnEx.Selected = false;
         this.mValueColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mValueColumnEx.TagEx = null;

         resources.ApplyResources(this.mValueColumnEx, "mValueColumnEx");

         this.mValueColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mValueColumnEx.TextEx = "";
         this.mValueColumnEx.TextWrap = true;
         this.mValueColumnEx.ToolTip = null;
         this.mValueColumnEx.TransparentColor = Color.Empty;
         this.mValueColumnEx.ValidateValue = false;
         this.mValueColumnEx.WidthEx = 200;

         this.CanSelectColumn = false;
         this.CanSelectSubItem = false;
         this.CanShowHeaderContextMenu = false;
         this.ChangeSelectionOnRightClick = false;
         this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.mOptionsColumnEx,
                this.mValueColumnEx});
         this.ColumnsEx.Add(this.mOptionsColumnEx);
         this.ColumnsEx.Add(this.mValueColumnEx);
         this.EnableDrag = false;
         this.EnableRename = false;
         this.HeaderControlHeight = 0;
         this.HeaderControlIntegral = -2;
         this.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.InitialExpandState = false;
         this.TopLevelContextMenu = false;
         this.UseCompatibleStateImageBehavior = false;

         this.ResumeLayout(false);
      }
   }
}
