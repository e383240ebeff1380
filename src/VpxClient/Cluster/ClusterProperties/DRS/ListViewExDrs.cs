/*
 * Shows one row per virtual machine with its DRS automation level, and lets the user change that
 * level for every selected row from a context menu or from the level cell of a row. Attach hooks
 * up the editor, and Populate builds the rows from the editor's automation options, skipping FT
 * secondary VMs. EnableAllNonFTVMs then enables or disables the non-FT rows to match the VM
 * override state. The context menu and the level cell both go through
 * ChangeSelectedVirtualMachines, which writes the new level into each option and updates the row
 * text. The level display names and the name-to-level map are static, so every instance shares
 * them, and Populate rebuilds them.
 */
using VpxClient.Common.Localization;
using VpxClient.Common;
using Vmomi;

using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon;
using EvteTo.CustomControls;


namespace VpxClient.Cluster.ClusterProperties.DRS
{

    internal class ListViewExDrs : ListViewData
    {
        #region static data

        /// <summary>
        /// Display names of the five levels, in the order CreateStringCollection adds them; this
        /// list is the set of choices for each row's level cell.
        /// </summary>
        private static StringCollection mStringCollection = new StringCollection();
        /// <summary>
        /// Maps each display name back to its level, so that text chosen in a level cell can be
        /// turned into a value to apply.
        /// </summary>
        private static Hashtable mLevelsMapping = new Hashtable();

        #endregion

        #region int data
        /// <summary>
        /// Set by Attach; Populate does nothing while this is null.
        /// </summary>
        private DAS.IVmAutomationEditor mEditor;
        /// <summary>
        /// Used only to turn levels into display names; Populate replaces it with one built from
        /// the editor's cluster default level before any name is read.
        /// </summary>
        private DrsAutomation mDrsAutomation = new DrsAutomation(DrsAutomation.Level.Automated);
        /// <summary>
        /// Set in Populate only when EVC is enabled and the release feature flag is on; when false,
        /// FT VMs are skipped by bulk changes and they blank out the context menu.
        /// </summary>
        private bool mIsFtEditAllowed;          // Is fault tolerant editing allowed.
        #endregion

        #region ctors

        public ListViewExDrs()
        {
            // Every label edit is cancelled, so row text changes only through the automation level
            // paths.
            this.EndEdit += new ListViewEditEventHandler(mListViewVMs_EndEdit);     // don't allow edit
        }
        #endregion

        #region public methods

        /// <summary>
        /// The handler is removed from the previous editor first, so a level change raised by that
        /// editor no longer repopulates this list.
        /// </summary>
        public void Attach(DAS.IVmAutomationEditor editor)
        {
            if (mEditor != null)
            {
                mEditor.ClusterLevelChanged -= new EventHandler(mEditor_ClusterLevelChanged);
            }
            mEditor = editor;
            mEditor.ClusterLevelChanged += new EventHandler(mEditor_ClusterLevelChanged);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Selects the first row when the list gains focus with nothing selected, so a keyboard
            // context menu has a target.
            if ((SelectedItems.Count == 0) && (Items.Count > 0))
            {
                Items[0].Selected = true;
            }
        }

		protected override void Dispose( bool disposing )
		{
		    if (disposing)
		    {
				// Removes the handler that was added in the constructor.
				EndEdit -= new ListViewEditEventHandler(mListViewVMs_EndEdit);     // don't allow edit
		    }
			base.Dispose( disposing );
		}


		#region ListViewData Implementation

        /// <summary>
        /// No menu appears when any selected row is disabled. When a selected row is an FT VM and
        /// FT editing is not allowed, the menu is created with no items. For example, if two rows
        /// are selected and the second is disabled, the loop stops there and nothing is shown. The
        /// pt argument is not used; the menu opens at the cursor.
        /// </summary>
        public override void DoContextMenu(ListViewItem item, Point pt)
        {
            bool enabled = true;
            bool isFtEditAllowed = true;

            foreach (ListViewItem selectedListItem in this.SelectedItems)
            {
                ItemInfo itemInfo = selectedListItem.Tag as ItemInfo;

                if (null != itemInfo)
                {
                    if (itemInfo.Enabled)
                    {
                        if (!mIsFtEditAllowed && IsFtVm(itemInfo))
                        {
                            isFtEditAllowed = false;
                        }
                    }
                    else
                    {
                        enabled = false;
                        break;
                    }

                }
            }   // foreach

            if (enabled)
            {
                if (isFtEditAllowed)
                {
                    InitializeContextMenu(false);
                }
                else
                {
                    // Edit option is not allowed, restrict each vm edit
                    // Edit operation is restricted if Disable DRS FT is allowed for FT VMs.
                    InitializeContextMenu(true);
                }
                // After the menu is shown, ContextMenu is cleared, so a later right-click gets a
                // menu only when this method builds one again.
                ContextMenu.Show(this, PointToClient(Cursor.Position));
                ContextMenu = null;
            }
        }

