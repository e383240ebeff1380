/*
 * A panel that shows a per-VM list with a virtual machine column and an automation level column,
 * and hands that list to its caller. The constructor builds the controls first, then sets the
 * localized header text and images, and only then creates the filter control for the list. In the
 * designer setup, only the level column can be edited (through a combo box, also across a
 * multi-selection), while the VM column is read-only.
 */
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon;
namespace VpxClient.Cluster.ClusterProperties.DRS
{
   class DrsPerVmVewData : ViewData
   {
      private ListViewExDrs mListViewEx;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExVm;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExLevel;
      private System.ComponentModel.IContainer components;

      public DrsPerVmVewData()
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();

         mColumnHeaderExLevel.Text             = Resource.GetString("DRS.DrsPerVmVewData.AutomationLevel");
         mColumnHeaderExVm.Text                = Resource.GetString("DRS.DrsPerVmVewData.VirtualMachine");

         mColumnHeaderExVm.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
         mColumnHeaderExVm.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         mColumnHeaderExVm.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         // The designer set this to 1; it is raised to 3 here to match the three images just
         // added.
         mColumnHeaderExVm.ColumnImageCount = 3;
         
         // This must come after InitializeComponent, because mListViewEx is created there. It must
         // also come before the next line, which reads FilterControl.
         base.CreateFilterControl(mListViewEx);

         FilterControl.CanHide = false;
      }

      /// <summary>
      /// Returns the hosted list view itself, so callers fill and read its rows directly.
      /// </summary>
      public ListViewExDrs GetListViewData() { return mListViewEx; }

