/*
 * A Windows Forms user control that shows one row per virtual machine automation option taken from
 * an attached editor: the name with a VM or template image, an editable automation level combo,
 * and an intra-VM affinity checkbox. Attach stores the editor, subscribes to its events and calls
 * Populate. Populate rebuilds the level display names from the pod default level and then
 * recreates every row, and each editor event triggers that same rebuild. A committed combo change
 * maps its text back to a level and writes it to the selected options. A checkbox change is first
 * checked by SDRSRuleValidator against the pod editor, and the box is reverted if the change is
 * refused.
 */
using VpxClient.StoragePod.EditStoragePodWizard.Rules;

namespace VpxClient.StoragePod.EditStoragePodWizard
{
   using System;
   using System.Collections;
   using System.Collections.Specialized;
   using System.Windows.Forms;
   using EvteTo.CustomControls;

   /// <summary>
   /// Rows appear only after Attach, since the constructor only builds the controls and column
   /// images.
   /// </summary>
   public class VMOptionsControl : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Source of the display names used by both the combo strings and the cell text; Populate
      /// replaces it on each rebuild.
      /// </summary>
      private StoragePodAutomationLevel mPodAutomation;
      /// <summary>
      /// Supplies the options and the change events; it stays null until Attach is called.
      /// </summary>
      private IVmAutomationEditorImpl mEditor;
      /// <summary>
      /// Passed to the rule validator whenever an affinity checkbox changes.
      /// </summary>
      private IStoragePodConfigImpl mPodEditor;
      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.ListViewEx mVMsListViewEx;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumnHeaderEx;
      private EvteTo.CustomControls.ColumnHeaderEx mAutomationLevelColumnHeaderEx;
      private EvteTo.CustomControls.ColumnHeaderEx mIntraAffinityRuleColumnHeaderEx;

      /// <summary>
      /// Image indexes in the name column; they follow the order the images are added in the
      /// constructor.
      /// </summary>
      public enum VmImageIndex
      {
         VirtualMachine = 0,
         VirtualMachineTemplate = 1,
      }

      public VMOptionsControl(IStoragePodConfigImpl podEditor)
      {
         InitializeComponent();
         mPodEditor = podEditor;

         mNameColumnHeaderEx.AddColumnImage(
            VpxClient.Common.Localization.Resource.GetImage("icons/virtualMachine"));
         mNameColumnHeaderEx.AddColumnImage(
            VpxClient.Common.Localization.Resource.GetImage("icons/virtualMachine-template"));
         // Two images are added, for VmImageIndex 0 and 1.
         mNameColumnHeaderEx.ColumnImageCount = 2;
      }

      /// <summary>
      /// Hook up the editor so this control starts populating the the listview and 
      /// receiving editor event notifications.
      /// </summary>
      public void Attach(IVmAutomationEditorImpl editor)
      {
         mEditor = editor;

         if (mEditor != null)
         {
            // Removing before adding keeps repeated Attach calls from subscribing this handler
            // twice.
            mEditor.PodLevelChanged -= new System.EventHandler(mEditor_PodLevelChanged);
            mEditor.PodLevelChanged += new System.EventHandler(mEditor_PodLevelChanged);

            mEditor.VMAutomationOptionUpdated += new System.EventHandler(OnPodEditorVMAutomationOptionUpdated);
         }

         // Populate reads mEditor directly, so the editor passed to Attach must not be null.
         Populate();
      }

      /// <summary>
      /// Static, so every instance of this control shares these two lookups, and any instance's
      /// Populate replaces them.
      /// </summary>
      private static StringCollection mAutomationLevelCollection = new StringCollection();
      /// <summary>
      /// Maps each display name back to its Level, the reverse of GetDisplayName, and is read by
      /// GetAutomationLevel.
      /// </summary>
      private static Hashtable mLevelsMapping = new Hashtable();

      #region private members

