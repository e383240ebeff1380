/*
 * Shows triggered alarms in one AlarmTriggerList with seven columns, built by InitializeComponent.
 * The constructor then hides the defined-in column. Init switches on filtering with cached filter
 * items and loads the row icons through AddColumnImage. OnFirstVimContext calls Init before the
 * base handler. Visibility changes reach the list through both AlterVisibility and
 * OnVisibleChanged. Selectable and GetCurrSelectionObject give the host the list and its selected
 * alarm info, gated on item count and on focus.
 */
using System ;
using System.Collections;
using System.ComponentModel ;
using System.Drawing ;
using System.Windows.Forms ;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClientCommon ;

namespace VpxClient
{
	/// <summary>
	/// Triggered-alarms view. It wraps one AlarmTriggerList and hands its selected alarm info to
	/// the host through the ViewData overrides.
	/// </summary>
	public class AlarmTriggerView : ViewData
	{
		
		/// <summary>
		/// InitializeComponent adds each column to both Columns and ColumnsEx in the same order.
		/// Init reuses mObjectColumn and mNameColumn as the default filter columns, and
		/// AddColumnImage loads row icons only into mObjectColumn and mDefinedInColumn.
		/// </summary>
		private EvteTo.CustomControls.ColumnHeaderEx mObjectColumn;
		private EvteTo.CustomControls.ColumnHeaderEx mStatusColumn;
		private EvteTo.CustomControls.ColumnHeaderEx mNameColumn;
		private EvteTo.CustomControls.ColumnHeaderEx mDefinedInColumn;
		private EvteTo.CustomControls.ColumnHeaderEx mTriggerColumn;
		private EvteTo.CustomControls.ColumnHeaderEx mAcknowledgedTime;
		private EvteTo.CustomControls.ColumnHeaderEx mAcknowlegdedByUser;
		
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// This is the view's only child control. It is null until InitializeComponent creates it,
		/// and the AlarmTriggerList property hands out this same instance.
		/// </summary>
		private AlarmTriggerList mAlarmTriggerList;
		
		public AlarmTriggerList AlarmTriggerList { get { return mAlarmTriggerList; } }
		
		public AlarmTriggerView()
		{
			// This must run before anything touches mAlarmTriggerList or the columns, because it
			// creates them. The hidden index 3 is mDefinedInColumn's place in the Columns.AddRange
			// order, so reordering that list would hide a different column.
			InitializeComponent();
			// hide defined in here 
			mAlarmTriggerList.HideColumn(3,true) ;
		}

