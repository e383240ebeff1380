/*
 * Shows a storage pod's datastores as rows with a checkbox column, filled from
 * DatastoreListViewData objects. PopulateListViewEx clears the rows and calls CreateListViewItem
 * once per data object. Each row keeps its data object as the item tag and fills its subitems in
 * ColumnsId order. Accessible rows get a checkbox the user can toggle, and its changes are
 * forwarded through DatastoreCheckBoxStateChanged; inaccessible rows start ticked and are locked.
 * The selection queries walk AllItems, so rows that the filter hides still count, and
 * InitializeComponent must create the headers before InitializeImages adds icons to one of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePod
{
   /// <summary>
   /// List view showing the datastores of a storage pod.
   /// </summary>
   public class DatastoresListViewEx : EvteTo.CustomControls.ListViewEx
   {
      /// <summary>
      /// Values match the order of the header columns added in InitializeComponent; the subitem
      /// calls pass these as column indexes, so both orders must change together.
      /// </summary>
      public enum ColumnsId
      {
         /// <summary>
         /// IsItemSelected looks for the CheckBoxObject in SubItems[0], the index this member has,
         /// so moving it off zero would stop rows from reading as selected.
         /// </summary>
         CheckBox,
         Name,
         ConnectionStatus,
         Capacity,
         FreeSpace,
         SystemCapabilityLabel,
         CustomCapabilityLabel,
         Type
      }
      #region Nested Classes
      /// <summary>
      /// Plain data for one row; Accessible decides whether the row is editable or shown greyed,
      /// italic and locked.
      /// </summary>
      public class DatastoreListViewData
      {
         /// <summary>
         /// GetSelectedDatastores returns this entity for a ticked row; no column displays it.
         /// </summary>
         private Vmomi.Datastore mDatastore;
         public Vmomi.Datastore Datastore
         {
            get { return mDatastore; }
            set { mDatastore = value; }
         }

         private string mName;
         public string DatastoreName
         {
            get { return mName; }
            set { mName = value; }
         }

         /// <summary>
         /// Held as a byte count and turned into text by CreateListViewItem with a base of 1024;
         /// FreeSpace is handled the same way.
         /// </summary>
         private long mCapacity;
         public long Capacity
         {
            get { return mCapacity; }
            set { mCapacity = value; }
         }

         private long mFreeSpace;
         public long FreeSpace
         {
            get { return mFreeSpace; }
            set { mFreeSpace = value; }
         }

         private bool mAccessible;
         public bool Accessible
         {
            get { return mAccessible; }
            set { mAccessible = value; }
         }

         /// <summary>
         /// Compared by value against the two Util constants to pick the status icon; any other
         /// text, null included, gets image index -1.
         /// </summary>
         private string mConnectionStatus;
         public string ConnectionStatus
         {
            get { return mConnectionStatus; }
            set { mConnectionStatus = value; }
         }

         private string mSystemCapabilityLabel;
         public string SystemCapabilityLabel
         {
            get { return mSystemCapabilityLabel; }
            set { mSystemCapabilityLabel = value; }
         }

         private string mCustomCapabilityLabel;
         public string CustomCapabilityLabel
         {
            get { return mCustomCapabilityLabel; }
            set { mCustomCapabilityLabel = value; }
         }

         private string mType;
         public string Type
         {
            get { return mType; }
            set { mType = value; }
         }
      }
      #endregion
      
      #region Event Handler Definitions
      /// <summary>
      /// Takes the same arguments as the checkbox's own event, so CbObjectCheckBoxStateChanged can
      /// pass them on unchanged.
      /// </summary>
      public delegate void DatastoreCheckBoxStateChangedHandler(object sender, EvteTo.CustomControls.CheckBoxStateChangedEventArgs e);
      #endregion

      #region Event Handler Lists
      /// <summary>
      /// Raised only for accessible rows, because inaccessible rows get no handler.
      /// </summary>
      public event DatastoreCheckBoxStateChangedHandler DatastoreCheckBoxStateChanged;
      #endregion

      #region Fields
      /// <summary>
      /// The headers are created in InitializeComponent and added to Columns and ColumnsEx in the
      /// same order as ColumnsId.
      /// </summary>
      private ColumnHeaderEx mNameColumnHeaderEx;
      private ColumnHeaderEx mCapacityColumnHeaderEx;
      private ColumnHeaderEx mFreeColumnHeaderEx;
      private ColumnHeaderEx mTypeColumnHeaderEx;
      private ColumnHeaderEx mCheckBoxColumnHeaderEx;
      /// <summary>
      /// Added to the filter's searched columns when the filter control is created, together with
      /// the custom capability header.
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx mSystemCapabilityColumnHeaderEx;
      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.ColumnHeaderEx mCustomCapabilityColumnHeaderEx;
      private EvteTo.CustomControls.ColumnHeaderEx mConnectionStatusColumnHeaderEx;
      #endregion
      #region Constructor
      public DatastoresListViewEx()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         // Must come after InitializeComponent, which creates mConnectionStatusColumnHeaderEx;
         // called before it, AddColumnImage would run on a null field.
         InitializeImages();
      }
      #endregion

      #region Methods
      /// <summary>
      /// The order of AddColumnImage calls fixes the image indexes that
      /// GetDatastoreConnectionStatusImageIndex returns, so reordering these changes which icon
      /// each status shows.
      /// </summary>
      private void InitializeImages()
      {
         // Each AddColumnImage call appends to the header's image list, so green is index 0,
         // yellow is 1 and red is 2.
         Image name = Resource.GetImage("icons/status-green");
         mConnectionStatusColumnHeaderEx.AddColumnImage(name);

         name = Resource.GetImage("icons/status-yellow");
         mConnectionStatusColumnHeaderEx.AddColumnImage(name);

         name = Resource.GetImage("icons/status-red");
         mConnectionStatusColumnHeaderEx.AddColumnImage(name);
      }

      /// <summary>
      /// Hooked to FilterControlCreated in InitializeComponent, so it runs when the base class
      /// raises that event, not from the constructor.
      /// </summary>
      private void mDatastoresListViewEx_FilterControlCreated(object sender)
      {
         // The filter stays visible and searches only the two capability-label columns.
         FilterControl.CanHide = false;

         FilterControl.FilterColumns.Add(mSystemCapabilityColumnHeaderEx);
         FilterControl.FilterColumns.Add(mCustomCapabilityColumnHeaderEx);
      }

      /// <summary>
      /// Adds one row to Items without suspending painting itself; PopulateListViewEx brackets the
      /// calls with BeginUpdate and EndUpdate.
      /// </summary>
      private void CreateListViewItem(DatastoreListViewData dsData)
      {
         // Create the ListView item
         ListViewItem datastoreListViewItem = new ListViewItem();
         // The tag is set first because the inaccessible branch below casts the Tag to ItemInfo to
         // disable the row.
         SetItemTag(datastoreListViewItem, dsData);
         CheckBoxObject datastoreCheckBox;
         if (dsData.Accessible)
         {
            // Add sub items
            datastoreCheckBox = AddCheckboxSubItem(datastoreListViewItem, dsData.Datastore, (int)ColumnsId.CheckBox, CheckBoxState.Unchecked);
            // Each accessible row's checkbox gets its own subscription to the same forwarding
            // method.
            datastoreCheckBox.CheckBoxStateChanged += new EvteTo.CustomControls.CheckBoxStateChangedEventHandler(CbObjectCheckBoxStateChanged);
            AddSimpleTextSubItem(datastoreListViewItem, string.Empty, (int)ColumnsId.Name, dsData.DatastoreName);
         }
         else
         {
            // Inaccessible datastores start ticked (On) and cannot be toggled, so IsItemSelected
            // counts them, and no handler is attached, so they never raise
            // DatastoreCheckBoxStateChanged.
            datastoreCheckBox = AddCheckboxSubItem(datastoreListViewItem, dsData.Datastore, (int)ColumnsId.CheckBox, CheckBoxState.Checked);
            datastoreCheckBox.CanToggle = false;
            datastoreListViewItem.ForeColor = System.Drawing.SystemColors.GrayText;
            // A new Font is made for each inaccessible row from the control's own font.
            datastoreListViewItem.Font = new Font(this.Font, System.Drawing.FontStyle.Italic);
            ((ItemInfo)datastoreListViewItem.Tag).Style = ItemStyle.MultipleStyle;
            ((ItemInfo)datastoreListViewItem.Tag).Enabled = false;
            // The localized format string receives the datastore name as its only argument.
            AddSimpleTextSubItem(datastoreListViewItem, string.Empty, (int)ColumnsId.Name, string.Format(Resource.GetString("vpxClient.DatastoreList.Inactive"), dsData.DatastoreName));
         }
         // For example, text equal to Util.DATASTORE_PARTIALLY_CONNECTED gets image index 1, the
         // yellow icon, and text equal to Util.DATASTORE_FULLY_CONNECTED gets 0, the green one.
         string connectionStatus = dsData.ConnectionStatus;
         // This subitem passes no column id, so it relies on being added right after Name to land
         // in the ConnectionStatus column.
         AddSubItem(datastoreListViewItem, connectionStatus, GetDatastoreConnectionStatusImageIndex(connectionStatus));
         // Capacity is formatted with one decimal and a base of 1024, so 1610612736 bytes should
         // read about 1.5 GB.
         string capacity = EvteTo.CustomControls.Format.Storage(
            dsData.Capacity, 1, null, null, "B", 1024L);
         AddSimpleTextSubItem(datastoreListViewItem, string.Empty, (int)ColumnsId.Capacity, capacity);
         // Uses the same arguments as Capacity, so 536870912 bytes of free space should read about
         // 512 MB.
         string freeSpace = EvteTo.CustomControls.Format.Storage(
            dsData.FreeSpace, 1, null, null, "B", 1024L);
         AddSimpleTextSubItem(datastoreListViewItem, string.Empty, (int)ColumnsId.FreeSpace, freeSpace);
         // The filter searches these two label columns.
         AddSimpleTextSubItem(datastoreListViewItem, string.Empty, (int)ColumnsId.SystemCapabilityLabel, dsData.SystemCapabilityLabel);
         AddSimpleTextSubItem(datastoreListViewItem, string.Empty, (int)ColumnsId.CustomCapabilityLabel, dsData.CustomCapabilityLabel);
         AddSimpleTextSubItem(datastoreListViewItem, string.Empty, (int)ColumnsId.Type, dsData.Type);

         // Add to ListViewEx
         Items.Add(datastoreListViewItem);
      }

      /// <summary>
      /// Maps the status text to an index in the images added by InitializeImages: 0 is the green
      /// icon, 1 the yellow one; any other text gives -1, and the red image at index 2 is never
      /// chosen here.
      /// </summary>
      private int GetDatastoreConnectionStatusImageIndex(string text)
      {
          // The == operator on strings compares characters, not references, so equal text from any
          // source matches.
          if (text == Util.DATASTORE_PARTIALLY_CONNECTED)
          {
              return 1;
          }
          else if (text == Util.DATASTORE_FULLY_CONNECTED)
          {
              return 0;
          }
          // -1 is the result for null, empty or any unlisted status.
          return -1;
      }

      /// <summary>
      /// CbObjectCheckBoxStateChanged
      /// 
      /// Invoke the DatastoreCheckBoxStateChanged event handlers
      /// 
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void CbObjectCheckBoxStateChanged(object sender, EvteTo.CustomControls.CheckBoxStateChangedEventArgs e)
      {
         // Handlers receive the CheckBoxObject as sender, not this list view.
         if (DatastoreCheckBoxStateChanged != null)
         {
            // The handlers get the event arguments from the checkbox unchanged.
            DatastoreCheckBoxStateChanged(sender, e);
         }
      }

      /// <summary>
      /// Populates the Storage Pod's datastores.
      /// </summary>
      /// <param name="datastoresData"></param>
      public void PopulateListViewEx(List<DatastoreListViewData> datastoresData)
      {
         // A null list keeps the current items; an empty list clears them and shows nothing.
         if (datastoresData == null)
         {
            return;
         }

         // Remove all items
         RemoveItems(true);

         // Prevent flooding
         BeginUpdate();

         // Populate datastores of Storage Pod:
         foreach (DatastoreListViewData datastoreData in datastoresData)
         {
            // Rows are appended in list order; nothing here checks for duplicate datastores.
            CreateListViewItem(datastoreData);
         }

         // The designer sets Loading to true; it is cleared only after the first fill, so a null
         // list leaves the control in its loading state.
         Loading = false;

         // Let the control adjust its layout logic
         EndUpdate();
      }

      /// <summary>
      /// Every datastore row: those shown and those the connection status filter hides.
      /// </summary>
      public IEnumerable<ListViewItem> AllItems
      {
         // CacheFilteredItems is set to true in InitializeComponent, so GetCachedItems holds the
         // rows the filter has taken out of Items. Visible rows come first, then the cached ones.
         get { return Items.Cast<ListViewItem>().Concat(GetCachedItems().Cast<ListViewItem>()); }
      }

      /// <summary>
      /// Returns false for a row with no subitems or with no CheckBoxObject tag on its first
      /// subitem; otherwise only the state On counts.
      /// </summary>
      public bool IsItemSelected(ListViewItem item)
      {
         bool selected = false;
         if (item.SubItems != null && item.SubItems.Count > 0)
         {
            CheckBoxObject cb = item.SubItems[0].Tag as CheckBoxObject;
            if (cb != null)
            {
               // A datastore is considered selected if it is on
               selected = cb.CheckBoxState == CheckBoxState.On;
            }
         }
         return selected;
      }

      /// <summary>
      /// Stops at the first ticked row it finds; with no rows at all, it returns false.
      /// </summary>
      public bool IsDatastoreSelected()
      {
         foreach (ListViewItem item in AllItems)
         {
            if (IsItemSelected(item))
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Builds a new array on each call, in AllItems order: visible rows first, then rows the
      /// filter hides.
      /// </summary>
      public Vmomi.ManagedEntityArray GetSelectedDatastores()
      {
         Vmomi.ManagedEntityArray datastores = new Vmomi.ManagedEntityArray();
         foreach (ListViewItem item in AllItems)
         {
            if (IsItemSelected(item))
            {
               // Items whose tag is not DatastoreListViewData are skipped even when ticked, so
               // this result can hold fewer entries than GetSelectedDatastoreCount returns.
               DatastoreListViewData datastoreData = GetItemTag(item) as DatastoreListViewData;
               if (datastoreData != null)
               {
                  datastores.Append(datastoreData.Datastore);
               }
            }
         }
         return datastores;
      }

      /// <summary>
      /// Counts every ticked row in AllItems, hidden ones included; for example, two ticked visible
      /// rows and one ticked filtered row give 3.
      /// </summary>
      public int GetSelectedDatastoreCount()
      {
         int count = 0;
         foreach (ListViewItem item in AllItems)
         {
            if (IsItemSelected(item))
            {
               count++;
            }
         }
         return count;
      }
      #endregion

      #region Designer Generated Code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatastoresListViewEx));
         this.mCheckBoxColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mCapacityColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mFreeColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mConnectionStatusColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mSystemCapabilityColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mCustomCapabilityColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTypeColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mCheckBoxColumnHeaderEx
         // 
         this.mCheckBoxColumnHeaderEx.AllowDuplicateText = false;
         this.mCheckBoxColumnHeaderEx.AntiAliasedText = false;
         this.mCheckBoxColumnHeaderEx.CanCollapseExpand = false;
         this.mCheckBoxColumnHeaderEx.CanDisposeFont = true;
         this.mCheckBoxColumnHeaderEx.CanDrag = true;
         this.mCheckBoxColumnHeaderEx.CanEdit = false;
         this.mCheckBoxColumnHeaderEx.CanEditMultiSelect = false;
         this.mCheckBoxColumnHeaderEx.CanResize = false;
         this.mCheckBoxColumnHeaderEx.CanShowHide = false;
         this.mCheckBoxColumnHeaderEx.CanSort = true;
         this.mCheckBoxColumnHeaderEx.CheckBoxImage = null;
         this.mCheckBoxColumnHeaderEx.CheckBoxImageCount = 5;
         this.mCheckBoxColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mCheckBoxColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mCheckBoxColumnHeaderEx.CollapseExpandImage = null;
         this.mCheckBoxColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mCheckBoxColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mCheckBoxColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mCheckBoxColumnHeaderEx.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mCheckBoxColumnHeaderEx.ColumnImage")));
         this.mCheckBoxColumnHeaderEx.ColumnImageCount = 5;
         this.mCheckBoxColumnHeaderEx.ColumnImageCountEx = 1;
         this.mCheckBoxColumnHeaderEx.ColumnImageEx = null;
         this.mCheckBoxColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ImageOnly;
         this.mCheckBoxColumnHeaderEx.Custom = false;
         this.mCheckBoxColumnHeaderEx.Disabled = false;
         this.mCheckBoxColumnHeaderEx.HasCheckBox = false;
         this.mCheckBoxColumnHeaderEx.HasMultiLineText = false;
         this.mCheckBoxColumnHeaderEx.HasRadioButton = false;
         this.mCheckBoxColumnHeaderEx.HdrColumnImageCount = 3;
         this.mCheckBoxColumnHeaderEx.HdrImageIndex = 0;
         this.mCheckBoxColumnHeaderEx.HeaderImage = ((System.Drawing.Bitmap)(resources.GetObject("mCheckBoxColumnHeaderEx.HeaderImage")));
         this.mCheckBoxColumnHeaderEx.Hidden = false;
         this.mCheckBoxColumnHeaderEx.ImageOffset = 4;
         this.mCheckBoxColumnHeaderEx.IntegralHeight = false;
         this.mCheckBoxColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mCheckBoxColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mCheckBoxColumnHeaderEx.LinkLabel = false;
         this.mCheckBoxColumnHeaderEx.RadioButtonImage = null;
         this.mCheckBoxColumnHeaderEx.RadioButtonImageCount = 6;
         this.mCheckBoxColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mCheckBoxColumnHeaderEx.Selected = false;
         this.mCheckBoxColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mCheckBoxColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mCheckBoxColumnHeaderEx, "mCheckBoxColumnHeaderEx");
         this.mCheckBoxColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mCheckBoxColumnHeaderEx.TextEx = "";
         this.mCheckBoxColumnHeaderEx.TextWrap = false;
         this.mCheckBoxColumnHeaderEx.ToolTip = null;
         this.mCheckBoxColumnHeaderEx.TransparentColor = System.Drawing.Color.White;
         this.mCheckBoxColumnHeaderEx.ValidateValue = false;
         this.mCheckBoxColumnHeaderEx.WidthEx = 22;
         // 
         // mNameColumnHeaderEx
         // 
         this.mNameColumnHeaderEx.AllowDuplicateText = true;
         this.mNameColumnHeaderEx.AntiAliasedText = false;
         this.mNameColumnHeaderEx.CanCollapseExpand = false;
         this.mNameColumnHeaderEx.CanDisposeFont = true;
         this.mNameColumnHeaderEx.CanDrag = true;
         this.mNameColumnHeaderEx.CanEdit = false;
         this.mNameColumnHeaderEx.CanEditMultiSelect = false;
         this.mNameColumnHeaderEx.CanResize = true;
         this.mNameColumnHeaderEx.CanShowHide = true;
         this.mNameColumnHeaderEx.CanSort = true;
         this.mNameColumnHeaderEx.CheckBoxImage = null;
         this.mNameColumnHeaderEx.CheckBoxImageCount = 5;
         this.mNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.CollapseExpandImage = null;
         this.mNameColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mNameColumnHeaderEx.ColumnImage = null;
         this.mNameColumnHeaderEx.ColumnImageCount = 1;
         this.mNameColumnHeaderEx.ColumnImageCountEx = 1;
         this.mNameColumnHeaderEx.ColumnImageEx = null;
         this.mNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
         this.mNameColumnHeaderEx.Custom = false;
         this.mNameColumnHeaderEx.Disabled = false;
         this.mNameColumnHeaderEx.HasCheckBox = false;
         this.mNameColumnHeaderEx.HasMultiLineText = false;
         this.mNameColumnHeaderEx.HasRadioButton = false;
         this.mNameColumnHeaderEx.HdrColumnImageCount = 1;
         this.mNameColumnHeaderEx.HdrImageIndex = 0;
         this.mNameColumnHeaderEx.HeaderImage = null;
         this.mNameColumnHeaderEx.Hidden = false;
         this.mNameColumnHeaderEx.ImageOffset = 4;
         this.mNameColumnHeaderEx.IntegralHeight = false;
         this.mNameColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mNameColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mNameColumnHeaderEx.LinkLabel = false;
         this.mNameColumnHeaderEx.RadioButtonImage = null;
         this.mNameColumnHeaderEx.RadioButtonImageCount = 6;
         this.mNameColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.Selected = false;
         this.mNameColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNameColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mNameColumnHeaderEx, "mNameColumnHeaderEx");
         this.mNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mNameColumnHeaderEx.TextEx = "";
         this.mNameColumnHeaderEx.TextWrap = false;
         this.mNameColumnHeaderEx.ToolTip = null;
         this.mNameColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.ValidateValue = false;
         this.mNameColumnHeaderEx.WidthEx = 110;
         // 
         // mCapacityColumnHeaderEx
         // 
         this.mCapacityColumnHeaderEx.AllowDuplicateText = true;
         this.mCapacityColumnHeaderEx.AntiAliasedText = false;
         this.mCapacityColumnHeaderEx.CanCollapseExpand = false;
         this.mCapacityColumnHeaderEx.CanDisposeFont = true;
         this.mCapacityColumnHeaderEx.CanDrag = true;
         this.mCapacityColumnHeaderEx.CanEdit = false;
         this.mCapacityColumnHeaderEx.CanEditMultiSelect = false;
         this.mCapacityColumnHeaderEx.CanResize = true;
         this.mCapacityColumnHeaderEx.CanShowHide = true;
         this.mCapacityColumnHeaderEx.CanSort = true;
         this.mCapacityColumnHeaderEx.CheckBoxImage = null;
         this.mCapacityColumnHeaderEx.CheckBoxImageCount = 5;
         this.mCapacityColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mCapacityColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mCapacityColumnHeaderEx.CollapseExpandImage = null;
         this.mCapacityColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mCapacityColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mCapacityColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mCapacityColumnHeaderEx.ColumnImage = null;
         this.mCapacityColumnHeaderEx.ColumnImageCount = 1;
         this.mCapacityColumnHeaderEx.ColumnImageCountEx = 1;
         this.mCapacityColumnHeaderEx.ColumnImageEx = null;
         this.mCapacityColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
         this.mCapacityColumnHeaderEx.Custom = false;
         this.mCapacityColumnHeaderEx.Disabled = false;
         this.mCapacityColumnHeaderEx.HasCheckBox = false;
         this.mCapacityColumnHeaderEx.HasMultiLineText = false;
         this.mCapacityColumnHeaderEx.HasRadioButton = false;
         this.mCapacityColumnHeaderEx.HdrColumnImageCount = 1;
         this.mCapacityColumnHeaderEx.HdrImageIndex = 0;
         this.mCapacityColumnHeaderEx.HeaderImage = null;
         this.mCapacityColumnHeaderEx.Hidden = false;
         this.mCapacityColumnHeaderEx.ImageOffset = 4;
         this.mCapacityColumnHeaderEx.IntegralHeight = false;
         this.mCapacityColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mCapacityColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mCapacityColumnHeaderEx.LinkLabel = false;
         this.mCapacityColumnHeaderEx.RadioButtonImage = null;
         this.mCapacityColumnHeaderEx.RadioButtonImageCount = 6;
         this.mCapacityColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mCapacityColumnHeaderEx.Selected = false;
         this.mCapacityColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mCapacityColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mCapacityColumnHeaderEx, "mCapacityColumnHeaderEx");
         this.mCapacityColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mCapacityColumnHeaderEx.TextEx = "";
         this.mCapacityColumnHeaderEx.TextWrap = false;
         this.mCapacityColumnHeaderEx.ToolTip = null;
         this.mCapacityColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mCapacityColumnHeaderEx.ValidateValue = false;
         this.mCapacityColumnHeaderEx.WidthEx = 60;
         // 
         // mFreeColumnHeaderEx
         // 
         this.mFreeColumnHeaderEx.AllowDuplicateText = true;
         this.mFreeColumnHeaderEx.AntiAliasedText = false;
         this.mFreeColumnHeaderEx.CanCollapseExpand = false;
         this.mFreeColumnHeaderEx.CanDisposeFont = true;
         this.mFreeColumnHeaderEx.CanDrag = true;
         this.mFreeColumnHeaderEx.CanEdit = false;
         this.mFreeColumnHeaderEx.CanEditMultiSelect = false;
         this.mFreeColumnHeaderEx.CanResize = true;
         this.mFreeColumnHeaderEx.CanShowHide = true;
         this.mFreeColumnHeaderEx.CanSort = true;
         this.mFreeColumnHeaderEx.CheckBoxImage = null;
         this.mFreeColumnHeaderEx.CheckBoxImageCount = 5;
         this.mFreeColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mFreeColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mFreeColumnHeaderEx.CollapseExpandImage = null;
         this.mFreeColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mFreeColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mFreeColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mFreeColumnHeaderEx.ColumnImage = null;
         this.mFreeColumnHeaderEx.ColumnImageCount = 1;
         this.mFreeColumnHeaderEx.ColumnImageCountEx = 1;
         this.mFreeColumnHeaderEx.ColumnImageEx = null;
         this.mFreeColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
         this.mFreeColumnHeaderEx.Custom = false;
         this.mFreeColumnHeaderEx.Disabled = false;
         this.mFreeColumnHeaderEx.HasCheckBox = false;
         this.mFreeColumnHeaderEx.HasMultiLineText = false;
         this.mFreeColumnHeaderEx.HasRadioButton = false;
         this.mFreeColumnHeaderEx.HdrColumnImageCount = 1;
         this.mFreeColumnHeaderEx.HdrImageIndex = 0;
         this.mFreeColumnHeaderEx.HeaderImage = null;
         this.mFreeColumnHeaderEx.Hidden = false;
         this.mFreeColumnHeaderEx.ImageOffset = 4;
         this.mFreeColumnHeaderEx.IntegralHeight = false;
         this.mFreeColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mFreeColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mFreeColumnHeaderEx.LinkLabel = false;
         this.mFreeColumnHeaderEx.RadioButtonImage = null;
         this.mFreeColumnHeaderEx.RadioButtonImageCount = 6;
         this.mFreeColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mFreeColumnHeaderEx.Selected = false;
         this.mFreeColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mFreeColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mFreeColumnHeaderEx, "mFreeColumnHeaderEx");
         this.mFreeColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mFreeColumnHeaderEx.TextEx = "";
         this.mFreeColumnHeaderEx.TextWrap = false;
         this.mFreeColumnHeaderEx.ToolTip = null;
         this.mFreeColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mFreeColumnHeaderEx.ValidateValue = false;
         this.mFreeColumnHeaderEx.WidthEx = 70;
         // 
         // mConnectionStatusColumnHeaderEx
         // 
         this.mConnectionStatusColumnHeaderEx.AllowDuplicateText = true;
         this.mConnectionStatusColumnHeaderEx.AntiAliasedText = false;
         this.mConnectionStatusColumnHeaderEx.CanCollapseExpand = false;
         this.mConnectionStatusColumnHeaderEx.CanDisposeFont = true;
         this.mConnectionStatusColumnHeaderEx.CanDrag = true;
         this.mConnectionStatusColumnHeaderEx.CanEdit = false;
         this.mConnectionStatusColumnHeaderEx.CanEditMultiSelect = false;
         this.mConnectionStatusColumnHeaderEx.CanResize = true;
         this.mConnectionStatusColumnHeaderEx.CanShowHide = true;
         this.mConnectionStatusColumnHeaderEx.CanSort = true;
         this.mConnectionStatusColumnHeaderEx.CheckBoxImage = null;
         this.mConnectionStatusColumnHeaderEx.CheckBoxImageCount = 5;
         this.mConnectionStatusColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mConnectionStatusColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mConnectionStatusColumnHeaderEx.CollapseExpandImage = null;
         this.mConnectionStatusColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mConnectionStatusColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mConnectionStatusColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mConnectionStatusColumnHeaderEx.ColumnImage = null;
         this.mConnectionStatusColumnHeaderEx.ColumnImageCount = 1;
         this.mConnectionStatusColumnHeaderEx.ColumnImageCountEx = 1;
         this.mConnectionStatusColumnHeaderEx.ColumnImageEx = null;
         this.mConnectionStatusColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
         this.mConnectionStatusColumnHeaderEx.Custom = false;
         this.mConnectionStatusColumnHeaderEx.Disabled = false;
         this.mConnectionStatusColumnHeaderEx.HasCheckBox = false;
         this.mConnectionStatusColumnHeaderEx.HasMultiLineText = false;
         this.mConnectionStatusColumnHeaderEx.HasRadioButton = false;
         this.mConnectionStatusColumnHeaderEx.HdrColumnImageCount = 1;
         this.mConnectionStatusColumnHeaderEx.HdrImageIndex = 0;
         this.mConnectionStatusColumnHeaderEx.HeaderImage = null;
         this.mConnectionStatusColumnHeaderEx.Hidden = false;
         this.mConnectionStatusColumnHeaderEx.ImageOffset = 4;
         this.mConnectionStatusColumnHeaderEx.IntegralHeight = false;
         this.mConnectionStatusColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mConnectionStatusColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mConnectionStatusColumnHeaderEx.LinkLabel = false;
         this.mConnectionStatusColumnHeaderEx.RadioButtonImage = null;
         this.mConnectionStatusColumnHeaderEx.RadioButtonImageCount = 6;
         this.mConnectionStatusColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mConnectionStatusColumnHeaderEx.Selected = false;
         this.mConnectionStatusColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.Ascending;
         this.mConnectionStatusColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mConnectionStatusColumnHeaderEx, "mConnectionStatusColumnHeaderEx");
         this.mConnectionStatusColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mConnectionStatusColumnHeaderEx.TextEx = "";
         this.mConnectionStatusColumnHeaderEx.TextWrap = false;
         this.mConnectionStatusColumnHeaderEx.ToolTip = null;
         this.mConnectionStatusColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mConnectionStatusColumnHeaderEx.ValidateValue = false;
         this.mConnectionStatusColumnHeaderEx.WidthEx = 170;
         // 
         // mSystemCapabilityColumnHeaderEx
         // 
         this.mSystemCapabilityColumnHeaderEx.AllowDuplicateText = true;
         this.mSystemCapabilityColumnHeaderEx.AntiAliasedText = false;
         this.mSystemCapabilityColumnHeaderEx.CanCollapseExpand = false;
         this.mSystemCapabilityColumnHeaderEx.CanDisposeFont = true;
         this.mSystemCapabilityColumnHeaderEx.CanDrag = true;
         this.mSystemCapabilityColumnHeaderEx.CanEdit = false;
         this.mSystemCapabilityColumnHeaderEx.CanEditMultiSelect = false;
         this.mSystemCapabilityColumnHeaderEx.CanResize = true;
         this.mSystemCapabilityColumnHeaderEx.CanShowHide = true;
         this.mSystemCapabilityColumnHeaderEx.CanSort = true;
         this.mSystemCapabilityColumnHeaderEx.CheckBoxImage = null;
         this.mSystemCapabilityColumnHeaderEx.CheckBoxImageCount = 5;
         this.mSystemCapabilityColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mSystemCapabilityColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mSystemCapabilityColumnHeaderEx.CollapseExpandImage = null;
         this.mSystemCapabilityColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mSystemCapabilityColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mSystemCapabilityColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mSystemCapabilityColumnHeaderEx.ColumnImage = null;
         this.mSystemCapabilityColumnHeaderEx.ColumnImageCount = 1;
         this.mSystemCapabilityColumnHeaderEx.ColumnImageCountEx = 1;
         this.mSystemCapabilityColumnHeaderEx.ColumnImageEx = null;
         this.mSystemCapabilityColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
         this.mSystemCapabilityColumnHeaderEx.Custom = false;
         this.mSystemCapabilityColumnHeaderEx.Disabled = false;
         this.mSystemCapabilityColumnHeaderEx.HasCheckBox = false;
         this.mSystemCapabilityColumnHeaderEx.HasMultiLineText = false;
         this.mSystemCapabilityColumnHeaderEx.HasRadioButton = false;
         this.mSystemCapabilityColumnHeaderEx.HdrColumnImageCount = 1;
         this.mSystemCapabilityColumnHeaderEx.HdrImageIndex = 0;
         this.mSystemCapabilityColumnHeaderEx.HeaderImage = null;
         this.mSystemCapabilityColumnHeaderEx.Hidden = false;
         this.mSystemCapabilityColumnHeaderEx.ImageOffset = 4;
         this.mSystemCapabilityColumnHeaderEx.IntegralHeight = false;
         this.mSystemCapabilityColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mSystemCapabilityColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mSystemCapabilityColumnHeaderEx.LinkLabel = false;
         this.mSystemCapabilityColumnHeaderEx.RadioButtonImage = null;
         this.mSystemCapabilityColumnHeaderEx.RadioButtonImageCount = 6;
         this.mSystemCapabilityColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mSystemCapabilityColumnHeaderEx.Selected = false;
         this.mSystemCapabilityColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mSystemCapabilityColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mSystemCapabilityColumnHeaderEx, "mSystemCapabilityColumnHeaderEx");
         this.mSystemCapabilityColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mSystemCapabilityColumnHeaderEx.TextEx = "";
         this.mSystemCapabilityColumnHeaderEx.TextWrap = false;
         this.mSystemCapabilityColumnHeaderEx.ToolTip = null;
         this.mSystemCapabilityColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mSystemCapabilityColumnHeaderEx.ValidateValue = false;
         this.mSystemCapabilityColumnHeaderEx.WidthEx = 100;
         // 
         // mCustomCapabilityColumnHeaderEx
         // 
         this.mCustomCapabilityColumnHeaderEx.AllowDuplicateText = true;
         this.mCustomCapabilityColumnHeaderEx.AntiAliasedText = false;
         this.mCustomCapabilityColumnHeaderEx.CanCollapseExpand = false;
         this.mCustomCapabilityColumnHeaderEx.CanDisposeFont = true;
         this.mCustomCapabilityColumnHeaderEx.CanDrag = true;
         this.mCustomCapabilityColumnHeaderEx.CanEdit = false;
         this.mCustomCapabilityColumnHeaderEx.CanEditMultiSelect = false;
         this.mCustomCapabilityColumnHeaderEx.CanResize = true;
         this.mCustomCapabilityColumnHeaderEx.CanShowHide = true;
         this.mCustomCapabilityColumnHeaderEx.CanSort = true;
         this.mCustomCapabilityColumnHeaderEx.CheckBoxImage = null;
         this.mCustomCapabilityColumnHeaderEx.CheckBoxImageCount = 5;
         this.mCustomCapabilityColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mCustomCapabilityColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mCustomCapabilityColumnHeaderEx.CollapseExpandImage = null;
         this.mCustomCapabilityColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mCustomCapabilityColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mCustomCapabilityColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mCustomCapabilityColumnHeaderEx.ColumnImage = null;
         this.mCustomCapabilityColumnHeaderEx.ColumnImageCount = 1;
         this.mCustomCapabilityColumnHeaderEx.ColumnImageCountEx = 1;
         this.mCustomCapabilityColumnHeaderEx.ColumnImageEx = null;
         this.mCustomCapabilityColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
         this.mCustomCapabilityColumnHeaderEx.Custom = false;
         this.mCustomCapabilityColumnHeaderEx.Disabled = false;
         this.mCustomCapabilityColumnHeaderEx.HasCheckBox = false;
         this.mCustomCapabilityColumnHeaderEx.HasMultiLineText = false;
         this.mCustomCapabilityColumnHeaderEx.HasRadioButton = false;
         this.mCustomCapabilityColumnHeaderEx.HdrColumnImageCount = 1;
         this.mCustomCapabilityColumnHeaderEx.HdrImageIndex = 0;
         this.mCustomCapabilityColumnHeaderEx.HeaderImage = null;
         this.mCustomCapabilityColumnHeaderEx.Hidden = false;
         this.mCustomCapabilityColumnHeaderEx.ImageOffset = 4;
         this.mCustomCapabilityColumnHeaderEx.IntegralHeight = false;
         this.mCustomCapabilityColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mCustomCapabilityColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mCustomCapabilityColumnHeaderEx.LinkLabel = false;
         this.mCustomCapabilityColumnHeaderEx.RadioButtonImage = null;
         this.mCustomCapabilityColumnHeaderEx.RadioButtonImageCount = 6;
         this.mCustomCapabilityColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mCustomCapabilityColumnHeaderEx.Selected = false;
         this.mCustomCapabilityColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mCustomCapabilityColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mCustomCapabilityColumnHeaderEx, "mCustomCapabilityColumnHeaderEx");
         this.mCustomCapabilityColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mCustomCapabilityColumnHeaderEx.TextEx = "";
         this.mCustomCapabilityColumnHeaderEx.TextWrap = false;
         this.mCustomCapabilityColumnHeaderEx.ToolTip = null;
         this.mCustomCapabilityColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mCustomCapabilityColumnHeaderEx.ValidateValue = false;
         this.mCustomCapabilityColumnHeaderEx.WidthEx = 130;
         // 
         // mTypeColumnHeaderEx
         // 
         this.mTypeColumnHeaderEx.AllowDuplicateText = true;
         this.mTypeColumnHeaderEx.AntiAliasedText = false;
         this.mTypeColumnHeaderEx.CanCollapseExpand = false;
         this.mTypeColumnHeaderEx.CanDisposeFont = true;
         this.mTypeColumnHeaderEx.CanDrag = true;
         this.mTypeColumnHeaderEx.CanEdit = false;
         this.mTypeColumnHeaderEx.CanEditMultiSelect = false;
         this.mTypeColumnHeaderEx.CanResize = true;
         this.mTypeColumnHeaderEx.CanShowHide = true;
         this.mTypeColumnHeaderEx.CanSort = true;
         this.mTypeColumnHeaderEx.CheckBoxImage = null;
         this.mTypeColumnHeaderEx.CheckBoxImageCount = 5;
         this.mTypeColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mTypeColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumnHeaderEx.CollapseExpandImage = null;
         this.mTypeColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mTypeColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mTypeColumnHeaderEx.ColumnImage = null;
         this.mTypeColumnHeaderEx.ColumnImageCount = 1;
         this.mTypeColumnHeaderEx.ColumnImageCountEx = 1;
         this.mTypeColumnHeaderEx.ColumnImageEx = null;
         this.mTypeColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
         this.mTypeColumnHeaderEx.Custom = false;
         this.mTypeColumnHeaderEx.Disabled = false;
         this.mTypeColumnHeaderEx.HasCheckBox = false;
         this.mTypeColumnHeaderEx.HasMultiLineText = false;
         this.mTypeColumnHeaderEx.HasRadioButton = false;
         this.mTypeColumnHeaderEx.HdrColumnImageCount = 1;
         this.mTypeColumnHeaderEx.HdrImageIndex = 0;
         this.mTypeColumnHeaderEx.HeaderImage = null;
         this.mTypeColumnHeaderEx.Hidden = false;
         this.mTypeColumnHeaderEx.ImageOffset = 4;
         this.mTypeColumnHeaderEx.IntegralHeight = false;
         this.mTypeColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mTypeColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mTypeColumnHeaderEx.LinkLabel = false;
         this.mTypeColumnHeaderEx.RadioButtonImage = null;
         this.mTypeColumnHeaderEx.RadioButtonImageCount = 6;
         this.mTypeColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumnHeaderEx.Selected = false;
         this.mTypeColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTypeColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mTypeColumnHeaderEx, "mTypeColumnHeaderEx");
         this.mTypeColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mTypeColumnHeaderEx.TextEx = "";
         this.mTypeColumnHeaderEx.TextWrap = false;
         this.mTypeColumnHeaderEx.ToolTip = null;
         this.mTypeColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mTypeColumnHeaderEx.ValidateValue = false;
         this.mTypeColumnHeaderEx.WidthEx = 60;
         // 
         // DatastoresListViewEx
         // 
         this.CacheFilteredItems = true;
         this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mCheckBoxColumnHeaderEx,
            this.mNameColumnHeaderEx,
            this.mConnectionStatusColumnHeaderEx,
            this.mCapacityColumnHeaderEx,
            this.mFreeColumnHeaderEx,
            this.mSystemCapabilityColumnHeaderEx,
            this.mCustomCapabilityColumnHeaderEx,
            this.mTypeColumnHeaderEx});
         this.ColumnsEx.Add(this.mCheckBoxColumnHeaderEx);
         this.ColumnsEx.Add(this.mNameColumnHeaderEx);
         this.ColumnsEx.Add(this.mConnectionStatusColumnHeaderEx);
         this.ColumnsEx.Add(this.mCapacityColumnHeaderEx);
         this.ColumnsEx.Add(this.mFreeColumnHeaderEx);
         this.ColumnsEx.Add(this.mSystemCapabilityColumnHeaderEx);
         this.ColumnsEx.Add(this.mCustomCapabilityColumnHeaderEx);
         this.ColumnsEx.Add(this.mTypeColumnHeaderEx);
         this.DefaultShowFiltering = true;
         this.HasFilterControl = true;
         this.HeaderControlHeight = 47;
         this.Loading = true;
         this.SingleSelect = true;
         this.UseCompatibleStateImageBehavior = false;
         this.FilterControlCreated += new EvteTo.CustomControls.FilterControlCreatedEventHandler(this.mDatastoresListViewEx_FilterControlCreated);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