      private void Populate()
      {
         // Display names come from this object, so it is rebuilt from the pod default level before
         // the combo strings are regenerated.
         mPodAutomation = new StoragePodAutomationLevel(mEditor.PodVmDefaultLevel);

         CreateStringCollection();

         mVMsListViewEx.BeginUpdate();
         try
         {
            // Cached and displayed items are both cleared so each Populate starts from an empty
            // list.
            mVMsListViewEx.RemoveCachedItems();
            mVMsListViewEx.RemoveItems(false);

            // If there are no options, skip this step
            ICollection vmOptions = mEditor.VmAutomationOptions.Values;
            // With no options the list stays empty; the finally block still calls EndUpdate.
            if (vmOptions == null)
            {
               return;
            }
            // get options
            foreach (IVmAutomationOption option in vmOptions)
            {
               CreateListViewItem(option);
            }
         }
         finally
         {
            mVMsListViewEx.EndUpdate();
         }
      }

      #region Populating listview

      /// <summary>
      /// Builds one row whose subitems follow column order: 0 is the name, 1 is the combo and 2 is
      /// the checkbox. For example, an option at Level.Default gets combo index 2, because Default
      /// is the third string added by CreateStringCollection.
      /// </summary>
      private ListViewItem CreateListViewItem(IVmAutomationOption option)
      {
         ListViewItem item = new ListViewItem();
         // The option stored here is what ChangeVmAutomation reads back through GetItemTag.
         mVMsListViewEx.SetItemTag(item, option);

         TextObject tblName = (TextObject)mVMsListViewEx.AddTextSubItem(item, "", 0, option.VmName);
         if (!option.Template)
         {
            tblName.ImageIndex = (int)VmImageIndex.VirtualMachine;
         }
         else
         {
            tblName.ImageIndex = (int)VmImageIndex.VirtualMachineTemplate;
         }

         // Populate Automation column
         string automationLevel = this.mPodAutomation.GetDisplayName(option.AutomationLevel);
         // The name must match a string in the collection exactly; if it is missing, IndexOf
         // returns -1.
         int index = mAutomationLevelCollection.IndexOf(automationLevel);

         // Column 1 is the automation column, which ChangeVmAutomation reads back as SubItems[1].
         mVMsListViewEx.AddTextSubItem(item, mAutomationLevelCollection, index, typeof(StoragePodAutomationLevel.Level).Name, 1);

         bool intraVmAffinity = option.IntraVmAffinity;
         // The checkbox starts from the model value, so after a rebuild it always matches
         // option.IntraVmAffinity.
         CheckBoxState cbState = CheckBoxState.Checked;
         if (!intraVmAffinity)
            cbState = CheckBoxState.UnChecked;

         var cbIntraVmObj = mVMsListViewEx.AddCheckboxSubItem(item, option, 2, cbState);
         // Each rebuilt row gets its own handler, and Tag carries the option to
         // OnVMsListViewExCheckBoxStateChanged.
         cbIntraVmObj.CheckBoxStateChanged += OnVMsListViewExCheckBoxStateChanged;
         cbIntraVmObj.Tag = option;

         // The row is added only after all three subitems exist, inside the BeginUpdate block that
         // Populate opens.
         mVMsListViewEx.Items.Add(item);

         return item;
      }

      /// <summary>
      /// Must run after mPodAutomation is set, because every display name comes from it.
      /// </summary>
      private void CreateStringCollection()
      {
         // Both lookups are replaced rather than cleared, so items built earlier keep the list
         // they were given.
         mAutomationLevelCollection = new StringCollection();
         mLevelsMapping = new Hashtable();

         // This order sets the combo order and the indexes stored in each item's text list.
         AddPodAutomationLevel(StoragePodAutomationLevel.Level.Automated);
         AddPodAutomationLevel(StoragePodAutomationLevel.Level.Manual);
         AddPodAutomationLevel(StoragePodAutomationLevel.Level.Default);
         AddPodAutomationLevel(StoragePodAutomationLevel.Level.Disabled);
      }

      /// <summary>
      /// Appends one display name and records its reverse mapping, so both lookups hold the same
      /// strings in the same order.
      /// </summary>
      private void AddPodAutomationLevel(StoragePodAutomationLevel.Level level)
      {
         string strLevel = this.mPodAutomation.GetDisplayName(level);
         mAutomationLevelCollection.Add(strLevel);
         // Hashtable.Add throws ArgumentException if two levels share a display name.
         mLevelsMapping.Add(strLevel, level);
      }

