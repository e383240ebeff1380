/*
 * Displays the storage pod rules of one or more pod editors as a two-level list: each rule is a
 * root row with name, type and creator columns and a checkbox, and its children are either virtual
 * disk rows or virtual machine rows, depending on the rule type. Attach must run before Populate,
 * because it creates mRules and mPodToEditorMap, which Populate, BuildExistingNames and
 * GetPodEditorForRule use without null checks on those fields. Populate rebuilds every row from
 * each editor's RulesCollection. The context menu and dialog handlers then change rules through
 * the editors and call UpdateRuleChildren or UpdateRulesView to refresh the rows, raising
 * DisplayedRulesChanged after a rule is added or deleted.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using VirtualInfrastructure = global::QuabeVia;
using EvteTo.CustomControls;
using VpxClientCommon.Util;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules
{
   //--------------------------------------------------------------------------------
   /// <summary>
   /// Binds the DRS rules collection to a list view containing information from all
   /// of the DRS rules.
   /// </summary>
   //--------------------------------------------------------------------------------
   internal partial class StoragePodRuleListView : ListViewEx
   {
      //--------------------------------------------------------------------------------
      /// <summary>
      /// Raised when the displayed rules have changed (a rule was added or deleted).
      /// The sender argument is the list view itself.
      /// </summary>
      //--------------------------------------------------------------------------------
      public event EventHandler DisplayedRulesChanged;

      /// <summary>
      /// Chosen by Attach and passed unchanged to StoragePodRuleEditForm when adding or editing a
      /// rule.
      /// </summary>
      private ViewType mViewType;
      /// <summary>
      /// Only the VM overload of Attach sets this; otherwise it is null when handed to
      /// StoragePodRuleEditForm.
      /// </summary>
      private Vmomi.VirtualMachine mSelectedVirtualMachine;
      /// <summary>
      /// Populate walks the editors in this order, so the first IntraVMAffinity rule found in this
      /// order is the only one given a row.
      /// </summary>
      private List<IStoragePodConfigImpl> mPodEditors;
      /// <summary>
      /// Built from mPodEditors by Attach so that a rule's StoragePod leads back to the editor that
      /// owns it; deleting an IntraVMAffinity rule walks all of its values.
      /// </summary>
      private Dictionary<Vmomi.StoragePod, IStoragePodConfigImpl> mPodToEditorMap;
      /// <summary>
      /// Holds every rule from every editor seen by the last Populate, including rules that were
      /// not given a row; BuildExistingNames reads it.
      /// </summary>
      private List<StorageRule> mRules;
      /// <summary>
      /// Set once the first IntraVMAffinity rule is shown; it stays set across all editors within
      /// one Populate and is reset at the start of the next one.
      /// </summary>
      private bool mIntraVmAffinityRuleAdded;

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Initializes a new instance of the StoragePodRuleListView class.
      /// </summary>
      //--------------------------------------------------------------------------------
      public StoragePodRuleListView ()
      {
         // This must come first, because the context menus subscribed below are created inside
         // InitializeComponent.
         InitializeComponent();

         // OnContextMenuClosed removes itself on the first close of a menu, and Dispose removes it
         // again; the virtual machine menu gets no Closed handler.
         this.mContextMenuForVirtualDisk.Closed += new ToolStripDropDownClosedEventHandler(this.OnContextMenuClosed);
         this.mContextMenuForRule.Closed += new ToolStripDropDownClosedEventHandler(this.OnContextMenuClosed);
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Attachs the DRS rules collection and editor to the display to the list view.
      /// </summary>
      //--------------------------------------------------------------------------------
      public void Attach(List<IStoragePodConfigImpl> podEditors, ViewType viewType)
      {
         // The list is kept by reference, so Populate later sees editors the caller adds to or
         // removes from it, while mPodToEditorMap is built only here.
         this.mPodEditors = podEditors;
         this.mViewType = viewType;
         this.mPodToEditorMap = new Dictionary<Vmomi.StoragePod, IStoragePodConfigImpl>();
         foreach (IStoragePodConfigImpl podEditor in podEditors)
         {
            // Dictionary.Add throws ArgumentException if two editors report the same StoragePod,
            // and ArgumentNullException on a null pod.
            mPodToEditorMap.Add(podEditor.StoragePod, podEditor);
         }
         // A fresh empty list that Populate fills, so it stays empty until Populate runs.
         this.mRules = new List<StorageRule>();
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Attaches the DRS rules collection and editor to the display to the list view for a given
      /// virtual machine.
      /// </summary>
      //--------------------------------------------------------------------------------
      public void Attach(List<IStoragePodConfigImpl> podEditors, Vmomi.VirtualMachine vm)
      {
         // The shared setup runs first with the VM view type, and the VM is stored afterwards; the
         // other overload never touches mSelectedVirtualMachine, so a later call of it keeps this
         // VM.
         this.Attach(podEditors, ViewType.VM);
         this.mSelectedVirtualMachine = vm;
      }

      /// <summary>
      /// Only the first selected item counts, since MultiSelect is off. A rule row returns its own
      /// rule. A virtual disk or virtual machine row returns its parent's tag if that tag is a
      /// StorageRule, else null. Any other tag or an empty selection gives null.
      /// </summary>
      public StorageRule GetSelectedRule ()
      {
         ListView.SelectedListViewItemCollection items = this.SelectedItems;
         if ((items != null) && (items.Count > 0))
         {
            ListViewItem item = items[0];
            object itemInfo = this.GetItemTag(item);

			// Looked up for every selected row, including rule rows where the result is not used.
			object parentItemInfo = GetParentItemObject(item);
			 
            if (itemInfo is StorageRule)
            {
               return itemInfo as StorageRule;
            }
            else if (itemInfo is Vmomi.Vm.Device.VirtualDiskId)
            {
               return parentItemInfo as StorageRule;
            }
			else if (itemInfo is Vmomi.VirtualMachine)
			{
				return parentItemInfo as StorageRule;
			}
         }

         return null;
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Selects the drs rule.
      /// </summary>
      //--------------------------------------------------------------------------------
      public void SelectDrsRule(StorageRule ruleToBeSelected)
      {
         this.SelectItem(ruleToBeSelected);
      }


      //--------------------------------------------------------------------------------
      /// <summary>
      /// Gets the selected item's object (an virtual disk object, an virtual machine object or a rule).
      /// </summary>
      /// <remarks>
      /// <see cref="GetSelectedRule"/>.
      /// </remarks>
      //--------------------------------------------------------------------------------
      public object GetSelectedItemObject ()
      {
         // Follows the same first-selected-item rule as GetSelectedRule but returns the tag
         // itself, which can be a rule, a VirtualDiskId or a VirtualMachine.
         ListView.SelectedListViewItemCollection items = this.SelectedItems;
         if ((items != null) && (items.Count > 0))
         {
            ListViewItem item = items[0];
            return this.GetItemTag(item);
         }

         return null;
      }



	   //--------------------------------------------------------------------------------
	   /// <summary>
	   /// Populates the rules display with information from the rules collection.
	   /// </summary>
	   //--------------------------------------------------------------------------------
	   public void Populate()
	   {
		   // These are reset before the null check, so even with no editors the cached rule list
		   // and the affinity flag start clean; the rows themselves are only cleared once editors
		   // exist.
		   this.mIntraVmAffinityRuleAdded = false;
		   this.mRules.Clear();

		   if (mPodEditors == null)
		   {
			   return;
		   }

		   // BeginUpdate suspends redraw while all rows are rebuilt, and the finally makes sure
		   // EndUpdate runs even if adding a rule throws.
		   BeginUpdate();
		   try
		   {
			   this.Items.Clear();
			   foreach (IStoragePodConfigImpl podEditor in mPodEditors)
			   {
				   // Each editor's rows are appended after the previous editor's rows, so row
				   // order follows mPodEditors.
				   this.AddRules(podEditor, podEditor.RulesCollection);
			   }
		   }
		   finally
		   {
			   EndUpdate();
		   }
	   }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Adds the rules to the display.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void AddRules (IStoragePodConfigImpl podEditor, ICollection<StorageRule> rules)
      {
         // A null collection adds nothing and leaves mRules unchanged.
         if (rules != null)
         {
            // Every rule goes into mRules, even rules skipped below or marked for deletion, so
            // BuildExistingNames can still filter and read them.
            this.mRules.AddRange(rules);

            foreach (StorageRule rule in rules)
            {
               // we only want to display 1 'IntraVmAffinity' rule.
               if (rule.RuleType == PodRuleType.IntraVMAffinity)
               {
                  // Example: with two pods that each hold an IntraVMAffinity rule, the first pod's
                  // rule gets a row and the second pod's rule is skipped; OnDeleteRule later
                  // removes both through mPodToEditorMap.
                  if (mIntraVmAffinityRuleAdded)
                  {
                     continue;
                  }

                  this.mIntraVmAffinityRuleAdded = true;
               }


               // This is null for rules marked for deletion or of an unlisted type;
               // UpdateRulesView still runs for them but then finds no row holding that rule.
               ListViewItem ruleItem = this.AddRuleListViewItem(rule);
               // Refreshes the checkbox and icon of every row added so far, then refreshes the
               // columns of this rule's row and calls SelectDrsRule for it, so each displayed rule
               // is selected in turn while populating.
               this.UpdateRulesView(rule);
            }
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Adds a rule to the display.
      /// </summary>
      //--------------------------------------------------------------------------------
      private ListViewItem AddRuleListViewItem (StorageRule rule)
      {
         ListViewItem ruleItem = null;
         // Marked rules stay in the editors' collections but get no row.
         if (!rule.MarkedForDeletion)
         {
            switch (rule.RuleType)
            {
               // Both VM-based rule types list virtual machines under the rule; only
               // IntraVMAntiAffinity lists virtual disks. This matches the branch in
               // UpdateRuleChildren and the enabling of the disk menu item in DoContextMenu.
               case PodRuleType.IntraVMAffinity:
                  ruleItem = this.AddVirtualMachineRuleItem(rule);
                  break;
               case PodRuleType.IntraVMAntiAffinity:
                  ruleItem = this.AddVirtualDiskRuleItem(rule);
                  break;
               case PodRuleType.InterVMAntiAffinity:
                  ruleItem = this.AddVirtualMachineRuleItem(rule);
                   break;
            }
         }

         return ruleItem;
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Removes a rule from the display.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void RemoveRuleListViewItem(ListViewItem ruleItem)
      {
         this.RemoveItem(ruleItem, false);
      }


      //--------------------------------------------------------------------------------
      /// <summary>
      /// Removes a rule's children from the display.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void RemoveRuleChildrenListViewItems(ListViewItem ruleItem)
      {
         // The row's Tag holds an ItemInfo wrapper; its Tag is the rule and its ChildItems are the
         // rows listed under it.
         ItemInfo itemInfo = ruleItem.Tag as ItemInfo;

         if (itemInfo != null && itemInfo.ChildItemCount > 0)
         {
            foreach (ListViewItem childItem in itemInfo.ChildItems)
            {
               // Only the child rows are removed here; the rule row itself stays.
               this.Items.Remove(childItem);
            }

            // Cleared so that a following rebuild, as in UpdateRuleChildren, starts from an empty
            // child list instead of one that refers to rows no longer in Items.
            itemInfo.ChildItems.Clear();
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Updates the rules display with information from the rules collection.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void UpdateRulesView(StorageRule updatedDrsRule)
      {
         // An empty list has nothing to refresh, which also skips BeginUpdate and EndUpdate.
         if ((this.Items == null) || (this.Items.Count == 0))
         {
            return;
         }

         this.BeginUpdate();
         try
         {
            foreach (ListViewItem ruleItem in this.Items)
            {
               // A row without a TextObject in its name column ends the whole refresh, not only
               // that row; later rows keep their old state, and the finally still calls EndUpdate.
               if ((this.GetObject(ruleItem.SubItems[(int)ColumnsId.Name]) as TextObject) == null)
               {
                  return;
               }

               object itemInfo = this.GetItemTag(ruleItem);
               // Rows tagged with neither a rule nor a virtual disk, such as virtual machine
               // children, are given -1.
               int imageIndex = -1;
               if (itemInfo is StorageRule)
               {
                  StorageRule rule = (StorageRule)itemInfo;

                  this.UpdateCheckBoxState(rule, GetObject(ruleItem.SubItems[(int)ColumnsId.Name]) as TextObject);

                  // With null, as passed after a delete, no rule matches, so only checkboxes and
                  // icons are refreshed and nothing is reselected.
                  if (updatedDrsRule == rule)
                  {
                     this.UpdateRuleListViewItemNameColumn(ruleItem, rule);
                     this.UpdateRuleListViewItemTypeColumn(ruleItem, rule);

                     // Selecting here keeps the edited or re-added rule row selected after a
                     // refresh.
                     this.SelectDrsRule(rule);
                  }

                  imageIndex = this.GetRuleImageIndex(rule);
               }
               else if (itemInfo is Vmomi.Vm.Device.VirtualDiskId)
               {
                  // Virtual disk rows use the same icon index as virtual machine rows.
                  imageIndex = this.GetVirtualDiskImageIndex();
               }

               (this.GetObject(ruleItem.SubItems[(int)ColumnsId.Name]) as TextObject).ImageIndex = imageIndex;
            }
         }
         finally
         {
            this.EndUpdate();
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Updates the rule list view item name column.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void UpdateRuleListViewItemNameColumn(ListViewItem ruleItem, StorageRule rule)
      {
         // Both the owner-drawn TextObject and the plain SubItem text are set, so the drawn text
         // and the item's text agree.
         TextObject itemObject = this.GetObject(ruleItem.SubItems[(int)ColumnsId.Name]) as TextObject;;
         if (itemObject != null)
         {
            string ruleName = rule.RuleName;
            itemObject.TextList.Clear();
            itemObject.TextList.Add(ruleName);
            ruleItem.SubItems[(int)ColumnsId.Name].Text = ruleName;
         }

         // update its rule reference
         ItemInfo itemInfo = ruleItem.Tag as ItemInfo;
         if (itemInfo != null)
         {
            // Points the row at the given rule object, so later GetItemTag calls return this
            // instance even if the row held a different one before.
            itemInfo.Tag = rule;
         }
      }


      //--------------------------------------------------------------------------------
      /// <summary>
      /// Updates the rule list view item type column.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void UpdateRuleListViewItemTypeColumn(ListViewItem ruleItem, StorageRule rule)
      {
         TextObject typeObject = this.GetObject(ruleItem.SubItems[(int)ColumnsId.Type]) as TextObject;;
         if (typeObject != null)
         {
            typeObject.TextList.Clear();
            typeObject.TextList.Add(rule.GetRuleTypeName());
            ruleItem.SubItems[(int)ColumnsId.Type].Text = rule.GetRuleTypeName();
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Updates the check box state.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void UpdateCheckBoxState (StorageRule rule, TextObject itemObject)
      {
         // itemObject must be non-null, since it is dereferenced without a check; AddRuleRootItem
         // only calls this inside its null guard.
         bool userCreated = rule.IsUserCreated();

         // System rules get no visible checkbox, so they cannot be enabled or disabled from this
         // list, and DoContextMenu disables Edit and Remove for them too.
         if (!userCreated)
         {
            itemObject.CheckBoxState =CheckBoxState.Hidden;
         }
         else
         {
            // The checkbox mirrors RuleEnabled; DrsRulesListView_AfterCheckBoxStateChanged writes
            // user clicks back into the same property.
            if (rule.RuleEnabled)
            {
               itemObject.CheckBoxState = CheckBoxState.Checked;
            }
            else 
            {
               itemObject.CheckBoxState = CheckBoxState.Unchecked;
            }

            if (rule.RuleType == PodRuleType.IntraVMAffinity)
            {
               // A user-created IntraVMAffinity rule still gets a Checked or Unchecked state, but
               // its checkbox is not shown.
               itemObject.CheckboxVisible = false;
            }
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Adds a rule root item to the list view.
      /// </summary>
      //--------------------------------------------------------------------------------
      private ListViewItem AddRuleRootItem(StorageRule rule)
      {
         string name = rule.RuleName;
         // The root row shows the rule name with an icon picked by rule type through
         // GetRuleImageIndex.
         ListViewItem ruleItem = this.AddItem(name, this.GetRuleImageIndex(rule));
         this.SetItemTag(ruleItem, rule);
         
         // add support for check box
         TextObject nameColumnObject = this.GetObject(ruleItem.SubItems[(int)ColumnsId.Name]) as TextObject;;
         if (nameColumnObject != null)
         {
            // Turned on before UpdateCheckBoxState, because that call turns it off again for
            // IntraVMAffinity rules; reversing the two lines would show their checkbox.
            nameColumnObject.CheckboxVisible = true;
            this.UpdateCheckBoxState(rule, nameColumnObject);
            
            this.AddObject(ruleItem.SubItems[(int)ColumnsId.Name], nameColumnObject);
         }

         // add rule type and user specified 
         this.AddTextSubItem(ruleItem, rule, (int)ColumnsId.Type, rule.GetRuleTypeName());

         // The creator column shows the system label by default and is replaced by the user label
         // when IsUserCreated is true.
         string createType = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.Group.Creator.System");
         if (rule.IsUserCreated())
         {
            createType = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.Group.Creator.User");
         }

         this.AddTextSubItem(ruleItem, rule, (int)ColumnsId.User, createType);


         // add in the expand/collapse glyph
         this.AddChildItem(ruleItem, -1);

         return ruleItem;
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Adds a virtual disk rule item to the list view.
      /// </summary>
      //--------------------------------------------------------------------------------
      private ListViewItem AddVirtualDiskRuleItem(StorageRule rule)
      {
         // Children are added straight after the root, so they are listed under this rule row.
         ListViewItem ruleItem = this.AddRuleRootItem(rule);
         this.AddRuleVirtualDiskChildren(ruleItem, rule);

         return ruleItem;
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Adds a rule's virtual disk children.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void AddRuleVirtualDiskChildren(ListViewItem ruleItem, StorageRule rule)
      {
         // Iterates in the dictionary's order; the key is passed along so that disks whose value
         // is null can still be named.
         foreach (KeyValuePair<int, Vmomi.Vm.Device.VirtualDiskId> virtualDiskKey in rule.VirtualDisks)
         {
            this.AddRuleVirtualDiskChildItem(rule, ruleItem, virtualDiskKey.Key, virtualDiskKey.Value);
         }
      }


      //--------------------------------------------------------------------------------
      /// <summary>
      /// Adds a rule virtual disk child item.
      /// </summary>
      //--------------------------------------------------------------------------------
      private ListViewItem AddRuleVirtualDiskChildItem (StorageRule rule, ListViewItem parentItem, int diskId, Vmomi.Vm.Device.VirtualDiskId vDisk)
      {
         if (parentItem == null)
         {
            return null;
         }

		  // Requires the rule's pod to have an editor in mPodToEditorMap, since the result is used
		  // below without a null check.
		  IStoragePodConfigImpl podEditor = this.GetPodEditorForRule(rule);


		  // For a null disk entry, the VM name comes from the rule editor's VmName instead of the
		  // disk's own VM.
		  string vmName = vDisk != null ?
			  podEditor.StorageRuleEditor.GetVmName(vDisk.Vm):
			  podEditor.StorageRuleEditor.VmName;

		  string diskLabel = vDisk != null ?
			  podEditor.StorageRuleEditor.GetVirtualDiskName(vDisk) :
			  string.Format("New virtual disk {0}", diskId);

		  // Example: VM name "db01" and disk label "Hard disk 2" give "db01 (Hard disk 2)"; a null
		  // entry with key 2001 gives the editor's VmName followed by "(New virtual disk 2001)".
		  string vdiskKey = string.Format("{0} ({1})", vmName, diskLabel);

		  ListViewItem childItem = this.AddItem(vdiskKey, this.GetVirtualDiskImageIndex());
		  // The tag is the VirtualDiskId itself, or null for such an entry; DoContextMenu and
		  // OnDeleteVirtualDisk test the tag's type, so a null tag matches neither.
		  this.SetItemTag(childItem, vDisk);


		  // add support for check box
		  TextObject nameColumnObject = this.GetObject(childItem.SubItems[(int)ColumnsId.Name]) as TextObject;
		  if (nameColumnObject != null)
		  {
			  // Child rows never show a checkbox; only rules can be enabled or disabled.
			  nameColumnObject.CheckboxVisible = false;
			  this.AddObject(childItem.SubItems[(int)ColumnsId.Name], nameColumnObject);
		  }

		  Vmomi.VirtualMachine vDiskVm = vDisk == null ? null : vDisk.Vm;
		  // Child rows leave the type and creator columns empty; only the rule row fills them.
		  this.AddTextSubItem(childItem, vDiskVm, (int)ColumnsId.Type, string.Empty);
		  this.AddTextSubItem(childItem, vDiskVm, (int)ColumnsId.User, string.Empty);

		  this.AddChildItem(childItem, parentItem, -1);

		  return childItem;
      }

      

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Adds a virtual machine rule item to the list view.
      /// </summary>
      //--------------------------------------------------------------------------------
      private ListViewItem AddVirtualMachineRuleItem(StorageRule rule)
      {
         ListViewItem ruleItem = this.AddRuleRootItem(rule);

         this.AddRuleVirtualMachineChildren(ruleItem, rule);

         return ruleItem;
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Adds a rule's virtual machine children.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void AddRuleVirtualMachineChildren(ListViewItem ruleItem, StorageRule rule)
      {
         // A null VirtualMachines collection throws here; null entries inside it are skipped by
         // AddRuleVirtualMachineChildItem.
         foreach (Vmomi.VirtualMachine vm in rule.VirtualMachines)
         {
            this.AddRuleVirtualMachineChildItem(ruleItem, vm);
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Adds a rule virtual machine child item.
      /// </summary>
      //--------------------------------------------------------------------------------
      private ListViewItem AddRuleVirtualMachineChildItem(ListViewItem parentItem, Vmomi.VirtualMachine vm)
      {
         // Null VM entries get no row, so a rule can show fewer children than its VirtualMachines
         // count.
         if (parentItem == null || vm == null)
         {
            return null;
         }

         // The row text is the VM's inventory name, as reported by the VM's own service.
         string key = vm.Service.Inventory.GetName(vm);

         ListViewItem childItem = this.AddItem(key, this.GetVmImageIndex());
         this.SetItemTag(childItem, vm);

         // add support for check box
         TextObject nameColumnObject = this.GetObject(childItem.SubItems[(int)ColumnsId.Name]) as TextObject;
         if (nameColumnObject != null)
         {
            nameColumnObject.CheckboxVisible = false;
            this.AddObject(childItem.SubItems[(int)ColumnsId.Name], nameColumnObject);
         }

         this.AddTextSubItem(childItem, vm, (int)ColumnsId.Type, string.Empty);
         this.AddTextSubItem(childItem, vm, (int)ColumnsId.User, string.Empty);

         this.AddChildItem(childItem, parentItem, -1);

         return childItem;
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Updates a drs rule's children (vm children or virtual disk children depending
      /// upon the drs rule's type).
      /// </summary>
      //--------------------------------------------------------------------------------
      private void UpdateRuleChildren (ListViewItem drsRuleItem, StorageRule drsRule)
      {
         // hang onto current expanded state of drs rule root item
         TextObject nameColumnObject = this.GetObject(drsRuleItem.SubItems[(int)ColumnsId.Name]) as TextObject;;
         // Read before the rebuild so it can be restored afterwards; a row without a TextObject
         // counts as collapsed.
         bool currentRuleExpanded = (nameColumnObject != null) ? nameColumnObject.Expanded : false;

         // remove current children
         RemoveRuleChildrenListViewItems(drsRuleItem);

         // add children
         if (drsRule.RuleType == PodRuleType.IntraVMAntiAffinity)
         {
            // Uses the same type split as AddRuleListViewItem: IntraVMAntiAffinity rules list
            // disks, and every other type lists virtual machines.
            AddRuleVirtualDiskChildren(drsRuleItem, drsRule);
         }
         else
         {
            AddRuleVirtualMachineChildren(drsRuleItem, drsRule);
         }

         // update state (again) because
         //    1) the drs rule operation may have effected other rules
         this.UpdateRulesView(drsRule);

         // restore expanded state
         if (currentRuleExpanded)
         {
            // The state is restored explicitly either way, so the rebuilt children are shown or
            // hidden to match the rule row as it was before.
            this.ExpandItem(drsRuleItem);
         }
         else
         {
            this.CollapseItem(drsRuleItem);
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// The list view columns.
      /// </summary>
      //--------------------------------------------------------------------------------
      private enum ColumnsId
      {
         /// <summary>
         /// Used as indices into each row's SubItems, so they must follow the order in which the
         /// columns are filled: name first, then type, then creator.
         /// </summary>
         Name = 0,
         Type = 1,
         User = 2
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// The rule image corresponding to a single DRS rule.
      /// </summary>
      //--------------------------------------------------------------------------------
      private enum RuleImageIndex
      {
         /// <summary>
         /// Used as image indices; virtual disk rows and virtual machine rows share
         /// VirtualMachineIcon.
         /// </summary>
         AfinityRuleIcon = 0,
         AntiAffinityRuleIcon = 1,
         VirtualMachineIcon = 2
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Gets the rule image index.
      /// </summary>
      //--------------------------------------------------------------------------------
      private int GetRuleImageIndex(StorageRule rule)
      {
         // This is the default for rule types not listed below.
         int index = (int)RuleImageIndex.AfinityRuleIcon;
         switch (rule.RuleType)
         {
            case PodRuleType.IntraVMAffinity:
               // Example: an IntraVMAffinity rule gets 0, and both anti-affinity types get 1.
               index = (int)RuleImageIndex.AfinityRuleIcon;
               break;

            case PodRuleType.IntraVMAntiAffinity:
               index = (int)RuleImageIndex.AntiAffinityRuleIcon;
               break;

            case PodRuleType.InterVMAntiAffinity:
               index = (int)RuleImageIndex.AntiAffinityRuleIcon;
              break;

         }

         return index;
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Gets the virtual machine image index.
      /// </summary>
      //--------------------------------------------------------------------------------
      private int GetVmImageIndex()
      {
         return (int)RuleImageIndex.VirtualMachineIcon;
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Gets the virtual disk image index.
      /// </summary>
      //--------------------------------------------------------------------------------
      private int GetVirtualDiskImageIndex()
      {
         return (int)RuleImageIndex.VirtualMachineIcon;
      }


      //--------------------------------------------------------------------------------
      /// <summary>
      /// Gets the parent item's item object (a rule, can also be <c>null</c>).
      /// </summary>
      /// <remarks>
      /// <see cref="GetSelectedRule"/>.
      /// </remarks>
      //--------------------------------------------------------------------------------
      private object GetParentItemObject (ListViewItem childItem)
      {
         // Callers only cast the result to StorageRule, so any other tag, or null, becomes null
         // there.
         ListViewItem parentItem = this.GetParentItem(childItem);
         
         return this.GetItemTag(parentItem);
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Builds a collection of the names of all the existing rules.  No rules are
      /// excluded from this collection.
      /// </summary>
      //--------------------------------------------------------------------------------
      private StringCollection BuildExistingNames ()
      {
         // The names go to StoragePodRuleEditForm. Because they are read from mRules, they include
         // IntraVMAffinity rules that got no row but skip rules marked for deletion. When editing,
         // the edited rule's own name is in the collection too.
         StringCollection ruleNames = new StringCollection();
         foreach (StorageRule rule in this.mRules)
         {
            if (!rule.MarkedForDeletion)
            {
               string name = rule.RuleName;
               ruleNames.Add(name);
            }
         }

         return ruleNames;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Gets reference to the editor object of a pod for the given StorageRule object.
      /// </summary>
      //--------------------------------------------------------------------------------
      private IStoragePodConfigImpl GetPodEditorForRule(StorageRule rule)
	  {
		  IStoragePodConfigImpl podEditor = null;
		  // TryGetValue leaves podEditor null when the rule's pod was not among the editors given
		  // to Attach; a null StoragePod throws ArgumentNullException.
		  this.mPodToEditorMap.TryGetValue(rule.StoragePod, out podEditor);

		  return podEditor;
      }




      //--------------------------------------------------------------------------------
      /// <summary>
      /// Raise the 'DisplayedRulesChanged' event.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void RaiseDisplayedRulesChanged ()
      {
         // With no subscribers the event is null, hence the check; the sender is this list view.
         if (this.DisplayedRulesChanged != null)
         {
            this.DisplayedRulesChanged(this, EventArgs.Empty);
         }
      }
   }
}