      #region Component Designer generated code
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
		
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrsPerVmVewData));
         this.mListViewEx = new VpxClient.Cluster.ClusterProperties.DRS.ListViewExDrs();
         this.mColumnHeaderExVm = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderExLevel = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mListViewEx
         // 
         resources.ApplyResources(this.mListViewEx, "mListViewEx");
         this.mListViewEx.AntiAliasedText = false;
         this.mListViewEx.ApplyMultiSelectionChanges = false;
         this.mListViewEx.AutoResizeVertical = false;
         this.mListViewEx.AutoSizeLastCol = false;
         this.mListViewEx.BackColor = System.Drawing.Color.White;
         this.mListViewEx.CacheFilteredItems = true;
         this.mListViewEx.CanShowHeaderContextMenu = true;
         this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewEx.CenterDraw = true;
         this.mListViewEx.ChangeSelectionOnRightClick = true;
         this.mListViewEx.CollapseExpandColumn = null;
         this.mListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderExVm,
            this.mColumnHeaderExLevel});
         this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExVm);
         this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExLevel);
         this.mListViewEx.ComboBoxAutoSuggest = false;
         this.mListViewEx.Content = this.mListViewEx;
         this.mListViewEx.DefaultFilterColumns = null;
         this.mListViewEx.DefaultImageColumn = 0;
         this.mListViewEx.DefaultImageColumnIndex = -1;
         this.mListViewEx.DefaultInlineEditColumnIndex = -1;
         this.mListViewEx.DefaultShowFiltering = true;
         this.mListViewEx.DesignProp = true;
         this.mListViewEx.DisplayMessage = "";
         this.mListViewEx.DoubleBuffer = true;
         this.mListViewEx.DrawGrid = false;
         this.mListViewEx.EnableContextMenu = false;
         this.mListViewEx.EnableDelete = false;
         this.mListViewEx.EnableDrag = true;
         this.mListViewEx.EnableRename = true;
         this.mListViewEx.EnableSetRedraw = true;
         this.mListViewEx.EnableShowInView = false;
         this.mListViewEx.EnableShowInViewColor = false;
         this.mListViewEx.EnableSubitemSelection = true;
         this.mListViewEx.EndDrag = false;
         this.mListViewEx.EndTrack = false;
         this.mListViewEx.EscapeEdit = false;
         this.mListViewEx.Filtered = true;
         this.mListViewEx.FullRowSelect = true;
         this.mListViewEx.HasEmbeddedControls = false;
         this.mListViewEx.HasFilterControl = false;
         this.mListViewEx.HeaderColumnsWidthProp = "";
         this.mListViewEx.HeaderControlHeight = 17;
         this.mListViewEx.HeaderControlIntegral = 1;
         this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.TextImage;
         this.mListViewEx.InitialExpandState = true;
         this.mListViewEx.InsertItems = false;
         this.mListViewEx.IntegralHeight = false;
         this.mListViewEx.ItemHeight = 17;
         this.mListViewEx.Loading = false;
         this.mListViewEx.MatrixView = false;
         this.mListViewEx.MaxLengthInlineEditing = 80;
         this.mListViewEx.Name = "mListViewEx";
         this.mListViewEx.Owner = null;
         this.mListViewEx.Path = "";
         this.mListViewEx.PropagateCheckboxStates = true;
         this.mListViewEx.RawUpdatesListeners = null;
         this.mListViewEx.RemoveSelectionOnClick = true;
         this.mListViewEx.RemovingItems = false;
         this.mListViewEx.SavePropWhenDestroyed = false;
         this.mListViewEx.SavePropWhenModified = true;
         this.mListViewEx.ShowLines = false;
         this.mListViewEx.SortedColumnProp = "";
         this.mListViewEx.SubitemSelectionIndex = -1;
         this.mListViewEx.UseCompatibleStateImageBehavior = false;
         this.mListViewEx.UseHeaderFont = true;
         this.mListViewEx.UseInitialExpandState = true;
         this.mListViewEx.View = System.Windows.Forms.View.Details;
         this.mListViewEx.VimContext = null;
         // 
         // mColumnHeaderExVm
         // 
         this.mColumnHeaderExVm.AllowDuplicateText = true;
         this.mColumnHeaderExVm.AntiAliasedText = false;
         this.mColumnHeaderExVm.CanCollapseExpand = false;
         this.mColumnHeaderExVm.CanDrag = true;
         this.mColumnHeaderExVm.CanEdit = false;
         this.mColumnHeaderExVm.CanEditMultiSelect = false;
         this.mColumnHeaderExVm.CanResize = true;
         this.mColumnHeaderExVm.CanSort = true;
         this.mColumnHeaderExVm.CheckBoxImage = null;
         this.mColumnHeaderExVm.CheckBoxImageCount = 5;
         this.mColumnHeaderExVm.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NonTristate;
         this.mColumnHeaderExVm.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExVm.CollapseExpandImage = null;
         this.mColumnHeaderExVm.CollapseExpandImageCount = 2;
         this.mColumnHeaderExVm.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExVm.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.TextImage;
         this.mColumnHeaderExVm.ColumnImage = null;
         this.mColumnHeaderExVm.ColumnImageCount = 1;
         this.mColumnHeaderExVm.ColumnImageCountEx = 1;
         this.mColumnHeaderExVm.ColumnImageEx = null;
         this.mColumnHeaderExVm.ColumnStyle = EvteTo.CustomControls.ColumnStyle.NoResizeCol;
         this.mColumnHeaderExVm.Custom = false;
         this.mColumnHeaderExVm.Disabled = false;
         this.mColumnHeaderExVm.HasCheckBox = false;
         this.mColumnHeaderExVm.HasMultiLineText = false;
         this.mColumnHeaderExVm.HasRadioButton = false;
         this.mColumnHeaderExVm.HdrColumnImageCount = 1;
         this.mColumnHeaderExVm.HdrImageIndex = 0;
         this.mColumnHeaderExVm.HeaderImage = null;
         this.mColumnHeaderExVm.Hidden = false;
         this.mColumnHeaderExVm.ImageOffset = 4;
         this.mColumnHeaderExVm.IntegralHeight = false;
         this.mColumnHeaderExVm.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderExVm.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExVm.LinkLabel = false;
         this.mColumnHeaderExVm.RadioButtonImage = null;
         this.mColumnHeaderExVm.RadioButtonImageCount = 4;
         this.mColumnHeaderExVm.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExVm.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExVm.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderExVm, "mColumnHeaderExVm");
         this.mColumnHeaderExVm.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.mColumnHeaderExVm.TextEx = "";
         this.mColumnHeaderExVm.ToolTip = null;
         this.mColumnHeaderExVm.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExVm.ValidateValue = false;
         this.mColumnHeaderExVm.WidthEx = 190;
         // 
         // mColumnHeaderExLevel
         // 
         this.mColumnHeaderExLevel.AllowDuplicateText = true;
         this.mColumnHeaderExLevel.AntiAliasedText = false;
         this.mColumnHeaderExLevel.CanCollapseExpand = false;
         this.mColumnHeaderExLevel.CanDrag = true;
         this.mColumnHeaderExLevel.CanEdit = true;
         this.mColumnHeaderExLevel.CanEditMultiSelect = true;
         this.mColumnHeaderExLevel.CanResize = true;
         this.mColumnHeaderExLevel.CanSort = true;
         this.mColumnHeaderExLevel.CheckBoxImage = null;
         this.mColumnHeaderExLevel.CheckBoxImageCount = 5;
         this.mColumnHeaderExLevel.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NonTristate;
         this.mColumnHeaderExLevel.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExLevel.CollapseExpandImage = null;
         this.mColumnHeaderExLevel.CollapseExpandImageCount = 2;
         this.mColumnHeaderExLevel.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExLevel.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.TextImage;
         this.mColumnHeaderExLevel.ColumnImage = null;
         this.mColumnHeaderExLevel.ColumnImageCount = 1;
         this.mColumnHeaderExLevel.ColumnImageCountEx = 1;
         this.mColumnHeaderExLevel.ColumnImageEx = null;
         this.mColumnHeaderExLevel.ColumnStyle = EvteTo.CustomControls.ColumnStyle.NoResizeCol;
         this.mColumnHeaderExLevel.Custom = false;
         this.mColumnHeaderExLevel.Disabled = false;
         this.mColumnHeaderExLevel.HasCheckBox = false;
         this.mColumnHeaderExLevel.HasMultiLineText = false;
         this.mColumnHeaderExLevel.HasRadioButton = false;
         this.mColumnHeaderExLevel.HdrColumnImageCount = 1;
         this.mColumnHeaderExLevel.HdrImageIndex = 0;
         this.mColumnHeaderExLevel.HeaderImage = null;
         this.mColumnHeaderExLevel.Hidden = false;
         this.mColumnHeaderExLevel.ImageOffset = 4;
         this.mColumnHeaderExLevel.IntegralHeight = false;
         this.mColumnHeaderExLevel.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderExLevel.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExLevel.LinkLabel = false;
         this.mColumnHeaderExLevel.RadioButtonImage = null;
         this.mColumnHeaderExLevel.RadioButtonImageCount = 4;
         this.mColumnHeaderExLevel.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExLevel.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExLevel.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderExLevel, "mColumnHeaderExLevel");
         this.mColumnHeaderExLevel.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mColumnHeaderExLevel.TextEx = "";
         this.mColumnHeaderExLevel.ToolTip = null;
         this.mColumnHeaderExLevel.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExLevel.ValidateValue = false;
         this.mColumnHeaderExLevel.WidthEx = 142;
         // 
         // DrsPerVmVewData
         // 
         this.Controls.Add(this.mListViewEx);
         resources.ApplyResources(this, "$this");
         this.Name = "DrsPerVmVewData";
         this.ResumeLayout(false);

		}
		#endregion
   }
}