		// call when the color style changed
		public void AddColumnImage() {
			// add column image for object column
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/host")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/host-x")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/host-maintenance-mode")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine-poweredOn")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine-stuck")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine-template")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnPrimaryFT")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineStuckPrimaryFT")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnSecondaryFT")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/datastore")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/StoragePod")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/Datacenter")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/Network")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/DistributedVirtualSwitch")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/DVPortGroup")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/ComputeResource")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("icons/UplinkPortGroup")) ;
			mObjectColumn.AddColumnImage(Resource.GetImage("inventory/VirtualCenter")) ;
			// The count must match the images added above: 21 here. The add order is the image
			// index the list uses for each row, so a new icon needs both an added line and a
			// raised count.
			mObjectColumn.ColumnImageCount = 21 ;
			// add column image for defined in column
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/Host")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachine")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/Datastore")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/StoragePod")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/Datacenter")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/Network")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/DistributedVirtualSwitch")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("icons/DVPortGroup")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/ComputeResource")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/VirtualCenter")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/ResourcePool")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("inventory/Folder")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("icons/UplinkPortGroup")) ;
			mDefinedInColumn.AddColumnImage(Resource.GetImage("icons/VAppIcon")) ;
			// Again the count equals the images added above: 14. Keep the order, since rows pick
			// icons by index.
			mDefinedInColumn.ColumnImageCount = 14 ;
		}
		
		// EM calls AlterVisibility of hidden views when myself is visible
		// WARN: EM only call back when there is change. So, don't rely on this
		// function to update if the view is visible
		public void AlterVisibility(bool isVisible) {
			// Setting Visible raises OnVisibleChanged when the value actually changes, so the list
			// may be told twice. The list gets Visible read back from this control, and in Windows
			// Forms that reads false while any parent is hidden, even when isVisible is true.
			this.Visible = isVisible;
			mAlarmTriggerList.AlterVisibility(Visible) ;
		}

		// A copy of OnFirstVimContext to avoid running ViewData.Init on parent
		// EM calls OnFirstVimContext only if contentview is visible. But we want to get
		// the org when content view is hidden. So, move stuff that don't require contentview
		// visible to Init and call from Constructor
		public override void OnFirstVimContext() {
			// Init returns early once Initialized is set, so calling it here does nothing if it
			// already ran. It must come before base.OnFirstVimContext so the list is configured
			// first.
			Init(null, Parent , 0) ;
			// The base handler runs only after Init has set up filtering and images on the list.
			base.OnFirstVimContext();
		}
		
		/// <summary>
		/// This fires on every change of the effective visibility, including a parent being shown
		/// or hidden, which AlterVisibility alone would miss.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) {
			// AlterVisibility is only called back on a change, so the list is also synced here
			// from the control's own Visible state.
			mAlarmTriggerList.AlterVisibility(Visible) ;
			base.OnVisibleChanged(e);
		}

		/// <summary>
		/// Each read builds a new spec object, so callers get a separate instance every time.
		/// </summary>
		public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec {
			get {
				EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl m = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
				// The context spec asks only for ManagedObject properties.
				m.AddPropertyId(typeof(QuabeVia.ManagedObject));
				return m;
			}
		}

		// GUI version of Init.
		public override void Init(Form main, Control parent, long styleEx){
			// Init can be reached from OnFirstVimContext and from the host, so it must run its
			// setup only once.
			if (Initialized) return;
			
			base.Init(main, parent, styleEx);
			
			// default: host name, vm name
			ColumnHeaderCollection columns = new ColumnHeaderCollection();
			// These two columns are the same header objects held by the list, not copies made for
			// filtering.
			columns.Add(mObjectColumn);
			columns.Add(mNameColumn);
			// Default filter columns are the object and alarm name columns.
			mAlarmTriggerList.DefaultFilterColumns = columns;
			// This replaces the false value from InitializeComponent. CacheFilteredItems below
			// likewise replaces its own false value from there.
			mAlarmTriggerList.DefaultShowFiltering = true;			

			//cache the filter items so that we dont have to update the filter
			//list when the data comes in through the event listener
			//Note: we dont cache items in the event log view so that we dont cause
			//memory bloat
			mAlarmTriggerList.CacheFilteredItems = true;
		
			//set filtering on
			this.CreateFilterControl(mAlarmTriggerList);
			// Images are loaded after the filter control exists. Because of the Initialized guard,
			// this runs once from Init; any later reload has to come from a direct AddColumnImage
			// call.
			AddColumnImage();
		}
		/// <summary>
		/// Example: with 0 items and ignoreCount false this returns null; with 3 items it returns
		/// the list.
		/// </summary>
		public override Control Selectable(bool ignoreCount) {
			// Returns null for an empty list, so focus is not offered to it, unless ignoreCount
			// forces it.
			if(ignoreCount || this.mAlarmTriggerList.Items.Count > 0) {
				return this.mAlarmTriggerList;
			}
			return null;
		}
		
		/// <summary>
		/// The result comes from the list's current selection, so it is null when the list is not
		/// focused and ignoreFocus is false.
		/// </summary>
		public override ArrayList GetCurrSelectionObject(bool ignoreFocus) {
			// Without ignoreFocus, the selection is reported only while the list itself has focus.
			// Otherwise it returns null.
			if(ignoreFocus || mAlarmTriggerList.Focused) {
				return this.mAlarmTriggerList.GetSelectedItemAlarmInfo() ;
			}
			
			return null;
		}

		/// <summary>
		/// Creates the list and its columns and sets their defaults. Text and sizes come from the
		/// resources through ApplyResources, and the view is tagged TriggeredAlarms / Raw.
		/// SuspendLayout and ResumeLayout(false) keep layout from running for each setting. The
		/// null filter columns and false filtering flags set here are replaced later by Init.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container ();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( AlarmTriggerView ) );
			this.mAlarmTriggerList = new AlarmTriggerList();
			this.mObjectColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mStatusColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mDefinedInColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mTriggerColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mAcknowledgedTime = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mAcknowlegdedByUser = new EvteTo.CustomControls.ColumnHeaderEx();
			this.SuspendLayout();

			this.mAlarmTriggerList.AllowColumnReorder = true;
			this.mAlarmTriggerList.AntiAliasedText = false;
			this.mAlarmTriggerList.ApplyMultiSelectionChanges = false;
			this.mAlarmTriggerList.AutoResizeVertical = false;
			this.mAlarmTriggerList.AutoSizeLastCol = false;
			this.mAlarmTriggerList.BackColor = Color.White;
			this.mAlarmTriggerList.BorderStyle = BorderStyle.None;
			this.mAlarmTriggerList.CacheFilteredItems = false;
			this.mAlarmTriggerList.CategoryFont = new System.Drawing.Font ( "Tahoma", 8.25F, ( FontStyle.Bold ), GraphicsUnit.Point, ( (byte) ( 0 ) ) );
			this.mAlarmTriggerList.CenterDraw = true;
			this.mAlarmTriggerList.ChangeSelectionOnRightClick = true;
			this.mAlarmTriggerList.Columns.AddRange ( new ColumnHeader [] {
				this.mObjectColumn,
				this.mStatusColumn,
				this.mNameColumn,
				this.mDefinedInColumn,
				this.mTriggerColumn,
				this.mAcknowledgedTime,
				this.mAcknowlegdedByUser} );

			this.mAlarmTriggerList.ColumnsEx.Add ( this.mObjectColumn );
			this.mAlarmTriggerList.ColumnsEx.Add ( this.mStatusColumn );
			this.mAlarmTriggerList.ColumnsEx.Add ( this.mNameColumn );
			this.mAlarmTriggerList.ColumnsEx.Add ( this.mDefinedInColumn );
			this.mAlarmTriggerList.ColumnsEx.Add ( this.mTriggerColumn );
			this.mAlarmTriggerList.ColumnsEx.Add ( this.mAcknowledgedTime );
			this.mAlarmTriggerList.ColumnsEx.Add ( this.mAcknowlegdedByUser );
			this.mAlarmTriggerList.DefaultFilterColumns = null;
			this.mAlarmTriggerList.DefaultImageColumn = 0;
			this.mAlarmTriggerList.DefaultImageColumnIndex = -1;
			this.mAlarmTriggerList.DefaultInlineEditColumnIndex = -1;
			this.mAlarmTriggerList.DefaultShowFiltering = false;
			this.mAlarmTriggerList.DesignProp = true;
			this.mAlarmTriggerList.DisplayMessage = "";
			resources.ApplyResources ( this.mAlarmTriggerList, "mAlarmTriggerList" );
			this.mAlarmTriggerList.DoubleBuffer = true;
			this.mAlarmTriggerList.DrawGrid = false;
			this.mAlarmTriggerList.EnableContextMenu = true;
			this.mAlarmTriggerList.EnableDelete = true;
			this.mAlarmTriggerList.EnableDrag = true;
			this.mAlarmTriggerList.EnableRename = true;
			this.mAlarmTriggerList.EnableSetRedraw = true;
			this.mAlarmTriggerList.EnableShowInView = false;
			this.mAlarmTriggerList.EnableShowInViewColor = false;
			this.mAlarmTriggerList.EnableSubitemSelection = false;
			this.mAlarmTriggerList.EndDrag = false;
			this.mAlarmTriggerList.EndTrack = false;
			this.mAlarmTriggerList.EscapeEdit = false;
			this.mAlarmTriggerList.Filtered = false;
			this.mAlarmTriggerList.FullRowSelect = true;
			this.mAlarmTriggerList.HasEmbeddedControls = false;
			this.mAlarmTriggerList.HeaderColumnsWidthProp = "";
			this.mAlarmTriggerList.HeaderControlHeight = 17;
			this.mAlarmTriggerList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
			this.mAlarmTriggerList.InitialExpandState = true;
			this.mAlarmTriggerList.InsertItems = false;
			this.mAlarmTriggerList.IntegralHeight = false;
			this.mAlarmTriggerList.ItemHeight = 17;
			this.mAlarmTriggerList.Loading = false;
			this.mAlarmTriggerList.MaxLengthInlineEditing = 80;
			this.mAlarmTriggerList.Name = "mAlarmTriggerList";
			this.mAlarmTriggerList.Path = "";
			this.mAlarmTriggerList.RawUpdatesListeners = null;
			this.mAlarmTriggerList.RemovingItems = false;
			this.mAlarmTriggerList.SavePropWhenDestroyed = false;
			this.mAlarmTriggerList.SavePropWhenModified = true;
			this.mAlarmTriggerList.ShowLines = false;
			this.mAlarmTriggerList.SortedColumnProp = "";
			this.mAlarmTriggerList.SubitemSelectionIndex = -1;
			this.mAlarmTriggerList.UseCompatibleStateImageBehavior = false;
			this.mAlarmTriggerList.UseHeaderFont = true;
			this.mAlarmTriggerList.UseInitialExpandState = true;
			this.mAlarmTriggerList.View = System.Windows.Forms.View.Details;
			this.mObjectColumn.AllowDuplicateText = true;
			this.mObjectColumn.AntiAliasedText = false;
			this.mObjectColumn.CanCollapseExpand = false;
			this.mObjectColumn.CanDrag = true;
			this.mObjectColumn.CanEdit = false;
			this.mObjectColumn.CanResize = true;
			this.mObjectColumn.CanSort = true;
			this.mObjectColumn.CheckBoxImage = ((System.Drawing.Bitmap)(null));
			this.mObjectColumn.CheckBoxImageCount = 5;
			this.mObjectColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mObjectColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mObjectColumn.CollapseExpandImage = null;
			this.mObjectColumn.CollapseExpandImageCount = 2;
			this.mObjectColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mObjectColumn.ColumnImage = ((System.Drawing.Bitmap)(null));
			this.mObjectColumn.ColumnImageCount = 1;
			this.mObjectColumn.ColumnImageCountEx = 1;
			this.mObjectColumn.ColumnImageEx = ((System.Drawing.Bitmap)(null));
			this.mObjectColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextColumn;
			this.mObjectColumn.Custom = false;
			this.mObjectColumn.Disabled = false;
			this.mObjectColumn.HasCheckBox = false;
			this.mObjectColumn.HasMultiLineText = false;
			this.mObjectColumn.HasRadioButton = false;
			this.mObjectColumn.HdrColumnImageCount = 1;
			this.mObjectColumn.HdrImageIndex = 0;
			this.mObjectColumn.HeaderImage = ((System.Drawing.Bitmap)(null));
			this.mObjectColumn.Hidden = false;
			this.mObjectColumn.ImageOffset = 4;
			this.mObjectColumn.IntegralHeight = false;
			this.mObjectColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mObjectColumn.LinkColor = System.Drawing.Color.Blue;
			this.mObjectColumn.LinkLabel = false;
			this.mObjectColumn.RadioButtonImage = ((System.Drawing.Bitmap)(null));
			this.mObjectColumn.RadioButtonImageCount = 4;
			this.mObjectColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mObjectColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources ( this.mObjectColumn, "mObjectColumn" );
			this.mObjectColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
			this.mObjectColumn.TransparentColor = System.Drawing.Color.Aqua;
			this.mObjectColumn.ValidateValue = false;
			this.mObjectColumn.WidthEx = 150;
			this.mStatusColumn.AllowDuplicateText = true;
			this.mStatusColumn.AntiAliasedText = false;
			this.mStatusColumn.CanCollapseExpand = false;
			this.mStatusColumn.CanDrag = true;
			this.mStatusColumn.CanEdit = false;
			this.mStatusColumn.CanResize = false;
			this.mStatusColumn.CanSort = true;
			this.mStatusColumn.CheckBoxImage = ((System.Drawing.Bitmap)(null));
			this.mStatusColumn.CheckBoxImageCount = 5;
			this.mStatusColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mStatusColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mStatusColumn.CollapseExpandImage = null;
			this.mStatusColumn.CollapseExpandImageCount = 2;
			this.mStatusColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mStatusColumn.ColumnImage = ((System.Drawing.Bitmap)( resources.GetObject ( "mStatusColumn.ColumnImage" )));
			this.mStatusColumn.ColumnImageCount = 4;
			this.mStatusColumn.ColumnImageCountEx = 1;
			this.mStatusColumn.ColumnImageEx = ((System.Drawing.Bitmap)(null));
			this.mStatusColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextColumn;
			this.mStatusColumn.Custom = false;
			this.mStatusColumn.Disabled = false;
			this.mStatusColumn.HasCheckBox = false;
			this.mStatusColumn.HasMultiLineText = false;
			this.mStatusColumn.HasRadioButton = false;
			this.mStatusColumn.HdrColumnImageCount = 1;
			this.mStatusColumn.HdrImageIndex = 0;
			this.mStatusColumn.HeaderImage = ((System.Drawing.Bitmap)(null));
			this.mStatusColumn.Hidden = false;
			this.mStatusColumn.ImageOffset = 4;
			this.mStatusColumn.IntegralHeight = false;
			this.mStatusColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mStatusColumn.LinkColor = System.Drawing.Color.Blue;
			this.mStatusColumn.LinkLabel = false;
			this.mStatusColumn.RadioButtonImage = ((System.Drawing.Bitmap)(null));
			this.mStatusColumn.RadioButtonImageCount = 4;
			this.mStatusColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mStatusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources ( this.mStatusColumn, "mStatusColumn" );
			this.mStatusColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
			this.mStatusColumn.TransparentColor = System.Drawing.Color.White;
			this.mStatusColumn.ValidateValue = false;
			this.mStatusColumn.WidthEx = 85;
			this.mNameColumn.AllowDuplicateText = true;
			this.mNameColumn.AntiAliasedText = false;
			this.mNameColumn.CanCollapseExpand = false;
			this.mNameColumn.CanDrag = true;
			this.mNameColumn.CanEdit = false;
			this.mNameColumn.CanResize = true;
			this.mNameColumn.CanSort = true;
			this.mNameColumn.CheckBoxImage = ((System.Drawing.Bitmap)(null));
			this.mNameColumn.CheckBoxImageCount = 5;
			this.mNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mNameColumn.CollapseExpandImage = null;
			this.mNameColumn.CollapseExpandImageCount = 2;
			this.mNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mNameColumn.ColumnImage = ((System.Drawing.Bitmap)( resources.GetObject ( "mNameColumn.ColumnImage" )));
			this.mNameColumn.ColumnImageCount = 2;
			this.mNameColumn.ColumnImageCountEx = 1;
			this.mNameColumn.ColumnImageEx = ((System.Drawing.Bitmap)(null));
			this.mNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextColumn;
			this.mNameColumn.Custom = false;
			this.mNameColumn.Disabled = false;
			this.mNameColumn.HasCheckBox = false;
			this.mNameColumn.HasMultiLineText = false;
			this.mNameColumn.HasRadioButton = false;
			this.mNameColumn.HdrColumnImageCount = 1;
			this.mNameColumn.HdrImageIndex = 0;
			this.mNameColumn.HeaderImage = ((System.Drawing.Bitmap)(null));
			this.mNameColumn.Hidden = false;
			this.mNameColumn.ImageOffset = 4;
			this.mNameColumn.IntegralHeight = false;
			this.mNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mNameColumn.LinkColor = System.Drawing.Color.Blue;
			this.mNameColumn.LinkLabel = false;
			this.mNameColumn.RadioButtonImage = ((System.Drawing.Bitmap)(null));
			this.mNameColumn.RadioButtonImageCount = 4;
			this.mNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources ( this.mNameColumn, "mNameColumn" );
			this.mNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
			this.mNameColumn.TransparentColor = System.Drawing.Color.Aqua;
			this.mNameColumn.ValidateValue = false;
			this.mNameColumn.WidthEx = 150;
			this.mDefinedInColumn.AllowDuplicateText = true;
			this.mDefinedInColumn.AntiAliasedText = false;
			this.mDefinedInColumn.CanCollapseExpand = false;
			this.mDefinedInColumn.CanDrag = true;
			this.mDefinedInColumn.CanEdit = false;
			this.mDefinedInColumn.CanResize = true;
			this.mDefinedInColumn.CanSort = true;
			this.mDefinedInColumn.CheckBoxImage = ((System.Drawing.Bitmap)(null));
			this.mDefinedInColumn.CheckBoxImageCount = 5;
			this.mDefinedInColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mDefinedInColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mDefinedInColumn.CollapseExpandImage = null;
			this.mDefinedInColumn.CollapseExpandImageCount = 2;
			this.mDefinedInColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mDefinedInColumn.ColumnImage = ((System.Drawing.Bitmap)(null));
			this.mDefinedInColumn.ColumnImageCount = 1;
			this.mDefinedInColumn.ColumnImageCountEx = 1;
			this.mDefinedInColumn.ColumnImageEx = ((System.Drawing.Bitmap)(null));
			this.mDefinedInColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextColumn;
			this.mDefinedInColumn.Custom = false;
			this.mDefinedInColumn.Disabled = false;
			this.mDefinedInColumn.HasCheckBox = false;
			this.mDefinedInColumn.HasMultiLineText = false;
			this.mDefinedInColumn.HasRadioButton = false;
			this.mDefinedInColumn.HdrColumnImageCount = 1;
			this.mDefinedInColumn.HdrImageIndex = 0;
			this.mDefinedInColumn.HeaderImage = ((System.Drawing.Bitmap)(null));
			this.mDefinedInColumn.Hidden = false;
			this.mDefinedInColumn.ImageOffset = 4;
			this.mDefinedInColumn.IntegralHeight = false;
			this.mDefinedInColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mDefinedInColumn.LinkColor = System.Drawing.Color.Blue;
			this.mDefinedInColumn.LinkLabel = false;
			this.mDefinedInColumn.RadioButtonImage = ((System.Drawing.Bitmap)(null));
			this.mDefinedInColumn.RadioButtonImageCount = 4;
			this.mDefinedInColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mDefinedInColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources ( this.mDefinedInColumn, "mDefinedInColumn" );
			this.mDefinedInColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
			this.mDefinedInColumn.TransparentColor = System.Drawing.Color.Empty;
			this.mDefinedInColumn.ValidateValue = false;
			this.mDefinedInColumn.WidthEx = 100;
			this.mTriggerColumn.AllowDuplicateText = true;
			this.mTriggerColumn.AntiAliasedText = false;
			this.mTriggerColumn.CanCollapseExpand = false;
			this.mTriggerColumn.CanDrag = true;
			this.mTriggerColumn.CanEdit = false;
			this.mTriggerColumn.CanResize = true;
			this.mTriggerColumn.CanSort = true;
			this.mTriggerColumn.CheckBoxImage = ((System.Drawing.Bitmap)(null));
			this.mTriggerColumn.CheckBoxImageCount = 5;
			this.mTriggerColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mTriggerColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mTriggerColumn.CollapseExpandImage = null;
			this.mTriggerColumn.CollapseExpandImageCount = 2;
			this.mTriggerColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mTriggerColumn.ColumnImage = ((System.Drawing.Bitmap)(null));
			this.mTriggerColumn.ColumnImageCount = 1;
			this.mTriggerColumn.ColumnImageCountEx = 1;
			this.mTriggerColumn.ColumnImageEx = ((System.Drawing.Bitmap)(null));
			this.mTriggerColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.FormatColumn;
			this.mTriggerColumn.Custom = false;
			this.mTriggerColumn.Disabled = false;
			this.mTriggerColumn.HasCheckBox = false;
			this.mTriggerColumn.HasMultiLineText = false;
			this.mTriggerColumn.HasRadioButton = false;
			this.mTriggerColumn.HdrColumnImageCount = 1;
			this.mTriggerColumn.HdrImageIndex = 0;
			this.mTriggerColumn.HeaderImage = ((System.Drawing.Bitmap)(null));
			this.mTriggerColumn.Hidden = false;
			this.mTriggerColumn.ImageOffset = 4;
			this.mTriggerColumn.IntegralHeight = false;
			this.mTriggerColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mTriggerColumn.LinkColor = System.Drawing.Color.Blue;
			this.mTriggerColumn.LinkLabel = false;
			this.mTriggerColumn.RadioButtonImage = ((System.Drawing.Bitmap)(null));
			this.mTriggerColumn.RadioButtonImageCount = 4;
			this.mTriggerColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mTriggerColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources ( this.mTriggerColumn, "mTriggerColumn" );
			this.mTriggerColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
			this.mTriggerColumn.TransparentColor = System.Drawing.Color.Empty;
			this.mTriggerColumn.ValidateValue = false;
			this.mTriggerColumn.WidthEx = 150;
			this.mAcknowledgedTime.AllowDuplicateText = true;
			this.mAcknowledgedTime.AntiAliasedText = false;
			this.mAcknowledgedTime.CanCollapseExpand = false;
			this.mAcknowledgedTime.CanDrag = true;
			this.mAcknowledgedTime.CanEdit = false;
			this.mAcknowledgedTime.CanResize = true;
			this.mAcknowledgedTime.CanSort = true;
			this.mAcknowledgedTime.CheckBoxImage = ((System.Drawing.Bitmap)(null));
			this.mAcknowledgedTime.CheckBoxImageCount = 5;
			this.mAcknowledgedTime.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mAcknowledgedTime.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mAcknowledgedTime.CollapseExpandImage = null;
			this.mAcknowledgedTime.CollapseExpandImageCount = 2;
			this.mAcknowledgedTime.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mAcknowledgedTime.ColumnImage = ((System.Drawing.Bitmap)(null));
			this.mAcknowledgedTime.ColumnImageCount = 1;
			this.mAcknowledgedTime.ColumnImageCountEx = 1;
			this.mAcknowledgedTime.ColumnImageEx = ((System.Drawing.Bitmap)(null));
			this.mAcknowledgedTime.ColumnStyle = EvteTo.CustomControls.ColumnStyle.FormatColumn;
			this.mAcknowledgedTime.Custom = false;
			this.mAcknowledgedTime.Disabled = false;
			this.mAcknowledgedTime.HasCheckBox = false;
			this.mAcknowledgedTime.HasMultiLineText = false;
			this.mAcknowledgedTime.HasRadioButton = false;
			this.mAcknowledgedTime.HdrColumnImageCount = 1;
			this.mAcknowledgedTime.HdrImageIndex = 0;
			this.mAcknowledgedTime.HeaderImage = ((System.Drawing.Bitmap)(null));
			this.mAcknowledgedTime.Hidden = false;
			this.mAcknowledgedTime.ImageOffset = 4;
			this.mAcknowledgedTime.IntegralHeight = false;
			this.mAcknowledgedTime.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mAcknowledgedTime.LinkColor = System.Drawing.Color.Blue;
			this.mAcknowledgedTime.LinkLabel = false;
			this.mAcknowledgedTime.RadioButtonImage = ((System.Drawing.Bitmap)(null));
			this.mAcknowledgedTime.RadioButtonImageCount = 4;
			this.mAcknowledgedTime.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mAcknowledgedTime.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources ( this.mAcknowledgedTime, "mAcknowledgedTime" );
			this.mAcknowledgedTime.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
			this.mAcknowledgedTime.TransparentColor = System.Drawing.Color.Empty;
			this.mAcknowledgedTime.ValidateValue = false;
			this.mAcknowledgedTime.WidthEx = 150;
			this.mAcknowlegdedByUser.AllowDuplicateText = true;
			this.mAcknowlegdedByUser.AntiAliasedText = false;
			this.mAcknowlegdedByUser.CanCollapseExpand = false;
			this.mAcknowlegdedByUser.CanDrag = true;
			this.mAcknowlegdedByUser.CanEdit = false;
			this.mAcknowlegdedByUser.CanResize = true;
			this.mAcknowlegdedByUser.CanSort = true;
			this.mAcknowlegdedByUser.CheckBoxImage = ((System.Drawing.Bitmap)(null));
			this.mAcknowlegdedByUser.CheckBoxImageCount = 5;
			this.mAcknowlegdedByUser.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mAcknowlegdedByUser.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mAcknowlegdedByUser.CollapseExpandImage = null;
			this.mAcknowlegdedByUser.CollapseExpandImageCount = 2;
			this.mAcknowlegdedByUser.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mAcknowlegdedByUser.ColumnImage = ((System.Drawing.Bitmap)(null));
			this.mAcknowlegdedByUser.ColumnImageCount = 1;
			this.mAcknowlegdedByUser.ColumnImageCountEx = 1;
			this.mAcknowlegdedByUser.ColumnImageEx = ((System.Drawing.Bitmap)(null));
			this.mAcknowlegdedByUser.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
			this.mAcknowlegdedByUser.Custom = false;
			this.mAcknowlegdedByUser.Disabled = false;
			this.mAcknowlegdedByUser.HasCheckBox = false;
			this.mAcknowlegdedByUser.HasMultiLineText = false;
			this.mAcknowlegdedByUser.HasRadioButton = false;
			this.mAcknowlegdedByUser.HdrColumnImageCount = 1;
			this.mAcknowlegdedByUser.HdrImageIndex = 0;
			this.mAcknowlegdedByUser.HeaderImage = ((System.Drawing.Bitmap)(null));
			this.mAcknowlegdedByUser.Hidden = false;
			this.mAcknowlegdedByUser.ImageOffset = 4;
			this.mAcknowlegdedByUser.IntegralHeight = false;
			this.mAcknowlegdedByUser.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mAcknowlegdedByUser.LinkColor = System.Drawing.Color.Blue;
			this.mAcknowlegdedByUser.LinkLabel = false;
			this.mAcknowlegdedByUser.RadioButtonImage = ((System.Drawing.Bitmap)(null));
			this.mAcknowlegdedByUser.RadioButtonImageCount = 4;
			this.mAcknowlegdedByUser.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mAcknowlegdedByUser.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources ( this.mAcknowlegdedByUser, "mAcknowlegdedByUser" );
			this.mAcknowlegdedByUser.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
			this.mAcknowlegdedByUser.TransparentColor = System.Drawing.Color.Empty;
			this.mAcknowlegdedByUser.ValidateValue = false;
			this.mAcknowlegdedByUser.WidthEx = 100;
			this.BackColor = Color.White;
			this.Controls.Add ( this.mAlarmTriggerList );
			this.Name = "AlarmTriggerView";
			resources.ApplyResources ( this, "$this" );
			this.ViewID = EvteTo.CustomControls.ViewID.TriggeredAlarms;
			this.ViewType = EvteTo.CustomControls.ViewType.Raw;
			this.ResumeLayout(false);
			
		}
	}
}
