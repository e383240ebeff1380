/*
 * Shows the storage capabilities of a service as a checkable list and returns the checked names,
 * split into custom and system labels. A caller may first use SetServiceAndData to hand over the
 * labels a profile already holds. SetService then starts retrieval through StoragePbmUtil, and the
 * OnCapabilitiesRetrieved callback passes the result to AddItems. AddItems adds one row per
 * capability, checked when its label is among the held labels, and adds a checked, grayed row for
 * each held label that no retrieved capability carries. A running count in
 * mSelectedCapabilitiesCount is kept by the row builder and both checkbox handlers. That count
 * drives the count label, the header checkbox, the SelectionChanged event and the selection
 * getters.
 */
using Sps.Datastore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClient.StoragePBM;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;

namespace VpxClient.StoragePBM.CreateStorageProfileWizard
{
   /// <summary>
   /// Each row has three columns: a checkbox at index 0, the label text at index 1 and the type
   /// text at index 2. The row tag is the capability Type.
   /// </summary>
   public class SelectStorageCapabilityControl : UserControl
   {

      /// <summary>
      /// Number of checked rows. Rows are added with a state, and clicks arrive as events, so this
      /// value changes only through those paths and is never read back from the list.
      /// GetSelectedCapabilities returns at once when it is zero.
      /// </summary>
      int mSelectedCapabilitiesCount;

      /// <summary>
      /// Backing delegate for StorageCapabilitiesSelectionChanged. It is invoked only by
      /// UpdateSelectedCapabilitiesCount.
      /// </summary>
      EventHandler mStorageCapabilitiesSelectionChanged;
      /// <summary>
      /// Backing delegate for StorageCapabilitiesLoaded. It is invoked only by
      /// FireStorageCapabilitiesLoaded, after a load or a null result.
      /// </summary>
      EventHandler mStorageCapabilitiesLoaded;
      /// <summary>
      /// Service whose capabilities were last requested. SetService compares against it to skip a
      /// repeat retrieval.
      /// </summary>
      Service mService;

      /// <summary>
      /// Custom labels the profile already holds, or null. Set only by SetServiceAndData. Rows
      /// whose label is listed here start checked.
      /// </summary>
      StringArray mStorageProfileCustomLabels;
      StringArray mStorageProfileSystemLabels;
      /// <summary>
      /// Custom labels seen in the retrieved data. Created in AddItems only when
      /// mStorageProfileCustomLabels is non-null. AddOrphanedCapabilityItems reads it to find
      /// orphans.
      /// </summary>
      StringArray mAllCustomCapabilityNames;
      /// <summary>
      /// Same role as mAllCustomCapabilityNames, for system labels, paired with
      /// mStorageProfileSystemLabels.
      /// </summary>
      StringArray mAllSystemCapabilityNames;

      IContainer components;
      ListViewEx mCapabilitiesList;
      ColumnHeaderEx mCheckBoxColumn;
      ColumnHeaderEx mCapabilityNameColumn;
      ColumnHeaderEx mCapabilityTypeColumn;
      GroupBox mCapabilitiesGroupbox;
      Panel mBottomPanel;
      Label mSelectedCapabilitiesCountLabel;

      public SelectStorageCapabilityControl()
      {
         InitializeComponent();
         mSelectedCapabilitiesCount = 0;
      }

      /// <summary>
      /// Raised after every count-label update: after loading, after each item click and after each
      /// header checkbox change.
      /// </summary>
      public event EventHandler StorageCapabilitiesSelectionChanged
      {
         add
         {
            mStorageCapabilitiesSelectionChanged += value;
         }
         remove
         {
            mStorageCapabilitiesSelectionChanged -= value;
         }
      }

      public event EventHandler StorageCapabilitiesLoaded
      {
         add
         {
            mStorageCapabilitiesLoaded += value;
         }
         remove
         {
            mStorageCapabilitiesLoaded -= value;
         }
      }

      /// <summary>
      /// True from the moment SetService starts a retrieval until the callback finishes filling the
      /// list, or until it receives a null map.
      /// </summary>
      public bool StorageCapabilitiesLoading
      {
         get
         {
            return mCapabilitiesList.Loading;
         }
      }
      
      public void SetService(Service service)
      {
         // A null service is ignored. A service equal to the current one does not reload, so
         // labels passed through SetServiceAndData with the same service are stored but not
         // applied to the list.
         if (service == null || service.Equals(mService))
         {
            // If the service object is the same as the one we are already using bail out
            return;
         }

         mService = service;

         // Items are cleared and the list shows as loading until OnCapabilitiesRetrieved runs.
         mCapabilitiesList.Items.Clear();
         mCapabilitiesList.Loading = true;
         // Rows are added only inside the callback. Until then the list stays empty and shows as
         // loading.
         StoragePbmUtil.RetrieveStorageCapabilties<StorageCapability>(mService, 
                                                   new OnCapabilitiesRetrieved(OnCapabilitiesRetrieved));
      }
 
