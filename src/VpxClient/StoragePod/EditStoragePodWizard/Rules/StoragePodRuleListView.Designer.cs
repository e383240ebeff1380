using System.Collections.Specialized;
using System.Windows.Forms;
using Utils = QuabeVia.Utils;
using EvteTo.CustomControls;
using VpxClient.Common.Util;

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules
{
   partial class StoragePodRuleListView
   {
      private System.Windows.Forms.ContextMenuStrip mContextMenuForVirtualMachine;
      private System.Windows.Forms.ToolStripMenuItem mMenuItemVirtualMachineRemove;
      private System.Windows.Forms.ContextMenuStrip mContextMenuForVirtualDisk;
      private System.Windows.Forms.ContextMenuStrip mContextMenuForRule;
      private System.Windows.Forms.ToolStripMenuItem mMenuItemVirtualDiskRemove;
      private System.Windows.Forms.ToolStripMenuItem mMenuItemAddVirtualDisk;
      private System.Windows.Forms.ToolStripMenuItem mMenuItemRuleEdit;
      private System.Windows.Forms.ToolStripMenuItem mMenuItemRuleRemove;
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.mContextMenuForVirtualDisk = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.mMenuItemVirtualDiskRemove = new System.Windows.Forms.ToolStripMenuItem();
         this.mContextMenuForRule = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.mMenuItemAddVirtualDisk = new System.Windows.Forms.ToolStripMenuItem();
         this.mMenuItemRuleRemove = new System.Windows.Forms.ToolStripMenuItem();
         this.mMenuItemRuleEdit = new System.Windows.Forms.ToolStripMenuItem();
         this.mContextMenuForVirtualMachine = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.mMenuItemVirtualMachineRemove = new System.Windows.Forms.ToolStripMenuItem();
         this.mContextMenuForVirtualDisk.SuspendLayout();
         this.mContextMenuForRule.SuspendLayout();
         this.mContextMenuForVirtualMachine.SuspendLayout();
         this.SuspendLayout();
         // 
         // mContextMenuForVirtualDisk
         // 
         this.mContextMenuForVirtualDisk.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenuItemVirtualDiskRemove});
         this.mContextMenuForVirtualDisk.Name = "mContextMenuForVm";
         this.mContextMenuForVirtualDisk.Size = new System.Drawing.Size(125, 26);
         // 
         // mMenuItemVirtualDiskRemove
         // 
         this.mMenuItemVirtualDiskRemove.Name = "mMenuItemVirtualDiskRemove";
         this.mMenuItemVirtualDiskRemove.Size = new System.Drawing.Size(124, 22);
         this.mMenuItemVirtualDiskRemove.Text = "Remove";
         this.mMenuItemVirtualDiskRemove.Click += new System.EventHandler(this.OnMenuItemDiskRemoveClick);
         // 
         // mContextMenuForRule
         // 
         this.mContextMenuForRule.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenuItemAddVirtualDisk,
            this.mMenuItemRuleRemove,
            this.mMenuItemRuleEdit});
         this.mContextMenuForRule.Name = "mContextMenuForRules";
         this.mContextMenuForRule.Size = new System.Drawing.Size(215, 70);
         // 
         // mMenuItemAddVirtualDisk
         // 
         this.mMenuItemAddVirtualDisk.Name = "mMenuItemAddVirtualDisk";
         this.mMenuItemAddVirtualDisk.Size = new System.Drawing.Size(214, 22);
         this.mMenuItemAddVirtualDisk.Text = "Add or Remove Virtual Disk";
         this.mMenuItemAddVirtualDisk.Click += new System.EventHandler(this.mMenuItemAddVm_Click);
         // 
         // mMenuItemRuleRemove
         // 
         this.mMenuItemRuleRemove.Name = "mMenuItemRuleRemove";
         this.mMenuItemRuleRemove.Size = new System.Drawing.Size(214, 22);
         this.mMenuItemRuleRemove.Text = "Remove";
         this.mMenuItemRuleRemove.Click += new System.EventHandler(this.mMenuItemRuleRemove_Click);
         // 
         // mMenuItemRuleEdit
         // 
         this.mMenuItemRuleEdit.Name = "mMenuItemRuleEdit";
         this.mMenuItemRuleEdit.Size = new System.Drawing.Size(214, 22);
         this.mMenuItemRuleEdit.Text = "Edit...";
         this.mMenuItemRuleEdit.Click += new System.EventHandler(this.mMenuItemRuleEdit_Click);
         // 
         // mContextMenuForVirtualMachine
         // 
         this.mContextMenuForVirtualMachine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMenuItemVirtualMachineRemove});
         this.mContextMenuForVirtualMachine.Name = "mContextMenuForVm";
         this.mContextMenuForVirtualMachine.Size = new System.Drawing.Size(125, 26);
         // 
         // mMenuItemVirtualMachineRemove
         // 
         this.mMenuItemVirtualMachineRemove.Name = "mMenuItemVirtualMachineRemove";
         this.mMenuItemVirtualMachineRemove.Size = new System.Drawing.Size(124, 22);
         this.mMenuItemVirtualMachineRemove.Text = "Remove";
         this.mMenuItemVirtualMachineRemove.Click += new System.EventHandler(this.OnMenuItemVMRemoveClick);
         // 
         // StoragePodRuleListView
         // 
         this.InitialExpandState = false;
         this.MultiSelect = false;
         this.AfterCheckBoxStateChanged += new EvteTo.CustomControls.CheckBoxStateChangedEventHandler(this.DrsRulesListView_AfterCheckBoxStateChanged);
         this.mContextMenuForVirtualDisk.ResumeLayout(false);
         this.mContextMenuForRule.ResumeLayout(false);
         this.mContextMenuForVirtualMachine.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Handle the 'DoContextMenu' event.
      /// </summary>
      //--------------------------------------------------------------------------------
      public override void DoContextMenu(ListViewItem item, System.Drawing.Point pt)
      {
         object itemObject = this.GetItemTag(item);
         StorageRule ruleItem = this.GetSelectedRule();
         bool userCreated = ruleItem != null && ruleItem.IsUserCreated();

         ContextMenuStrip contextMenu = null;

         if (itemObject is StorageRule)
         {
            contextMenu = this.mContextMenuForRule;
            this.mMenuItemAddVirtualDisk.Enabled = ((StorageRule)itemObject).RuleType == PodRuleType.IntraVMAntiAffinity;

            this.mMenuItemRuleEdit.Enabled = userCreated;
            this.mMenuItemRuleRemove.Enabled = userCreated;
         }
         else if (itemObject is Vmomi.Vm.Device.VirtualDiskId)
         {
            object ruleObject = this.GetParentItemObject(item);
            if (ruleObject is StorageRule)
            {
               StorageRule drsRule = (StorageRule)ruleObject;

               // don't allow a rule to have less than 2 virtual disks
               bool enable = (drsRule.VirtualDisks != null) && (drsRule.VirtualDisks.Count > 2) && userCreated;
               this.mMenuItemVirtualDiskRemove.Enabled = enable;

               contextMenu = this.mContextMenuForVirtualDisk;
            }
         }
         else if (itemObject is Vmomi.VirtualMachine)
         {
             object ruleObject = this.GetParentItemObject(item);
             if (ruleObject is StorageRule)
             {
                 StorageRule drsRule = (StorageRule)ruleObject;

                 // don't allow a rule to have less than 2 virtual machines
                 bool enable = (drsRule.VirtualMachines != null) && (drsRule.VirtualMachines.Count > 2) && userCreated;
                 mMenuItemVirtualMachineRemove.Enabled = enable;
                 contextMenu = this.mContextMenuForVirtualMachine;
             }
         }

         if (contextMenu != null)
         {
            contextMenu.Show(this, Helper.PointToClient(this, pt));
         }
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      //--------------------------------------------------------------------------------
      protected override void Dispose (bool disposing)
      {
         if (this.mContextMenuForVirtualDisk != null)
         {
            this.mContextMenuForVirtualDisk.Closed -= new ToolStripDropDownClosedEventHandler(this.OnContextMenuClosed);
         }

         if (this.mContextMenuForRule != null)
         {
            this.mContextMenuForRule.Closed -= new ToolStripDropDownClosedEventHandler(this.OnContextMenuClosed);
         }


         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Handles the context menu being closed.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void OnContextMenuClosed (object sender, ToolStripDropDownClosedEventArgs e)
      {
         ContextMenuStrip contextMenu = sender as ContextMenuStrip;
         if (contextMenu != null)
         {
            contextMenu.Closed -= new ToolStripDropDownClosedEventHandler(this.OnContextMenuClosed);
         }
      }
      //--------------------------------------------------------------------------------
      /// <summary>
      /// Handle the 'Click' event for the virtual disk context menu (<c>this.mMenuItemVirtualDiskRemove</c>).
      /// </summary>
      //--------------------------------------------------------------------------------
      private void OnMenuItemDiskRemoveClick (object sender, System.EventArgs e)
      {
         this.OnDeleteVirtualDisk();
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Handle the 'Click' event for the virtual machine context menu (<c>this.mMenuItemVirtualMachineRemove</c>).
      /// </summary>
      //--------------------------------------------------------------------------------
      private void OnMenuItemVMRemoveClick(object sender, System.EventArgs e)
      {
          this.OnDeleteVirtualMachine();
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Handle the 'add' event for the rule context menu (<c>this.mMenuItemAddVirtualDisk</c>).
      /// </summary>
      //--------------------------------------------------------------------------------
      private void mMenuItemAddVm_Click (object sender, System.EventArgs e)
      {
         StorageRule drsRule = this.GetSelectedRule();
         if (drsRule == null)
         {
            return;
         }

         this.ShowDialog_AddDrsMachine(drsRule);

         // update the view for root rule item and its children
         ListViewItem drsRuleItem = this.SelectedItems[0];
         this.UpdateRuleChildren(drsRuleItem, drsRule);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Handle the 'remove' event for the rule context menu (<c>this.mMenuItemRuleRemove</c>).
      /// </summary>
      //--------------------------------------------------------------------------------
      private void mMenuItemRuleRemove_Click (object sender, System.EventArgs e)
      {
         this.OnDeleteRule();
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Handle the 'edit' event for the rule context menu (<c>this.mMenuItemRuleEdit</c>).
      /// </summary>
      //--------------------------------------------------------------------------------
      private void mMenuItemRuleEdit_Click (object sender, System.EventArgs e)
      {
         this.ShowDialog_EditRule();
      }




      //--------------------------------------------------------------------------------
      /// <summary>
      /// Performs the rule delete operation.
      /// </summary>
      //--------------------------------------------------------------------------------
      public void OnDeleteRule ()
      {
         StorageRule drsRule = this.GetSelectedRule();
         SDRSRuleValidator validator = new SDRSRuleValidator();
         if (validator.ShouldProceedWithDeletingRule(drsRule, this.mPodEditors))
         {
			 if (drsRule != null)
			 {
				 // Remove both Intra VM rules at the same time
				 if (drsRule.RuleType == PodRuleType.IntraVMAffinity)
				 {
					 foreach (var podEditor in this.mPodToEditorMap.Values)
					 {
						 foreach (StorageRule intraVmRule in podEditor.StorageRuleEditor.StorageRulesCollection)
						 {
							 if (intraVmRule.RuleType == PodRuleType.IntraVMAffinity)
							 {
								 podEditor.RemoveRule(intraVmRule);
							 }
						 }
					 }
				 }
				 else
				 {
					 IStoragePodConfigImpl podEditor = this.GetPodEditorForRule(drsRule);
					 podEditor.RemoveRule(drsRule);
				 }
			 }

            this.RemoveRuleListViewItem(this.SelectedItems[0]);
            this.UpdateRulesView(null);
            this.RaiseDisplayedRulesChanged();
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Performs the virtual disk delete operation.
      /// </summary>
      //--------------------------------------------------------------------------------
      public void OnDeleteVirtualDisk ()
      {
         string caption = VpxClient.Common.Localization.Resource.GetString("EditPodForm.Rules.RemoveVirtualDiskCaption");
         string message = VpxClient.Common.Localization.Resource.GetString("EditPodForm.Rules.RemoveVirtualDiskWarning");
         if (VpxClientCommon.Util.Dialogs.ShowWarning(message, caption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
         {
            object itemInfo = this.GetSelectedItemObject();

            Vmomi.Vm.Device.VirtualDiskId virtualDiskItem = itemInfo as Vmomi.Vm.Device.VirtualDiskId;
            if (virtualDiskItem != null)
            {
               // remove the children of this rule since we'll modify the rule's VM list
               this.RemoveRuleChildrenListViewItems(this.SelectedItems[0]);

               // update the underlying rule
               StorageRule drsRule = this.GetSelectedRule();
               drsRule.RemoveVirtualDisk(virtualDiskItem);

               // update the view
               this.Items.Remove(this.SelectedItems[0]);
            }
         }
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Performs the virtual machine delete operation.
      /// </summary>
      //--------------------------------------------------------------------------------
      public void OnDeleteVirtualMachine()
      {
        string caption = VpxClient.Common.Localization.Resource.GetString("EditPodForm.Rules.RemoveVirtualMachineCaption");
        string message = VpxClient.Common.Localization.Resource.GetString("EditPodForm.Rules.RemoveVirtualMachineWarning");
        if (VpxClientCommon.Util.Dialogs.ShowWarning(message, caption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
        {
          object itemInfo = this.GetSelectedItemObject();

          Vmomi.VirtualMachine virtualMachineItem = itemInfo as Vmomi.VirtualMachine;
          if (virtualMachineItem != null)
          {
            // remove the children of this rule since we'll modify the rule's VM list
            this.RemoveRuleChildrenListViewItems(this.SelectedItems[0]);

            // update the underlying rule
            StorageRule drsRule = this.GetSelectedRule();
            drsRule.RemoveVirtualMachine(virtualMachineItem);

            // update the view
            this.Items.Remove(this.SelectedItems[0]);
          }
        }
      }


      //--------------------------------------------------------------------------------
      /// <summary>
      /// Performs the drs rule edit operation.
      /// </summary>
      //--------------------------------------------------------------------------------
      public void OnEdit()
      {
         this.ShowDialog_EditRule();
      }




      //--------------------------------------------------------------------------------
      /// <summary>
      /// Performs the add rule operation.
      /// </summary>
      //--------------------------------------------------------------------------------
      public void OnAddRule ()
      {
         StringCollection existingRuleNames = this.BuildExistingNames();

         using (StoragePodRuleEditForm addDrsGroup = new StoragePodRuleEditForm(existingRuleNames, this.mViewType, this.mSelectedVirtualMachine))
         {
            addDrsGroup.Attach(this.mPodEditors);
            if (DialogResult.OK == addDrsGroup.ShowDialog(this))
            {
                this.Populate();
               this.RaiseDisplayedRulesChanged();
            }
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Shows the rule edit machine dialog.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void ShowDialog_EditRule ()
      {
         StringCollection existingRuleNames = this.BuildExistingNames();
         using (StoragePodRuleEditForm editDrsRule = new StoragePodRuleEditForm(existingRuleNames, this.mViewType, this.mSelectedVirtualMachine))
         {
            editDrsRule.Attach(mPodEditors);
            StorageRule currentRuleSelected = this.GetSelectedRule();

            IStoragePodConfigImpl podEditor = GetPodEditorForRule(currentRuleSelected);
            editDrsRule.EditRule(currentRuleSelected, podEditor);
            
            if (DialogResult.OK == editDrsRule.ShowDialog(this))
            {
               // update the view for root rule item and its children
               ListViewItem drsRuleItem = this.SelectedItems[0];
               this.UpdateRuleChildren(drsRuleItem, currentRuleSelected);
            }
         }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Shows the drs group add machine dialog.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void ShowDialog_AddDrsMachine (StorageRule drsRule)
      {
         if (drsRule != null)
         {
            // get the available machines
            IStoragePodConfigImpl currentPOdEditor = GetPodEditorForRule(drsRule);

            // build collection of virtual disk keys used by this DRS rule
            // so that we remove them from the availability list
            Utils.Set<int> usedKeys = new Utils.Set<int>();
            foreach (int key in drsRule.VirtualDisks.Keys)
            {
               usedKeys.Add(key);
            }

            // show the UI for it
            using (VirtualDisksForm addVirtualDiskForm = new VirtualDisksForm(currentPOdEditor, usedKeys, drsRule.VirtualMachines[0], drsRule.ExistingRule))
            {
               if (DialogResult.OK == addVirtualDiskForm.ShowDialog())
               {
                  // reassign disks to the model (in case input was disposed while
                  // window visible)
                  drsRule.VirtualDisks = addVirtualDiskForm.SelectedDisks;

                  // update the view for root rule item and its children
                  ListViewItem drsRuleItem = this.SelectedItems[0];
                  this.UpdateRuleChildren(drsRuleItem, drsRule);

         }
      }
      }
      }



      //--------------------------------------------------------------------------------
      /// <summary>
      /// Handles the check box state of the specified item being modified.
      /// </summary>
      //--------------------------------------------------------------------------------
      private void DrsRulesListView_AfterCheckBoxStateChanged(object sender, EvteTo.CustomControls.CheckBoxStateChangedEventArgs e)
      {
         object itemInfo = this.GetItemTag(e.Item);
         if (itemInfo is StorageRule)
         {
            StorageRule drsRule = (StorageRule)itemInfo;
            drsRule.RuleEnabled = (e.State == CheckBoxState.Checked) ? true : false;
			TextObject textObject = this.GetObject(e.Item.SubItems[(int)ColumnsId.Name]) as TextObject;
			UpdateCheckBoxState(drsRule, textObject);
         }
      }
   }
}
