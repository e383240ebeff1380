/*
 * Builds a details list with two columns, an image-style action column and a right-aligned time
 * column, and ties it to a cluster compute resource context. A virtual hook creates the list, the
 * designer method then sets it up and adds the columns, and the filter setup runs last over those
 * columns. A subclass can swap in its own list type through the hook.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using EvteTo.CustomControls;
using VpxClientCommon;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.Migration
{
   /// <summary>
   /// Lists the migration history of a cluster compute resource. The storage subclass reuses this
   /// layout with its own list type and resources.
   /// </summary>
   public class MigrationHistoryView : ViewData
   {
      /// <summary>
      /// Only the virtual hook assigns this field; the designer code never creates it, so its type
      /// depends on the hook.
      /// </summary>
      protected MigrationHistoryList mMigrationHistoryList;
      protected ColumnHeaderEx columnAction;
      protected ColumnHeaderEx columnTime;
      #region Constructor

      /// <summary>
      /// Order matters. The list must exist before InitializeComponent sets its properties. The
      /// filter setup must come after, because the designer code creates the columns and resets
      /// DefaultFilterColumns to null and CacheFilteredItems to false.
      /// </summary>
      public MigrationHistoryView()
      {
         CreateMigrationHistoryList();

         InitializeComponent();

         InitializeMigrationHistroyList();
      }

      #endregion

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Each read builds a new spec naming only the cluster compute resource type.
            DynamicPropertySpecImpl spec =
                new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.ClusterComputeResource));
            return spec;
         }
      }
      #region Destructor

      /// <summary>
      /// Disposes only this class's private container; a derived class disposes its own.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      /// <summary>
      /// Called from the base constructor before InitializeComponent, so an override runs before
      /// the derived constructor body and should only assign the list.
      /// </summary>
      protected virtual void CreateMigrationHistoryList()
      {
         mMigrationHistoryList = new MigrationHistoryList();
      }
      #endregion
      #region general functions

      private void InitializeMigrationHistroyList()
      {
         ColumnHeaderCollection defaultFilterColumns =
            new ColumnHeaderCollection();
         defaultFilterColumns.Add(columnAction);
         defaultFilterColumns.Add(columnTime);
         // Both columns are filter defaults, so filtering covers the action and the time.
         mMigrationHistoryList.DefaultFilterColumns = defaultFilterColumns;
         mMigrationHistoryList.DefaultShowFiltering = true;
         mMigrationHistoryList.CacheFilteredItems = true;

         // This call comes after the filter properties so that the control is built with them
         // already set.
         CreateFilterControl(mMigrationHistoryList);

         // Seven icons are appended one after another to the action column, whose ColumnStyle is
         // Image.
         columnAction.AddColumnImage(Resource.GetImage("icons/DRSMigrations/virtualMachine"));
         columnAction.AddColumnImage(Resource.GetImage("icons/DRSMigrations/PowerOn"));
         columnAction.AddColumnImage(Resource.GetImage("icons/DRSMigrations/shutDown"));
         columnAction.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         columnAction.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         columnAction.AddColumnImage(Resource.GetImage("datastoreBrowser/vmdisk"));
         columnAction.AddColumnImage(Resource.GetImage("datastoreBrowser/vmconfig"));
      }
      #endregion
      #region Windows Forms Designer generated code

      /// <summary>
      /// This container is created in InitializeComponent and released in Dispose.
      /// </summary>
      private Container components = null;

      /// <summary>
      /// Every line that touches mMigrationHistoryList dereferences it, so this throws if the hook
      /// left the field null.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources =
             new System.ComponentModel.ComponentResourceManager(typeof(MigrationHistoryView));
         this.columnAction = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnTime = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();

         this.mMigrationHistoryList.AntiAliasedText = false;
         this.mMigrationHistoryList.ApplyMultiSelectionChanges = false;
         this.mMigrationHistoryList.AutoResizeVertical = false;
         this.mMigrationHistoryList.AutoSize = false;
         this.mMigrationHistoryList.AutoSizeLastCol = false;
         this.mMigrationHistoryList.BackColor = System.Drawing.Color.White;
         this.mMigrationHistoryList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mMigrationHistoryList.CacheFilteredItems = false;
         this.mMigrationHistoryList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mMigrationHistoryList.CenterDraw = true;
         this.mMigrationHistoryList.ChangeSelectionOnRightClick = true;
         this.mMigrationHistoryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnAction,
            this.columnTime});
         this.mMigrationHistoryList.ColumnsEx.Add(this.columnAction);
         this.mMigrationHistoryList.ColumnsEx.Add(this.columnTime);
         this.mMigrationHistoryList.DefaultFilterColumns = null;
         this.mMigrationHistoryList.DefaultImageColumn = 0;
         this.mMigrationHistoryList.DefaultImageColumnIndex = -1;
         this.mMigrationHistoryList.DefaultInlineEditColumnIndex = -1;
         this.mMigrationHistoryList.DefaultShowFiltering = true;
         this.mMigrationHistoryList.DesignProp = true;
         this.mMigrationHistoryList.DisplayMessage = "";
         resources.ApplyResources(this.mMigrationHistoryList, "mMigrationHistoryList");
         this.mMigrationHistoryList.DoubleBuffer = true;
         this.mMigrationHistoryList.DrawGrid = false;
         this.mMigrationHistoryList.EnableContextMenu = true;
         this.mMigrationHistoryList.EnableDelete = false;
         this.mMigrationHistoryList.EnableDrag = true;
         this.mMigrationHistoryList.EnableRename = true;
         this.mMigrationHistoryList.EnableSetRedraw = true;
         this.mMigrationHistoryList.EnableShowInView = false;
         this.mMigrationHistoryList.EnableShowInViewColor = false;
         this.mMigrationHistoryList.EnableSubitemSelection = false;
         this.mMigrationHistoryList.EndDrag = false;
         this.mMigrationHistoryList.EndTrack = false;
         this.mMigrationHistoryList.EscapeEdit = false;
         this.mMigrationHistoryList.Filtered = false;
         this.mMigrationHistoryList.FullRowSelect = true;
         this.mMigrationHistoryList.HasEmbeddedControls = false;
         this.mMigrationHistoryList.HeaderColumnsWidthProp = "";
         this.mMigrationHistoryList.HeaderControlHeight = 17;
         this.mMigrationHistoryList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Plain;
         this.mMigrationHistoryList.InitialExpandState = true;
         this.mMigrationHistoryList.InsertItems = false;
         this.mMigrationHistoryList.IntegralHeight = false;
         this.mMigrationHistoryList.ItemHeight = 17;
         this.mMigrationHistoryList.Loading = false;
         this.mMigrationHistoryList.MaxLengthInlineEditing = 80;
         this.mMigrationHistoryList.Name = "mMigrationHistoryList";
         this.mMigrationHistoryList.Owner = null;
         this.mMigrationHistoryList.Path = "";
         this.mMigrationHistoryList.RawUpdatesListeners = null;
         this.mMigrationHistoryList.RemovingItems = false;
         this.mMigrationHistoryList.SavePropWhenDestroyed = false;
         this.mMigrationHistoryList.SavePropWhenModified = true;
         this.mMigrationHistoryList.ShowLines = true;
         this.mMigrationHistoryList.SortedColumnProp = "";
         this.mMigrationHistoryList.SubitemSelectionIndex = -1;
         this.mMigrationHistoryList.UseCompatibleStateImageBehavior = false;
         this.mMigrationHistoryList.UseHeaderFont = true;
         this.mMigrationHistoryList.UseInitialExpandState = true;
         this.mMigrationHistoryList.View = System.Windows.Forms.View.Details;
         this.mMigrationHistoryList.VimContext = null;
         // 
         // columnAction
         // 
         this.columnAction.AllowDuplicateText = true;
         this.columnAction.AntiAliasedText = false;
         this.columnAction.CanCollapseExpand = false;
         this.columnAction.CanDrag = true;
         this.columnAction.CanEdit = false;
         this.columnAction.CanResize = true;
         this.columnAction.CanSort = true;
         this.columnAction.CheckBoxImage = null;
         this.columnAction.CheckBoxImageCount = 5;
         this.columnAction.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Checked;
         this.columnAction.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnAction.CollapseExpandImage = null;
         this.columnAction.CollapseExpandImageCount = 2;
         this.columnAction.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnAction.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("columnAction.ColumnImage")));
         this.columnAction.ColumnImageCount = 1;
         this.columnAction.ColumnImageCountEx = 1;
         this.columnAction.ColumnImageEx = null;
         this.columnAction.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.columnAction.Custom = false;
         this.columnAction.Disabled = false;
         this.columnAction.HasCheckBox = false;
         this.columnAction.HasMultiLineText = false;
         this.columnAction.HasRadioButton = false;
         this.columnAction.HdrColumnImageCount = 1;
         this.columnAction.HdrImageIndex = 0;
         this.columnAction.HeaderImage = null;
         this.columnAction.Hidden = false;
         this.columnAction.ImageOffset = 4;
         this.columnAction.IntegralHeight = false;
         this.columnAction.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnAction.LinkColor = System.Drawing.Color.Blue;
         this.columnAction.LinkLabel = false;
         this.columnAction.RadioButtonImage = null;
         this.columnAction.RadioButtonImageCount = 4;
         this.columnAction.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnAction.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnAction, "columnAction");
         this.columnAction.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.columnAction.TransparentColor = System.Drawing.Color.Empty;
         this.columnAction.ValidateValue = false;
         this.columnAction.Width = 390;
         this.columnAction.WidthEx = 390;
         // 
         // columnTime
         // 
         this.columnTime.AllowDuplicateText = true;
         this.columnTime.AntiAliasedText = false;
         this.columnTime.CanCollapseExpand = false;
         this.columnTime.CanDrag = true;
         this.columnTime.CanEdit = false;
         this.columnTime.CanResize = true;
         this.columnTime.CanSort = true;
         this.columnTime.CheckBoxImage = null;
         this.columnTime.CheckBoxImageCount = 5;
         this.columnTime.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Checked;
         this.columnTime.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnTime.CollapseExpandImage = null;
         this.columnTime.CollapseExpandImageCount = 2;
         this.columnTime.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnTime.ColumnImage = null;
         this.columnTime.ColumnImageCount = 1;
         this.columnTime.ColumnImageCountEx = 1;
         this.columnTime.ColumnImageEx = null;
         this.columnTime.ColumnStyle = EvteTo.CustomControls.ColumnStyle.RightAligned;
         this.columnTime.Custom = false;
         this.columnTime.Disabled = false;
         this.columnTime.HasCheckBox = false;
         this.columnTime.HasMultiLineText = false;
         this.columnTime.HasRadioButton = false;
         this.columnTime.HdrColumnImageCount = 1;
         this.columnTime.HdrImageIndex = 0;
         this.columnTime.HeaderImage = null;
         this.columnTime.Hidden = false;
         this.columnTime.ImageOffset = 4;
         this.columnTime.IntegralHeight = false;
         this.columnTime.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnTime.LinkColor = System.Drawing.Color.Blue;
         this.columnTime.LinkLabel = false;
         this.columnTime.RadioButtonImage = null;
         this.columnTime.RadioButtonImageCount = 4;
         this.columnTime.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnTime.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnTime, "columnTime");
         this.columnTime.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.columnTime.TransparentColor = System.Drawing.Color.Empty;
         this.columnTime.ValidateValue = false;
         this.columnTime.Width = 150;
         this.columnTime.WidthEx = 150;

         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mMigrationHistoryList);
         this.Name = "MigrationHistoryView";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }
      #endregion

   }
}
