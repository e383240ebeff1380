using System;
using System.Collections;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon.DatastoreBrowserClient;

namespace VpxClientCommon
{
   /// <summary>
   /// The datastores of the selected inventory object (a tab of its own, or a panel of a
   /// summary): the datastore list with its filter. It holds for the program the datastore
   /// browser's clipboard and callbacks (machine registration, library export and import) that
   /// go with its datastores; with AutoResizeVertical it is as high as its rows.
   /// </summary>
   public class DatastoreView : ViewData
   {
      private readonly DatastoreList mList = new DatastoreList();
      private readonly ColumnHeaderEx[] mColumns;
      private bool mResizeVertical;
      private bool mDelayResizing;

      public DatastoreView()
      {
         string[] texts = { "Name", "Capacity", "Free Space", "Type", "Provisioned", "Alarm Actions", "Storage I/O Control", "Status" };
         int[] widths = { 180, 90, 90, 70, 90, 100, 120, 90 };
         mColumns = new ColumnHeaderEx[texts.Length];
         for (int i = 0; i < texts.Length; i++)
         {
            ColumnHeaderEx column = new ColumnHeaderEx();
            column.Text = texts[i];
            column.WidthEx = widths[i];
            column.CanShowHide = true;
            column.CanSort = true;
            column.ColumnStyle = i == (int)DatastoreList.Column.Capacity || i == (int)DatastoreList.Column.FreeSpace
                                 || i == (int)DatastoreList.Column.Provisioned ? EvteTo.CustomControls.ColumnStyle.Right : EvteTo.CustomControls.ColumnStyle.Left;
            mColumns[i] = column;
         }
         mList.Columns.AddRange(mColumns);
         foreach (ColumnHeaderEx column in mColumns)
         {
            mList.ColumnsEx.Add(column);
         }
         mList.Content = mList;
         mList.Dock = DockStyle.Fill;
         mList.FullRowSelect = true;
         mList.View = View.Details;
         mList.Name = "mDatastoreList";
         mList.HideColumn((int)DatastoreList.Column.StorageIOControl, true);
         Controls.Add(mList);
      }

      public DatastoreList List
      {
         get { return mList; }
      }

      /// <summary>
      /// Whether the datastores' storage I/O control is shown.
      /// </summary>
      public bool CanEditStorageIOControl
      {
         get { return mList.CanEditStorageIOControl; }
         set { mList.CanEditStorageIOControl = value; }
      }

      public DatastoreBrowserClipboard Clipboard { get; set; }

      public DatastoreExplorerControl.RegisterSelectedVMHandler RegisterVMCallback { get; set; }

      public DatastoreExplorerControl.ExportMediaToLibraryHandler ExportMediaCallback { get; set; }

      public DatastoreExplorerControl.ImportMediaFromLibraryHandler ImportMediaCallback { get; set; }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.ManagedEntity));
            return spec;
         }
      }

      /// <summary>
      /// What the list knows of the row's datastore.
      /// </summary>
      public DatastoreList.DatastoreItemInfo GetDSItemInfo(ListViewItem item)
      {
         return mList.GetDatastoreItemInfo(item);
      }

      /// <summary>
      /// The selected rows' objects, when the list has the focus (or regardless with
      /// ignoreFocus); else null.
      /// </summary>
      public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         if (ignoreFocus || mList.Focused)
         {
            return mList.GetSelection();
         }
         return null;
      }

      public override void Init(Form main, Control parent, long styleEx)
      {
         base.Init(main, parent, styleEx);
         ColumnHeaderCollection filterCols = new ColumnHeaderCollection();
         filterCols.Add(mColumns[(int)DatastoreList.Column.Name]);
         filterCols.Add(mColumns[(int)DatastoreList.Column.Type]);
         filterCols.Add(mColumns[(int)DatastoreList.Column.Status]);
         mList.DefaultFilterColumns = filterCols;
         mList.DefaultShowFiltering = true;
         if (FilterControl == null)
         {
            CreateFilterControl(mList);
         }
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         // Alarm actions and status are the management server's: a single host has neither.
         if (mVimContext != null && mVimContext.Service.Inventory.IsSingleHost)
         {
            mColumns[(int)DatastoreList.Column.AlarmActions].CanShowHide = false;
            mList.HideColumn((int)DatastoreList.Column.AlarmActions, true);
            mColumns[(int)DatastoreList.Column.Status].CanShowHide = false;
            mList.HideColumn((int)DatastoreList.Column.Status, true);
         }
      }

      #region Resizing

      public bool AutoResizeVertical
      {
         get { return mResizeVertical; }
         set
         {
            mResizeVertical = value;
            if (mResizeVertical)
            {
               mList.AutoResizeVertical = true;
               mList.BeforeAddItems += new BeforeAddItemsDelegate(OnBeforeAddItems);
               mList.AfterAddItems += new AfterAddItemsDelegate(OnAfterAddItems);
               mList.ItemAdded += delegate { SetHeight(); };
            }
         }
      }

      private void SetHeight()
      {
         if (!mDelayResizing && mResizeVertical)
         {
            Height = mList.HeaderControlHeight + mList.ItemHeight * mList.Items.Count + SystemInformation.HorizontalScrollBarHeight + 10;
         }
      }

      private void OnBeforeAddItems()
      {
         mDelayResizing = true;
      }

      private void OnAfterAddItems()
      {
         mDelayResizing = false;
         SetHeight();
      }

      #endregion
   }
}