      #endregion

      /// <summary>
      /// Applies one level to the selected rows, iterating a copy of the selection taken before any
      /// row is changed.
      /// </summary>
      private void ChangeSelectedVirtualMachines(StoragePodAutomationLevel.Level level)
      {
         System.Collections.ArrayList selectedItems = new ArrayList(mVMsListViewEx.SelectedItems);

         mVMsListViewEx.BeginUpdate();

         ItemInfo itemInfo = null;
         foreach (ListViewItem item in selectedItems)
         {
            itemInfo = item.Tag as ItemInfo;
            // Only items whose Tag is an enabled ItemInfo are changed.
            if (itemInfo != null && itemInfo.Enabled)
            {
               ChangeVmAutomation(item, level);
            }
         }

         mVMsListViewEx.EndUpdate();
      }

      /// <summary>
      /// Writes the level to the option, then shows it in the row by finding its display name in
      /// the row's own text list. For example, Manual is at index 1 in the order Automated, Manual,
      /// Default, Disabled, so MultiLineIndex becomes 1.
      /// </summary>
      private void ChangeVmAutomation(ListViewItem item, StoragePodAutomationLevel.Level mode)
      {
         IVmAutomationOption option = mVMsListViewEx.GetItemTag(item) as IVmAutomationOption;
         VpxDebug.Assert(null != option);
         if (option != null)
         {
            // SubItems[1] is the combo column set up in CreateListViewItem.
            TextObject subItem = mVMsListViewEx.GetObject(item.SubItems[1]) as TextObject;
            if (null != subItem)
            {
               if (mode == StoragePodAutomationLevel.Level.Default)
               {
                  option.AutomationLevel = StoragePodAutomationLevel.Level.Default;
               }
               else
               {
                  option.AutomationLevel = mode;
               }
               // The display name is looked up with the current mPodAutomation, so it matches only
               // when the row's list was built from the same pod level.
               string lev = mPodAutomation.GetDisplayName(mode);
               int index = subItem.TextList.IndexOf(lev);
               // If the name is not in this item's list, the model is updated but the cell text is
               // left as it was.
               if (index != -1)
               {
                  subItem.MultiLineIndex = index;
                  item.SubItems[1].Text = lev;
                  subItem.Invalidate();
               }
            }
         }
      }

      /// <summary>
      /// Converts committed combo text to a Level using the lookup filled by AddPodAutomationLevel.
      /// </summary>
      private StoragePodAutomationLevel.Level GetAutomationLevel(string text)
      {
         if (mLevelsMapping.ContainsKey(text))
         {
            return (StoragePodAutomationLevel.Level) mLevelsMapping[text];
         }
         VpxDebug.Assert(false);
         // Unknown text throws, so the combo text must be one of the mLevelsMapping keys.
         throw new Exception(text);
      }

      #endregion

      #region Event Handlers
      /// <summary>
      /// A change to the pod level changes the display names, so the whole list is rebuilt.
      /// </summary>
      private void mEditor_PodLevelChanged(object sender, System.EventArgs e)
      {
         Populate();
      }

      /// <summary>
      /// Raised by the list view when a combo edit is committed, with the combo control as the
      /// sender.
      /// </summary>
      private void mVMsListViewEx_CBSelectedChangedCommited(object sender, EvteTo.CustomControls.CBSelectedChangedCommitedEventArgsEx e)
      {
         VpxDebug.Assert(sender is ComboBox);
         ComboBox comboBox = sender as ComboBox;
         // The committed combo text is mapped back to a level and applied to every selected item
         // that qualifies.
         ChangeSelectedVirtualMachines(GetAutomationLevel(comboBox.Text));
      }