      public void SetServiceAndData(Service service,
                                    StringArray selectCustomCapabilities,
                                    StringArray selectSystemCapabilities)
      {
         // Labels must be stored before SetService starts retrieval, because AddItems reads them
         // to decide which items start checked and which are orphaned.
         mStorageProfileCustomLabels = selectCustomCapabilities;
         mStorageProfileSystemLabels = selectSystemCapabilities;

         SetService(service);
      }

      /// <summary>
      /// Receives the retrieval result, a map from each capability to its label information.
      /// </summary>
      void OnCapabilitiesRetrieved(Map<StorageCapability, StorageLabelCapability.Information> storageCapabilitiesInformaionMap)
      {
         // A null map still ends loading and raises StorageCapabilitiesLoaded, so listeners
         // waiting on the load are released with an empty list.
         if (storageCapabilitiesInformaionMap == null)
         {
            mCapabilitiesList.Loading = false;
            FireStorageCapabilitiesLoaded();
            return;
         }

         AddItems(storageCapabilitiesInformaionMap);
      }

      void AddItems(Map<StorageCapability, StorageLabelCapability.Information> storageCapabilitiesInformaionMap)
      {

         // The name-tracking arrays exist only when matching profile labels were given.
         // AddOrphanedCapabilityItems relies on this pairing when it reads them without a null
         // check.
         if (mStorageProfileCustomLabels != null)
         {
            // Initialize since we will track what capabilities are found
            mAllCustomCapabilityNames = new StringArray();
         }

         if (mStorageProfileSystemLabels != null)
         {
            // Initialize since we will track what capabilities are found
            mAllSystemCapabilityNames = new StringArray();
         }

         // Rows appear in the order the map enumerates. Each pair is recorded for the orphan check
         // before its row is added.
         foreach (KeyValuePair<StorageCapability, StorageLabelCapability.Information> pair in storageCapabilitiesInformaionMap)
         {
            AddCapabilityNameToAllNames(pair);
            AddCapability(pair);
         }

         // Orphans are added only after every retrieved name is recorded, so a label counts as
         // orphaned only if no retrieved capability of its type carries it.
         AddOrphanedCapabilityItems();

         // Refresh to force the colors to update
         UpdateColumnHeaderCheckbox();
         mCapabilitiesList.Refresh();
         // The loaded event is raised before the count update, which then also raises the
         // selection-changed event.
         mCapabilitiesList.Loading = false;
         FireStorageCapabilitiesLoaded();
         UpdateSelectedCapabilitiesCount();
      }