        /// <summary>
        /// Right-clicking empty space shows no menu.
        /// </summary>
        public override void DoDefaultContextMenu(Point pt)
        {
        }

        public override void DoRefresh()
        {
            ResetItems();
        }

        public override void ResetItems()
        {
            // Painting is suspended while the rows are rebuilt, and any filter is cleared so that
            // every option is listed.
            DisablePaint();
            Filtered = false;

            Populate();

            EnablePaint();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                // Rebuilds each time the list becomes visible, so the rows reflect the editor's
                // current options.
                DoRefresh();
            }
        }

		#endregion

        public void Populate()
        {
            if (mEditor != null)
            {
                // This must come before CreateStringCollection, because the names it stores come
                // from mDrsAutomation.
                mDrsAutomation = new DrsAutomation(mEditor.ClusterVmDefaultLevel);
                CreateStringCollection();

                ICollection options = mEditor.GetAutomationOptions();

                // Existing rows are dropped before the new ones are added.
                RemoveCachedItems();
                RemoveItems(false);

                BeginUpdate();

                // This is computed before any row is created, because CreateListViewItem and the
                // later change handlers depend on it.
                mIsFtEditAllowed = mEditor.IsEVCEnabled() && ReleaseFeatures.DRSAutomation;

                foreach (DAS.IVmAutomationOption option in options)
                {
                    // If FtEditor is null, no rows are created at all.
                    if ((mEditor.FtEditor != null) && (!mEditor.FtEditor.IsSecondaryVm(option.VM)))  // Secondary FT display name won't be shown.
                    {
                        CreateListViewItem(option, mIsFtEditAllowed);
                    }
                }

                EndUpdate();

                // Runs after the rows exist, so the override state can enable or disable them and
                // reset their level text.
                EnableAllNonFTVMs(mEditor.AllowVMOverrides.State);
            }
        }

        /// <summary>
        /// For each non-FT row, enables or disables the row and sets its level cell. A disabled row
        /// shows Default; an enabled row shows the option's stored DrsLevel. The stored level is
        /// not modified, so re-enabling a row brings back its earlier value, for example Manual. If
        /// the name is not found in the cell's list, the text is left as it was.
        /// </summary>
        public void EnableAllNonFTVMs(bool enable)
        {
            foreach (ListViewItem listItem in Items)
            {
                ItemInfo info = listItem.Tag as ItemInfo;
                if (info != null)
                {
                    DAS.IVmAutomationOption option = info.Tag as DAS.IVmAutomationOption;
                    if (option != null)
                    {
                        VirtualMachine vm = option.VM;
                        // Only enable VMs that are not fault tolerant
                        if (mEditor.FtEditor != null && !mEditor.FtEditor.IsFtVm(vm))
                        {
                            EnableItem(listItem, enable);

                            // The second sub-item holds the level TextObject that
                            // CreateListViewItem created.
                            TextObject text = (TextObject)listItem.SubItems[1].Tag;
                            int selIndex = -1;

                            if (enable == false)
                            {
                                // select "--" (default)
                                selIndex = text.TextList.IndexOf(mDrsAutomation.GetDisplayName(DrsAutomation.Level.Default));
                            }
                            else
                            {
                                selIndex = text.TextList.IndexOf(mDrsAutomation.GetDisplayName(option.DrsLevel));
                            }

                            if (selIndex != -1)
                            {
                                text.MultiLineIndex = selIndex;
                                listItem.SubItems[1].Text = text.TextList[selIndex];
                            }


                        }
                    }
                }
            }
        }
        #endregion

        #region private methods