      /// <summary>
      /// Handles a checkbox click on one row, with the CheckBoxObject created in CreateListViewItem
      /// as the sender.
      /// </summary>
      private void OnVMsListViewExCheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs args)
      {
         var cbSubItem = (CheckBoxObject) sender;
         var option = cbSubItem.Tag as IVmAutomationOption;

         // Checkboxes without an option tag are ignored.
         if (option == null)
            return;

         // A new validator is created for each change and given the pod editor, the option's VM
         // and the requested state.
         var ruleManager = new SDRSRuleValidator();
         bool isChecked = cbSubItem.CheckBoxState == CheckBoxState.Checked;
         // The validator sees the requested new state; the model changes only if it allows it,
         // otherwise the box is reverted below.
         bool proceedChangingVmdkSetting =
            ruleManager.ShouldProceedChangingVMDKAffinitySetting(mPodEditor, option.VM, isChecked);
         if (proceedChangingVmdkSetting)
         {
            // The model changes only here; the list is not rebuilt, so the checkbox already shows
            // the new value.
            option.IntraVmAffinity = isChecked;
         }
         else
         {
            // Revert the UI state to the model
            var state = isChecked ? CheckBoxState.UnChecked : CheckBoxState.Checked;
            cbSubItem.CheckBoxState = state;
         }
      }

      /// <summary>
      /// Keeps the filter bar visible and limits filtering to the automation level and name
      /// columns.
      /// </summary>
      private void mVMsListViewEx_FilterControlCreated(object sender)
      {
         mVMsListViewEx.FilterControl.CanHide = false;
         mVMsListViewEx.FilterControl.FilterColumns.Add(mAutomationLevelColumnHeaderEx);
         mVMsListViewEx.FilterControl.FilterColumns.Add(mNameColumnHeaderEx);
      }

      /// <summary>
      /// Any option update from the editor discards all rows and rebuilds them from the editor's
      /// current options.
      /// </summary>
      private void OnPodEditorVMAutomationOptionUpdated(object sender, System.EventArgs e)
      {
         Populate();
      }
      #endregion

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Managed components are released only on an explicit Dispose call, not from the
         // finalizer path.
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
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMOptionsControl));
         this.mVMsListViewEx = new EvteTo.CustomControls.ListViewEx();
         this.mNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAutomationLevelColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mIntraAffinityRuleColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mVMsListViewEx
         // 
         this.mVMsListViewEx.AllowColumnReorder = true;
         this.mVMsListViewEx.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mVMsListViewEx, "mVMsListViewEx");
         this.mVMsListViewEx.AntiAliasedText = false;
         this.mVMsListViewEx.ApplyMultiSelectionChanges = false;
         this.mVMsListViewEx.AutoResizeVertical = false;
         this.mVMsListViewEx.AutoSizeColumn = false;
         this.mVMsListViewEx.AutoSizeLastCol = false;
         this.mVMsListViewEx.CacheFilteredItems = true;
         this.mVMsListViewEx.CanSelectColumn = true;
         this.mVMsListViewEx.CanSelectSubItem = true;
         this.mVMsListViewEx.CanShowHeaderContextMenu = true;
         this.mVMsListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mVMsListViewEx.CenterDraw = true;
         this.mVMsListViewEx.ChangeSelectionOnRightClick = true;
         this.mVMsListViewEx.CheckBoxes = true;
         this.mVMsListViewEx.CollapseExpandColumn = null;
         this.mVMsListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumnHeaderEx,
            this.mAutomationLevelColumnHeaderEx,
            this.mIntraAffinityRuleColumnHeaderEx});
         this.mVMsListViewEx.ColumnsEx.Add(this.mNameColumnHeaderEx);
         this.mVMsListViewEx.ColumnsEx.Add(this.mAutomationLevelColumnHeaderEx);
         this.mVMsListViewEx.ColumnsEx.Add(this.mIntraAffinityRuleColumnHeaderEx);
         this.mVMsListViewEx.ComboBoxAutoSuggest = false;
         this.mVMsListViewEx.DefaultFilterColumns = null;
         this.mVMsListViewEx.DefaultImageColumn = 0;
         this.mVMsListViewEx.DefaultImageColumnIndex = -1;
         this.mVMsListViewEx.DefaultInlineEditColumnIndex = -1;
         this.mVMsListViewEx.DefaultShowFiltering = true;
         this.mVMsListViewEx.DesignProp = true;
         this.mVMsListViewEx.DisplayMessage = "";
         this.mVMsListViewEx.DoubleBuffer = true;
         this.mVMsListViewEx.DrawGrid = false;
         this.mVMsListViewEx.EnableClipboardCopying = true;
         this.mVMsListViewEx.EnableContextMenu = true;
         this.mVMsListViewEx.EnableDelete = false;
         this.mVMsListViewEx.EnableDrag = true;
         this.mVMsListViewEx.EnableRename = false;
         this.mVMsListViewEx.EnableSetRedraw = true;
         this.mVMsListViewEx.EnableShowInView = false;
         this.mVMsListViewEx.EnableShowInViewColor = false;
         this.mVMsListViewEx.EnableSubitemSelection = false;
         this.mVMsListViewEx.EndDrag = false;
         this.mVMsListViewEx.EndTrack = true;
         this.mVMsListViewEx.EscapeEdit = false;
         this.mVMsListViewEx.FullRowSelect = true;
         this.mVMsListViewEx.HasEmbeddedControls = false;
         this.mVMsListViewEx.HasFilterControl = true;
         this.mVMsListViewEx.HeaderColumnsWidthProp = "";
         this.mVMsListViewEx.HeaderControlHeight = 47;
         this.mVMsListViewEx.HeaderControlIntegral = 1;
         this.mVMsListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.RAISED;
         this.mVMsListViewEx.InitialExpandState = true;
         this.mVMsListViewEx.InsertItems = false;
         this.mVMsListViewEx.IntegralHeight = false;
         this.mVMsListViewEx.ItemHeight = 17;
         this.mVMsListViewEx.Loading = false;
         this.mVMsListViewEx.MatrixView = false;
         this.mVMsListViewEx.MaxLengthInlineEditing = 80;
         this.mVMsListViewEx.Name = "mVMsListViewEx";
         this.mVMsListViewEx.PropagateCheckboxStates = true;
         this.mVMsListViewEx.RemoveSelectionOnClick = true;
         this.mVMsListViewEx.RemovingItems = false;
         this.mVMsListViewEx.SavePropWhenDestroyed = false;
         this.mVMsListViewEx.SavePropWhenModified = true;
         this.mVMsListViewEx.ShowLines = false;
         this.mVMsListViewEx.SingleSelect = true;
         this.mVMsListViewEx.SortedColumnProp = "";
         this.mVMsListViewEx.SubitemSelectionIndex = -1;
         this.mVMsListViewEx.TopLevelContextMenu = true;
         this.mVMsListViewEx.UseCompatibleStateImageBehavior = false;
         this.mVMsListViewEx.UseDefaultLinkColor = true;
         this.mVMsListViewEx.UseHeaderFont = true;
         this.mVMsListViewEx.UseInitialExpandState = true;
         this.mVMsListViewEx.View = System.Windows.Forms.View.Details;
         this.mVMsListViewEx.FilterControlCreated += new EvteTo.CustomControls.FilterControlCreatedEventHandler(this.mVMsListViewEx_FilterControlCreated);
         this.mVMsListViewEx.CBSelectedChangedCommited += new EvteTo.CustomControls.CBSelectedChangedCommitedEventHandler(this.mVMsListViewEx_CBSelectedChangedCommited);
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
         this.mNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.CollapseExpandImage = null;
         this.mNameColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.RAISED;
         this.mNameColumnHeaderEx.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mNameColumnHeaderEx.ColumnImage")));
         this.mNameColumnHeaderEx.ColumnImageCount = 5;
         this.mNameColumnHeaderEx.ColumnImageCountEx = 1;
         this.mNameColumnHeaderEx.ColumnImageEx = null;
         this.mNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mNameColumnHeaderEx.Custom = false;
         this.mNameColumnHeaderEx.Disabled = false;
         this.mNameColumnHeaderEx.HasCheckBox = false;
         this.mNameColumnHeaderEx.HasMultiLineText = false;
         this.mNameColumnHeaderEx.HasRadioButton = false;
         this.mNameColumnHeaderEx.HdrColumnImageCount = 3;
         this.mNameColumnHeaderEx.HdrImageIndex = 0;
         this.mNameColumnHeaderEx.HeaderImage = ((System.Drawing.Bitmap)(resources.GetObject("mNameColumnHeaderEx.HeaderImage")));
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
         this.mNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mNameColumnHeaderEx.TextEx = "";
         this.mNameColumnHeaderEx.TextWrap = false;
         this.mNameColumnHeaderEx.ToolTip = null;
         this.mNameColumnHeaderEx.TransparentColor = System.Drawing.Color.White;
         this.mNameColumnHeaderEx.ValidateValue = false;
         this.mNameColumnHeaderEx.WidthEx = 180;
         // 
         // mAutomationLevelColumnHeaderEx
         // 
         this.mAutomationLevelColumnHeaderEx.AllowDuplicateText = true;
         this.mAutomationLevelColumnHeaderEx.AntiAliasedText = false;
         this.mAutomationLevelColumnHeaderEx.CanCollapseExpand = false;
         this.mAutomationLevelColumnHeaderEx.CanDisposeFont = true;
         this.mAutomationLevelColumnHeaderEx.CanDrag = true;
         this.mAutomationLevelColumnHeaderEx.CanEdit = true;
         this.mAutomationLevelColumnHeaderEx.CanEditMultiSelect = false;
         this.mAutomationLevelColumnHeaderEx.CanResize = true;
         this.mAutomationLevelColumnHeaderEx.CanShowHide = true;
         this.mAutomationLevelColumnHeaderEx.CanSort = true;
         this.mAutomationLevelColumnHeaderEx.CheckBoxImage = null;
         this.mAutomationLevelColumnHeaderEx.CheckBoxImageCount = 5;
         this.mAutomationLevelColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mAutomationLevelColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAutomationLevelColumnHeaderEx.CollapseExpandImage = null;
         this.mAutomationLevelColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mAutomationLevelColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAutomationLevelColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.RAISED;
         this.mAutomationLevelColumnHeaderEx.ColumnImage = null;
         this.mAutomationLevelColumnHeaderEx.ColumnImageCount = 1;
         this.mAutomationLevelColumnHeaderEx.ColumnImageCountEx = 1;
         this.mAutomationLevelColumnHeaderEx.ColumnImageEx = null;
         this.mAutomationLevelColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mAutomationLevelColumnHeaderEx.Custom = false;
         this.mAutomationLevelColumnHeaderEx.Disabled = false;
         this.mAutomationLevelColumnHeaderEx.HasCheckBox = false;
         this.mAutomationLevelColumnHeaderEx.HasMultiLineText = false;
         this.mAutomationLevelColumnHeaderEx.HasRadioButton = false;
         this.mAutomationLevelColumnHeaderEx.HdrColumnImageCount = 1;
         this.mAutomationLevelColumnHeaderEx.HdrImageIndex = 0;
         this.mAutomationLevelColumnHeaderEx.HeaderImage = null;
         this.mAutomationLevelColumnHeaderEx.Hidden = false;
         this.mAutomationLevelColumnHeaderEx.ImageOffset = 4;
         this.mAutomationLevelColumnHeaderEx.IntegralHeight = false;
         this.mAutomationLevelColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mAutomationLevelColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mAutomationLevelColumnHeaderEx.LinkLabel = false;
         this.mAutomationLevelColumnHeaderEx.RadioButtonImage = null;
         this.mAutomationLevelColumnHeaderEx.RadioButtonImageCount = 6;
         this.mAutomationLevelColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAutomationLevelColumnHeaderEx.Selected = false;
         this.mAutomationLevelColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAutomationLevelColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mAutomationLevelColumnHeaderEx, "mAutomationLevelColumnHeaderEx");
         this.mAutomationLevelColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mAutomationLevelColumnHeaderEx.TextEx = "";
         this.mAutomationLevelColumnHeaderEx.TextWrap = false;
         this.mAutomationLevelColumnHeaderEx.ToolTip = null;
         this.mAutomationLevelColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.mAutomationLevelColumnHeaderEx.ValidateValue = false;
         this.mAutomationLevelColumnHeaderEx.WidthEx = 160;
         // 
         // mIntraAffinityRuleColumnHeaderEx
         // 
         this.mIntraAffinityRuleColumnHeaderEx.AllowDuplicateText = true;
         this.mIntraAffinityRuleColumnHeaderEx.AntiAliasedText = false;
         this.mIntraAffinityRuleColumnHeaderEx.CanCollapseExpand = false;
         this.mIntraAffinityRuleColumnHeaderEx.CanDisposeFont = true;
         this.mIntraAffinityRuleColumnHeaderEx.CanDrag = true;
         this.mIntraAffinityRuleColumnHeaderEx.CanEdit = true;
         this.mIntraAffinityRuleColumnHeaderEx.CanEditMultiSelect = false;
         this.mIntraAffinityRuleColumnHeaderEx.CanResize = false;
         this.mIntraAffinityRuleColumnHeaderEx.CanShowHide = true;
         this.mIntraAffinityRuleColumnHeaderEx.CanSort = true;
         this.mIntraAffinityRuleColumnHeaderEx.CheckBoxImage = null;
         this.mIntraAffinityRuleColumnHeaderEx.CheckBoxImageCount = 5;
         this.mIntraAffinityRuleColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Checked;
         this.mIntraAffinityRuleColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mIntraAffinityRuleColumnHeaderEx.CollapseExpandImage = null;
         this.mIntraAffinityRuleColumnHeaderEx.CollapseExpandImageCount = 2;
         this.mIntraAffinityRuleColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mIntraAffinityRuleColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.RAISED;
         this.mIntraAffinityRuleColumnHeaderEx.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mIntraAffinityRuleColumnHeaderEx.ColumnImage")));
         this.mIntraAffinityRuleColumnHeaderEx.ColumnImageCount = 5;
         this.mIntraAffinityRuleColumnHeaderEx.ColumnImageCountEx = 1;
         this.mIntraAffinityRuleColumnHeaderEx.ColumnImageEx = null;
         this.mIntraAffinityRuleColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.CheckBox;
         this.mIntraAffinityRuleColumnHeaderEx.Custom = false;
         this.mIntraAffinityRuleColumnHeaderEx.Disabled = false;
         this.mIntraAffinityRuleColumnHeaderEx.HasCheckBox = false;
         this.mIntraAffinityRuleColumnHeaderEx.HasMultiLineText = false;
         this.mIntraAffinityRuleColumnHeaderEx.HasRadioButton = false;
         this.mIntraAffinityRuleColumnHeaderEx.HdrColumnImageCount = 3;
         this.mIntraAffinityRuleColumnHeaderEx.HdrImageIndex = 1;
         this.mIntraAffinityRuleColumnHeaderEx.HeaderImage = ((System.Drawing.Bitmap)(resources.GetObject("mIntraAffinityRuleColumnHeaderEx.HeaderImage")));
         this.mIntraAffinityRuleColumnHeaderEx.Hidden = false;
         this.mIntraAffinityRuleColumnHeaderEx.ImageOffset = 4;
         this.mIntraAffinityRuleColumnHeaderEx.IntegralHeight = false;
         this.mIntraAffinityRuleColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mIntraAffinityRuleColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.mIntraAffinityRuleColumnHeaderEx.LinkLabel = false;
         this.mIntraAffinityRuleColumnHeaderEx.RadioButtonImage = null;
         this.mIntraAffinityRuleColumnHeaderEx.RadioButtonImageCount = 6;
         this.mIntraAffinityRuleColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mIntraAffinityRuleColumnHeaderEx.Selected = false;
         this.mIntraAffinityRuleColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mIntraAffinityRuleColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.mIntraAffinityRuleColumnHeaderEx, "mIntraAffinityRuleColumnHeaderEx");
         this.mIntraAffinityRuleColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mIntraAffinityRuleColumnHeaderEx.TextEx = "";
         this.mIntraAffinityRuleColumnHeaderEx.TextWrap = false;
         this.mIntraAffinityRuleColumnHeaderEx.ToolTip = null;
         this.mIntraAffinityRuleColumnHeaderEx.TransparentColor = System.Drawing.Color.White;
         this.mIntraAffinityRuleColumnHeaderEx.ValidateValue = false;
         this.mIntraAffinityRuleColumnHeaderEx.WidthEx = 180;
         // 
         // VMOptionsControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mVMsListViewEx);
         this.Name = "VMOptionsControl";
         this.ResumeLayout(false);

      }
      #endregion
   }
}
