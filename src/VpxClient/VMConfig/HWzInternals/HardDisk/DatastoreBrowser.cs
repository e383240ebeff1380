/*
 * Shows a dialog that lists datastore summaries and lets the user choose one accessible datastore.
 * The caller passes in the summaries with AttachDataStoreSummaries before the form is shown. The
 * Load event then builds one row per summary and stores each summary on its row. Each selection
 * change maps the row back to its summary, enables or disables OK, and records the chosen
 * datastore. Double-clicking a row does the same as pressing OK, but only while OK is enabled.
 * Inaccessible datastores stay in the list, but their rows are greyed, italic and given a suffix.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;
using EvteTo.CustomControls;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;

using VpxClientCommon.Util;

using VmomiVM = Vmomi.VirtualMachine;

namespace VpxClient.VMConfig.HWzInternals.HardDisk
{
   /// <summary>
   /// Allows selection of datastore files and folders.
   /// </summary>
   public class DatastoreBrowser : System.Windows.Forms.Form
   {
      /// <summary>
      /// Null until an accessible row is selected; read it only after the dialog returns OK.
      /// </summary>
      Vmomi.Datastore mSelectedDatastore = null;
      /// <summary>
      /// Built once in the constructor and given to every row that MarkAsInactive marks, so all
      /// inactive rows share one font object.
      /// </summary>
      Font mItalicFont = null;
      /// <summary>
      /// Set by AttachDataStoreSummaries and read only by PopulateListView on Load, so it has to be
      /// attached before the form is shown; later changes are not displayed unless PopulateListView
      /// runs again.
      /// </summary>
      Vmomi.Datastore.SummaryArray mDatastoreSummaryArray = null;

      private System.Windows.Forms.Label staticLabelSelectDatastore;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mbuttonCancel;
      private System.Windows.Forms.ImageList mImageListNameColumn;
      /// <summary>
      /// Each row holds its Vmomi.Datastore.Summary through SetItemTag, and
      /// GetSelectedDatastoreSummary reads it back with GetItemTag.
      /// </summary>
      private EvteTo.CustomControls.ListViewEx mListViewDatastores;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExName;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExCapacity;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExFreeSpace;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExProvisioned;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExType;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExThinProv;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Returns the selected datastore or null if none is selected.
      /// </summary>
      public Vmomi.Datastore SelectedDatastore
      {
          get
          {
              return mSelectedDatastore;
          }
      }

      public DatastoreBrowser()
      {
         InitializeComponent();
         // Runs after InitializeComponent, so it acts on the fully built form.
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );

         // The italic form of the list font, used to mark inaccessible rows.
         this.mItalicFont = new Font( this.mListViewDatastores.Font, FontStyle.Italic );
      }

      /// <summary>
      /// Attaches a set of datastore summaries to be used when doing the brower dialog.
      /// </summary>
      /// <param name="array"></param>
      public void AttachDataStoreSummaries( Vmomi.Datastore.SummaryArray array )
      {
         // Callers must pass a non-empty array; PopulateListView still copes with null by leaving
         // the list empty.
         VpxDebug.Assert( null != array );
         VpxDebug.Assert( 0 != array.Count );
         // Only stored here; the rows are built later by PopulateListView when the form loads.
         this.mDatastoreSummaryArray = array;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // The components container owns the image list created in InitializeComponent, so
         // disposing it releases that list; base.Dispose handles the form and its controls.
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatastoreBrowser));
         this.staticLabelSelectDatastore = new System.Windows.Forms.Label();
         this.mImageListNameColumn = new System.Windows.Forms.ImageList( this.components );
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mbuttonCancel = new System.Windows.Forms.Button();
         this.mListViewDatastores = new EvteTo.CustomControls.ListViewEx();
         this.columnHeaderExName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExCapacity = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExProvisioned = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExFreeSpace = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExType = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExThinProv = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // staticLabelSelectDatastore
         // 
         resources.ApplyResources(this.staticLabelSelectDatastore, "staticLabelSelectDatastore");
         this.staticLabelSelectDatastore.Name = "staticLabelSelectDatastore";
         // 
         // mImageListNameColumn
         // 
         this.mImageListNameColumn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageListNameColumn.ImageStream")));
         this.mImageListNameColumn.TransparentColor = System.Drawing.Color.Transparent;
         this.mImageListNameColumn.Images.SetKeyName(0, "");
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonOK.Name = "mButtonOK";
         // 
         // mbuttonCancel
         // 
         resources.ApplyResources(this.mbuttonCancel, "mbuttonCancel");
         this.mbuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mbuttonCancel.Name = "mbuttonCancel";
         // 
         // mListViewDatastores
         // 
         resources.ApplyResources(this.mListViewDatastores, "mListViewDatastores");
         this.mListViewDatastores.AntiAliasedText = false;
         this.mListViewDatastores.ApplyMultiSelectionChanges = false;
         this.mListViewDatastores.AutoResizeVertical = false;
         this.mListViewDatastores.AutoSizeLastCol = false;
         this.mListViewDatastores.BackColor = System.Drawing.Color.White;
         this.mListViewDatastores.CacheFilteredItems = false;
         this.mListViewDatastores.CanShowHeaderContextMenu = true;
         this.mListViewDatastores.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewDatastores.CenterDraw = true;
         this.mListViewDatastores.ChangeSelectionOnRightClick = true;
         this.mListViewDatastores.CollapseExpandColumn = null;
         this.mListViewDatastores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderExName,
            this.columnHeaderExCapacity,
            this.columnHeaderExProvisioned,
            this.columnHeaderExFreeSpace,
            this.columnHeaderExType,
            this.columnHeaderExThinProv});
         this.mListViewDatastores.ColumnsEx.Add(this.columnHeaderExName);
         this.mListViewDatastores.ColumnsEx.Add(this.columnHeaderExCapacity);
         this.mListViewDatastores.ColumnsEx.Add(this.columnHeaderExProvisioned);
         this.mListViewDatastores.ColumnsEx.Add(this.columnHeaderExFreeSpace);
         this.mListViewDatastores.ColumnsEx.Add(this.columnHeaderExType);
         this.mListViewDatastores.ColumnsEx.Add(this.columnHeaderExThinProv);
         this.mListViewDatastores.ComboBoxAutoSuggest = false;
         this.mListViewDatastores.DefaultFilterColumns = null;
         this.mListViewDatastores.DefaultImageColumn = 0;
         this.mListViewDatastores.DefaultImageColumnIndex = -1;
         this.mListViewDatastores.DefaultInlineEditColumnIndex = -1;
         this.mListViewDatastores.DefaultShowFiltering = false;
         this.mListViewDatastores.DesignProp = true;
         this.mListViewDatastores.DisplayMessage = "";
         this.mListViewDatastores.DoubleBuffer = true;
         this.mListViewDatastores.DrawGrid = false;
         this.mListViewDatastores.EnableContextMenu = true;
         this.mListViewDatastores.EnableDelete = false;
         this.mListViewDatastores.EnableDrag = true;
         this.mListViewDatastores.EnableRename = true;
         this.mListViewDatastores.EnableSetRedraw = true;
         this.mListViewDatastores.EnableShowInView = false;
         this.mListViewDatastores.EnableShowInViewColor = false;
         this.mListViewDatastores.EnableSubitemSelection = false;
         this.mListViewDatastores.EndDrag = false;
         this.mListViewDatastores.EndTrack = false;
         this.mListViewDatastores.EscapeEdit = false;
         this.mListViewDatastores.FullRowSelect = true;
         this.mListViewDatastores.HasEmbeddedControls = false;
         this.mListViewDatastores.HasFilterControl = false;
         this.mListViewDatastores.HeaderColumnsWidthProp = "";
         this.mListViewDatastores.HeaderControlHeight = 17;
         this.mListViewDatastores.HeaderControlIntegral = 1;
         this.mListViewDatastores.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mListViewDatastores.InitialExpandState = true;
         this.mListViewDatastores.InsertItems = false;
         this.mListViewDatastores.IntegralHeight = false;
         this.mListViewDatastores.ItemHeight = 17;
         this.mListViewDatastores.Loading = false;
         this.mListViewDatastores.MatrixView = false;
         this.mListViewDatastores.MaxLengthInlineEditing = 80;
         this.mListViewDatastores.Name = "mListViewDatastores";
         this.mListViewDatastores.PropagateCheckboxStates = true;
         this.mListViewDatastores.RemoveSelectionOnClick = true;
         this.mListViewDatastores.RemovingItems = false;
         this.mListViewDatastores.SavePropWhenDestroyed = false;
         this.mListViewDatastores.SavePropWhenModified = true;
         this.mListViewDatastores.ShowLines = false;
         this.mListViewDatastores.SortedColumnProp = "";
         this.mListViewDatastores.SubitemSelectionIndex = -1;
         this.mListViewDatastores.UseCompatibleStateImageBehavior = false;
         this.mListViewDatastores.UseHeaderFont = true;
         this.mListViewDatastores.UseInitialExpandState = true;
         this.mListViewDatastores.View = System.Windows.Forms.View.Details;
         this.mListViewDatastores.DoubleClick += new System.EventHandler(this.mListViewDatastores_DoubleClick);
         this.mListViewDatastores.SelectedIndexChanged += new System.EventHandler(this.mListViewDatastores_SelectedIndexChanged);
         // 
         // columnHeaderExName
         // 
         resources.ApplyResources(this.columnHeaderExName, "columnHeaderExName");
         this.columnHeaderExName.CheckBoxImage = null;
         this.columnHeaderExName.CollapseExpandImage = null;
         this.columnHeaderExName.ColumnImage = null;
         this.columnHeaderExName.ColumnImageEx = null;
         this.columnHeaderExName.HeaderImage = null;
         this.columnHeaderExName.RadioButtonImage = null;
         this.columnHeaderExName.TagEx = null;
         this.columnHeaderExName.ToolTip = null;
         // 
         // columnHeaderExCapacity
         // 
         resources.ApplyResources(this.columnHeaderExCapacity, "columnHeaderExCapacity");
         this.columnHeaderExCapacity.CheckBoxImage = null;
         this.columnHeaderExCapacity.CollapseExpandImage = null;
         this.columnHeaderExCapacity.ColumnImage = null;
         this.columnHeaderExCapacity.ColumnImageEx = null;
         this.columnHeaderExCapacity.ColumnStyle = EvteTo.CustomControls.ColumnStyle.FileSize;
         this.columnHeaderExCapacity.HeaderImage = null;
         this.columnHeaderExCapacity.RadioButtonImage = null;
         this.columnHeaderExCapacity.TagEx = null;
         this.columnHeaderExCapacity.ToolTip = null;
         // 
         // columnHeaderExProvisioned
         // 
         resources.ApplyResources(this.columnHeaderExProvisioned, "columnHeaderExProvisioned");
         this.columnHeaderExProvisioned.CheckBoxImage = null;
         this.columnHeaderExProvisioned.CollapseExpandImage = null;
         this.columnHeaderExProvisioned.ColumnImage = null;
         this.columnHeaderExProvisioned.ColumnImageEx = null;
         this.columnHeaderExProvisioned.ColumnStyle = EvteTo.CustomControls.ColumnStyle.FileSize;
         this.columnHeaderExProvisioned.HeaderImage = null;
         this.columnHeaderExProvisioned.RadioButtonImage = null;
         this.columnHeaderExProvisioned.TagEx = null;
         this.columnHeaderExProvisioned.ToolTip = null;
         // 
         // columnHeaderExFreeSpace
         // 
         resources.ApplyResources(this.columnHeaderExFreeSpace, "columnHeaderExFreeSpace");
         this.columnHeaderExFreeSpace.CheckBoxImage = null;
         this.columnHeaderExFreeSpace.CollapseExpandImage = null;
         this.columnHeaderExFreeSpace.ColumnImage = null;
         this.columnHeaderExFreeSpace.ColumnImageEx = null;
         this.columnHeaderExFreeSpace.ColumnStyle = EvteTo.CustomControls.ColumnStyle.FileSize;
         this.columnHeaderExFreeSpace.HeaderImage = null;
         this.columnHeaderExFreeSpace.RadioButtonImage = null;
         this.columnHeaderExFreeSpace.TagEx = null;
         this.columnHeaderExFreeSpace.ToolTip = null;
         // 
         // columnHeaderExType
         // 
         resources.ApplyResources(this.columnHeaderExType, "columnHeaderExType");
         this.columnHeaderExType.CheckBoxImage = null;
         this.columnHeaderExType.CollapseExpandImage = null;
         this.columnHeaderExType.ColumnImage = null;
         this.columnHeaderExType.ColumnImageEx = null;
         this.columnHeaderExType.HeaderImage = null;
         this.columnHeaderExType.RadioButtonImage = null;
         this.columnHeaderExType.TagEx = null;
         this.columnHeaderExType.ToolTip = null;
         // 
         // columnHeaderExThinProv
         // 
         resources.ApplyResources(this.columnHeaderExThinProv, "columnHeaderExThinProv");
         this.columnHeaderExThinProv.CheckBoxImage = null;
         this.columnHeaderExThinProv.CollapseExpandImage = null;
         this.columnHeaderExThinProv.ColumnImage = null;
         this.columnHeaderExThinProv.ColumnImageEx = null;
         this.columnHeaderExThinProv.HeaderImage = null;
         this.columnHeaderExThinProv.RadioButtonImage = null;
         this.columnHeaderExThinProv.TagEx = null;
         this.columnHeaderExThinProv.ToolTip = null;
         // 
         // DatastoreBrowser
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mbuttonCancel;
         this.Controls.Add(this.mbuttonCancel);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.staticLabelSelectDatastore);
         this.Controls.Add(this.mListViewDatastores);
         this.HelpButton = true;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "DatastoreBrowser";
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
         this.Load += new System.EventHandler(this.DatastoreBrowser_Load);
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Also fires when the selection is cleared. GetSelectedDatastoreSummary then returns null
      /// and OK is disabled.
      /// </summary>
      private void mListViewDatastores_SelectedIndexChanged( object sender, EventArgs e )
      {
         Vmomi.Datastore.Summary summary = this.GetSelectedDatastoreSummary();
         // OK is enabled only for an accessible row. mSelectedDatastore is left unchanged
         // otherwise, so it still holds the last accessible pick.
         if( null != summary && summary.Accessible )
         {
            this.mSelectedDatastore = summary.Datastore;
            this.mButtonOK.Enabled = true;
         }
         else
         {
            this.mButtonOK.Enabled = false;
         }
      }

      /// <summary>
      /// Returns the selected datastore's summary, or null if none is selected.
      /// </summary>
      private Vmomi.Datastore.Summary GetSelectedDatastoreSummary()
      {
         if( mListViewDatastores.SelectedItems.Count > 0 )
         {
            ListViewItem selectedItem = mListViewDatastores.SelectedItems[0];
            // Only the first selected row counts. The tag set in CreateListViewItem is cast back,
            // and anything else yields null.
            Vmomi.Datastore.Summary summary = mListViewDatastores.GetItemTag( selectedItem ) as Vmomi.Datastore.Summary;
            return summary;
         }
         // Reached when no row is selected, which the selection handler treats the same as an
         // inaccessible row.
         return null;
      }

      private void DatastoreBrowser_Load( object sender, System.EventArgs e )
      {
          PopulateListView();
      }

      /// <summary>
      /// Clearing first means that running this again replaces the rows instead of adding
      /// duplicates.
      /// </summary>
      private void PopulateListView()
      {
         // OK stays off until a row is selected.
         mButtonOK.Enabled = false;
         mListViewDatastores.Items.Clear();
         if( null != mDatastoreSummaryArray )
         {
            // Rows are added in the array's order.
            for( int i = 0; i < mDatastoreSummaryArray.Count; i++ )
            {
               CreateListViewItem( mDatastoreSummaryArray[i] );
            }
         }
      }

      /// <summary>
      /// Adds a list view item for the corresponding datastore summary information to the list view.
      /// </summary>
      private void CreateListViewItem( Vmomi.Datastore.Summary datastoreSummary )
      {
         // The unescaped name is used only for display; the row's tag still holds the original
         // summary.
         string name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters( datastoreSummary.Name );
         // Sizes are formatted in bytes with base 1024.
         string capacity = EvteTo.CustomControls.Format.Storage( datastoreSummary.Capacity, 2, null, null, "B", 1024 );
         // Provisioned is used space plus uncommitted space, and a missing Uncommitted counts as
         // zero. For example, capacity 100 GB, free 40 GB and uncommitted 30 GB give 90 GB. The
         // result exceeds capacity whenever uncommitted is larger than free space.
         long provisioned = datastoreSummary.Capacity - datastoreSummary.FreeSpace + ( datastoreSummary.Uncommitted.HasValue ? datastoreSummary.Uncommitted.Value : 0 );
         string provisionedText = EvteTo.CustomControls.Format.Storage( provisioned, 2, null, null, "B", 1024 );
         string freespace = EvteTo.CustomControls.Format.Storage( datastoreSummary.FreeSpace, 2, null, null, "B", 1024 );

         // The node may be null. The text then stays "not supported", the default set just below.
         VmomiSupport.DatastoreNode ddsStoragePod = datastoreSummary.Datastore.Service.Inventory.GetNode<VmomiSupport.DatastoreNode>( datastoreSummary.Datastore );
               
         string ddsNodePerFileThinProvSupport = VpxClient.Common.Localization.Resource.GetString( "UserControlDatastores.ThinProvisioningNotSupported" );

         // Shows "supported" only when the inventory node exists and reports per-file thin
         // provisioning; if either check fails, the default text stays.
         if( null != ddsStoragePod && ddsStoragePod.PerFileThinProvisioningSupported )
         {
            ddsNodePerFileThinProvSupport = VpxClient.Common.Localization.Resource.GetString( "UserControlDatastores.ThinProvisioningSupported" );
         }

         // The subitems follow the column order set in InitializeComponent: name, capacity,
         // provisioned, free space, type, thin provisioning. Reordering one without the other puts
         // values under the wrong headers.
         ListViewItem lvi = this.mListViewDatastores.AddItem( name, 0 );
         mListViewDatastores.AddSubItem( lvi, capacity, 0 );
         mListViewDatastores.AddSubItem( lvi, provisionedText, 0 );
         mListViewDatastores.AddSubItem( lvi, freespace, 0 );
         mListViewDatastores.AddSubItem( lvi, datastoreSummary.Type, 0 );
         mListViewDatastores.AddSubItem( lvi, ddsNodePerFileThinProvSupport, 0 );
         // Keeps the summary on the row so a selection can be mapped back to its datastore.
         mListViewDatastores.SetItemTag( lvi, datastoreSummary );
         mListViewDatastores.Items.Add( lvi );

         // Inaccessible rows are still listed, but selecting them never enables OK.
         if( !datastoreSummary.Accessible )
         {
            // Runs after the row is tagged and added, and changes only how the row looks. OK stays
            // disabled for this row because the selection handler checks summary.Accessible.
            MarkAsInactive( lvi );
         }
      }

      /// <summary>
      /// Greys the row, switches it to the shared italic font and adds a suffix to its name. It
      /// also updates the control's text object and item style when they are present.
      /// </summary>
      private void MarkAsInactive( ListViewItem lvi )
      {
         // Appends the localized inaccessible marker to the name.
         lvi.Text += VpxClient.Common.Localization.Resource.GetString( "HardDisk.DatastoreBrowser.Inaccessible" );

         // Looked up after the suffix is appended, so the copy below takes the full suffixed name;
         // if the subitem has no TextObject, only lvi.Text changes.
         EvteTo.CustomControls.TextObject txtObj = this.mListViewDatastores.GetObject( lvi.SubItems[0] ) as EvteTo.CustomControls.TextObject;

         // Uses the system grey-text colour, so inactive rows follow the current colour scheme.
         lvi.ForeColor = SystemColors.GrayText;
         lvi.Font = mItalicFont;
         if( txtObj != null )
         {
            // Keeps the control's first text entry in step with the suffixed name.
            txtObj.TextList[0] = lvi.Text;
            txtObj.Invalidate();
         }

         // The disabled style is applied only when the row's Tag is an ItemInfo.
         EvteTo.CustomControls.ItemInfo item = lvi.Tag as EvteTo.CustomControls.ItemInfo;
         // When the tag is not an ItemInfo, the row keeps only the colour, font and suffix
         // changes.
         if( item != null )
         {
            item.Style = EvteTo.CustomControls.ItemStyle.Disabled;
         }
      }

      private void mListViewDatastores_DoubleClick( object sender, EventArgs e )
      {
         try
         {
            // Double-click accepts only what OK would accept, so it does nothing for an empty or
            // inaccessible selection.
            if( !this.mButtonOK.Enabled )
            {
               return;
            }
            // Ends the dialog with the same result as the OK button, so the caller reads the
            // datastore that the last accessible selection set.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
         }
         catch( Exception ex )
         {
            // Errors are shown in a dialog and not let out of the event handler.
            VpxClientCommon.Util.Dialogs.ShowException( ex );
         }
      }
   }
}