        /// <summary>
        /// Primary FT VMs get image 1. If one of them is restricted, because FT editing is not
        /// allowed, its cell shows the Disabled name and is disabled, while option.DrsLevel itself
        /// is left untouched. For example, a primary FT VM whose level is Manual, with FT editing
        /// off, displays Disabled.
        /// </summary>
        private ListViewItem CreateListViewItem(DAS.IVmAutomationOption option, bool isFtEditAllowed)
        {
            ListViewItem item = new ListViewItem();
            int imageId = 0;
            string displayName;
            DrsAutomation.Level drsLevel = DrsAutomation.Level.Disabled;
            Boolean isFtVm = mEditor.FtEditor.IsPrimaryVm(option.VM);
            Boolean restrictVmAutomation = isFtVm && !isFtEditAllowed;

            SetItemTag(item, option);

            displayName = option.VmName;

            if (isFtVm)
            {
                imageId = 1;
            }

            // All HA features available or for non-FT Vms

            if (!restrictVmAutomation)
            {
                drsLevel = option.DrsLevel;
            }

            TextObject text = AddTextSubItem(item, "", 0, displayName);
            text.ImageIndex = imageId;

            String text2String =  mDrsAutomation.GetDisplayName(drsLevel);
            // The index of the name in the shared collection; this is -1 if the name is missing.
            int  index = mStringCollection.IndexOf(text2String);

            TextObject text2 = AddTextSubItem(item, mStringCollection, index, typeof(DrsAutomation.Level).Name,1);
            text2.Disabled = restrictVmAutomation;

            Items.Add(item);

            return item;
        }

        /// <summary>
        /// The order here sets the order of the choices in the level cells and matches
        /// InitializeAutomationModes. The collections are replaced rather than cleared.
        /// </summary>
        private void CreateStringCollection()
        {
            mStringCollection = new StringCollection();
            mLevelsMapping = new Hashtable();

            AddDrsAutomationLevel(DrsAutomation.Level.Automated);
            AddDrsAutomationLevel(DrsAutomation.Level.PartiallyAutomated);
            AddDrsAutomationLevel(DrsAutomation.Level.Manual);
            AddDrsAutomationLevel(DrsAutomation.Level.Default);
            AddDrsAutomationLevel(DrsAutomation.Level.Disabled);
        }

        private void AddDrsAutomationLevel(DrsAutomation.Level level)
        {
            String levelString = mDrsAutomation.GetDisplayName(level);

            mStringCollection.Add(levelString);
            // Hashtable.Add throws if two levels ever share the same display name.
            mLevelsMapping.Add(levelString, level);
        }

        /// <summary>
        /// Text that is not in the map trips a debug assertion and then throws, with the text as
        /// the message.
        /// </summary>
        private DrsAutomation.Level GetDrsAutomationLevel(String text)
        {
            if (mLevelsMapping.ContainsKey(text) == true)
            {
                return (DrsAutomation.Level)mLevelsMapping[text];
            }
            else
            {
                VpxDebug.Assert(false);
                throw new Exception(text);
            }
        }

        /// <summary>
        /// The level is written into the option first; the cell is updated only when the level's
        /// display name appears in that cell's choices, and then it is repainted.
        /// </summary>
        private void ChangeVmAutomation(ListViewItem item, DrsAutomation.Level mode)
        {
            // get VM
            DAS.IVmAutomationOption option = GetItemTag(item) as DAS.IVmAutomationOption;
            VpxDebug.Assert(null != option);
            if (option != null)
            {
                // DRS combo chooser
                TextObject text = GetObject(item.SubItems[1]) as TextObject;
                if (null != text)
                {
                    // set
                    option.DrsLevel = mode;

                    // automation level combo is editable
                    string displayName = mDrsAutomation.GetDisplayName(mode);
                    int index = text.TextList.IndexOf(displayName);
                    if (index != -1)
                    {
                        text.MultiLineIndex = index;
                        item.SubItems[1].Text = displayName;
                        text.Invalidate();
                    }
                }
            }
        }

        #endregion


        #region event handlers

        private void mListViewVMs_EndEdit(object sender, LabelEditEventArgsEx e)
        {
            // don't allow edit
            e.CancelEdit = true;
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            // Only DrsMenuItem senders carry a level, and any other sender is ignored.
            VpxDebug.Assert(sender is DrsMenuItem);

            if (sender is DrsMenuItem)
            {
                DrsMenuItem item = sender as DrsMenuItem;

                if (item != null)
                {
                    ChangeSelectedVirtualMachines(item.DrsAutomationLevel);
                }
            }

        }