      void FireStorageCapabilitiesLoaded()
      {
         if (mStorageCapabilitiesLoaded != null)
         {
            mStorageCapabilitiesLoaded(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Pairs whose key is neither a CustomLabelCapability nor a SystemLabelCapability are not
      /// recorded. Nothing is recorded when the matching name array is null.
      /// </summary>
      void AddCapabilityNameToAllNames(KeyValuePair<StorageCapability, StorageLabelCapability.Information> storageInformationPair)
      {
         if (storageInformationPair.Key is CustomLabelCapability)
         {
            if (mAllCustomCapabilityNames != null)
            {
               mAllCustomCapabilityNames.Append(storageInformationPair.Value.Label);
            }
         }
         else if (storageInformationPair.Key is SystemLabelCapability)
         {
            if (mAllSystemCapabilityNames != null)
            {
               mAllSystemCapabilityNames.Append(storageInformationPair.Value.Label);
            }
         }
      }

      /// <summary>
      /// The check uses the key's exact runtime type. A subclass of either label type does not
      /// match and falls into the assert branch of ShouldSelectCapability.
      /// </summary>
      void AddCapability(KeyValuePair<StorageCapability, StorageLabelCapability.Information> storageInformationPair)
      {
         // The label placed in column 1 is the text GetSelectedCapabilities later returns.
         AddCapabilityListItem(storageInformationPair.Value.Label, 
                               storageInformationPair.Key.GetType(), 
                               ShouldSelectCapability(storageInformationPair.Value, storageInformationPair.Key.GetType()), 
                               false);
      }

      /// <summary>
      /// Orphaned rows always start checked, so they add to the count and appear in the selected
      /// arrays. For example, held custom labels {"A","B"} with only "A" retrieved give a normal
      /// checked row "A" and an italic, gray, checked row "B". A label held twice and not retrieved
      /// produces two orphan rows and raises the count by two.
      /// </summary>
      void AddOrphanedCapabilityItems()
      {
         if (mStorageProfileCustomLabels != null)
         {
            foreach (string label in mStorageProfileCustomLabels)
            {
               if (!mAllCustomCapabilityNames.Contains(label))
               {
                  // Add a list item for the orphaned capability
                  AddCapabilityListItem(label, typeof(CustomLabelCapability), true, true);
               }
            }
         }

         if (mStorageProfileSystemLabels != null)
         {
            foreach (string label in mStorageProfileSystemLabels)
            {
               if (!mAllSystemCapabilityNames.Contains(label))
               {
                  // Add a list item for the orphaned capability
                  AddCapabilityListItem(label, typeof(SystemLabelCapability), true, true);
               }
            }
         }
      }

      /// <summary>
      /// Builds a single row, sets its check state, text and tag, and appends it. When isChecked is
      /// true it also raises mSelectedCapabilitiesCount by one.
      /// </summary>
      void AddCapabilityListItem(string capabilityName, Type capabilityType, bool isChecked, bool isOrphaned)
      {
         ListViewItem item = new ListViewItem();
         
         if (isChecked)
         {
            mCapabilitiesList.AddCheckboxSubItem(item, "", 0, CheckBoxState.Checked);
            // This count is kept incrementally, not recomputed from the list. Every path that
            // changes a check state must adjust it.
            mSelectedCapabilitiesCount++;
         }
         else
         {
            mCapabilitiesList.AddCheckboxSubItem(item, "", 0, CheckBoxState.Unchecked);
         }

         mCapabilitiesList.AddTextSubItem(item, "", 1, capabilityName);

         string capabilityTypeDisplayName = string.Empty;
         // Any other capability type leaves the type column with only the orphan suffix, or empty.
         if (capabilityType == typeof(CustomLabelCapability))
         {
            capabilityTypeDisplayName = Resource.GetString("StoragePBM.StorageCapability.CustomLabel");
         }
         else if (capabilityType == typeof(SystemLabelCapability))
         {
            capabilityTypeDisplayName = Resource.GetString("StoragePBM.StorageCapability.SystemLabel");
         }

         if(isOrphaned)
         {
            // The type text becomes the localized type name followed by the localized orphan text
            // in parentheses. When the type is unknown, the name part is empty.
            capabilityTypeDisplayName = string.Format("{0} ({1})", capabilityTypeDisplayName, Resource.GetString("StoragePBM.StorageCapability.OrphanedLabelText"));
         }

         mCapabilitiesList.AddTextSubItem(item, "", 2, capabilityTypeDisplayName);      
                  
         // The tag holds the capability Type, which GetSelectedCapabilities uses to split custom
         // from system names.
         mCapabilitiesList.SetItemTag(item, capabilityType);
         if (isOrphaned)
         {
            item.Font = new Font(this.Font, FontStyle.Italic);
            item.ForeColor = SystemColors.GrayText;
            // When the list keeps an ItemInfo in the row's Tag, orphaned rows get the Checked |
            // Selected style. When it does not, this step is skipped.
            ItemInfo info = item.Tag as ItemInfo;
            if (info != null)
            {
               info.Style = ItemStyle.Checked | ItemStyle.Selected;
            }
         }

         mCapabilitiesList.Items.Add(item);
      }
      
      /// <summary>
      /// Unknown capability types assert and are never preselected.
      /// </summary>
      bool ShouldSelectCapability(StorageLabelCapability.Information capabilityInfo, Type capabilityType)
      {
         // Matching is by exact Type equality and exact label membership. With no held labels the
         // result is false, so nothing is preselected.
         if (capabilityType == typeof(CustomLabelCapability))
         {
            return (mStorageProfileCustomLabels != null) && mStorageProfileCustomLabels.Contains(capabilityInfo.Label);
         }
         else if (capabilityType == typeof(SystemLabelCapability))
         {
            return (mStorageProfileSystemLabels != null) && mStorageProfileSystemLabels.Contains(capabilityInfo.Label);
         }
         else
         {
            VpxDebug.Assert(false, string.Format("SPBM: Unexpected capablity type: {0}", capabilityType));
            return false;
         }
      }

      /// <summary>
      /// Passes a null item and the Checked state to the list. This method does not change
      /// mSelectedCapabilitiesCount itself.
      /// </summary>
      public void SetCheckBoxState()
      {
         mCapabilitiesList.SetCheckBoxState(null, CheckBoxState.Checked, false);
      }

      /// <summary>
      /// Adds or subtracts one according to the clicked box's new state, then refreshes the label
      /// and raises SelectionChanged even when the sender is not a CheckBoxObject.
      /// </summary>
      private void mCapabilitiesList_CheckBoxClicked(object sender)
      {
         CheckBoxObject checkBoxObject = sender as CheckBoxObject;
         if (checkBoxObject != null)
         {
            // Other states, such as Indeterminate, leave the count unchanged.
            if (checkBoxObject.CheckBoxState == CheckBoxState.Checked)
            {
               mSelectedCapabilitiesCount++;
            }
            else if (checkBoxObject.CheckBoxState == CheckBoxState.Unchecked)
            {
               mSelectedCapabilitiesCount--;
            }
         }

         UpdateSelectedCapabilitiesCount();
      }

      /// <summary>
      /// Unlike the item handler, this sets the count outright. Checked sets it to the total row
      /// count and Unchecked sets it to zero. Any other state, or null arguments, leaves the count
      /// as it is.
      /// </summary>
      void mCapabilitiesList_AfterHdrCheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
      {
         if (e != null)
         {
            if (e.State == CheckBoxState.Checked)
            {
               // Checking the header counts every item, orphans included.
               mSelectedCapabilitiesCount = mCapabilitiesList.Items.Count;
            }
            else if (e.State == CheckBoxState.Unchecked)
            {
               mSelectedCapabilitiesCount = 0;
            }
         }
         UpdateSelectedCapabilitiesCount();
      }

      void UpdateSelectedCapabilitiesCount()
      {

         // Only exactly one uses the singular text. Zero and larger counts use the plural text.
         if (mSelectedCapabilitiesCount == 1)
         {
            mSelectedCapabilitiesCountLabel.Text = string.Format(Resource.GetString("StoragePBM.CreateStorageProfileWizard.SelectStorageCapabilityControl.SelectedCapabilitiesCountLabel.Single"), mSelectedCapabilitiesCount);
         }
         else
         {
            mSelectedCapabilitiesCountLabel.Text = string.Format(Resource.GetString("StoragePBM.CreateStorageProfileWizard.SelectStorageCapabilityControl.SelectedCapabilitiesCountLabel.Multi"), mSelectedCapabilitiesCount); 
         }

         // Listeners see the updated count through SelectedCapabilitiesCount, because the label
         // and the count change before the event fires.
         if (mStorageCapabilitiesSelectionChanged != null)
         {
            mStorageCapabilitiesSelectionChanged(this, EventArgs.Empty);
         }
      }

      public int SelectedCapabilitiesCount
      {
         get
         {
            return mSelectedCapabilitiesCount;
         }
      }

      public StringArray SelectedCustomCapabilities
      {
         get
         {
            return GetSelectedCapabilities<CustomLabelCapability>();
         }
      }

      public StringArray SelectedSystemCapabilities
      {
         get
         {
            return GetSelectedCapabilities<SystemLabelCapability>();
         }
      }

      /// <summary>
      /// Example: two custom rows and one system row checked give a count of 3. The custom call
      /// allocates capacity 3 and appends 2 names. The system call allocates capacity 3 and appends
      /// 1 name.
      /// </summary>
      StringArray GetSelectedCapabilities<TCapabilityType>()
      {
         // With nothing selected, an empty array is returned without scanning the list.
         if (mSelectedCapabilitiesCount == 0)
         {
            return new StringArray(0);
         }

         // Capacity is the total selected count across both types. Only items whose tag is exactly
         // TCapabilityType are appended, so the array may hold fewer.
         StringArray selectedCapabilities = new StringArray(mSelectedCapabilitiesCount);

         foreach (ListViewItem item in mCapabilitiesList.Items)
         {
            if ((mCapabilitiesList.GetCheckBoxState(item) == CheckBoxState.Checked) && (GetItemTagType(item) == typeof(TCapabilityType)))
            {
               // Column 1 holds the label text set by AddCapabilityListItem, so the names come
               // back as they were shown.
               selectedCapabilities.Append(item.SubItems[1].Text);
            }
         }

         return selectedCapabilities;
      }

      /// <summary>
      /// Called only once, at the end of AddItems. The checkbox handlers do not call it.
      /// </summary>
      void UpdateColumnHeaderCheckbox()
      {
         // If the list is empty and the count is zero, this first branch matches and the header
         // shows Checked. For example, 3 selected of 5 items shows Indeterminate.
         if (mSelectedCapabilitiesCount == mCapabilitiesList.Items.Count)
         {
            mCheckBoxColumn.CheckBoxState = CheckBoxState.Checked;
         }
         else if (mSelectedCapabilitiesCount != 0)
         {
            mCheckBoxColumn.CheckBoxState = CheckBoxState.Indeterminate;
         }
         else
         {
            mCheckBoxColumn.CheckBoxState = CheckBoxState.Unchecked;
         }
      }

      /// <summary>
      /// GetItemTag is the list's own accessor for the tag stored by SetItemTag.
      /// </summary>
      Type GetItemTagType(ListViewItem item)
      {
         // Returns null when the tag is not a Type, so such items never match a capability type.
         return mCapabilitiesList.GetItemTag(item) as Type;
      }

      /// <summary>
      /// Disposes the component container, then lets the base class dispose the child controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates the list, its three columns, the group box, the bottom panel and the count label,
      /// and applies sizes and text from resources. The columns are added in checkbox, name, type
      /// order to match the subitem indices used elsewhere. The two checkbox handlers that keep the
      /// count in step are attached here.
      /// </summary>
      void InitializeComponent()
      {
         components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectStorageCapabilityControl));
         mCapabilitiesList = new ListViewEx();
         mCheckBoxColumn = new ColumnHeaderEx();
         mCapabilityNameColumn = new ColumnHeaderEx();
         mCapabilityTypeColumn = new ColumnHeaderEx();
         mCapabilitiesGroupbox = new GroupBox();
         mBottomPanel = new Panel();
         mSelectedCapabilitiesCountLabel = new Label();
         mCapabilitiesGroupbox.SuspendLayout();
         mBottomPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mCapabilitiesList
         // 
         mCapabilitiesList.AllowColumnReorder = true;
         mCapabilitiesList.AlwaysFireBeforeAfterSelectEvent = false;
         mCapabilitiesList.AntiAliasedText = false;
         mCapabilitiesList.ApplyMultiSelectionChanges = false;
         mCapabilitiesList.AutoResizeVertical = false;
         mCapabilitiesList.AutoSizeColumn = false;
         mCapabilitiesList.AutoSizeLastCol = false;
         mCapabilitiesList.CacheFilteredItems = false;
         mCapabilitiesList.CanSelectColumn = true;
         mCapabilitiesList.CanSelectSubItem = true;
         mCapabilitiesList.CanShowHeaderContextMenu = true;
         mCapabilitiesList.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         mCapabilitiesList.CenterDraw = true;
         mCapabilitiesList.ChangeSelectionOnRightClick = true;
         mCapabilitiesList.CheckBoxes = true;
         mCapabilitiesList.CollapseExpandColumn = null;
         mCapabilitiesList.Columns.AddRange(new ColumnHeader[] {
            mCheckBoxColumn,
            mCapabilityNameColumn,
            mCapabilityTypeColumn});
         mCapabilitiesList.ColumnsEx.Add(mCheckBoxColumn);
         mCapabilitiesList.ColumnsEx.Add(mCapabilityNameColumn);
         mCapabilitiesList.ColumnsEx.Add(mCapabilityTypeColumn);
         mCapabilitiesList.ComboBoxAutoSuggest = false;
         mCapabilitiesList.DefaultFilterColumns = null;
         mCapabilitiesList.DefaultImageColumn = 0;
         mCapabilitiesList.DefaultImageColumnIndex = -1;
         mCapabilitiesList.DefaultInlineEditColumnIndex = -1;
         mCapabilitiesList.DefaultShowFiltering = false;
         mCapabilitiesList.DesignProp = true;
         mCapabilitiesList.DisplayMessage = "";
         resources.ApplyResources(mCapabilitiesList, "mCapabilitiesList");
         mCapabilitiesList.DoubleBuffer = true;
         mCapabilitiesList.DrawGrid = false;
         mCapabilitiesList.EnableClipboardCopying = true;
         mCapabilitiesList.EnableContextMenu = true;
         mCapabilitiesList.EnableDelete = false;
         mCapabilitiesList.EnableDrag = true;
         mCapabilitiesList.EnableRename = true;
         mCapabilitiesList.EnableSetRedraw = true;
         mCapabilitiesList.EnableShowInView = false;
         mCapabilitiesList.EnableShowInViewColor = false;
         mCapabilitiesList.EnableSubitemSelection = false;
         mCapabilitiesList.EndDrag = false;
         mCapabilitiesList.EndTrack = true;
         mCapabilitiesList.EscapeEdit = false;
         mCapabilitiesList.FullRowSelect = true;
         mCapabilitiesList.HasEmbeddedControls = false;
         mCapabilitiesList.HasFilterControl = false;
         mCapabilitiesList.HeaderColumnsWidthProp = "";
         mCapabilitiesList.HeaderControlHeight = 17;
         mCapabilitiesList.HeaderControlIntegral = 1;
         mCapabilitiesList.HeaderDrawStyle = HeaderDrawStyle.Normal;
         mCapabilitiesList.InitialExpandState = true;
         mCapabilitiesList.InsertItems = false;
         mCapabilitiesList.IntegralHeight = false;
         mCapabilitiesList.ItemHeight = 17;
         mCapabilitiesList.Loading = false;
         mCapabilitiesList.MatrixView = false;
         mCapabilitiesList.MaxLengthInlineEditing = 80;
         mCapabilitiesList.MultiSelect = false;
         mCapabilitiesList.Name = "mCapabilitiesList";
         mCapabilitiesList.PropagateCheckboxStates = true;
         mCapabilitiesList.RemoveSelectionOnClick = true;
         mCapabilitiesList.RemovingItems = false;
         mCapabilitiesList.SavePropWhenDestroyed = false;
         mCapabilitiesList.SavePropWhenModified = true;
         mCapabilitiesList.ShowLines = false;
         mCapabilitiesList.SortedColumnProp = "";
         mCapabilitiesList.SubitemSelectionIndex = -1;
         mCapabilitiesList.TopLevelContextMenu = true;
         mCapabilitiesList.UseCompatibleStateImageBehavior = false;
         mCapabilitiesList.UseDefaultLinkColor = true;
         mCapabilitiesList.UseHeaderFont = true;
         mCapabilitiesList.UseInitialExpandState = true;
         mCapabilitiesList.View = View.Details;
         mCapabilitiesList.CheckBoxClicked += new CheckBoxClickedEventHandler(mCapabilitiesList_CheckBoxClicked);
         mCapabilitiesList.AfterHdrCheckBoxStateChanged += new CheckBoxStateChangedEventHandler(mCapabilitiesList_AfterHdrCheckBoxStateChanged);
         // 
         // mCheckBoxColumn
         // 
         mCheckBoxColumn.AllowDuplicateText = true;
         mCheckBoxColumn.AntiAliasedText = false;
         mCheckBoxColumn.CanCollapseExpand = false;
         mCheckBoxColumn.CanDisposeFont = true;
         mCheckBoxColumn.CanDrag = true;
         mCheckBoxColumn.CanEdit = false;
         mCheckBoxColumn.CanEditMultiSelect = false;
         mCheckBoxColumn.CanResize = false;
         mCheckBoxColumn.CanShowHide = false;
         mCheckBoxColumn.CanSort = true;
         mCheckBoxColumn.CheckBoxImage = ((Bitmap)(resources.GetObject("mCheckBoxColumn.CheckBoxImage")));
         mCheckBoxColumn.CheckBoxImageCount = 5;
         mCheckBoxColumn.CheckBoxState = CheckBoxState.Unchecked;
         mCheckBoxColumn.CheckBoxTransparentColor = Color.White;
         mCheckBoxColumn.CollapseExpandImage = null;
         mCheckBoxColumn.CollapseExpandImageCount = 2;
         mCheckBoxColumn.CollapseExpandTransparentColor = Color.Empty;
         mCheckBoxColumn.ColumnDrawStyle = HeaderDrawStyle.Normal;
         mCheckBoxColumn.ColumnImage = ((Bitmap)(resources.GetObject("mCheckBoxColumn.ColumnImage")));
         mCheckBoxColumn.ColumnImageCount = 5;
         mCheckBoxColumn.ColumnImageCountEx = 1;
         mCheckBoxColumn.ColumnImageEx = null;
         mCheckBoxColumn.ColumnStyle = ColumnStyle.Text | ColumnStyle.CheckBox | ColumnStyle.Image;
         mCheckBoxColumn.Custom = false;
         mCheckBoxColumn.Disabled = false;
         mCheckBoxColumn.HasCheckBox = true;
         mCheckBoxColumn.HasMultiLineText = false;
         mCheckBoxColumn.HasRadioButton = false;
         mCheckBoxColumn.HdrColumnImageCount = 3;
         mCheckBoxColumn.HdrImageIndex = 0;
         mCheckBoxColumn.HeaderImage = ((Bitmap)(resources.GetObject("mCheckBoxColumn.HeaderImage")));
         mCheckBoxColumn.Hidden = false;
         mCheckBoxColumn.ImageOffset = 4;
         mCheckBoxColumn.IntegralHeight = false;
         mCheckBoxColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mCheckBoxColumn.LinkColor = Color.Blue;
         mCheckBoxColumn.LinkLabel = false;
         mCheckBoxColumn.RadioButtonImage = null;
         mCheckBoxColumn.RadioButtonImageCount = 6;
         mCheckBoxColumn.RadioButtonTransparentColor = Color.Empty;
         mCheckBoxColumn.Selected = false;
         mCheckBoxColumn.SortOrder = SortOrder.None;
         mCheckBoxColumn.TagEx = null;
         resources.ApplyResources(mCheckBoxColumn, "mCheckBoxColumn");
         mCheckBoxColumn.TextBoxType = TextBoxType.Normal;
         mCheckBoxColumn.TextEx = "";
         mCheckBoxColumn.TextWrap = false;
         mCheckBoxColumn.ToolTip = null;
         mCheckBoxColumn.TransparentColor = Color.White;
         mCheckBoxColumn.ValidateValue = false;
         mCheckBoxColumn.WidthEx = 22;
         // 
         // mCapabilityNameColumn
         // 
         mCapabilityNameColumn.AllowDuplicateText = true;
         mCapabilityNameColumn.AntiAliasedText = false;
         mCapabilityNameColumn.CanCollapseExpand = false;
         mCapabilityNameColumn.CanDisposeFont = true;
         mCapabilityNameColumn.CanDrag = true;
         mCapabilityNameColumn.CanEdit = false;
         mCapabilityNameColumn.CanEditMultiSelect = false;
         mCapabilityNameColumn.CanResize = true;
         mCapabilityNameColumn.CanShowHide = true;
         mCapabilityNameColumn.CanSort = true;
         mCapabilityNameColumn.CheckBoxImage = null;
         mCapabilityNameColumn.CheckBoxImageCount = 5;
         mCapabilityNameColumn.CheckBoxState = CheckBoxState.Unchecked;
         mCapabilityNameColumn.CheckBoxTransparentColor = Color.Empty;
         mCapabilityNameColumn.CollapseExpandImage = null;
         mCapabilityNameColumn.CollapseExpandImageCount = 2;
         mCapabilityNameColumn.CollapseExpandTransparentColor = Color.Empty;
         mCapabilityNameColumn.ColumnDrawStyle = HeaderDrawStyle.Normal;
         mCapabilityNameColumn.ColumnImage = null;
         mCapabilityNameColumn.ColumnImageCount = 1;
         mCapabilityNameColumn.ColumnImageCountEx = 1;
         mCapabilityNameColumn.ColumnImageEx = null;
         mCapabilityNameColumn.ColumnStyle = ColumnStyle.Text;
         mCapabilityNameColumn.Custom = false;
         mCapabilityNameColumn.Disabled = false;
         mCapabilityNameColumn.HasCheckBox = false;
         mCapabilityNameColumn.HasMultiLineText = false;
         mCapabilityNameColumn.HasRadioButton = false;
         mCapabilityNameColumn.HdrColumnImageCount = 1;
         mCapabilityNameColumn.HdrImageIndex = 0;
         mCapabilityNameColumn.HeaderImage = null;
         mCapabilityNameColumn.Hidden = false;
         mCapabilityNameColumn.ImageOffset = 4;
         mCapabilityNameColumn.IntegralHeight = false;
         mCapabilityNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mCapabilityNameColumn.LinkColor = Color.Blue;
         mCapabilityNameColumn.LinkLabel = false;
         mCapabilityNameColumn.RadioButtonImage = null;
         mCapabilityNameColumn.RadioButtonImageCount = 6;
         mCapabilityNameColumn.RadioButtonTransparentColor = Color.Empty;
         mCapabilityNameColumn.Selected = false;
         mCapabilityNameColumn.SortOrder = SortOrder.None;
         mCapabilityNameColumn.TagEx = null;
         resources.ApplyResources(mCapabilityNameColumn, "mCapabilityNameColumn");
         mCapabilityNameColumn.TextBoxType = TextBoxType.Normal;
         mCapabilityNameColumn.TextEx = "";
         mCapabilityNameColumn.TextWrap = false;
         mCapabilityNameColumn.ToolTip = null;
         mCapabilityNameColumn.TransparentColor = Color.Empty;
         mCapabilityNameColumn.ValidateValue = false;
         mCapabilityNameColumn.WidthEx = 159;
         // 
         // mCapabilityTypeColumn
         // 
         mCapabilityTypeColumn.AllowDuplicateText = true;
         mCapabilityTypeColumn.AntiAliasedText = false;
         mCapabilityTypeColumn.CanCollapseExpand = false;
         mCapabilityTypeColumn.CanDisposeFont = true;
         mCapabilityTypeColumn.CanDrag = true;
         mCapabilityTypeColumn.CanEdit = false;
         mCapabilityTypeColumn.CanEditMultiSelect = false;
         mCapabilityTypeColumn.CanResize = true;
         mCapabilityTypeColumn.CanShowHide = true;
         mCapabilityTypeColumn.CanSort = true;
         mCapabilityTypeColumn.CheckBoxImage = null;
         mCapabilityTypeColumn.CheckBoxImageCount = 5;
         mCapabilityTypeColumn.CheckBoxState = CheckBoxState.Unchecked;
         mCapabilityTypeColumn.CheckBoxTransparentColor = Color.Empty;
         mCapabilityTypeColumn.CollapseExpandImage = null;
         mCapabilityTypeColumn.CollapseExpandImageCount = 2;
         mCapabilityTypeColumn.CollapseExpandTransparentColor = Color.Empty;
         mCapabilityTypeColumn.ColumnDrawStyle = HeaderDrawStyle.Normal;
         mCapabilityTypeColumn.ColumnImage = null;
         mCapabilityTypeColumn.ColumnImageCount = 1;
         mCapabilityTypeColumn.ColumnImageCountEx = 1;
         mCapabilityTypeColumn.ColumnImageEx = null;
         mCapabilityTypeColumn.ColumnStyle = ColumnStyle.Text;
         mCapabilityTypeColumn.Custom = false;
         mCapabilityTypeColumn.Disabled = false;
         mCapabilityTypeColumn.HasCheckBox = false;
         mCapabilityTypeColumn.HasMultiLineText = false;
         mCapabilityTypeColumn.HasRadioButton = false;
         mCapabilityTypeColumn.HdrColumnImageCount = 1;
         mCapabilityTypeColumn.HdrImageIndex = 0;
         mCapabilityTypeColumn.HeaderImage = null;
         mCapabilityTypeColumn.Hidden = false;
         mCapabilityTypeColumn.ImageOffset = 4;
         mCapabilityTypeColumn.IntegralHeight = false;
         mCapabilityTypeColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mCapabilityTypeColumn.LinkColor = Color.Blue;
         mCapabilityTypeColumn.LinkLabel = false;
         mCapabilityTypeColumn.RadioButtonImage = null;
         mCapabilityTypeColumn.RadioButtonImageCount = 6;
         mCapabilityTypeColumn.RadioButtonTransparentColor = Color.Empty;
         mCapabilityTypeColumn.Selected = false;
         mCapabilityTypeColumn.SortOrder = SortOrder.None;
         mCapabilityTypeColumn.TagEx = null;
         resources.ApplyResources(mCapabilityTypeColumn, "mCapabilityTypeColumn");
         mCapabilityTypeColumn.TextBoxType = TextBoxType.Normal;
         mCapabilityTypeColumn.TextEx = "";
         mCapabilityTypeColumn.TextWrap = false;
         mCapabilityTypeColumn.ToolTip = null;
         mCapabilityTypeColumn.TransparentColor = Color.Empty;
         mCapabilityTypeColumn.ValidateValue = false;
         mCapabilityTypeColumn.WidthEx = 133;
         // 
         // mCapabilitiesGroupbox
         // 
         resources.ApplyResources(mCapabilitiesGroupbox, "mCapabilitiesGroupbox");
         mCapabilitiesGroupbox.Controls.Add(mCapabilitiesList);
         mCapabilitiesGroupbox.Name = "mCapabilitiesGroupbox";
         mCapabilitiesGroupbox.TabStop = false;
         // 
         // mBottomPanel
         // 
         mBottomPanel.Controls.Add(mSelectedCapabilitiesCountLabel);
         resources.ApplyResources(mBottomPanel, "mBottomPanel");
         mBottomPanel.Name = "mBottomPanel";
         // 
         // mSelectedCapabilitiesCountLabel
         // 
         resources.ApplyResources(mSelectedCapabilitiesCountLabel, "mSelectedCapabilitiesCountLabel");
         mSelectedCapabilitiesCountLabel.Name = "mSelectedCapabilitiesCountLabel";
         // 
         // SelectStorageCapabilityControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(mBottomPanel);
         this.Controls.Add(mCapabilitiesGroupbox);
         this.Name = "SelectStorageCapabilityControl";
         mCapabilitiesGroupbox.ResumeLayout(false);
         mBottomPanel.ResumeLayout(false);
         mBottomPanel.PerformLayout();
         this.ResumeLayout(false);
      }

   }
}
