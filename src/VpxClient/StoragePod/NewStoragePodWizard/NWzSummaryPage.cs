/*
 * Shows a summary list that the owning wizard fills in, next to a warning panel with an icon. The
 * constructor that takes the wizard keeps it as a NewPodWizard, sets the page's title, subtitle,
 * table-of-contents entry and help context, loads icons into the list columns and hides the
 * warning. On each activation the page asks the wizard to fill the list, moves focus, and shows
 * the warning only when the wizard's IoCompatible flag is false.
 */
using System;
using VpxClient.Common.Localization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VpxClient.StoragePod.NewStoragePodWizard
{
    public class NWzSummaryPage : VpxClientCommon.WizardFramework.TocWzPage
    {
        /// <summary>
        /// Set only by the constructor that takes the wizard; OnActivate dereferences it, so pages
        /// built with the parameterless constructor must not be activated.
        /// </summary>
        private NewPodWizard mParent;

        private System.ComponentModel.IContainer components;
		private EvteTo.CustomControls.ListViewEx mSummaryList;
		private System.Windows.Forms.Label staticSummary;
		private EvteTo.CustomControls.ColumnHeaderEx mOptionsColumnEx;
		private EvteTo.CustomControls.ColumnHeaderEx mValueColumnEx1;
		private EvteTo.CustomControls.ColumnHeaderEx mValueColumnEx2;
		private EvteTo.CustomControls.ColumnHeaderEx mValueColumnEx3;
		private System.Windows.Forms.Panel mWarningIoPanel;
		private System.Windows.Forms.Label mWarningIoLabel;
		private System.Windows.Forms.PictureBox mWarningIoPictureBox;

        /// <summary>
        /// Builds the controls only: no icons, titles or wizard are set.
        /// </summary>
        public NWzSummaryPage()
        {
            InitializeComponent();
        }

        public NWzSummaryPage(VpxClientCommon.WizardFramework.TocWizard parent)
            : base(parent)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the column headers it adds images to are
            // created there.
            InitializeImages();
            // The cast throws InvalidCastException if the wizard is not a NewPodWizard.
            mParent = (NewPodWizard)parent;

            mGroupDepth = 0;
            mTitle = Resource.GetString("NewPodWizard.Summary.Title");
            mSubtitle = Resource.GetString("NewPodWizard.Summary.SubTitle");
            mTocEntry = Resource.GetString("NewPodWizard.Summary.TOCentry");

            mSummaryOption = string.Empty;
            mWarningIoPictureBox.Image = Resource.GetImage("icons/warning");
            // Hidden until OnActivate can read the wizard's compatibility flag.
            mWarningIoPanel.Visible = false;

            mPageContextID = "IDH_POD_END";
        }

        /// <summary>
        /// Adds three icons to the options column and the same two status icons to each value
        /// column, in a fixed order.
        /// </summary>
        private void InitializeImages()
        {
            mOptionsColumnEx.AddColumnImage(Resource.GetImage("icons/host"));
            mOptionsColumnEx.AddColumnImage(Resource.GetImage("icons/compute-resource"));
            mOptionsColumnEx.AddColumnImage(Resource.GetImage("icons/datastore"));

            mValueColumnEx1.AddColumnImage(Resource.GetImage("icons/status-green"));
            mValueColumnEx1.AddColumnImage(Resource.GetImage("icons/status-yellow"));
            mValueColumnEx2.AddColumnImage(Resource.GetImage("icons/status-green"));
            mValueColumnEx2.AddColumnImage(Resource.GetImage("icons/status-yellow"));
            mValueColumnEx3.AddColumnImage(Resource.GetImage("icons/status-green"));
            mValueColumnEx3.AddColumnImage(Resource.GetImage("icons/status-yellow"));
        }

        /// <summary>
        /// Runs on every activation, so the list contents and warning visibility reflect the
        /// wizard's state at that moment.
        /// </summary>
        public override void OnActivate()
        {
            mParent.AccumulateSummary(mSummaryList);
            mParent.FocusNext();
            mWarningIoPanel.Visible = !mParent.IoCompatible;
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is created only in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Designer-generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzSummaryPage));
			this.mSummaryList = new EvteTo.CustomControls.ListViewEx();
			this.mOptionsColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mValueColumnEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mValueColumnEx2 = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mValueColumnEx3 = new EvteTo.CustomControls.ColumnHeaderEx();
			this.staticSummary = new System.Windows.Forms.Label();
			this.mWarningIoPanel = new System.Windows.Forms.Panel();
			this.mWarningIoLabel = new System.Windows.Forms.Label();
			this.mWarningIoPictureBox = new System.Windows.Forms.PictureBox();
			this.mWarningIoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mWarningIoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mSummaryList
			// 
			this.mSummaryList.AllowColumnReorder = true;
			this.mSummaryList.AlwaysFireBeforeAfterSelectEvent = false;
			resources.ApplyResources(this.mSummaryList, "mSummaryList");
			this.mSummaryList.AntiAliasedText = false;
			this.mSummaryList.ApplyMultiSelectionChanges = false;
			this.mSummaryList.AutoResizeVertical = false;
			this.mSummaryList.AutoSizeColumn = false;
			this.mSummaryList.AutoSizeLastCol = false;
			this.mSummaryList.CacheFilteredItems = false;
			this.mSummaryList.CanSelectColumn = false;
			this.mSummaryList.CanSelectSubItem = false;
			this.mSummaryList.CanShowHeaderContextMenu = false;
			this.mSummaryList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mSummaryList.CenterDraw = true;
			this.mSummaryList.ChangeSelectionOnRightClick = false;
			this.mSummaryList.CollapseExpandColumn = null;
			this.mSummaryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mOptionsColumnEx,
            this.mValueColumnEx1,
            this.mValueColumnEx2,
            this.mValueColumnEx3});
			this.mSummaryList.ColumnsEx.Add(this.mOptionsColumnEx);
			this.mSummaryList.ColumnsEx.Add(this.mValueColumnEx1);
			this.mSummaryList.ColumnsEx.Add(this.mValueColumnEx2);
			this.mSummaryList.ColumnsEx.Add(this.mValueColumnEx3);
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
			this.mSummaryList.EnableClipboardCopying = false;
			this.mSummaryList.EnableContextMenu = false;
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
			this.mSummaryList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ActiveColor;
			this.mSummaryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.mSummaryList.InitialExpandState = false;
			this.mSummaryList.InsertItems = false;
			this.mSummaryList.IntegralHeight = false;
			this.mSummaryList.ItemHeight = 17;
			this.mSummaryList.Loading = false;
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
			// 
			// mOptionsColumnEx
			// 
			this.mOptionsColumnEx.AllowDuplicateText = true;
			this.mOptionsColumnEx.AntiAliasedText = false;
			this.mOptionsColumnEx.CanCollapseExpand = false;
			this.mOptionsColumnEx.CanDisposeFont = true;
			this.mOptionsColumnEx.CanDrag = true;
			this.mOptionsColumnEx.CanEdit = false;
			this.mOptionsColumnEx.CanEditMultiSelect = false;
			this.mOptionsColumnEx.CanResize = false;
			this.mOptionsColumnEx.CanShowHide = false;
			this.mOptionsColumnEx.CanSort = false;
			this.mOptionsColumnEx.CheckBoxImage = null;
			this.mOptionsColumnEx.CheckBoxImageCount = 5;
			this.mOptionsColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
			this.mOptionsColumnEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mOptionsColumnEx.CollapseExpandImage = null;
			this.mOptionsColumnEx.CollapseExpandImageCount = 2;
			this.mOptionsColumnEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mOptionsColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ActiveColor;
			this.mOptionsColumnEx.ColumnImage = null;
			this.mOptionsColumnEx.ColumnImageCount = 1;
			this.mOptionsColumnEx.ColumnImageCountEx = 1;
			this.mOptionsColumnEx.ColumnImageEx = null;
			this.mOptionsColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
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
			this.mOptionsColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mOptionsColumnEx.LinkColor = System.Drawing.Color.Blue;
			this.mOptionsColumnEx.LinkLabel = false;
			this.mOptionsColumnEx.RadioButtonImage = null;
			this.mOptionsColumnEx.RadioButtonImageCount = 6;
			this.mOptionsColumnEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mOptionsColumnEx.Selected = false;
			this.mOptionsColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mOptionsColumnEx.TagEx = null;
			resources.ApplyResources(this.mOptionsColumnEx, "mOptionsColumnEx");
			this.mOptionsColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
			this.mOptionsColumnEx.TextEx = "";
			this.mOptionsColumnEx.TextWrap = false;
			this.mOptionsColumnEx.ToolTip = null;
			this.mOptionsColumnEx.TransparentColor = System.Drawing.Color.Empty;
			this.mOptionsColumnEx.ValidateValue = false;
			this.mOptionsColumnEx.WidthEx = 185;
			// 
			// mValueColumnEx1
			// 
			this.mValueColumnEx1.AllowDuplicateText = true;
			this.mValueColumnEx1.AntiAliasedText = false;
			this.mValueColumnEx1.CanCollapseExpand = false;
			this.mValueColumnEx1.CanDisposeFont = true;
			this.mValueColumnEx1.CanDrag = true;
			this.mValueColumnEx1.CanEdit = false;
			this.mValueColumnEx1.CanEditMultiSelect = false;
			this.mValueColumnEx1.CanResize = true;
			this.mValueColumnEx1.CanShowHide = true;
			this.mValueColumnEx1.CanSort = true;
			this.mValueColumnEx1.CheckBoxImage = null;
			this.mValueColumnEx1.CheckBoxImageCount = 5;
			this.mValueColumnEx1.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
			this.mValueColumnEx1.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx1.CollapseExpandImage = null;
			this.mValueColumnEx1.CollapseExpandImageCount = 2;
			this.mValueColumnEx1.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx1.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ActiveColor;
			this.mValueColumnEx1.ColumnImage = null;
			this.mValueColumnEx1.ColumnImageCount = 1;
			this.mValueColumnEx1.ColumnImageCountEx = 1;
			this.mValueColumnEx1.ColumnImageEx = null;
			this.mValueColumnEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
			this.mValueColumnEx1.Custom = false;
			this.mValueColumnEx1.Disabled = false;
			this.mValueColumnEx1.HasCheckBox = false;
			this.mValueColumnEx1.HasMultiLineText = false;
			this.mValueColumnEx1.HasRadioButton = false;
			this.mValueColumnEx1.HdrColumnImageCount = 1;
			this.mValueColumnEx1.HdrImageIndex = 0;
			this.mValueColumnEx1.HeaderImage = null;
			this.mValueColumnEx1.Hidden = false;
			this.mValueColumnEx1.ImageOffset = 4;
			this.mValueColumnEx1.IntegralHeight = false;
			this.mValueColumnEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mValueColumnEx1.LinkColor = System.Drawing.Color.Blue;
			this.mValueColumnEx1.LinkLabel = false;
			this.mValueColumnEx1.RadioButtonImage = null;
			this.mValueColumnEx1.RadioButtonImageCount = 6;
			this.mValueColumnEx1.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx1.Selected = false;
			this.mValueColumnEx1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mValueColumnEx1.TagEx = null;
			resources.ApplyResources(this.mValueColumnEx1, "mValueColumnEx1");
			this.mValueColumnEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
			this.mValueColumnEx1.TextEx = "";
			this.mValueColumnEx1.TextWrap = true;
			this.mValueColumnEx1.ToolTip = null;
			this.mValueColumnEx1.TransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx1.ValidateValue = false;
			this.mValueColumnEx1.WidthEx = 200;
			// 
			// mValueColumnEx2
			// 
			this.mValueColumnEx2.AllowDuplicateText = true;
			this.mValueColumnEx2.AntiAliasedText = false;
			this.mValueColumnEx2.CanCollapseExpand = false;
			this.mValueColumnEx2.CanDisposeFont = true;
			this.mValueColumnEx2.CanDrag = true;
			this.mValueColumnEx2.CanEdit = false;
			this.mValueColumnEx2.CanEditMultiSelect = false;
			this.mValueColumnEx2.CanResize = true;
			this.mValueColumnEx2.CanShowHide = true;
			this.mValueColumnEx2.CanSort = true;
			this.mValueColumnEx2.CheckBoxImage = null;
			this.mValueColumnEx2.CheckBoxImageCount = 5;
			this.mValueColumnEx2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
			this.mValueColumnEx2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx2.CollapseExpandImage = null;
			this.mValueColumnEx2.CollapseExpandImageCount = 2;
			this.mValueColumnEx2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ActiveColor;
			this.mValueColumnEx2.ColumnImage = null;
			this.mValueColumnEx2.ColumnImageCount = 1;
			this.mValueColumnEx2.ColumnImageCountEx = 1;
			this.mValueColumnEx2.ColumnImageEx = null;
			this.mValueColumnEx2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
			this.mValueColumnEx2.Custom = false;
			this.mValueColumnEx2.Disabled = false;
			this.mValueColumnEx2.HasCheckBox = false;
			this.mValueColumnEx2.HasMultiLineText = false;
			this.mValueColumnEx2.HasRadioButton = false;
			this.mValueColumnEx2.HdrColumnImageCount = 1;
			this.mValueColumnEx2.HdrImageIndex = 0;
			this.mValueColumnEx2.HeaderImage = null;
			this.mValueColumnEx2.Hidden = false;
			this.mValueColumnEx2.ImageOffset = 4;
			this.mValueColumnEx2.IntegralHeight = false;
			this.mValueColumnEx2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mValueColumnEx2.LinkColor = System.Drawing.Color.Blue;
			this.mValueColumnEx2.LinkLabel = false;
			this.mValueColumnEx2.RadioButtonImage = null;
			this.mValueColumnEx2.RadioButtonImageCount = 6;
			this.mValueColumnEx2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx2.Selected = false;
			this.mValueColumnEx2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mValueColumnEx2.TagEx = null;
			resources.ApplyResources(this.mValueColumnEx2, "mValueColumnEx2");
			this.mValueColumnEx2.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
			this.mValueColumnEx2.TextEx = "";
			this.mValueColumnEx2.TextWrap = false;
			this.mValueColumnEx2.ToolTip = null;
			this.mValueColumnEx2.TransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx2.ValidateValue = false;
			this.mValueColumnEx2.WidthEx = 90;
			// 
			// mValueColumnEx3
			// 
			this.mValueColumnEx3.AllowDuplicateText = true;
			this.mValueColumnEx3.AntiAliasedText = false;
			this.mValueColumnEx3.CanCollapseExpand = false;
			this.mValueColumnEx3.CanDisposeFont = true;
			this.mValueColumnEx3.CanDrag = true;
			this.mValueColumnEx3.CanEdit = false;
			this.mValueColumnEx3.CanEditMultiSelect = false;
			this.mValueColumnEx3.CanResize = true;
			this.mValueColumnEx3.CanShowHide = true;
			this.mValueColumnEx3.CanSort = true;
			this.mValueColumnEx3.CheckBoxImage = null;
			this.mValueColumnEx3.CheckBoxImageCount = 5;
			this.mValueColumnEx3.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
			this.mValueColumnEx3.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx3.CollapseExpandImage = null;
			this.mValueColumnEx3.CollapseExpandImageCount = 2;
			this.mValueColumnEx3.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx3.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ActiveColor;
			this.mValueColumnEx3.ColumnImage = null;
			this.mValueColumnEx3.ColumnImageCount = 1;
			this.mValueColumnEx3.ColumnImageCountEx = 1;
			this.mValueColumnEx3.ColumnImageEx = null;
			this.mValueColumnEx3.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
			this.mValueColumnEx3.Custom = false;
			this.mValueColumnEx3.Disabled = false;
			this.mValueColumnEx3.HasCheckBox = false;
			this.mValueColumnEx3.HasMultiLineText = false;
			this.mValueColumnEx3.HasRadioButton = false;
			this.mValueColumnEx3.HdrColumnImageCount = 1;
			this.mValueColumnEx3.HdrImageIndex = 0;
			this.mValueColumnEx3.HeaderImage = null;
			this.mValueColumnEx3.Hidden = false;
			this.mValueColumnEx3.ImageOffset = 4;
			this.mValueColumnEx3.IntegralHeight = false;
			this.mValueColumnEx3.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mValueColumnEx3.LinkColor = System.Drawing.Color.Blue;
			this.mValueColumnEx3.LinkLabel = false;
			this.mValueColumnEx3.RadioButtonImage = null;
			this.mValueColumnEx3.RadioButtonImageCount = 6;
			this.mValueColumnEx3.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx3.Selected = false;
			this.mValueColumnEx3.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mValueColumnEx3.TagEx = null;
			resources.ApplyResources(this.mValueColumnEx3, "mValueColumnEx3");
			this.mValueColumnEx3.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
			this.mValueColumnEx3.TextEx = "";
			this.mValueColumnEx3.TextWrap = true;
			this.mValueColumnEx3.ToolTip = null;
			this.mValueColumnEx3.TransparentColor = System.Drawing.Color.Empty;
			this.mValueColumnEx3.ValidateValue = false;
			this.mValueColumnEx3.WidthEx = 200;
			// 
			// staticSummary
			// 
			resources.ApplyResources(this.staticSummary, "staticSummary");
			this.staticSummary.Name = "staticSummary";
			// 
			// mWarningIoPanel
			// 
			resources.ApplyResources(this.mWarningIoPanel, "mWarningIoPanel");
			this.mWarningIoPanel.Controls.Add(this.mWarningIoLabel);
			this.mWarningIoPanel.Controls.Add(this.mWarningIoPictureBox);
			this.mWarningIoPanel.Name = "mWarningIoPanel";
			// 
			// mWarningIoLabel
			// 
			resources.ApplyResources(this.mWarningIoLabel, "mWarningIoLabel");
			this.mWarningIoLabel.Name = "mWarningIoLabel";
			// 
			// mWarningIoPictureBox
			// 
			resources.ApplyResources(this.mWarningIoPictureBox, "mWarningIoPictureBox");
			this.mWarningIoPictureBox.Name = "mWarningIoPictureBox";
			this.mWarningIoPictureBox.TabStop = false;
			// 
			// NWzSummaryPage
			// 
			this.Controls.Add(this.mWarningIoPanel);
			this.Controls.Add(this.mSummaryList);
			this.Controls.Add(this.staticSummary);
			resources.ApplyResources(this, "$this");
			this.Name = "NWzSummaryPage";
			this.mWarningIoPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mWarningIoPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Designer-generated code

        #endregion
    }
}