        /// <summary>
        /// When FT editing is allowed and any selected row is an FT VM, a warning is shown first,
        /// and Cancel aborts the whole change. Otherwise the level is applied to every enabled
        /// selected row. FT VMs are included only when FT editing is allowed.
        /// </summary>
        private void ChangeSelectedVirtualMachines(DrsAutomation.Level drsAutomationLevel)
        {
            if (mIsFtEditAllowed && IsFtVmPresentInSelectedItems())
            {
                const string messageBoxId = "Cluster.ClusterProperties.DRS.ListViewExDrs";
                string message = Resource.GetString("ClusterProperties.DRS.ListViewDrs.FTMessage");
                string caption = Resource.GetString("ClusterProperties.DRS.ListViewDrs.FTCaption");

                DialogResult ret = VpxClientCommon.Util.DialogBox.ShowHintDialog(
                                                MessageBoxIcon.Warning, MessageBoxButtons.OKCancel,
                                                MessageBoxDefaultButton.Button1,
                                                message, caption,
                                                messageBoxId, DialogResult.OK);

                if (ret != DialogResult.OK)
                {
                    return;
                }
            }
            // Loops over a copy of the selection rather than the live SelectedItems collection.
            ArrayList listItems = new ArrayList(SelectedItems);

            BeginUpdate();

            ItemInfo itemInfo = null;
            foreach (ListViewItem item in listItems)
            {
                itemInfo = item.Tag as ItemInfo;

                if (null != itemInfo && itemInfo.Enabled)
                {
                    if (mIsFtEditAllowed || (!IsFtVm(itemInfo)))
                    {
                        ChangeVmAutomation(item, drsAutomationLevel);
                    }
                }
            }

            EndUpdate();
        }

        // List of Automation options for the context menu (in correct order)
        private ArrayList InitializeAutomationModes()
        {
            // Menu order; this must stay in step with CreateStringCollection. Each item also gets
            // the cluster default level.
            return new ArrayList
                    {
						new DrsAutomationItem(DrsAutomation.Level.Automated, mEditor.ClusterVmDefaultLevel),
						new DrsAutomationItem(DrsAutomation.Level.PartiallyAutomated, mEditor.ClusterVmDefaultLevel),
						new DrsAutomationItem(DrsAutomation.Level.Manual, mEditor.ClusterVmDefaultLevel),
						new DrsAutomationItem(DrsAutomation.Level.Default, mEditor.ClusterVmDefaultLevel),
						new DrsAutomationItem(DrsAutomation.Level.Disabled, mEditor.ClusterVmDefaultLevel)
                    };
        }

        // Initialize Context menu
        private void InitializeContextMenu(Boolean restrictForFTVMs)
        {
            // The existing menu is reused but emptied, so passing true leaves a menu with no
            // items.
            if (ContextMenu == null)
            {
                ContextMenu = new ContextMenu();
            }
            ContextMenu.MenuItems.Clear();

            // Create DRS automation menu if one or more non FT VMs selected
            if (!restrictForFTVMs)
            {
                ArrayList list = new ArrayList();
                list = InitializeAutomationModes();
                foreach (DrsAutomationItem item in list)
                {
                    DrsMenuItem menuItem = new DrsMenuItem(item);
                    menuItem.Click += new EventHandler(menuItem_Click);
                    ContextMenu.MenuItems.Add(menuItem);
                }
            }
        }

        private void mEditor_ClusterLevelChanged(object sender, EventArgs e)
        {
            // A change in the cluster level rebuilds everything, so the display names and the row
            // text follow the new default.
            Populate();
        }
        #endregion

        #region D_C_SelectionChangeCommited
        /// <summary>
        /// A choice made in one row's level cell is applied to every selected row, through the same
        /// path the context menu uses; text that is not in the level map throws.
        /// </summary>
        protected override void OnCBSelectionChangeCommitted(object sender)
        {
            VpxDebug.Assert(sender is ComboBox);

            ChangeSelectedVirtualMachines(GetDrsAutomationLevel(((ComboBox)sender).Text));
        }
        #endregion

        #region Fault Tolerance

        /// <summary>
        /// Returns true at the first selected FT VM.
        /// </summary>
        private bool IsFtVmPresentInSelectedItems()
        {
            bool isAnyFtVmPresent = false;

            foreach (ListViewItem listItem in SelectedItems)
            {
                ItemInfo info = listItem.Tag as ItemInfo;
                if (IsFtVm(info) == true)
                {
                    isAnyFtVmPresent = true;
                    break;
                }
            }

            return isAnyFtVmPresent;
        }

        /// <summary>
        /// Returns false for a null info, for a tag that is not an automation option, or when
        /// FtEditor is null; this uses IsFtVm, while the row icon uses IsPrimaryVm.
        /// </summary>
        private bool IsFtVm(ItemInfo info)
        {
            if (info == null)
            {
                return false;
            }

            bool ret = false;

            DAS.IVmAutomationOption option = info.Tag as DAS.IVmAutomationOption;
            if (option != null)
            {
                VirtualMachine vm = option.VM;
                if ((mEditor.FtEditor != null) && (mEditor.FtEditor.IsFtVm(vm)))
                {
                    ret = true;
                }
            }

            return ret;
        }
        #endregion // Fault Tolerance
    }
}
