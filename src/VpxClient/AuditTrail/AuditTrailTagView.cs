/*
 * Presents a tag list control with four action buttons and keeps those buttons in step with the
 * list. Button clicks are forwarded to the list's Do methods, and every list notification
 * (selection change, new item, status change) calls SetButtonState, which asks the list which
 * actions are currently possible. Both a search started in the list and the show-tasks button
 * raise this view's own SearchStarted event, with the view as sender. OnFirstVimContext registers
 * the status column images before filling the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using QuabeVia;
using VpxClientCommon;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;

namespace VpxClient.AuditTrail
{
	public class AuditTrailTagView : ViewData
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button mButtonMakeActive;
		private System.Windows.Forms.Button mButtonClearStatus;
		private System.Windows.Forms.Button mButtonRemove;
		private System.Windows.Forms.Panel mPanel;
		private System.Windows.Forms.Panel panel1;

		private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderStatus;
		private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderLabels;
		private AuditTrailTagList mListViewTags;
		private Button mButtonShowTasks;
		/// <summary>
		/// Backing delegate for SearchStarted; it is null while nobody subscribes, so each raise
		/// checks it first.
		/// </summary>
		private EventHandler tv;

		public event EventHandler SearchStarted {
            // Add and remove lock on this instance, so handlers attached at the same moment from
            // two threads are not lost from the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                tv = (EventHandler)Delegate.Combine(tv, value);
            } 
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                tv = (EventHandler)Delegate.Remove(tv, value);
            }
        }

		public AuditTrailTagView()
		{
			InitializeComponent();
		}

		public override DynamicPropertySpec VimContextSpec
		{
			get
			{
				return new DynamicPropertySpecImpl();
			}
		}
		public override void OnFirstVimContext()
		{
			base.OnFirstVimContext();
			// Both images go onto the status column before AddItems fills the list.
			mColumnHeaderStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/mark-none"));
			mColumnHeaderStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/tag"));
			mListViewTags.AddItems();
		}
		private void mListViewTags_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetButtonState();
		}
		
		
		private void mButtonMakeActive_Click(object sender, EventArgs e)
		{
			mListViewTags.DoMakeActive();
		}

		private void mButtonClearStatus_Click(object sender, EventArgs e)
		{
			mListViewTags.DoClearStatus();
		}

		private void mButtonRemove_Click(object sender, EventArgs e)
		{
			mListViewTags.DoRemoveLabels();
		}
		/// <summary>
		/// Called on every list change, so each button's Enabled state reflects the current
		/// selection rather than a cached value.
		/// </summary>
		private void SetButtonState()
		{
			mButtonMakeActive.Enabled = mListViewTags.CanMakeActive();
			mButtonClearStatus.Enabled = mListViewTags.CanClearStatus();
			mButtonRemove.Enabled = mListViewTags.CanRemoveLabels();
			// Show tasks is enabled only when at least one tag is selected; a null or empty
			// selection disables it.
			StringArray taglist = mListViewTags.GetSelectedTags();
			mButtonShowTasks.Enabled = taglist != null && taglist.Count > 0;
		}
		private void mListViewTags_OnNewItemAdded()
		{
			SetButtonState();
		}

		public override void ViewActivated()
		{
			base.ViewActivated();
			mListViewTags.Select();
		}

		public QuabeVia.StringArray GetSelectedTags()
		{
			QuabeVia.StringArray tags = mListViewTags.GetSelectedTags();
			return tags;
		}

        public override void SetHitTestSizing(EvteTo.CustomControls.Win32.HitTestSizing hitTest)
        {
		    mListViewTags.SetHitTestSizing(hitTest);
        }

		private void mListViewTags_LabelStatusChanged(object sender, EventArgs e){
			SetButtonState();
		}

		/// <summary>
		/// Relays the list's event to outside subscribers with this view as sender instead of the
		/// list.
		/// </summary>
		private void mListViewTags_SearchStarted(object sender, EventArgs e){
			if(tv != null)
				tv(this, e);
		}

		/// <summary>
		/// Raises the same event as a search in the list, so subscribers cannot tell the two
		/// sources apart.
		/// </summary>
		private void mButtonShowTasks_Click(object sender, EventArgs e)
		{
			if(tv != null)
				tv(this, e);
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not when called with
			// disposing false.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditTrailTagView));
            this.mButtonMakeActive = new System.Windows.Forms.Button();
            this.mButtonClearStatus = new System.Windows.Forms.Button();
            this.mButtonRemove = new System.Windows.Forms.Button();
            this.mPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mListViewTags = new VpxClient.AuditTrail.AuditTrailTagList();
            this.mColumnHeaderStatus = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColumnHeaderLabels = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mButtonShowTasks = new System.Windows.Forms.Button();
            this.mPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mButtonMakeActive
            // 
            resources.ApplyResources(this.mButtonMakeActive, "mButtonMakeActive");
            this.mButtonMakeActive.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mButtonMakeActive.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mButtonMakeActive.Name = "mButtonMakeActive";
            this.mButtonMakeActive.UseVisualStyleBackColor = false;
            this.mButtonMakeActive.Click += new System.EventHandler(this.mButtonMakeActive_Click);
            // 
            // mButtonClearStatus
            // 
            resources.ApplyResources(this.mButtonClearStatus, "mButtonClearStatus");
            this.mButtonClearStatus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mButtonClearStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mButtonClearStatus.Name = "mButtonClearStatus";
            this.mButtonClearStatus.UseVisualStyleBackColor = false;
            this.mButtonClearStatus.Click += new System.EventHandler(this.mButtonClearStatus_Click);
            // 
            // mButtonRemove
            // 
            resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
            this.mButtonRemove.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mButtonRemove.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mButtonRemove.Name = "mButtonRemove";
            this.mButtonRemove.UseVisualStyleBackColor = false;
            this.mButtonRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
            // 
            // mPanel
            // 
            this.mPanel.Controls.Add(this.mButtonShowTasks);
            this.mPanel.Controls.Add(this.mButtonMakeActive);
            this.mPanel.Controls.Add(this.mButtonClearStatus);
            this.mPanel.Controls.Add(this.mButtonRemove);
            resources.ApplyResources(this.mPanel, "mPanel");
            this.mPanel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.mPanel.Name = "mPanel";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // mListViewTags
            // 
            this.mListViewTags.AntiAliasedText = false;
            this.mListViewTags.ApplyMultiSelectionChanges = false;
            this.mListViewTags.AutoResizeVertical = true;
            this.mListViewTags.AutoSizeColumn = false;
            this.mListViewTags.AutoSizeLastCol = true;
            this.mListViewTags.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mListViewTags.CacheFilteredItems = false;
            this.mListViewTags.CanShowHeaderContextMenu = true;
            this.mListViewTags.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListViewTags.CenterDraw = true;
            this.mListViewTags.ChangeSelectionOnRightClick = true;
            this.mListViewTags.CollapseExpandColumn = null;
            this.mListViewTags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderStatus,
            this.mColumnHeaderLabels});
            this.mListViewTags.ColumnsEx.Add(this.mColumnHeaderStatus);
            this.mListViewTags.ColumnsEx.Add(this.mColumnHeaderLabels);
            this.mListViewTags.ComboBoxAutoSuggest = false;
            this.mListViewTags.Content = this.mListViewTags;
            this.mListViewTags.DefaultFilterColumns = null;
            this.mListViewTags.DefaultImageColumn = 0;
            this.mListViewTags.DefaultImageColumnIndex = -1;
            this.mListViewTags.DefaultInlineEditColumnIndex = 1;
            this.mListViewTags.DefaultShowFiltering = false;
            this.mListViewTags.DesignProp = false;
            this.mListViewTags.DisplayMessage = "";
            resources.ApplyResources(this.mListViewTags, "mListViewTags");
            this.mListViewTags.DoubleBuffer = true;
            this.mListViewTags.DrawGrid = false;
            this.mListViewTags.EnableContextMenu = true;
            this.mListViewTags.EnableDelete = false;
            this.mListViewTags.EnableDrag = true;
            this.mListViewTags.EnableRename = true;
            this.mListViewTags.EnableSetRedraw = true;
            this.mListViewTags.EnableShowInView = false;
            this.mListViewTags.EnableShowInViewColor = false;
            this.mListViewTags.EnableSubitemSelection = false;
            this.mListViewTags.EndDrag = false;
            this.mListViewTags.EndTrack = false;
            this.mListViewTags.EscapeEdit = false;
            this.mListViewTags.Filtered = false;
            this.mListViewTags.FullRowSelect = true;
            this.mListViewTags.HasEmbeddedControls = false;
            this.mListViewTags.HasFilterControl = false;
            this.mListViewTags.HeaderColumnsWidthProp = "";
            this.mListViewTags.HeaderControlHeight = 17;
            this.mListViewTags.HeaderControlIntegral = 1;
            this.mListViewTags.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mListViewTags.InitialExpandState = true;
            this.mListViewTags.InsertItems = false;
            this.mListViewTags.IntegralHeight = false;
            this.mListViewTags.ItemHeight = 17;
            this.mListViewTags.Loading = false;
            this.mListViewTags.MatrixView = false;
            this.mListViewTags.MaxLengthInlineEditing = 80;
            this.mListViewTags.MultiServerEnabled = false;
            this.mListViewTags.Name = "mListViewTags";
            this.mListViewTags.Owner = null;
            this.mListViewTags.Path = "";
            this.mListViewTags.PropagateCheckboxStates = true;
            this.mListViewTags.RawUpdatesListeners = null;
            this.mListViewTags.RemoveSelectionOnClick = true;
            this.mListViewTags.RemovingItems = false;
            this.mListViewTags.SavePropWhenDestroyed = false;
            this.mListViewTags.SavePropWhenModified = true;
            this.mListViewTags.ShowLines = false;
            this.mListViewTags.SortedColumnProp = "";
            this.mListViewTags.SubitemSelectionIndex = -1;
            this.mListViewTags.TopLevelContextMenu = true;
            this.mListViewTags.UseCompatibleStateImageBehavior = false;
            this.mListViewTags.UseHeaderFont = true;
            this.mListViewTags.UseInitialExpandState = true;
            this.mListViewTags.View = System.Windows.Forms.View.Details;
            this.mListViewTags.VimContext = null;
            this.mListViewTags.OnNewItemAdded += new EvteTo.CustomControls.AddItemsFinishedDelegate(this.mListViewTags_OnNewItemAdded);
            this.mListViewTags.LabelStatusChanged += new System.EventHandler(this.mListViewTags_LabelStatusChanged);
            this.mListViewTags.SelectedIndexChanged += new System.EventHandler(this.mListViewTags_SelectedIndexChanged);
            this.mListViewTags.SearchStarted += new System.EventHandler(this.mListViewTags_SearchStarted);
            // 
            // mColumnHeaderStatus
            // 
            this.mColumnHeaderStatus.AllowDuplicateText = true;
            this.mColumnHeaderStatus.AntiAliasedText = false;
            this.mColumnHeaderStatus.CanCollapseExpand = false;
            this.mColumnHeaderStatus.CanDrag = false;
            this.mColumnHeaderStatus.CanEdit = false;
            this.mColumnHeaderStatus.CanEditMultiSelect = false;
            this.mColumnHeaderStatus.CanResize = false;
            this.mColumnHeaderStatus.CanSort = false;
            this.mColumnHeaderStatus.CheckBoxImage = null;
            this.mColumnHeaderStatus.CheckBoxImageCount = 5;
            this.mColumnHeaderStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.mColumnHeaderStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderStatus.CollapseExpandImage = null;
            this.mColumnHeaderStatus.CollapseExpandImageCount = 2;
            this.mColumnHeaderStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mColumnHeaderStatus.ColumnImage = null;
            this.mColumnHeaderStatus.ColumnImageCount = 1;
            this.mColumnHeaderStatus.ColumnImageCountEx = 1;
            this.mColumnHeaderStatus.ColumnImageEx = null;
            this.mColumnHeaderStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
            this.mColumnHeaderStatus.Custom = false;
            this.mColumnHeaderStatus.Disabled = false;
            this.mColumnHeaderStatus.HasCheckBox = false;
            this.mColumnHeaderStatus.HasMultiLineText = false;
            this.mColumnHeaderStatus.HasRadioButton = false;
            this.mColumnHeaderStatus.HdrColumnImageCount = 1;
            this.mColumnHeaderStatus.HdrImageIndex = 0;
            this.mColumnHeaderStatus.HeaderImage = null;
            this.mColumnHeaderStatus.Hidden = false;
            this.mColumnHeaderStatus.ImageOffset = 14;
            this.mColumnHeaderStatus.IntegralHeight = false;
            this.mColumnHeaderStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnHeaderStatus.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderStatus.LinkLabel = false;
            this.mColumnHeaderStatus.RadioButtonImage = null;
            this.mColumnHeaderStatus.RadioButtonImageCount = 4;
            this.mColumnHeaderStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderStatus.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnHeaderStatus.TagEx = null;
            resources.ApplyResources(this.mColumnHeaderStatus, "mColumnHeaderStatus");
            this.mColumnHeaderStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mColumnHeaderStatus.TextEx = "";
            this.mColumnHeaderStatus.TextWrap = false;
            this.mColumnHeaderStatus.ToolTip = null;
            this.mColumnHeaderStatus.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderStatus.ValidateValue = false;
            this.mColumnHeaderStatus.WidthEx = 85;
            // 
            // mColumnHeaderLabels
            // 
            this.mColumnHeaderLabels.AllowDuplicateText = false;
            this.mColumnHeaderLabels.AntiAliasedText = false;
            this.mColumnHeaderLabels.CanCollapseExpand = false;
            this.mColumnHeaderLabels.CanDrag = true;
            this.mColumnHeaderLabels.CanEdit = true;
            this.mColumnHeaderLabels.CanEditMultiSelect = false;
            this.mColumnHeaderLabels.CanResize = true;
            this.mColumnHeaderLabels.CanSort = false;
            this.mColumnHeaderLabels.CheckBoxImage = null;
            this.mColumnHeaderLabels.CheckBoxImageCount = 5;
            this.mColumnHeaderLabels.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.mColumnHeaderLabels.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderLabels.CollapseExpandImage = null;
            this.mColumnHeaderLabels.CollapseExpandImageCount = 2;
            this.mColumnHeaderLabels.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderLabels.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mColumnHeaderLabels.ColumnImage = null;
            this.mColumnHeaderLabels.ColumnImageCount = 1;
            this.mColumnHeaderLabels.ColumnImageCountEx = 1;
            this.mColumnHeaderLabels.ColumnImageEx = null;
            this.mColumnHeaderLabels.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
            this.mColumnHeaderLabels.Custom = false;
            this.mColumnHeaderLabels.Disabled = false;
            this.mColumnHeaderLabels.HasCheckBox = false;
            this.mColumnHeaderLabels.HasMultiLineText = false;
            this.mColumnHeaderLabels.HasRadioButton = false;
            this.mColumnHeaderLabels.HdrColumnImageCount = 1;
            this.mColumnHeaderLabels.HdrImageIndex = 0;
            this.mColumnHeaderLabels.HeaderImage = null;
            this.mColumnHeaderLabels.Hidden = false;
            this.mColumnHeaderLabels.ImageOffset = 4;
            this.mColumnHeaderLabels.IntegralHeight = false;
            this.mColumnHeaderLabels.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnHeaderLabels.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderLabels.LinkLabel = false;
            this.mColumnHeaderLabels.RadioButtonImage = null;
            this.mColumnHeaderLabels.RadioButtonImageCount = 4;
            this.mColumnHeaderLabels.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderLabels.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnHeaderLabels.TagEx = null;
            resources.ApplyResources(this.mColumnHeaderLabels, "mColumnHeaderLabels");
            this.mColumnHeaderLabels.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mColumnHeaderLabels.TextEx = "";
            this.mColumnHeaderLabels.TextWrap = false;
            this.mColumnHeaderLabels.ToolTip = null;
            this.mColumnHeaderLabels.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderLabels.ValidateValue = true;
            this.mColumnHeaderLabels.WidthEx = 509;
            // 
            // mButtonShowTasks
            // 
            resources.ApplyResources(this.mButtonShowTasks, "mButtonShowTasks");
            this.mButtonShowTasks.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.mButtonShowTasks.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mButtonShowTasks.Name = "mButtonShowTasks";
            this.mButtonShowTasks.UseVisualStyleBackColor = false;
            this.mButtonShowTasks.Click += new System.EventHandler(this.mButtonShowTasks_Click);
            // 
            // AuditTrailTagView
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mListViewTags);
            this.Controls.Add(this.mPanel);
            resources.ApplyResources(this, "$this");
            this.HasBorder = true;
            this.Name = "AuditTrailTagView";
            this.ViewType = EvteTo.CustomControls.ViewType.CirclePrint;
            this.mPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
