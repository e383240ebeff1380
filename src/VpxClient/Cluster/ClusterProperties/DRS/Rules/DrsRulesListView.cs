using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;

using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Cluster.ClusterProperties.DRS.Groups;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
   /// <summary>
   /// DrsRulesListView is the list view for the DRS rules user interface.  
   /// 
   /// It is integrated into the list view QuickScan framework to easily 
   /// allow new objects (such as checkboxes and links) to be added to the object (i.e. cell) 
   /// in a list view without interfering with the standard list view behaviors or compromising the 
   /// list view behaviors with custom work arounds.
   /// 
   /// The DRS rules list view is a hierarchical structure:
   /// Example:
   ///    [rule 1] vm-vm affinity   User created
   ///       [vm 1]                 (child item)
   ///       [vm 2]                 (child item)
   ///       
   ///    [rule 2] vm-host Anti Affinity  User created
   ///       [vm Group]             (child item)
   ///       [host Group A]         (child item)
   ///       [host Group B]         (child item)
   /// 
   /// </summary>
   class DrsRulesListView : ListViewEx
   {
      /// <summary>
      /// Constructor for the list view.  Builds the context menus.
      /// </summary>
      public DrsRulesListView()
      {
         InitializeComponent();

         // register as an event listener to close events from context menus, this prevents the context menu from 
         // taking the focus from the other edit controls this list view which you would be otherwise inherited
         // from the VpxClient.Common.Util.Helper.MakeContextMenu call.
         mContextMenuForDrsGroup.Closed += OnContextMenuClosed;
         mContextMenuForMachine.Closed += OnContextMenuClosed;
         mContextMenuForRuleVm.Closed += OnContextMenuClosed;
         mContextMenuForRuleVmHost.Closed += OnContextMenuClosed;
      }

      #region Members
      // Rule Editor that provides access to changes outside the list
      IClusterRulesEditor mRulesEditor;
      IClusterGroupsEditor mGroupsEditor;

      // Context Menus
      private ContextMenuStrip mContextMenuForDrsGroup;
      private ContextMenuStrip mContextMenuForMachine;
      private ContextMenuStrip mContextMenuForRuleVm;
      private ContextMenuStrip mContextMenuForRuleVmHost;

      // Menu Items
      private ToolStripMenuItem mMenuItemDrsGroupEdit;
      private ToolStripMenuItem mMenuItemVmRemove;
      private ToolStripSeparator separatorForVm;
      private ToolStripMenuItem mMenuItemVmDetails;
      private ToolStripMenuItem mMenuItemAddVm;
      private ToolStripMenuItem mMenuItemRuleEdit;
      private ToolStripSeparator separatorForRule2;
      private ToolStripMenuItem mMenuItemRuleDetails;
      private ToolStripMenuItem mMenuItemRuleRemove;
      private ToolStripSeparator mMenuItemDrsGroupSeparator;
      private ToolStripMenuItem mMenuItemDrsGroupDetail;
      private ToolStripMenuItem mMenuItemRuleVmHostEdit;
      private ToolStripMenuItem mMenuItemRuleVmHostRemove;
      private ToolStripSeparator mSeparatorRuleVmHost;
      private ToolStripMenuItem mMenuItemRuleVmHostDetails;

      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Must be called by the host before any use of the list
      /// view may be made.
      /// </summary>
      /// <param name="rulesEditor">The rule editor containing the
      /// data to be represented in the list view.</param>
      /// <param name="tagsEditor">The tag (group) editor containing the groups
      /// the rules contain.</param>
      public void Attach(IClusterRulesEditor rulesEditor, IClusterGroupsEditor tagsEditor)
      {
         // Attach may be called only once and with non-null editors. Every populate, edit and add
         // path dereferences them.
         VpxDebug.Assert(null != rulesEditor);
         VpxDebug.Assert(null == mRulesEditor);
         VpxDebug.Assert(null != tagsEditor);
         VpxDebug.Assert(null == mGroupsEditor);

         mRulesEditor = rulesEditor;
         mGroupsEditor = tagsEditor;
      }

      /// <summary>
      /// Get the selected DrsRule (could be VM rule or VmHost rule).  Returns null if not found.
      /// </summary>
      /// <returns></returns>
      public DrsRule GetSelectedRule()
      {
         ListView.SelectedListViewItemCollection selectedItems = SelectedItems;
         if (null != selectedItems && 0 < selectedItems.Count)
         {
            ListViewItem selectedItem = selectedItems[0];
            object itemObject = GetItemTag(selectedItem);
            object parentItemObject = GetParentItemObject(selectedItem);

            // A child row resolves to its parent rule. A machine row belongs to a VM rule and a
            // group row to a VM-host rule, so any other pairing gives null.
            if (itemObject is DrsRuleVm)
               return itemObject as DrsRuleVm;
            else if (itemObject is DrsRuleVmHost)
               return itemObject as DrsRuleVmHost;
            else if (itemObject is DrsMachine)
               return parentItemObject as DrsRuleVm;
            else if (itemObject is DrsGroup)
               return parentItemObject as DrsRuleVmHost;
         }

         // not found
         return null;
      }

      /// <summary>
      /// This method is used to select a rule programmatically in the rules list view. The rules presence in
      /// the list view is assumed.
      /// </summary>
      /// <param name="ruleToBeSelected">The rule that will be is selected.</param>
      public void SelectDrsRule(DrsRule ruleToBeSelected)
      {
         SelectItem(ruleToBeSelected);
      }

      /// <summary>
      /// Returns the current selection object which can be any object type which has a correlating
      /// QueryInterface defined for editing.  Returns null if an interface does not exist for the selected item.
      /// </summary>
      /// <returns></returns>
      public Object GetSelectedItemObject()
      {
         ListView.SelectedListViewItemCollection selectedItems = SelectedItems;

         if (null != selectedItems && 0 < selectedItems.Count)
         {
            ListViewItem selectedItem = selectedItems[0];

            object itemObject = GetItemTag(selectedItem);

            if (itemObject is DrsRuleVm)
               return itemObject as DrsRuleVm;
            else if (itemObject is DrsRuleVmHost)
               return itemObject as DrsRuleVmHost;
            else if (itemObject is DrsMachine)
               return itemObject as DrsMachine;
            else if (itemObject is DrsGroup)
               return itemObject as DrsGroup;
         }
         return null;
      }

      #endregion
      private enum RuleImageIndex
      {
         AfiinityRuleIcon = 0,
         AntiAffinityRuleIcon = 1,
         AffinityConflictIcon = 2,
         AntiAffinityConflictIcon = 3,
         RuleStatusGoodIcon = 4,
         RuleStatusConflictIcon = 5,
         RuleStatusGoodPrimaryIcon = 6,
         RuleStatusConflictPrimaryIcon = 7,
         RuleVmDrsGroup = 8,
         RuleHostDrsGroup = 9,
         RuleVmDrsGroupConflict = 10,
         RuleHostDrsGroupConflict = 11
      }

      #region Populate
      /// <summary>
      /// Populate the entire list view (all rules).
      /// </summary>
      public void Populate()
      {
         Populate(null);
      }

      /// <summary>
      /// Populate the entire list view (all rules).
      /// </summary>
      public void Populate(DrsRule ruleToBeSelected)
      {
         BeginUpdate();
         try
         {
            Items.Clear();

            ICollection drsRules = mRulesEditor.DrsRulesCollection;

            foreach (DrsRule drsRule in drsRules)
            {
               AddDrsRuleListViewItem(drsRule);

               if (null != ruleToBeSelected)
               {
                  // Rules are matched by Key rather than by reference, so a different instance of
                  // the same rule still gets selected.
                  if (drsRule.Key == ruleToBeSelected.Key)
                  {
                     // The handle is not yet crated, so selection has to be done at
                     // idle time
                     SelectDrsRule(ruleToBeSelected);
                  }
               }
            }
         }
         finally
         {
            EndUpdate();
         }
      }

      /// <summary>
      /// Helper method used to add a DrsRule object (either rule VM or rule VmHost) to the list view.
      /// </summary>
      /// <param name="drsRule"></param>
      /// <returns>The ListViewItem that was added or null if the rule could not be added (i.e. it is deleted)</returns>
      private ListViewItem AddDrsRuleListViewItem(DrsRule drsRule)
      {
         ListViewItem ruleItem = null;

         // Rules marked for deletion stay in the editor's collection but are never shown, and null
         // is returned for them.
         if (false == drsRule.MarkedForDeletion)
         {
            if (drsRule is DrsRuleVm)
               ruleItem = AddVmRuleItem((DrsRuleVm)drsRule);
            else if (drsRule is DrsRuleVmHost)
               ruleItem = AddVmHostRuleItem((DrsRuleVmHost)drsRule);
         }
         return ruleItem;
      }

      /// <summary>
      /// Helper method to remove the rule item and all children with the list view.
      /// </summary>
      /// <param name="ruleItem"></param>
      private void RemoveDrsRuleListViewItem(ListViewItem ruleItem)
      {
         RemoveItem(ruleItem, false);
      }

      /// <summary>
      /// Helper method to remove the rule item and all children with the list view.
      /// </summary>
      /// <param name="ruleItem"></param>
      private void RemoveDrsRuleChildrenListViewItems(ListViewItem ruleItem)
      {
         ItemInfo itemInfo = ruleItem.Tag as ItemInfo;
         if (null != itemInfo && itemInfo.ChildItemCount > 0)
         {
            // Remove each child item.
            foreach (ListViewItem item in itemInfo.ChildItems)
               Items.Remove(item);

            // Now clear the collection that contained the child items.
            itemInfo.ChildItems.Clear();
         }
      }
      #endregion

      #region Update Rules List View
      /// <summary>
      /// Update all view data.  Call this method when the underlying model changes
      /// and the view must be reflect that change.
      /// 
      /// Currently only the updated (but existing) Drs rule is sent, otherwise the whole
      /// list is reevaluated for conflicts.
      /// </summary>
      private void UpdateDrsRulesView(DrsRule updatedDrsRule)
      {
         if (null == Items || 0 == Items.Count)
         {
            return;
         }

         BeginUpdate();
         try
         {
            foreach (ListViewItem item in Items)
            {
               TextObject itemObject = GetObject(item.SubItems[0]) as TextObject;
               if (null == itemObject)
               {
                  // Stops the whole pass at the first row without a text object, so rows after it
                  // are left with stale state.
                  return;
               }

               object tag = GetItemTag(item);
               int imageIndex = -1;

               if (tag is DrsRule)
               {
                  DrsRule drsRule = (DrsRule)tag;

                  UpdateCheckBoxState(drsRule, itemObject);

                  // Only update item with updated rule.
                  if ((null != updatedDrsRule) && (drsRule.Key == updatedDrsRule.Key))
                  {
                     UpdateDrsRuleListViewItemNameColumn(item, drsRule);
                     UpdateDrsRuleListViewItemTypeColumn(item, drsRule);
                     SelectDrsRule(drsRule);
                  }

                  imageIndex = GetRuleImageIndex(drsRule);
               }
               else if (tag is DrsMachine)
               {
                  DrsMachine drsVm = (DrsMachine)tag;
                  imageIndex = GetVmImageIndex(drsVm);
               }
               else if (tag is DrsGroup)
               {
                  DrsGroup drsGroup = (DrsGroup)tag;
                  UpdateDrsGroupListViewItemNameColumn(item, drsGroup);
                  imageIndex = GetDrsGroupImageIndex(drsGroup);
               }

               itemObject.ImageIndex = imageIndex;
            }
         }
         finally
         {
            EndUpdate();
         }
      }

      /// <summary>
      /// Helper method to updated the name of the rule in the list view.
      /// </summary>
      private void UpdateDrsRuleListViewItemNameColumn(ListViewItem ruleItem, DrsRule drsRule)
      {
         TextObject listObject = GetObject(ruleItem.SubItems[0]) as TextObject;
         if (null != listObject)
         {
            string ruleName = drsRule.GetRuleName();
            listObject.TextList.Clear();
            listObject.TextList.Add(ruleName);

            // Also update sub items as sorting will be off if done
            ruleItem.SubItems[0].Text = ruleName;
         }

         // The item must be updated too
         ItemInfo itemInfo = ruleItem.Tag as ItemInfo;
         if (null != itemInfo)
            itemInfo.Tag = drsRule;
      }

      /// <summary>
      /// Helper method to update the type string of the rule in the list view. It is communicated through
      /// a subitem.
      /// </summary>
      private void UpdateDrsRuleListViewItemTypeColumn(ListViewItem ruleItem, DrsRule drsRule)
      {
         // Update list view.
         TextObject itemObject = GetObject(ruleItem.SubItems[1]) as TextObject;
         if (null != itemObject)
         {
            itemObject.TextList.Clear();
            itemObject.TextList.Add(drsRule.GetRuleTypeName());

            // Also update sub items as sorting will be off if done
            ruleItem.SubItems[1].Text = drsRule.GetRuleTypeName();
         }
      }

      /// <summary>
      /// Helper method to update the name of the group in the list view. It is communicated through
      /// a subitem.
      /// </summary>
      private void UpdateDrsGroupListViewItemNameColumn(ListViewItem groupItem, DrsGroup group)
      {
         // Update list view.
         TextObject itemObject = GetObject(groupItem.SubItems[0]) as TextObject;
         if (null != itemObject)
         {
            itemObject.TextList.Clear();
            itemObject.TextList.Add(group.GroupName);

            // Also update sub items as sorting will be off if done
            groupItem.SubItems[0].Text = group.GroupName;
         }

         // The group must be updated, as the content can have changed
         ItemInfo itemInfo = groupItem.Tag as ItemInfo;
         if (null != itemInfo)
            itemInfo.Tag = group;
      }

      /// <summary>
      /// Updated the checkbox state from the drs rule state
      /// </summary>
      /// <param name="rule"></param>
      /// <param name="itemObject"></param>
      private void UpdateCheckBoxState(DrsRule rule, TextObject itemObject)
      {
         bool isRuleUserDefined = rule.IsUserCreated();

         // System-created rules get no visible checkbox, so the user can never toggle them.
         if (false == isRuleUserDefined)
         {
            // for internal system created rules we don't 
            // permit editing
            itemObject.CheckBoxState = CheckBoxState.Hidden;
         }
         else
         {
            // An enabled rule always shows checked, even if it has hard conflicts. The grayed
            // state appears only for a disabled rule with hard conflicts.
            if ((true == rule.RuleEnabled))
               itemObject.CheckBoxState = CheckBoxState.Checked;
            else if (rule.HasHardConflicts)
               itemObject.CheckBoxState = CheckBoxState.Grayed;
            else
               itemObject.CheckBoxState = CheckBoxState.Unchecked;
         }
      }

      private ListViewItem AddDrsRuleRootItem(DrsRule drsRule)
      {
         // Create item
         string ruleName = drsRule.GetRuleName();
         ListViewItem ruleItem = AddItem(ruleName, GetRuleImageIndex(drsRule));

         // Store itself as the tagged item
         SetItemTag(ruleItem, drsRule);

         // Register the check box object
         TextObject ruleCheckBox = (GetObject(ruleItem.SubItems[0]) as TextObject);
         if (ruleCheckBox != null)
         {
            ruleCheckBox.CheckboxVisible = true;
            UpdateCheckBoxState(drsRule, ruleCheckBox);
            AddObject(ruleItem.SubItems[0], ruleCheckBox);
         }

         // Add description text sub items
         AddTextSubItem(ruleItem, drsRule, 1, drsRule.GetRuleTypeName());

         string ruleCreator = Resource.GetString("ClusterProperties.DRS.Group.Creator.System");
         if (drsRule.IsUserCreated())
         {
            ruleCreator = Resource.GetString("ClusterProperties.DRS.Group.Creator.User");
         }

         AddTextSubItem(ruleItem, drsRule, 2, ruleCreator);

         // Enable expandable item (zero child items)
         AddChildItem(ruleItem, -1);

         return ruleItem;
      }

      private ListViewItem AddVmRuleItem(DrsRuleVm drsRule)
      {
         // Add the root item
         ListViewItem ruleItem = AddDrsRuleRootItem(drsRule);

         // Add all virtual machines as children
         AddDrsRuleVmChildren(ruleItem, drsRule);

         return ruleItem;
      }

      private void AddDrsRuleVmChildren(ListViewItem ruleItem, DrsRuleVm drsRule)
      {
         ArrayList machines = new ArrayList(drsRule.GetAttachedMachines());
         foreach (DrsMachine machine in machines)
         {
            AddDrsRuleVmChildItem(ruleItem, machine);
         }
      }

      private ListViewItem AddDrsRuleVmChildItem(ListViewItem parentItem, DrsMachine drsMachine)
      {
         // Add virtual machine child item to 
         string vmName = drsMachine.GetDisplayName();
         ListViewItem vmItem = AddItem(vmName, GetVmImageIndex(drsMachine));

         // Store itself as the tagged item
         SetItemTag(vmItem, drsMachine);

         // Disable the checkbox
         TextObject vmObject = (GetObject(vmItem.SubItems[0]) as TextObject);
         if (vmObject != null)
         {
            vmObject.CheckboxVisible = false;
            AddObject(vmItem.SubItems[0], vmObject);
         }

         // Add description text sub items
         AddTextSubItem(vmItem, drsMachine, 1, "");
         AddTextSubItem(vmItem, drsMachine, 2, "");

         // Make child item (no children of its own)
         AddChildItem(vmItem, parentItem, -1);

         return vmItem;
      }

      private ListViewItem AddVmHostRuleItem(DrsRuleVmHost drsRule)
      {
         // Add the root item
         ListViewItem ruleItem = AddDrsRuleRootItem(drsRule);

         // Add all virtual machine and host children
         AddDrsRuleVmHostChildren(ruleItem, drsRule);

         return ruleItem;
      }

      private void AddDrsRuleVmHostChildren(ListViewItem ruleItem, DrsRuleVmHost drsRule)
      {
         // Add VmGroup
         AddDrsRuleVmHostChildItem(ruleItem, drsRule.VmGroupName);

         // Add Host Group
         string hostGroup = drsRule.Affinity ? drsRule.AffinityHostGroupName : drsRule.AntiAffinityHostGroupName;
         AddDrsRuleVmHostChildItem(ruleItem, hostGroup);

         string ftHostGroup = drsRule.FtHostGroupName;
         if (!string.IsNullOrEmpty(ftHostGroup))
         {
            AddDrsRuleVmHostChildItem(ruleItem, ftHostGroup);
         }
      }

      private ListViewItem AddDrsRuleVmHostChildItem(ListViewItem parentItem, string groupName)
      {
         DrsGroup group = mGroupsEditor.GetGroupByName(groupName);
         // A group name the groups editor can't resolve produces no row, so a rule may show fewer
         // than two children.
         if (group == null)
         {
            return null;
         }
         // Add child item
         ListViewItem item = AddItem(groupName, GetDrsGroupImageIndex(group));

         // Store itself as the tagged item
         SetItemTag(item, group);

         // Disable the checkbox
         TextObject itemObject = (GetObject(item.SubItems[0]) as TextObject);
         if (itemObject != null)
         {
            itemObject.CheckboxVisible = false;
            AddObject(item.SubItems[0], itemObject);
         }

         // Add description text sub items
         AddTextSubItem(item, group, 1, group.GetDrsGroupTypeName());
         AddTextSubItem(item, group, 2, ""); // empty cell on purpose

         // Make child item (no children of its own)
         AddChildItem(item, parentItem, -1);

         return item;
      }

      private void UpdateDrsRuleChildren(ListViewItem drsRuleItem, DrsRule drsRule)
      {
         TextObject ruleCheckBox = (GetObject(drsRuleItem.SubItems[0]) as TextObject);
         // The expanded state is read before the children are rebuilt, because re-adding child
         // rows would otherwise lose it. The row is expanded or collapsed again at the end to
         // restore it.
         bool isExpanded = (null != ruleCheckBox) && ruleCheckBox.Expanded == true;

         // Remove children and update them by adding them again
         RemoveDrsRuleChildrenListViewItems(drsRuleItem);

         // Add children back in after performing drsRule update
         if (drsRule is DrsRuleVm)
            AddDrsRuleVmChildren(drsRuleItem, (DrsRuleVm)drsRule);
         else if (drsRule is DrsRuleVmHost)
            AddDrsRuleVmHostChildren(drsRuleItem, (DrsRuleVmHost)drsRule);

         // Update the rule state (check boxes change etc)
         UpdateDrsRulesView(drsRule);

         // Expend the rule after updating
         if (isExpanded)
         {
            ExpandItem(drsRuleItem);
         }
         else 
         {
            CollapseItem(drsRuleItem);
         }
      }

      /// <summary>
      /// Get the rule image index based on the rule type and state.
      /// </summary>
      /// <param name="rule"></param>
      /// <returns></returns>
      private int GetRuleImageIndex(DrsRule rule)
      {
         // The icon depends only on soft conflicts. Hard conflicts show through the grayed
         // checkbox instead.
         if (rule.AffinityRule)
         {
            if (rule.HasSoftConflicts)
               return (int)RuleImageIndex.AffinityConflictIcon;

            return (int)RuleImageIndex.AfiinityRuleIcon;
         }
         else
         {
            if (rule.HasSoftConflicts)
               return (int)RuleImageIndex.AntiAffinityConflictIcon;

            return (int)RuleImageIndex.AntiAffinityRuleIcon;
         }
      }

      /// <summary>
      /// Get the DrsMachine image index based on the conflict state and whether it is the primary or not.
      /// </summary>
      /// <param name="vm"></param>
      /// <returns></returns>
      private int GetVmImageIndex(DrsMachine vm)
      {
         // Is this the primary virtual center?            
         bool isPrimarySphere = VmHelper.IsPrimaryVm(vm.GetVirtualMachine());

         if (vm.HasConflicts())
         {
            if (isPrimarySphere)
               return (int)RuleImageIndex.RuleStatusConflictPrimaryIcon;

            return (int)RuleImageIndex.RuleStatusConflictIcon;
         }

         if (isPrimarySphere)
            return (int)RuleImageIndex.RuleStatusGoodPrimaryIcon;

         return (int)RuleImageIndex.RuleStatusGoodIcon;
      }

      /// <summary>
      /// Get the DrsGroup image index based on the conflict state and type.
      /// </summary>
      /// <param name="group"></param>
      /// <returns></returns>
      private int GetDrsGroupImageIndex(DrsGroup group)
      {
         // -1 means no image. This applies to a null group or to a group type other than Vm or
         // Host.
         if (null == group)
            return -1;

         if (group.Type.Equals(GroupType.Vm))
         {
            return (int)RuleImageIndex.RuleVmDrsGroup;
         }
         else if (group.Type.Equals(GroupType.Host))
         {
            return (int)RuleImageIndex.RuleHostDrsGroup;
         }
         else
         {
            return -1;
         }
      }
      #endregion


      /// <summary>
      /// Helper Method to get the underlying item information from list view item.
      /// </summary>
      /// <param name="childItem"></param>
      /// <returns></returns>
      private object GetParentItemObject(ListViewItem childItem)
      {
         ListViewItem parentItem = GetParentItem(childItem);
         return GetItemTag(parentItem);
      }

      /// <summary>
      /// Helper method to build all existing rule names.
      /// </summary>
      /// <returns></returns>
      private StringCollection BuildExistingNames()
      {
         StringCollection existingNames = new StringCollection();

         ICollection rules = mRulesEditor.DrsRulesCollection;
         foreach (DrsRule rule in rules)
         {
            if (false == rule.MarkedForDeletion)
            {
               string ruleName = rule.GetRuleName();
               existingNames.Add(ruleName);
            }
         }

         return existingNames;
      }

      #region Context Menu Creation
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrsRulesListView));
         this.mContextMenuForDrsGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.mMenuItemDrsGroupEdit = new System.Windows.Forms.ToolStripMenuItem();
         this.mMenuItemDrsGroupSeparator = new System.Windows.Forms.ToolStripSeparator();
         this.mMenuItemDrsGroupDetail = new System.Windows.Forms.ToolStripMenuItem();
         this.mContextMenuForMachine = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.mMenuItemVmRemove = new System.Windows.Forms.ToolStripMenuItem();
         this.separatorForVm = new System.Windows.Forms.ToolStripSeparator();
         this.mMenuItemVmDetails = new System.Windows.Forms.ToolStripMenuItem();
         this.mContextMenuForRuleVmHost = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.mMenuItemRuleVmHostEdit = new System.Windows.Forms.ToolStripMenuItem();
         this.mMenuItemRuleVmHostRemove = new System.Windows.Forms.ToolStripMenuItem();
         this.mSeparatorRuleVmHost = new System.Windows.Forms.ToolStripSeparator();
         this.mMenuItemRuleVmHostDetails = new System.Windows.Forms.ToolStripMenuItem();
         this.mContextMenuForRuleVm = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.mMenuItemAddVm = new System.Windows.Forms.ToolStripMenuItem();
         this.mMenuItemRuleRemove = new System.Windows.Forms.ToolStripMenuItem();
         this.mMenuItemRuleEdit = new System.Windows.Forms.ToolStripMenuItem();
         this.separatorForRule2 = new System.Windows.Forms.ToolStripSeparator();
         this.mMenuItemRuleDetails = new System.Windows.Forms.ToolStripMenuItem();
         this.mContextMenuForDrsGroup.SuspendLayout();
         this.mContextMenuForMachine.SuspendLayout();
         this.mContextMenuForRuleVmHost.SuspendLayout();
         this.mContextMenuForRuleVm.SuspendLayout();
         this.SuspendLayout();
         // 
         // mContextMenuForDrsGroup
         // 
         this.mContextMenuForDrsGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenuItemDrsGroupEdit,
            this.mMenuItemDrsGroupSeparator,
            this.mMenuItemDrsGroupDetail});
         this.mContextMenuForDrsGroup.Name = "mContextMenuForDrsGroup";
         resources.ApplyResources(this.mContextMenuForDrsGroup, "mContextMenuForDrsGroup");
         // 
         // mMenuItemDrsGroupEdit
         // 
         this.mMenuItemDrsGroupEdit.Name = "mMenuItemDrsGroupEdit";
         resources.ApplyResources(this.mMenuItemDrsGroupEdit, "mMenuItemDrsGroupEdit");
         this.mMenuItemDrsGroupEdit.Click += new System.EventHandler(this.mMenuItemDrsGroupEdit_Click);
         // 
         // mMenuItemDrsGroupSeparator
         // 
         this.mMenuItemDrsGroupSeparator.Name = "mMenuItemDrsGroupSeparator";
         resources.ApplyResources(this.mMenuItemDrsGroupSeparator, "mMenuItemDrsGroupSeparator");
         // 
         // mMenuItemDrsGroupDetail
         // 
         this.mMenuItemDrsGroupDetail.Name = "mMenuItemDrsGroupDetail";
         resources.ApplyResources(this.mMenuItemDrsGroupDetail, "mMenuItemDrsGroupDetail");
         this.mMenuItemDrsGroupDetail.Click += new System.EventHandler(this.mMenuItemDrsGroupDetails_Click);
         // 
         // mContextMenuForMachine
         // 
         this.mContextMenuForMachine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenuItemVmRemove,
            this.separatorForVm,
            this.mMenuItemVmDetails});
         this.mContextMenuForMachine.Name = "mContextMenuForVm";
         resources.ApplyResources(this.mContextMenuForMachine, "mContextMenuForMachine");
         // 
         // mMenuItemVmRemove
         // 
         this.mMenuItemVmRemove.Name = "mMenuItemVmRemove";
         resources.ApplyResources(this.mMenuItemVmRemove, "mMenuItemVmRemove");
         this.mMenuItemVmRemove.Click += new System.EventHandler(this.mMenuItemVmRemove_Click);
         // 
         // separatorForVm
         // 
         this.separatorForVm.Name = "separatorForVm";
         resources.ApplyResources(this.separatorForVm, "separatorForVm");
         // 
         // mMenuItemVmDetails
         // 
         this.mMenuItemVmDetails.Name = "mMenuItemVmDetails";
         resources.ApplyResources(this.mMenuItemVmDetails, "mMenuItemVmDetails");
         this.mMenuItemVmDetails.Click += new System.EventHandler(this.mMenuItemMachineDetails_Click);
         // 
         // mContextMenuForRuleVmHost
         // 
         this.mContextMenuForRuleVmHost.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenuItemRuleVmHostEdit,
            this.mMenuItemRuleVmHostRemove,
            this.mSeparatorRuleVmHost,
            this.mMenuItemRuleVmHostDetails});
         this.mContextMenuForRuleVmHost.Name = "mContextMenuForRuleVmHost";
         resources.ApplyResources(this.mContextMenuForRuleVmHost, "mContextMenuForRuleVmHost");
         // 
         // mMenuItemRuleVmHostEdit
         // 
         this.mMenuItemRuleVmHostEdit.Name = "mMenuItemRuleVmHostEdit";
         resources.ApplyResources(this.mMenuItemRuleVmHostEdit, "mMenuItemRuleVmHostEdit");
         this.mMenuItemRuleVmHostEdit.Click += new System.EventHandler(this.mMenuItemRuleEdit_Click);
         // 
         // mMenuItemRuleVmHostRemove
         // 
         this.mMenuItemRuleVmHostRemove.Name = "mMenuItemRuleVmHostRemove";
         resources.ApplyResources(this.mMenuItemRuleVmHostRemove, "mMenuItemRuleVmHostRemove");
         this.mMenuItemRuleVmHostRemove.Click += new System.EventHandler(this.mMenuItemRuleRemove_Click);
         // 
         // mSeparatorRuleVmHost
         // 
         this.mSeparatorRuleVmHost.Name = "mSeparatorRuleVmHost";
         resources.ApplyResources(this.mSeparatorRuleVmHost, "mSeparatorRuleVmHost");
         // 
         // mMenuItemRuleVmHostDetails
         // 
         this.mMenuItemRuleVmHostDetails.Name = "mMenuItemRuleVmHostDetails";
         resources.ApplyResources(this.mMenuItemRuleVmHostDetails, "mMenuItemRuleVmHostDetails");
         this.mMenuItemRuleVmHostDetails.Click += new System.EventHandler(this.mMenuItemRuleDetails_Click);
         // 
         // mContextMenuForRuleVm
         // 
         this.mContextMenuForRuleVm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenuItemAddVm,
            this.mMenuItemRuleRemove,
            this.mMenuItemRuleEdit,
            this.separatorForRule2,
            this.mMenuItemRuleDetails});
         this.mContextMenuForRuleVm.Name = "mContextMenuForRules";
         resources.ApplyResources(this.mContextMenuForRuleVm, "mContextMenuForRuleVm");
         // 
         // mMenuItemAddVm
         // 
         this.mMenuItemAddVm.Name = "mMenuItemAddVm";
         resources.ApplyResources(this.mMenuItemAddVm, "mMenuItemAddVm");
         this.mMenuItemAddVm.Click += new System.EventHandler(this.mMenuItemAddVm_Click);
         // 
         // mMenuItemRuleRemove
         // 
         this.mMenuItemRuleRemove.Name = "mMenuItemRuleRemove";
         resources.ApplyResources(this.mMenuItemRuleRemove, "mMenuItemRuleRemove");
         this.mMenuItemRuleRemove.Click += new System.EventHandler(this.mMenuItemRuleRemove_Click);
         // 
         // mMenuItemRuleEdit
         // 
         this.mMenuItemRuleEdit.Name = "mMenuItemRuleEdit";
         resources.ApplyResources(this.mMenuItemRuleEdit, "mMenuItemRuleEdit");
         this.mMenuItemRuleEdit.Click += new System.EventHandler(this.mMenuItemRuleEdit_Click);
         // 
         // separatorForRule2
         // 
         this.separatorForRule2.Name = "separatorForRule2";
         resources.ApplyResources(this.separatorForRule2, "separatorForRule2");
         // 
         // mMenuItemRuleDetails
         // 
         this.mMenuItemRuleDetails.Name = "mMenuItemRuleDetails";
         resources.ApplyResources(this.mMenuItemRuleDetails, "mMenuItemRuleDetails");
         this.mMenuItemRuleDetails.Click += new System.EventHandler(this.mMenuItemRuleDetails_Click);
         // 
         // DrsRulesListView
         // 
         this.InitialExpandState = false;
         this.MultiSelect = false;
         resources.ApplyResources(this, "$this");
         this.AfterCheckBoxStateChanged += new EvteTo.CustomControls.CheckBoxStateChangedEventHandler(this.DrsRulesListView_AfterCheckBoxStateChanged);
         this.mContextMenuForDrsGroup.ResumeLayout(false);
         this.mContextMenuForMachine.ResumeLayout(false);
         this.mContextMenuForRuleVmHost.ResumeLayout(false);
         this.mContextMenuForRuleVm.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         object itemTag = GetItemTag(item);
         DrsRule selectedRule = GetSelectedRule();

         // Internal rules may not be edited or removed
         bool isUserCreated = selectedRule != null && selectedRule.IsUserCreated();

         ContextMenuStrip contextMenu = null;
         if (itemTag is DrsRuleVm)
         {
            contextMenu = mContextMenuForRuleVm;
            mMenuItemRuleEdit.Enabled = isUserCreated;
            mMenuItemRuleRemove.Enabled = isUserCreated;
         }
         else if (itemTag is DrsMachine)
         {
            object parent = GetParentItemObject(item);
            if (parent is DrsRuleVm)
            {
               DrsRuleVm rule = (DrsRuleVm)parent;
               // disable "Remove" menu item when remaining VM count is less than 2

               mMenuItemVmRemove.Enabled = (rule.GetAttachedMachines().Count > 2) && isUserCreated;

               contextMenu = mContextMenuForMachine;
            }
         }
         else if (itemTag is DrsRuleVmHost)
         {
            contextMenu = mContextMenuForRuleVmHost;
            mMenuItemRuleVmHostEdit.Enabled = isUserCreated;
            mMenuItemRuleVmHostRemove.Enabled = isUserCreated;
         }
         else if (itemTag is DrsGroup)
         {
            contextMenu = mContextMenuForDrsGroup;
            mMenuItemDrsGroupEdit.Enabled = isUserCreated;
         }

         if (contextMenu != null)
         {
            contextMenu.Show(this, Common.Util.Helper.PointToClient(this, pt));
         }
      }

      /// <summary>
      /// Releases the unmanaged resources used by the Control and its children.
      /// </summary>
      /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; 
      /// <see langword="false"/> to release only unmanaged resources.</param>
      protected override void Dispose(bool disposing)
      {
         // The Closed handlers are detached before the components are disposed, which covers menus
         // that never closed.
         if (mContextMenuForDrsGroup != null)
            mContextMenuForDrsGroup.Closed -= OnContextMenuClosed;

         if (mContextMenuForMachine != null)
            mContextMenuForMachine.Closed -= OnContextMenuClosed;

         if (mContextMenuForRuleVm != null)
            mContextMenuForRuleVm.Closed -= OnContextMenuClosed;

         if (mContextMenuForRuleVmHost != null)
            mContextMenuForRuleVmHost.Closed -= OnContextMenuClosed;

         if (disposing && (components != null))
            components.Dispose();

         base.Dispose(disposing);
      }

      /// <summary>
      /// The handler unsubscribes itself the first time a menu closes, so it runs at most once per
      /// menu. After that, later closes of the same menu no longer reach it.
      /// </summary>
      private void OnContextMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
      {
         ContextMenuStrip menu = sender as ContextMenuStrip;
         if (null != menu)
            menu.Closed -= OnContextMenuClosed;
      }

      /// <summary>
      /// Displays the Rule DRS Group Edit Dialog.
      /// </summary>
      private void mMenuItemDrsGroupEdit_Click(object sender, EventArgs e)
      {
         ShowDialog_EditDrsGroup();
      }

      /// <summary>
      /// Displays the Rule DRS Group's Details.
      /// </summary>
      private void mMenuItemDrsGroupDetails_Click(object sender, EventArgs e)
      {
         ShowDialog_Details();
      }

      /// <summary>
      /// Removes the selected VM Drs Machine from the Rule's list.
      /// </summary>
      private void mMenuItemVmRemove_Click(object sender, EventArgs e)
      {
         OnDeleteVm();
      }

      /// <summary>
      /// Shows the detail of a DRS machine
      /// </summary>
      private void mMenuItemMachineDetails_Click(object sender, EventArgs e)
      {
         ShowDialog_Details();
      }

      /// <summary>
      /// Launches the Virtual Machine Attach to Rules dialog and allows
      /// VMs to be attached to the rule.
      /// </summary>
      /// <remarks>
      /// Updates the VMs within the selected rule and all overlapping VM
      /// rules.
      /// </remarks>
      private void mMenuItemAddVm_Click(object sender, EventArgs e)
      {
         DrsRule drsRule = GetSelectedRule();
         if (null == drsRule)
            return;

         if (drsRule is DrsRuleVm)
         {
            ShowDialog_AddDrsMachine(drsRule as DrsRuleVm);
            // Rebuilds this rule's child rows even when the add dialog was cancelled, so the rows
            // always match the rule's current machine list. It relies on the selection still being
            // the row the menu opened on.
            UpdateDrsRuleChildren(SelectedItems[0], drsRule);
         }
      }

      /// <summary>
      /// Removes the selected rule from the current set of attached rules.
      /// </summary>
      /// <remarks>
      /// Also updates the machines within the rule.
      /// </remarks>
      private void mMenuItemRuleRemove_Click(object sender, EventArgs e)
      {
         OnDeleteRule();
      }

      /// <summary>
      /// Launches the Rule Edit dialog.
      /// </summary>
      /// <remarks>
      /// Updates the VMs within the selected rule and all overlapping VM
      /// rules.
      /// </remarks>
      private void mMenuItemRuleEdit_Click(object sender, EventArgs e)
      {
         ShowDialog_EditRule();
      }

      /// <summary>
      /// Launches the Rule Details dialog.
      /// </summary>
      private void mMenuItemRuleDetails_Click(object sender, EventArgs e)
      {
         ShowDialog_Details();
      }
      #endregion Context Menu Events
      #region Delete Handlers
      /// <summary>
      /// Handles deletion of the current selection.
      /// </summary>
      /// <remarks>
      /// The current selection can be a DRS Rule or DRS Machine.
      /// </remarks>
      public void OnDeleteRule()
      {
         string title = Resource.GetString("ClusterProperties.DRS.RemoveRuleCaption");
         string warning = Resource.GetString("ClusterProperties.DRS.RemoveRuleWarning");

         if (Dialogs.ShowWarning(warning,
                                 title,
                                 MessageBoxButtons.YesNo,
                                 MessageBoxDefaultButton.Button1) == DialogResult.Yes)
         {
            DrsRule rule = GetSelectedRule();
            if (null != rule)
            {
               // Mark rule
               rule.MarkForDeletion();
            }

            // Update item
            RemoveDrsRuleListViewItem(SelectedItems[0]);

            // update children after a rule was removed (such as the number of virtual machines in a rule).
            UpdateDrsRulesView(null);
         }
      }

      /// <summary>
      /// Handles deletion of the current selection.
      /// </summary>
      /// <remarks>
      /// The current selection can be a DRS Rule or DRS Machine.
      /// </remarks>
      public void OnDeleteVm()
      {
         string title = Resource.GetString("ClusterProperties.DRS.RemoveVMCaption");
         string warning = Resource.GetString("ClusterProperties.DRS.RemoveVMWarning");

         if (Dialogs.ShowWarning(warning,
                                 title,
                                 MessageBoxButtons.YesNo,
                                 MessageBoxDefaultButton.Button1) == DialogResult.Yes)
         {
            Object selectedItem = GetSelectedItemObject();
            if (selectedItem is DrsMachine)
            {
               DrsRule rule = GetSelectedRule();
               // This is a direct cast. It assumes the owner of a selected machine row is always a
               // VM rule.
               DrsRuleVm ruleVm = (DrsRuleVm)rule;

               DrsMachine drsMachine = (DrsMachine)selectedItem;
               ruleVm.DetachDrsMachine(drsMachine);

               // Only the machine row is removed here, and the parent rule row stays. The view is
               // then refreshed with the rule so the rule's name and type are updated and it is
               // reselected.
               Items.Remove(SelectedItems[0]);

               UpdateDrsRulesView(ruleVm);
            }
         }
      }
      #endregion Delete Handlers
      #region Edit Handlers
      /// <summary>
      /// Handles editing of the current selection.
      /// </summary>
      /// <remarks>
      /// The current selection can be a DRS Rule or DRS Machine.
      /// </remarks>
      public void OnEdit()
      {
         object currentSelection = GetSelectedItemObject();

         if (currentSelection is DrsRule)
         {
            ShowDialog_EditRule();
         }
         else if (currentSelection is DrsGroup)
         {
            ShowDialog_EditDrsGroup();
         }
      }
      #endregion Edit Handlers
      #region Add Handlers
      /// <summary>
      /// Shows the rule editor in a new state.
      /// </summary>
      public void OnAddRule()
      {
         using (ClusterDrsRuleEditControl ruleEdit = new ClusterDrsRuleEditControl())
         {
            ruleEdit.Attach(mRulesEditor, mGroupsEditor);

            // Set all existing names.
            DrsRule newRuleInfo = null;
            // A null rule tells the editor to start a new rule. The existing names exclude rules
            // marked for deletion, so their names can be reused.
            ruleEdit.EditRule(newRuleInfo, BuildExistingNames());

            if (DialogResult.OK == ruleEdit.ShowDialog(this))
            {
               // Create new rule.
               newRuleInfo = ruleEdit.CreateRuleInfo();

               // Add the new rule
               AddDrsRuleListViewItem(newRuleInfo);

               // Update the view
               UpdateDrsRulesView(newRuleInfo);
            }
         }
      }
      #endregion Add Handlers
      #region Rule Edit Handlers
      /// <summary>
      /// Displays the rule editor.
      /// </summary>
      private void ShowDialog_EditRule()
      {
         using (ClusterDrsRuleEditControl ruleEditControl = new ClusterDrsRuleEditControl())
         {
            ruleEditControl.Attach(mRulesEditor, mGroupsEditor);
            DrsRule drsRule = GetSelectedRule();

            // Set all existing names.
            ruleEditControl.EditRule(drsRule, BuildExistingNames());

            if (DialogResult.OK == ruleEditControl.ShowDialog(this))
            {
               UpdateDrsRuleChildren(SelectedItems[0], drsRule);
            }
         }
      }

      /// <summary>
      /// Launches the Drs Group edit control.
      /// </summary>
      private void ShowDialog_EditDrsGroup()
      {
         DrsGroup drsGroup = GetSelectedItemObject() as DrsGroup;
         DrsRule drsRule = GetSelectedRule();
         // Both the group and its owning rule must resolve, otherwise nothing is edited.
         if (null == drsGroup || null == drsRule)
            return;

         string oldName = drsGroup.GroupName;

         using (FormAssociateEntityWithGroup dialog = new FormAssociateEntityWithGroup(drsGroup, mGroupsEditor, true))
         {
            dialog.ShowDialog(this);

            string newName = drsGroup.GroupName;
            // The view is refreshed only when the group's name changed. A change of membership
            // alone is not redrawn here.
            if (string.Equals(oldName, newName) == false)
            {
               // update everything to be sure this group appears in all children
               UpdateDrsRulesView(drsRule);
            }
         }
      }

      /// <summary>
      /// Performs a detail request on the current selection.
      /// </summary>
      /// <remarks>
      /// The current selection can either a DRS rule, DRS group, or DRS Machine.
      /// </remarks>
      public void ShowDialog_Details()
      {
         Object selectedItem = GetSelectedItemObject();

         if (selectedItem is DrsRuleVm)
         {
            ShowDialog_DetailsRuleVm(selectedItem as DrsRuleVm);
         }
         else if (selectedItem is DrsMachine)
         {
            DrsMachine machine = (DrsMachine)selectedItem;

            Object selectedRule = GetSelectedRule();
            if (selectedRule is DrsRuleVm)
            {
               DrsRuleVm ruleVm = (DrsRuleVm)selectedRule;

               ShowDialog_DetailsDrsMachine(ruleVm, machine);
            }
         }
         else if (selectedItem is DrsRuleVmHost)
         {
            ShowDialog_DetailsRuleVmHost(selectedItem as DrsRuleVmHost);
         }
         else if (selectedItem is DrsGroup)
         {
            DrsGroup group = (DrsGroup)selectedItem;

            Object selectedRule = GetSelectedRule();
            if (selectedRule is DrsRuleVmHost)
            {
               DrsRuleVmHost ruleVmHost = (DrsRuleVmHost)selectedRule;
               ShowDialog_DetailsDrsGroup(ruleVmHost, group);
            }
         }
      }

      /// <summary>
      /// Launches the Rule Details dialog.  No edit is permitted.
      /// </summary>
      /// <param name="drsRule"></param>
      private void ShowRuleDetails(DrsRule drsRule)
      {
         using (DrsRuleDetailsForm dialog = new DrsRuleDetailsForm(drsRule))
         {
            if (DialogResult.OK == dialog.ShowDialog(this))
            {
               // Retrieve the new destination rule (nulls are valid)
               DrsRule destinationRule = dialog.GetDestinationRule();
               if (null != destinationRule)
               {
                  SelectDrsRule(destinationRule);
               }
            }
            else
            {
               // Select the DrsRule item that invoked the show details dialog.  
               // Another item may be selected otherwise.
               SelectDrsRule(drsRule);
            }
         }
      }

      /// <summary>
      /// Launches the Rule VM details dialog.  No edit is permitted.
      /// </summary>
      /// <param name="drsRule"></param>
      private void ShowDialog_DetailsRuleVm(DrsRuleVm drsRule)
      {
         ShowRuleDetails(drsRule);
      }

      /// <summary>
      /// Launches the rule VM to host details dialog.  No edit is permitted.
      /// </summary>
      /// <param name="drsRule"></param>
      private void ShowDialog_DetailsRuleVmHost(DrsRuleVmHost drsRule)
      {
         ShowRuleDetails(drsRule);
      }

      /// <summary>
      /// Launches the VM details dialog.
      /// </summary>
      private void ShowDialog_DetailsDrsMachine(DrsRuleVm drsRule, DrsMachine drsMachine)
      {
         using (DrsMachineDetailsForm dialog = new DrsMachineDetailsForm(drsMachine, drsRule))
         {
            DialogResult result = dialog.ShowDialog(this);
            if (DialogResult.OK == result)
            {
               DrsRule gotoDrsRule = dialog.GetGotoDrsRule();
               // Attempt to goto the selected machine's drs rule.
               if (null != gotoDrsRule)
               {
                  SelectDrsRule(gotoDrsRule);
               }
            }
            else
            {
               // After Cancel the machine row is reselected rather than its rule.
               SelectItem(drsMachine);
            }
         }
      }

      /// <summary>
      /// Launches the DRS group dialog.  No edit is permitted.
      /// </summary>
      /// <param name="drsRule"></param>
      /// <param name="drsGroup"></param>
      private void ShowDialog_DetailsDrsGroup(DrsRuleVmHost drsRule, DrsGroup drsGroup)
      {
         // Same as the rule
         ShowRuleDetails(drsRule);
      }
      #endregion Rule Edit Handlers

      /// <summary>
      /// Launches the Virtual Machine Attach to Rules dialog and allows
      /// VMs to be attached to the rule.
      /// </summary>
      /// <param name="drsRule"></param>
      /// <remarks>
      /// Updates the VMs within the selected rule and all overlapping VM
      /// rules.
      /// </remarks>
      private void ShowDialog_AddDrsMachine(DrsRuleVm drsRule)
      {
         using (ClusterDrsRuleAddVmForm addVm = new ClusterDrsRuleAddVmForm(mRulesEditor.FtEditor))
         {

            VirtualMachineTable dataSource = new VirtualMachineTable(drsRule, mRulesEditor);
            addVm.AttachVirtualMachineList(dataSource.GetCollection());

            // Rules must have at least 2 machines, no limit on machines is required
            // by Drs machine rules.
            addVm.MinimumCheckedCount = 2;
            addVm.MaximumCheckedCount = -1;

            // Launch the Add Vm form.
            addVm.ShowDialog();

            if (DialogResult.OK == addVm.DialogResult)
            {
               // The Drs Machine attach framework (addVm above) provides eligibility check separate
               // from the DrsMachine side.  Updating from the checked machines will take into account
               // machines which have left their resource pool after the eligibility check stage of the 
               // attach framework but before the commit.
               dataSource.UpdateDrsRuleMachines();
            }
         }
      }

      private void DrsRulesListView_AfterCheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
      {
         // Perform a rule enable/disable if the data is a DrsRule.
         object item = GetItemTag(e.Item);
         if (item is DrsRule)
         {
            DrsRule rule = (DrsRule)item;
            // Only a Checked state enables the rule. Grayed and Unchecked both disable it. The
            // checkbox is then recomputed from the rule, so a disabled rule with hard conflicts
            // shows grayed rather than the state the user clicked.
            rule.RuleEnabled = (e.State == CheckBoxState.Checked);

            UpdateCheckBoxState(rule, (GetObject(e.Item.SubItems[0]) as TextObject));
         }
      }
   }
}
