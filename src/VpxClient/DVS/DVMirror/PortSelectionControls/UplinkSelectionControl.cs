/*
 * User control that offers the switch's uplink names for selection in a single-column list.
 * Initialize rebuilds the list from the uplink policy given at construction, leaving out uplinks
 * that mirror entities already use. RemoveSelectedEntities takes selected uplinks out and returns
 * them as entities, and AddEntities puts such entities back, both matching items by their Name.
 * Each of these calls, and each selection change in the list, raises PortSelectionChanged with
 * whether anything is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia.Utils;
using EvteTo.CustomControls;

namespace VpxClient.DVS.DVMirror.PortSelectionControls
{
   /// <summary>
   /// Lists the uplink names from the switch's uplink policy that no mirror entity already uses.
   /// Each item's Name holds the uplink name, and items are looked up by it.
   /// </summary>
   public class UplinkSelectionControl : UserControl, IPortSelection
   {
      #region Constants

      /// <summary>
      /// Index of the only column; also given to EnableSorting at the end of Initialize.
      /// </summary>
      const int COL_UPLINK_INDEX = 0;

      #endregion

      #region Fields

      /// <summary>
      /// Fixed at construction and read only by Initialize; it may be null, which leaves the list
      /// empty.
      /// </summary>
      readonly Vmomi.DistributedVirtualSwitch.UplinkPortPolicy mUplinkPortPolicy;
      /// <summary>
      /// Filled only by Initialize. AddEntities and RemoveSelectedEntities leave it alone and check
      /// the list items instead.
      /// </summary>
      readonly Set<string> mUsedUplinks = new Set<string>();

      #endregion

      #region Events

      /// <summary>
      /// Raised after Initialize, after AddEntities with a non-null list, after removing a
      /// non-empty selection, and on each selection change in the list.
      /// </summary>
      public event EventHandler<PortSelectionChangedEventArgs> PortSelectionChanged;

      #endregion

      #region Constructors

      public UplinkSelectionControl(Vmomi.DistributedVirtualSwitch.UplinkPortPolicy uplinkPortPolicy)
      {
         this.InitializeComponent();
         this.mUplinkPortPolicy = uplinkPortPolicy;
         // Runs after InitializeComponent, so it overrides the designer's false value for
         // AutoSizeLastCol.
         this.mListUplinks.AutoSizeLastCol = true;
      }

      #endregion

      #region IPortSelection interface, methods
      /// <summary>
      /// Rebuilds the list from scratch. Uplinks named by uplink-type entities in dvMirrorEntities
      /// are left out. A null list excludes nothing.
      /// </summary>
      public void Initialize(IList<DVMirrorSessionEntity> dvMirrorEntities)
      {
         // Cleared first so uplinks excluded by an earlier call come back when they are no longer
         // used.
         this.mUsedUplinks.Clear();
         if (dvMirrorEntities != null)
         {
            foreach (DVMirrorSessionEntity entity in dvMirrorEntities)
            {
               if (entity.SourceType == SourceType.Uplink)
               {
                  // The entity key holds the uplink name, matching how RemoveSelectedEntities
                  // builds entities. Example: policy names A, B and C with one uplink entity keyed
                  // B gives a list of A and C.
                  this.mUsedUplinks.Add(entity.Key);
               }
            }
         }

         // Redraw is suspended while the list is rebuilt. The finally block restores it and raises
         // PortSelectionChanged even if filling the list throws.
         try
         {
            this.mListUplinks.SetRedraw(0);

            this.mListUplinks.RemoveSelections();
            // Clearing the old items makes a repeated call rebuild the list rather than append to
            // it.
            this.mListUplinks.RemoveItems(true);

            // Sorting is off while items are added, then turned back on for the uplink column.
            this.mListUplinks.DisableSorting();

            // Only a name-array policy yields uplink names. Any other policy type, or a null one,
            // leaves the list empty.
            Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy nameArrayUplinkPortPolicy
               = this.mUplinkPortPolicy as Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy;
            if (nameArrayUplinkPortPolicy != null)
            {
               if (nameArrayUplinkPortPolicy.UplinkPortName != null)
               {
                  foreach (string uplink in nameArrayUplinkPortPolicy.UplinkPortName)
                  {
                     if (!this.mUsedUplinks.Contains(uplink))
                     {
                        this.AddNewItem(uplink);
                     }
                  }
               }
            }

            this.mListUplinks.EnableSorting(COL_UPLINK_INDEX);
         }
         finally
         {
            this.mListUplinks.SetRedraw(1);
            
            this.mListUplinks.Invalidate();
            // After a normal rebuild the selections were removed, so the event reports nothing
            // selected.
            this.DoPortSelectionChanged();
         }
      }


      /// <summary>
      /// Returns uplink entities to the list. Non-uplink entities and keys already present are
      /// skipped, so duplicates never appear. A null list does nothing and raises no event.
      /// </summary>
      public void AddEntities(IList<DVMirrorSessionEntity> dvMirrorEntities)
      {
         if (dvMirrorEntities != null)
         {
            try
            {
               this.mListUplinks.SetRedraw(0);
               this.mListUplinks.DisableSorting();

               foreach (DVMirrorSessionEntity entity in dvMirrorEntities)
               {
                  // ContainsKey matches on the item Name set by AddNewItem. If the list holds the
                  // same uplink entity twice, the first adds an item and the second is skipped.
                  if (entity.SourceType == SourceType.Uplink
                     && !this.mListUplinks.Items.ContainsKey(entity.Key))
                  {
                     this.AddNewItem(entity.Key);
                  }
               }

               // Unlike Initialize, sorting is re-enabled with -1 rather than the uplink column
               // index.
               this.mListUplinks.EnableSorting(-1);
            }
            finally
            {
               this.mListUplinks.SetRedraw(1);

               this.mListUplinks.Invalidate();
               this.DoPortSelectionChanged();
            }
         }
      }


      /// <summary>
      /// Removes the selected uplinks and hands them back as uplink entities keyed by item Name.
      /// With nothing selected it returns an empty list and raises no event.
      /// </summary>
      public IList<DVMirrorSessionEntity> RemoveSelectedEntities()
      {
         List<DVMirrorSessionEntity> removedEntities = new List<DVMirrorSessionEntity>();

         if (this.mListUplinks.SelectedItems != null
            && this.mListUplinks.SelectedItems.Count > 0)
         {
            try
            {
               this.mListUplinks.SetRedraw(0);
               this.mListUplinks.DisableSorting();

               foreach (ListViewItem item in this.mListUplinks.SelectedItems)
               {
                  // Name is the uplink text set by AddNewItem, so the returned key equals the
                  // shown name.
                  string key = item.Name;
                  removedEntities.Add(new DVMirrorSessionEntity(SourceType.Uplink, key));
                  this.mListUplinks.RemoveItem(item, true);
               }

               this.mListUplinks.RemoveSelections();
               this.mListUplinks.EnableSorting(-1);
            }
            finally
            {
               this.mListUplinks.SetRedraw(1);

               this.mListUplinks.Invalidate();
               this.DoPortSelectionChanged();
            }
         }

         // Passing this list to AddEntities restores the same items, because both sides key on the
         // uplink name.
         return removedEntities;
      }
      #endregion


      #region Restricted Methods
      /// <summary>
      /// Setting Name makes the uplink usable as the Items key, which AddEntities and
      /// RemoveSelectedEntities rely on.
      /// </summary>
      void AddNewItem(string uplink)
      {
         ListViewItem item = new ListViewItem();
         item.Name = uplink;
         this.mListUplinks.AddSimpleTextSubItem(item, "", COL_UPLINK_INDEX, uplink);
         this.mListUplinks.Items.Add(item);
      }

      /// <summary>
      /// The event args carry only whether any item is currently selected.
      /// </summary>
      private void DoPortSelectionChanged()
      {
         if (this.PortSelectionChanged != null)
         {
            this.PortSelectionChanged(this, new PortSelectionChangedEventArgs(this.HasSelectedItems));
         }
      }

      /// <summary>
      /// Each user selection change is re-raised so listeners can track whether anything is
      /// selected.
      /// </summary>
      private void mListUplinks_ItemSelectionChangedEx(ItemSelectionChangedEventArgs e)
      {
         this.DoPortSelectionChanged();
      }

      /// <summary>
      /// True when at least one item is selected; a null SelectedItems counts as none.
      /// </summary>
      public bool HasSelectedItems
      {
         get
         {
            return (this.mListUplinks.SelectedItems != null
               && this.mListUplinks.SelectedItems.Count > 0);
         }
      }

      #endregion

      #region Designer Component
      private EvteTo.CustomControls.ListViewEx mListUplinks;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnUplinks;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Here components is created in InitializeComponent, so it is disposed along with the
      /// control.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      // Required method for Designer support - do not modify
      // the contents of this method with the code editor.
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UplinkSelectionControl));
         this.mListUplinks = new EvteTo.CustomControls.ListViewEx();
         this.mColumnUplinks = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mListUplinks
         // 
         this.mListUplinks.AllowColumnReorder = true;
         this.mListUplinks.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListUplinks.AntiAliasedText = false;
         this.mListUplinks.ApplyMultiSelectionChanges = false;
         this.mListUplinks.AutoResizeVertical = false;
         this.mListUplinks.AutoSizeColumn = false;
         this.mListUplinks.AutoSizeLastCol = false;
         this.mListUplinks.CacheFilteredItems = false;
         this.mListUplinks.CanSelectColumn = true;
         this.mListUplinks.CanSelectSubItem = true;
         this.mListUplinks.CanShowHeaderContextMenu = true;
         this.mListUplinks.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListUplinks.CenterDraw = true;
         this.mListUplinks.ChangeSelectionOnRightClick = true;
         this.mListUplinks.CollapseExpandColumn = null;
         this.mListUplinks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnUplinks});
         this.mListUplinks.ColumnsEx.Add(this.mColumnUplinks);
         this.mListUplinks.ComboBoxAutoSuggest = false;
         this.mListUplinks.DefaultFilterColumns = null;
         this.mListUplinks.DefaultImageColumn = 0;
         this.mListUplinks.DefaultImageColumnIndex = -1;
         this.mListUplinks.DefaultInlineEditColumnIndex = -1;
         this.mListUplinks.DefaultShowFiltering = false;
         this.mListUplinks.DesignProp = true;
         this.mListUplinks.DisplayMessage = "";
         resources.ApplyResources(this.mListUplinks, "mListUplinks");
         this.mListUplinks.DoubleBuffer = true;
         this.mListUplinks.DrawGrid = false;
         this.mListUplinks.EnableClipboardCopying = true;
         this.mListUplinks.EnableContextMenu = true;
         this.mListUplinks.EnableDelete = false;
         this.mListUplinks.EnableDrag = true;
         this.mListUplinks.EnableRename = true;
         this.mListUplinks.EnableSetRedraw = true;
         this.mListUplinks.EnableShowInView = false;
         this.mListUplinks.EnableShowInViewColor = false;
         this.mListUplinks.EnableSubitemSelection = false;
         this.mListUplinks.EndDrag = false;
         this.mListUplinks.EndTrack = false;
         this.mListUplinks.EscapeEdit = false;
         this.mListUplinks.FullRowSelect = true;
         this.mListUplinks.HasEmbeddedControls = false;
         this.mListUplinks.HasFilterControl = false;
         this.mListUplinks.HeaderColumnsWidthProp = "";
         this.mListUplinks.HeaderControlHeight = 17;
         this.mListUplinks.HeaderControlIntegral = 1;
         this.mListUplinks.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mListUplinks.InitialExpandState = true;
         this.mListUplinks.InsertItems = false;
         this.mListUplinks.IntegralHeight = false;
         this.mListUplinks.ItemHeight = 17;
         this.mListUplinks.Loading = false;
         this.mListUplinks.MatrixView = false;
         this.mListUplinks.MaxLengthInlineEditing = 80;
         this.mListUplinks.Name = "mListUplinks";
         this.mListUplinks.PropagateCheckboxStates = true;
         this.mListUplinks.RemoveSelectionOnClick = true;
         this.mListUplinks.RemovingItems = false;
         this.mListUplinks.SavePropWhenDestroyed = false;
         this.mListUplinks.SavePropWhenModified = true;
         this.mListUplinks.ShowLines = false;
         this.mListUplinks.SortedColumnProp = "";
         this.mListUplinks.SubitemSelectionIndex = -1;
         this.mListUplinks.TopLevelContextMenu = true;
         this.mListUplinks.UseCompatibleStateImageBehavior = false;
         this.mListUplinks.UseDefaultLinkColor = true;
         this.mListUplinks.UseHeaderFont = true;
         this.mListUplinks.UseInitialExpandState = true;
         this.mListUplinks.View = System.Windows.Forms.View.Details;
         this.mListUplinks.ItemSelectionChangedEx += new EvteTo.CustomControls.ItemSelectionChangedExEventHandler(this.mListUplinks_ItemSelectionChangedEx);
         // 
         // mColumnUplinks
         // 
         this.mColumnUplinks.AllowDuplicateText = true;
         this.mColumnUplinks.AntiAliasedText = false;
         this.mColumnUplinks.CanCollapseExpand = false;
         this.mColumnUplinks.CanDisposeFont = true;
         this.mColumnUplinks.CanDrag = true;
         this.mColumnUplinks.CanEdit = false;
         this.mColumnUplinks.CanEditMultiSelect = false;
         this.mColumnUplinks.CanResize = true;
         this.mColumnUplinks.CanShowHide = true;
         this.mColumnUplinks.CanSort = true;
         this.mColumnUplinks.CheckBoxImage = null;
         this.mColumnUplinks.CheckBoxImageCount = 5;
         this.mColumnUplinks.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnUplinks.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinks.CollapseExpandImage = null;
         this.mColumnUplinks.CollapseExpandImageCount = 2;
         this.mColumnUplinks.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinks.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnUplinks.ColumnImage = null;
         this.mColumnUplinks.ColumnImageCount = 1;
         this.mColumnUplinks.ColumnImageCountEx = 1;
         this.mColumnUplinks.ColumnImageEx = null;
         this.mColumnUplinks.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Simple;
         this.mColumnUplinks.Custom = false;
         this.mColumnUplinks.Disabled = false;
         this.mColumnUplinks.HasCheckBox = false;
         this.mColumnUplinks.HasMultiLineText = false;
         this.mColumnUplinks.HasRadioButton = false;
         this.mColumnUplinks.HdrColumnImageCount = 1;
         this.mColumnUplinks.HdrImageIndex = 0;
         this.mColumnUplinks.HeaderImage = null;
         this.mColumnUplinks.Hidden = false;
         this.mColumnUplinks.ImageOffset = 4;
         this.mColumnUplinks.IntegralHeight = false;
         this.mColumnUplinks.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnUplinks.LinkColor = System.Drawing.Color.Blue;
         this.mColumnUplinks.LinkLabel = false;
         this.mColumnUplinks.RadioButtonImage = null;
         this.mColumnUplinks.RadioButtonImageCount = 6;
         this.mColumnUplinks.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinks.Selected = false;
         this.mColumnUplinks.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnUplinks.TagEx = null;
         resources.ApplyResources(this.mColumnUplinks, "mColumnUplinks");
         this.mColumnUplinks.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.mColumnUplinks.TextEx = "";
         this.mColumnUplinks.TextWrap = false;
         this.mColumnUplinks.ToolTip = null;
         this.mColumnUplinks.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinks.ValidateValue = false;
         this.mColumnUplinks.WidthEx = 250;
         // 
         // UplinkSelectionControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mListUplinks);
         this.Name = "UplinkSelectionControl";
         this.ResumeLayout(false);

      }
      #endregion


   }
}
