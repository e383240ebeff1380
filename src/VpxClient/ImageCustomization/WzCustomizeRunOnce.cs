/*
 * Wizard page that edits the list of GUI run-once commands in the Sysprep identity of the
 * customization spec. OnActivate refills the list box from GuiRunOnce.CommandList with surrounding
 * quotes stripped. ValidateData rebuilds the command list from the box, or sets GuiRunOnce to null
 * when the box is empty. The edit box holds a localized placeholder, DefaultPrompt, which the
 * Enter and Leave handlers swap with empty text and which is never added to the list or written to
 * the spec. The selection handler keeps the Delete and move buttons' enabled state and the edit
 * box text in step with the selected item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Vim25Api = Vmomi;

using VmcCommon = VpxClientCommon;
using VmcCommonUtil = VpxClientCommon.Util;
using VmcWzFramework = VpxClientCommon.WizardFramework;

using VpxClient.Common.Localization;

namespace VpxClient.ImageCustomization
{
    public class WzCustomizeRunOnce : VmcWzFramework.TocWzPage
    {
        #region Local variables
        private System.Windows.Forms.Button mAddButton;
        private System.Windows.Forms.Button mDeleteButton;
        private System.Windows.Forms.Button mMoveUpButton;
        private System.Windows.Forms.TextBox mNewCommandEdit;
        /// <summary>
        /// Localized placeholder shown in the empty edit box; AddButton_Click, ValidateData and
        /// AddSummaryItems all skip a command equal to it.
        /// </summary>
        private string DefaultPrompt = Resource.GetString("ImageCustomization.WzCustomizeRunOnce.DefaultPrompt");
        private System.Windows.Forms.ListBox mCommandList;
        private System.Windows.Forms.Button mMoveDownButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion Local variables

        public WzCustomizeRunOnce(VmcWzFramework.TocWizard wizard)
            : base(wizard)
        {
            InitializeComponent();

            this.mTitle = Resource.GetString("ImageCustomization.WzCustomizeRunOnce.Title");
            this.mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeRunOnce.SubTitle");
            this.mTocEntry = mTitle;

            mPageContextID = "IDH_GUEST_RUN";
        }

        // Override the OnLoad method so that we can disable the Add button on startup
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Add starts disabled; NewCommandEdit_TextChanged enables it once the trimmed text is
            // non-empty and differs from the placeholder.
            this.mAddButton.Enabled = false;
        }


        // Override the OnActivate() and ValidateData methods in the
        //  base class so that we can know when our pages are acted upon

        public override void OnActivate()
        {
            // Read from the CustomizationSpec and set the UI state
            WzCustomize wizard = (WzCustomize)this.mWizard;

            // Clearing first keeps repeated activations from duplicating commands, and with
            // nothing selected the selection-dependent buttons are disabled.
            mCommandList.Items.Clear();
            mDeleteButton.Enabled = false;
            mMoveDownButton.Enabled = false;
            mMoveUpButton.Enabled = false;

            this.mNewCommandEdit.SelectAll();

            try
            {
                Vim25Api.Vm.Customization.Sysprep identity = (Vim25Api.Vm.Customization.Sysprep)wizard.SpecData.Identity;
                if (identity.GuiRunOnce != null && identity.GuiRunOnce.CommandList != null)
                {
                    foreach (String s in identity.GuiRunOnce.CommandList)
                    {
                        // ok, these strings might be escaped with quotes. 
                        // we suppose that these quotes are added by our and prower shells.
                        char[] trim = { '"' };
                        
                        // Whitespace is trimmed first, then every leading and trailing double
                        // quote is removed, so ""dir c:"" becomes dir c:. ValidateData, by
                        // contrast, strips at most one quote from each end.
                        String cmd = s.Trim();
                        cmd = cmd.TrimStart(trim);
                        cmd = cmd.TrimEnd(trim);

                        mCommandList.Items.Add(cmd);
                    }
                }
            }
            catch (Exception ex)
            {
                VpxClient.Common.Util.Helper.ConsumeException(ex);
                VmcCommonUtil.Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
            }
            // Runs after the catch, so it happens whether or not the read failed.
            mWizard.FocusNext();
        }

        public override VmcWzFramework.PageValidationResult ValidateData()
        {
            // Write to the CustomizationSpec
            WzCustomize wizard = (WzCustomize)this.mWizard;
            Vim25Api.Vm.Customization.Sysprep identity = (Vim25Api.Vm.Customization.Sysprep)wizard.SpecData.Identity;

            // An empty list box removes GuiRunOnce from the spec instead of writing an empty list.
            if (mCommandList.Items.Count > 0)
            {
                if (identity.GuiRunOnce == null)
                {
                    identity.GuiRunOnce = new Vim25Api.Vm.Customization.GuiRunOnce();
                }

                // A new StringArray replaces the old list, so deleted commands are dropped and the
                // rest keep the list box's current order.
                identity.GuiRunOnce.CommandList = new QuabeVia.StringArray();

                for (int i = 0; i < mCommandList.Items.Count; i++)
                {
                    // Items are read in display order, so the move buttons set the order the
                    // commands are stored in the spec.
                    string cmd = mCommandList.Items[i].ToString();

                    // Format of the commands is undetermined.  If the user enters a command
                    //  that has double-quotes at the front and back, strip deterministically in either case.

                    if (cmd != DefaultPrompt)
                    {
                        // Strips at most one quote from each end, for example "a b" becomes a b.
                        // An empty item, or one left empty by the first strip, is kept as it is.
                        if (cmd.Length > 0 && cmd[0] == '"')
                        {
                            cmd = cmd.Substring(1);
                        }
                        if (cmd.Length > 0 && cmd[cmd.Length - 1] == '"')
                        {
                            cmd = cmd.Substring(0, (cmd.Length - 1));
                        }
                        identity.GuiRunOnce.CommandList.Append(cmd);
                    }
                }
            }
            else
            {
                identity.GuiRunOnce = null;
            }
            return VmcWzFramework.PageValidationResult.Success;
        }

        public override void AddSummaryItems(ListView list)
        {
            // The format receives the zero-based list index, so the first command's row uses 0,
            // and a skipped placeholder item leaves a gap in the numbering.
            string format = Resource.GetString("ImageCustomization.WzCustomizeRunOnce.Summary");
            for (int i = 0; i < mCommandList.Items.Count; i++)
            {
                string cmd = mCommandList.Items[i].ToString();
                if (cmd != DefaultPrompt)
                {
                    ListViewItem item = new ListViewItem(String.Format(format, i));
                    // Adds a quote to each end that lacks one; for example, dir c: is shown as
                    // "dir c:", while "x" stays unchanged.
                    if (cmd.Length == 0 || cmd[0] != '"')
                    {
                        cmd = '"' + cmd;
                    }
                    if (cmd[cmd.Length - 1] != '"')
                    {
                        cmd = cmd + '"';
                    }
                    item.SubItems.Add(cmd);
                    list.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeRunOnce));
            this.mNewCommandEdit = new System.Windows.Forms.TextBox();
            this.mAddButton = new System.Windows.Forms.Button();
            this.mCommandList = new System.Windows.Forms.ListBox();
            this.mDeleteButton = new System.Windows.Forms.Button();
            this.mMoveUpButton = new System.Windows.Forms.Button();
            this.mMoveDownButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mNewCommandEdit
            // 
            resources.ApplyResources(this.mNewCommandEdit, "mNewCommandEdit");
            this.mNewCommandEdit.Name = "mNewCommandEdit";
            this.mNewCommandEdit.TextChanged += new System.EventHandler(this.NewCommandEdit_TextChanged);
            this.mNewCommandEdit.Leave += new System.EventHandler(this.mNewCommandEdit_Leave);
            this.mNewCommandEdit.Enter += new System.EventHandler(this.mNewCommandEdit_Enter);
            this.mNewCommandEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mNewCommandEdit_MouseUp);
            // 
            // mAddButton
            // 
            resources.ApplyResources(this.mAddButton, "mAddButton");
            this.mAddButton.Name = "mAddButton";
            this.mAddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // mCommandList
            // 
            resources.ApplyResources(this.mCommandList, "mCommandList");
            this.mCommandList.Name = "mCommandList";
            this.mCommandList.SelectedIndexChanged += new System.EventHandler(this.CommandList_SelectedIndexChanged);
            // 
            // mDeleteButton
            // 
            resources.ApplyResources(this.mDeleteButton, "mDeleteButton");
            this.mDeleteButton.Name = "mDeleteButton";
            this.mDeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // mMoveUpButton
            // 
            resources.ApplyResources(this.mMoveUpButton, "mMoveUpButton");
            this.mMoveUpButton.Name = "mMoveUpButton";
            this.mMoveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // mMoveDownButton
            // 
            resources.ApplyResources(this.mMoveDownButton, "mMoveDownButton");
            this.mMoveDownButton.Name = "mMoveDownButton";
            this.mMoveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // WzCustomizeRunOnce
            // 
            this.Controls.Add(this.mMoveDownButton);
            this.Controls.Add(this.mMoveUpButton);
            this.Controls.Add(this.mDeleteButton);
            this.Controls.Add(this.mNewCommandEdit);
            this.Controls.Add(this.mAddButton);
            this.Controls.Add(this.mCommandList);
            resources.ApplyResources(this, "$this");
            this.Name = "WzCustomizeRunOnce";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        private void AddButton_Click(object sender, System.EventArgs e)
        {
            // The text is trimmed and added only if it is non-empty and not the placeholder;
            // duplicate commands are allowed.
            string cmd = this.mNewCommandEdit.Text.Trim();
            if (cmd.Length > 0 && cmd != DefaultPrompt)
                mCommandList.Items.Add(cmd);

            // The box is reset to the placeholder and Add is disabled, then the text is selected
            // so that typing replaces the placeholder.
            this.mNewCommandEdit.Text = DefaultPrompt;
            this.mAddButton.Enabled = false;

            this.mNewCommandEdit.SelectAll();
            this.mNewCommandEdit.Focus();
        }

        private void DeleteButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Clearing the selection lets the selection handler disable the buttons and empty
                // the edit box; any exception is shown in a dialog.
                mCommandList.Items.Remove(mCommandList.SelectedItem);
                mCommandList.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                VmcCommonUtil.Dialogs.ShowException(ex);
            }
        }

        private void MoveUpButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Moves the selected item up one place by removing and reinserting it, then
                // reselects it so the buttons update; an item at index 2 ends up at index 1.
                int idx = this.mCommandList.SelectedIndex;
                object selectedItem = this.mCommandList.SelectedItem;

                this.mCommandList.Items.RemoveAt(idx);
                mCommandList.Items.Insert(idx - 1, selectedItem);
                this.mCommandList.SelectedIndex = idx - 1;
            }
            catch (Exception ex)
            {
                VmcCommonUtil.Dialogs.ShowException(ex);
            }
        }

        private void MoveDownButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                int idx = this.mCommandList.SelectedIndex;
                // Works like the move up, but one place lower; Move Down is enabled only when the
                // last item is not selected, so idx + 1 stays within the shortened list.
                String selectedItem = this.mCommandList.SelectedItem.ToString();

                this.mCommandList.Items.RemoveAt(idx);
                mCommandList.Items.Insert(idx + 1, selectedItem);
                this.mCommandList.SelectedIndex = idx + 1;
            }
            catch (Exception ex)
            {
                VmcCommonUtil.Dialogs.ShowException(ex);
            }
        }

        private void CommandList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // With no selection, Delete and both move buttons are disabled and the edit box is
                // cleared, and the cleared text also disables Add through the text-changed
                // handler.
                if (this.mCommandList.SelectedIndex == -1)
                {
                    this.mDeleteButton.Enabled = false;
                    mMoveDownButton.Enabled = false;
                    mMoveUpButton.Enabled = false;
                    this.mNewCommandEdit.Text = "";
                }
                else
                {
                    this.mDeleteButton.Enabled = true;
                    // Down is enabled unless the last item is selected, and Up unless the first
                    // is; with three items and index 1, both are enabled.
                    mMoveDownButton.Enabled = this.mCommandList.SelectedIndex < this.mCommandList.Items.Count - 1;
                    mMoveUpButton.Enabled = this.mCommandList.SelectedIndex > 0;
                    // Copying the selected text into the edit box re-enables Add, so clicking Add
                    // then appends that command again as a new item.
                    this.mNewCommandEdit.Text = this.mCommandList.SelectedItem.ToString();
                }
            }
            catch (Exception ex)
            {
                VmcCommonUtil.Dialogs.ShowException(ex);
            }
        }

        private void NewCommandEdit_TextChanged(object sender, System.EventArgs e)
        {
            string cmd = this.mNewCommandEdit.Text.Trim();
            // The same test as AddButton_Click: Add is enabled only for non-blank text that
            // differs from the placeholder.
            this.mAddButton.Enabled = (cmd.Length > 0 && cmd != DefaultPrompt);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {

            // Return while the edit box or Add has focus adds the command and is consumed; any
            // other case goes to the base handling.
            if (keyData == Keys.Return)
            {
                if (this.mNewCommandEdit.Focused || this.mAddButton.Focused)
                {
                    AddButton_Click(null, null);
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        private void mNewCommandEdit_Enter(object sender, EventArgs e)
        {
            // Entering the box clears the placeholder so the user types into empty text.
            if (this.mNewCommandEdit.Text == DefaultPrompt)
                this.mNewCommandEdit.Text = "";
        }

        private void mNewCommandEdit_Leave(object sender, EventArgs e)
        {
            // Leaving an empty box puts the placeholder back.
            if (this.mNewCommandEdit.Text == "")
                this.mNewCommandEdit.Text = DefaultPrompt;
        }

        private void mNewCommandEdit_MouseUp(object sender, MouseEventArgs e)
        {

        }
    }
}
