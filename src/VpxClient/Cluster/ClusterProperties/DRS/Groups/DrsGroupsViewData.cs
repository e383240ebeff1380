/*
 * A Windows Forms panel that lists a cluster's DRS groups in a filterable two-column view, with
 * Add, Edit and Remove buttons beside it. The constructor builds the designer layout, labels the
 * columns, registers the group images and wraps the list in a filter control. Attach and Populate
 * only forward to the embedded list, which does the actual work. Every button click and list
 * change (selection change, one item removed, all items removed) ends in UpdateButtons, so the
 * buttons' enabled state always follows the current selection.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Cluster.ClusterProperties.DRS.Rules;
using VpxClient.Common.Localization;
using VpxClientCommon;

namespace VpxClient.Cluster.ClusterProperties.DRS.Groups
{
   /// <summary>
   /// Class to show all VM-Host groups added to cluster
   /// </summary>
   public class DrsGroupsViewData : ViewData
   {
      private DrsGroupsList m_groupsList;
      private EvteTo.CustomControls.ColumnHeaderEx m_columnHeaderExName;
      private EvteTo.CustomControls.ColumnHeaderEx m_columnHeaderExEntities;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button m_buttonRemove;
      private System.Windows.Forms.Button m_buttonEdit;
      private System.Windows.Forms.Button m_buttonAdd;

      // Constructor
      public DrsGroupsViewData()
      {
         // Must run first, because the lines below use the column headers and list that it
         // creates.
         InitializeComponent();

         // Main columns
         m_columnHeaderExName.Text = Resource.GetString("DRS.DrsGroupsViewData.Name");
         m_columnHeaderExEntities.Text = Resource.GetString("DRS.DrsGroupsViewData.Entities");

         // Host-VM and VM-Host images
         m_columnHeaderExName.AddColumnImage(Resource.GetImage("icons/DRSGroups/HostDrsGroup"));
         // Two images are added, host group first and VM group second, and ColumnImageCount is
         // then set to 2 to match them.
         m_columnHeaderExName.AddColumnImage(Resource.GetImage("icons/DRSGroups/VmDrsGroup"));

         // Images count
         m_columnHeaderExName.ColumnImageCount = 2;

         // Create filtering control
         CreateFilterControl(m_groupsList);

         // The filter control created just above stays visible, because the user is not allowed to
         // hide it.
         FilterControl.CanHide = false;
      }

      /// <summary>
      /// This method is invoked by the Group UI in order to initialize the groups viewer part and attach it to the corresponding Group's editor.
      /// </summary>
      public void Attach(IClusterRulesEditor rulesEditor, IClusterGroupsEditor editor, GroupType type)
      {
         // If either editor is null, the call returns quietly and the list stays unattached, with
         // no error raised.
         if (editor == null || rulesEditor == null)
         {
            return;
         }

         m_groupsList.Attach(rulesEditor, editor, type);
      }

      /// <summary>
      /// Method for getting the refference to the groups' list viewer.
      /// </summary>
      public DrsGroupsList GetGroupsListView()
      {
         // Returns the same list instance built in InitializeComponent, so callers can drive it or
         // hook its events directly.
         return m_groupsList;
      }

      /// <summary>
      /// Method for populating data in viewer.
      /// </summary>
      public void Populate()
      {
          m_groupsList.Populate();
      }

      /// <summary>
      /// method to update button states based on several parameters including item selections in the listview
      /// </summary>
      private void UpdateButtons()
      {
         // Add is always enabled. Remove and Edit start disabled and are switched on only by the
         // checks below.
         m_buttonAdd.Enabled = true;
         m_buttonRemove.Enabled = false;
         m_buttonEdit.Enabled = false;

         // Example: with one row selected, Edit is on and Remove follows AllowRomeveItems. With
         // three rows selected, only Remove can be on. With no rows selected, both stay off.
         if (m_groupsList.SelectedItems.Count == 1)
         {
            m_buttonRemove.Enabled = m_groupsList.AllowRomeveItems;
            m_buttonEdit.Enabled = true;
         }

         if (m_groupsList.SelectedItems.Count > 1)
         {
            m_buttonRemove.Enabled = m_groupsList.AllowRomeveItems;
         }
      }

      /// <summary>
      /// Event handler for after item removal from list
      /// </summary>
      /// <param name="sender">Sender of the event</param>
      /// <param name="e">Arguments for the event</param>
      private void mGroupsList_AfterItemRemoved(object sender, ItemRemovedEventArgs e)
      {
         UpdateButtons();
      }

      /// <summary>
      /// Event handler when all items are removed from list
      /// </summary>
      /// <param name="sender">Sender of the event</param>
      private void mGroupsList_AllItemsRemoved(Object sender)
      {
         UpdateButtons();
      }

      /// <summary>
      /// Event handler when the selection in the list changes.
      /// </summary>
      /// <param name="sender">Sender of the event</param>
      /// <param name="e">Arguments for the event</param>
      private void GroupsListViewEx_SelectedIndexChanged(object sender, EventArgs e)
      {
         UpdateButtons();
      }

      /// <summary>
      /// Handler for when the ADD button is clicked
      /// </summary>
      /// <param name="sender">Sender of the event</param>
      /// <param name="e">Arguments for the event</param>
      private void ButtonAdd_Click(object sender, System.EventArgs e)
      {
         m_groupsList.DoAdd();

         // The list action may change the items or the selection, so the buttons are recalculated
         // afterwards.
         UpdateButtons();
      }

      /// <summary>
      /// Handler for when the EDIT button is clicked.
      /// </summary>
      /// <param name="sender">Sender of the event</param>
      /// <param name="e">Arguments for the event</param>
      private void ButtonEdit_Click(object sender, System.EventArgs e)
      {
         m_groupsList.DoEdit();

         UpdateButtons();
      }

      /// <summary>
      /// Handler for when the Remove button is clicked
      /// </summary>
      /// <param name="sender">Sender of the event</param>
      /// <param name="e">Arguments for the event</param>
      private void ButtonRemove_Click(object sender, System.EventArgs e)
      {
         m_groupsList.DoDelete();

         UpdateButtons();
      }

      // Methods related to window initialization and cleanup
      protected override void Dispose(bool disposing)
      {
         // components holds only the non-visual components; the child controls are disposed
         // through base.Dispose.
         if (disposing && (null != components))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates the buttons, the list and its two column headers, applies text and layout from the
      /// resource file, and wires the click and list events to the handlers above. All of this runs
      /// between SuspendLayout and ResumeLayout, so the layout is done once at the end.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.Cluster.ClusterProperties.DRS.Groups.DrsGroupsViewData));
         this.m_buttonRemove = new System.Windows.Forms.Button();
         this.m_buttonEdit = new System.Windows.Forms.Button();
         this.m_buttonAdd = new System.Windows.Forms.Button();
         this.m_groupsList = new VpxClient.Cluster.ClusterProperties.DRS.Groups.DrsGroupsList();
         this.m_columnHeaderExName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.m_columnHeaderExEntities = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // m_buttonRemove
         // 
         resources.ApplyResources(this.m_buttonRemove, "mButtonRemove");
         this.m_buttonRemove.Name = "mButtonRemove";
         this.m_buttonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
         // 
         // m_buttonEdit
         // 
         resources.ApplyResources(this.m_buttonEdit, "mButtonEdit");
         this.m_buttonEdit.Name = "mButtonEdit";
         this.m_buttonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
         // 
         // m_buttonAdd
         // 
         resources.ApplyResources(this.m_buttonAdd, "mButtonAdd");
         this.m_buttonAdd.Name = "mButtonAdd";
         this.m_buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
         // 
         // m_groupsList
         // 
         this.m_groupsList.AllowColumnReorder = true;
         this.m_groupsList.AllowRomeveItems = true;
         this.m_groupsList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.m_groupsList, "mGroupsList");
         this.m_groupsList.AntiAliasedText = false;
         this.m_groupsList.ApplyMultiSelectionChanges = false;
         this.m_groupsList.AutoResizeVertical = false;
         this.m_groupsList.AutoSizeColumn = false;
         this.m_groupsList.AutoSizeLastCol = true;
         this.m_groupsList.BackColor = System.Drawing.Color.White;
         this.m_groupsList.CacheFilteredItems = true;
         this.m_groupsList.CanSelectColumn = true;
         this.m_groupsList.CanSelectSubItem = true;
         this.m_groupsList.CanShowHeaderContextMenu = true;
         this.m_groupsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_groupsList.CenterDraw = true;
         this.m_groupsList.ChangeSelectionOnRightClick = true;
         this.m_groupsList.CollapseExpandColumn = null;
         this.m_groupsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_columnHeaderExName,
            this.m_columnHeaderExEntities});
         this.m_groupsList.ColumnsEx.Add(this.m_columnHeaderExName);
         this.m_groupsList.ColumnsEx.Add(this.m_columnHeaderExEntities);
         this.m_groupsList.ComboBoxAutoSuggest = false;
         this.m_groupsList.Content = this.m_groupsList;
         this.m_groupsList.DefaultFilterColumns = null;
         this.m_groupsList.DefaultImageColumn = 0;
         this.m_groupsList.DefaultImageColumnIndex = -1;
         this.m_groupsList.DefaultInlineEditColumnIndex = -1;
         this.m_groupsList.DefaultShowFiltering = true;
         this.m_groupsList.DesignProp = true;
         this.m_groupsList.DisplayMessage = "";
         this.m_groupsList.DoubleBuffer = true;
         this.m_groupsList.DrawGrid = false;
         this.m_groupsList.EnableClipboardCopying = true;
         this.m_groupsList.EnableContextMenu = true;
         this.m_groupsList.EnableDelete = false;
         this.m_groupsList.EnableDrag = true;
         this.m_groupsList.EnableRename = true;
         this.m_groupsList.EnableSetRedraw = true;
         this.m_groupsList.EnableShowInView = false;
         this.m_groupsList.EnableShowInViewColor = false;
         this.m_groupsList.EnableSubitemSelection = true;
         this.m_groupsList.EndDrag = false;
         this.m_groupsList.EndTrack = true;
         this.m_groupsList.EscapeEdit = false;
         this.m_groupsList.Filtered = true;
         this.m_groupsList.FullRowSelect = true;
         this.m_groupsList.HasEmbeddedControls = false;
         this.m_groupsList.HasFilterControl = false;
         this.m_groupsList.HeaderColumnsWidthProp = "";
         this.m_groupsList.HeaderControlHeight = 17;
         this.m_groupsList.HeaderControlIntegral = 1;
         this.m_groupsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WindowsStyle;
         this.m_groupsList.InitialExpandState = true;
         this.m_groupsList.InsertItems = false;
         this.m_groupsList.IntegralHeight = false;
         this.m_groupsList.ItemHeight = 17;
         this.m_groupsList.Loading = false;
         this.m_groupsList.MatrixView = false;
         this.m_groupsList.MaxLengthInlineEditing = 80;
         this.m_groupsList.MultiServerEnabled = false;
         this.m_groupsList.Name = "mGroupsList";
         this.m_groupsList.Owner = null;
         this.m_groupsList.Path = "";
         this.m_groupsList.PropagateCheckboxStates = true;
         this.m_groupsList.RawUpdatesListeners = null;
         this.m_groupsList.RemoveSelectionOnClick = true;
         this.m_groupsList.RemovingItems = false;
         this.m_groupsList.SavePropWhenDestroyed = false;
         this.m_groupsList.SavePropWhenModified = true;
         this.m_groupsList.ShowLines = false;
         this.m_groupsList.SortedColumnProp = "";
         this.m_groupsList.SubitemSelectionIndex = -1;
         this.m_groupsList.TopLevelContextMenu = true;
         this.m_groupsList.UseCompatibleStateImageBehavior = false;
         this.m_groupsList.UseDefaultLinkColor = true;
         this.m_groupsList.UseHeaderFont = true;
         this.m_groupsList.UseInitialExpandState = true;
         this.m_groupsList.View = System.Windows.Forms.View.Details;
         this.m_groupsList.VimContext = null;
         this.m_groupsList.AfterItemRemoved += new EvteTo.CustomControls.ItemRemovedEventHandler(this.mGroupsList_AfterItemRemoved);
         this.m_groupsList.AllItemsRemoved += new EvteTo.CustomControls.AllItemsRemovedEventHandler(this.mGroupsList_AllItemsRemoved);
         this.m_groupsList.SelectedIndexChanged += new System.EventHandler(this.GroupsListViewEx_SelectedIndexChanged);
         // 
         // m_columnHeaderExName
         // 
         this.m_columnHeaderExName.AllowDuplicateText = true;
         this.m_columnHeaderExName.AntiAliasedText = false;
         this.m_columnHeaderExName.CanCollapseExpand = false;
         this.m_columnHeaderExName.CanDisposeFont = true;
         this.m_columnHeaderExName.CanDrag = true;
         this.m_columnHeaderExName.CanEdit = false;
         this.m_columnHeaderExName.CanEditMultiSelect = false;
         this.m_columnHeaderExName.CanResize = true;
         this.m_columnHeaderExName.CanShowHide = true;
         this.m_columnHeaderExName.CanSort = true;
         this.m_columnHeaderExName.CheckBoxImage = null;
         this.m_columnHeaderExName.CheckBoxImageCount = 5;
         this.m_columnHeaderExName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.m_columnHeaderExName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_columnHeaderExName.CollapseExpandImage = null;
         this.m_columnHeaderExName.CollapseExpandImageCount = 2;
         this.m_columnHeaderExName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_columnHeaderExName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WindowsStyle;
         this.m_columnHeaderExName.ColumnImage = null;
         this.m_columnHeaderExName.ColumnImageCount = 1;
         this.m_columnHeaderExName.ColumnImageCountEx = 1;
         this.m_columnHeaderExName.ColumnImageEx = null;
         this.m_columnHeaderExName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.m_columnHeaderExName.Custom = false;
         this.m_columnHeaderExName.Disabled = false;
         this.m_columnHeaderExName.HasCheckBox = false;
         this.m_columnHeaderExName.HasMultiLineText = false;
         this.m_columnHeaderExName.HasRadioButton = false;
         this.m_columnHeaderExName.HdrColumnImageCount = 1;
         this.m_columnHeaderExName.HdrImageIndex = 0;
         this.m_columnHeaderExName.HeaderImage = null;
         this.m_columnHeaderExName.Hidden = false;
         this.m_columnHeaderExName.ImageOffset = 4;
         this.m_columnHeaderExName.IntegralHeight = false;
         this.m_columnHeaderExName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.m_columnHeaderExName.LinkColor = System.Drawing.Color.Blue;
         this.m_columnHeaderExName.LinkLabel = false;
         this.m_columnHeaderExName.RadioButtonImage = null;
         this.m_columnHeaderExName.RadioButtonImageCount = 6;
         this.m_columnHeaderExName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_columnHeaderExName.Selected = false;
         this.m_columnHeaderExName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_columnHeaderExName.TagEx = null;
         resources.ApplyResources(this.m_columnHeaderExName, "mColumnHeaderExName");
         this.m_columnHeaderExName.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.m_columnHeaderExName.TextEx = "";
         this.m_columnHeaderExName.TextWrap = false;
         this.m_columnHeaderExName.ToolTip = null;
         this.m_columnHeaderExName.TransparentColor = System.Drawing.Color.Empty;
         this.m_columnHeaderExName.ValidateValue = false;
         this.m_columnHeaderExName.WidthEx = 130;
         // 
         // m_columnHeaderExEntities
         // 
         this.m_columnHeaderExEntities.AllowDuplicateText = true;
         this.m_columnHeaderExEntities.AntiAliasedText = false;
         this.m_columnHeaderExEntities.CanCollapseExpand = false;
         this.m_columnHeaderExEntities.CanDisposeFont = true;
         this.m_columnHeaderExEntities.CanDrag = true;
         this.m_columnHeaderExEntities.CanEdit = false;
         this.m_columnHeaderExEntities.CanEditMultiSelect = false;
         this.m_columnHeaderExEntities.CanResize = true;
         this.m_columnHeaderExEntities.CanShowHide = true;
         this.m_columnHeaderExEntities.CanSort = true;
         this.m_columnHeaderExEntities.CheckBoxImage = null;
         this.m_columnHeaderExEntities.CheckBoxImageCount = 5;
         this.m_columnHeaderExEntities.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.m_columnHeaderExEntities.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.m_columnHeaderExEntities.CollapseExpandImage = null;
         this.m_columnHeaderExEntities.CollapseExpandImageCount = 2;
         this.m_columnHeaderExEntities.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.m_columnHeaderExEntities.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.WindowsStyle;
         this.m_columnHeaderExEntities.ColumnImage = null;
         this.m_columnHeaderExEntities.ColumnImageCount = 1;
         this.m_columnHeaderExEntities.ColumnImageCountEx = 1;
         this.m_columnHeaderExEntities.ColumnImageEx = null;
         this.m_columnHeaderExEntities.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.m_columnHeaderExEntities.Custom = false;
         this.m_columnHeaderExEntities.Disabled = false;
         this.m_columnHeaderExEntities.HasCheckBox = false;
         this.m_columnHeaderExEntities.HasMultiLineText = false;
         this.m_columnHeaderExEntities.HasRadioButton = false;
         this.m_columnHeaderExEntities.HdrColumnImageCount = 1;
         this.m_columnHeaderExEntities.HdrImageIndex = 0;
         this.m_columnHeaderExEntities.HeaderImage = null;
         this.m_columnHeaderExEntities.Hidden = false;
         this.m_columnHeaderExEntities.ImageOffset = 4;
         this.m_columnHeaderExEntities.IntegralHeight = false;
         this.m_columnHeaderExEntities.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.m_columnHeaderExEntities.LinkColor = System.Drawing.Color.Blue;
         this.m_columnHeaderExEntities.LinkLabel = false;
         this.m_columnHeaderExEntities.RadioButtonImage = null;
         this.m_columnHeaderExEntities.RadioButtonImageCount = 4;
         this.m_columnHeaderExEntities.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.m_columnHeaderExEntities.Selected = false;
         this.m_columnHeaderExEntities.SortOrder = System.Windows.Forms.SortOrder.None;
         this.m_columnHeaderExEntities.TagEx = null;
         resources.ApplyResources(this.m_columnHeaderExEntities, "mColumnHeaderExEntities");
         this.m_columnHeaderExEntities.TextBoxType = EvteTo.CustomControls.TextBoxType.NormalText;
         this.m_columnHeaderExEntities.TextEx = "";
         this.m_columnHeaderExEntities.TextWrap = false;
         this.m_columnHeaderExEntities.ToolTip = null;
         this.m_columnHeaderExEntities.TransparentColor = System.Drawing.Color.Empty;
         this.m_columnHeaderExEntities.ValidateValue = false;
         this.m_columnHeaderExEntities.WidthEx = 214;
         // 
         // DrsGroupsViewData
         // 
         this.Controls.Add(this.m_buttonRemove);
         this.Controls.Add(this.m_buttonEdit);
         this.Controls.Add(this.m_buttonAdd);
         this.Controls.Add(this.m_groupsList);
         this.Name = "DrsGroupsViewData";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);

      }
   }
}
