/*
 * Shows audit trail labels in a list. The first row is a fixed "No label" entry, followed by up to
 * twenty labels read from the user's registry preferences, and the last row is a grayed, read-only
 * placeholder that is the only row users can edit inline to type a new label. Committing an edit
 * turns the placeholder into a real label and queues a fresh placeholder at the end. One label at
 * a time can be made active: this marks its status image, puts its text into a thread-local
 * service header, publishes a tag-changed message and shows it in the status bar, while clearing
 * or removing it undoes those steps. When the control's handle is destroyed, the current labels
 * and the active one are written back to the registry for the next load.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;

using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;

using QuabeVia;

using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Localization;


namespace VpxClient.AuditTrail
{
    public class AuditTrailTagList : ListViewData
    {
        /// <summary>
        /// Raised after DoAddNew has appended a replacement placeholder row following a committed
        /// label edit.
        /// </summary>
        public event AddItemsFinishedDelegate OnNewItemAdded;
        /// <summary>
        /// Raised after a label is made active, after the active label is cleared, and after labels
        /// are removed.
        /// </summary>
        public event EventHandler LabelStatusChanged;
        /// <summary>
        /// Raised when the show-tasks menu entry is clicked, with that click's EventArgs passed
        /// through unchanged.
        /// </summary>
        public event EventHandler SearchStarted;

        /// <summary>
        /// Row currently marked active, or null when no label is active.
        /// </summary>
        public ListViewItem ActiveTag
        {
            get
            {
                return mActiveTag;
            }
        }

        /// <summary>
        /// Current placeholder row for typing a new label; after AddItems it is the last row added.
        /// </summary>
        public ListViewItem NewTag
        {
            get
            {
                return mNewTag;
            }
        }

        /// <summary>
        /// Returns a new, empty spec object on every read.
        /// </summary>
        public override DynamicPropertySpec VimContextSpec
        {
            get
            {
                return new DynamicPropertySpecImpl();
            }
        }

        // Number of recent labels to display when we first load the list.
        private const int NUMBER_OF_RECENT_LABELS = 20;
        /// <summary>
        /// Registry value name, under the recent-labels subkey, that holds the active label's text
        /// when labels are saved.
        /// </summary>
        private const String KEY_ACTIVE_LABEL = "Active Label";
        /// <summary>
        /// Registry subkey below the preferences key that holds the recent labels.
        /// </summary>
        private const String KEY_RECENT_LABELS = "RecentLabels";
        /// <summary>
        /// Recent labels are stored as values named with this prefix plus an index, label_0 through
        /// label_19, read and written in index order.
        /// </summary>
        private const String KEY_LABEL_PREFIX = "label_";

        /// <summary>
        /// Changed only through SetActiveTag; the menu path never makes the placeholder or the No
        /// label row active because CanMakeActive excludes them.
        /// </summary>
        private ListViewItem mActiveTag = null;
        private ListViewItem mNewTag = null;
        /// <summary>
        /// The fixed "No label" row that AddItems adds first; the Can... checks keep it from being
        /// made active or removed.
        /// </summary>
        private ListViewItem mNoTag = null;

        private System.ComponentModel.IContainer components;

        public AuditTrailTagList()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Raises LabelStatusChanged only when at least one handler is attached.
        /// </summary>
        private void OnLabelStatusChanged()
        {
            if (LabelStatusChanged != null)
            {
                LabelStatusChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves the active marker: the previous row's status image goes back to index 0, the new
        /// row's goes to index 1, and each changed row's bounds are invalidated so the image
        /// repaints. Passing null clears the marker without setting another.
        /// </summary>
        public void SetActiveTag(ListViewItem acTag)
        {
            // Cannot add a new label as an active label.
            VpxDebug.Assert(mActiveTag == null || (mActiveTag != null && acTag != mNewTag && acTag != mNoTag));
           
            // First clear the previous active tag.
            if (mActiveTag != null)
            {
                TextObject text = (TextObject) mActiveTag.SubItems[0].Tag;
                text.ImageIndex = 0;
                Invalidate(mActiveTag.Bounds);
            }

            // Set the new active tag
            mActiveTag = acTag;
            if (acTag != null)
            {
                TextObject text = (TextObject)mActiveTag.SubItems[0].Tag;
                text.ImageIndex = 1;
                Invalidate(mActiveTag.Bounds);
            }
        }

        /// <summary>
        /// Marks a row as the editable placeholder by drawing it gray with a Readonly item style.
        /// The previous placeholder, if any, gets its normal color and style back and so becomes an
        /// ordinary label row.
        /// </summary>
        public void SetNewTag(ListViewItem newTagItem)
        {
            VpxDebug.Assert(newTagItem != null);

            // First restore the normal color of the previous new tag item.
            if (mNewTag != null)
            {
                ItemInfo itemInfo = (ItemInfo)mNewTag.Tag;
                mNewTag.ForeColor = SystemColors.ControlText;
                itemInfo.Style = ItemStyle.Normal;
            }

            // Set the new tag item.
            mNewTag = newTagItem;
            ItemInfo info = (ItemInfo)mNewTag.Tag;
            mNewTag.ForeColor = SystemColors.GrayText;
            info.Style = ItemStyle.Readonly;
        }

        /// <summary>
        /// Builds the initial rows in a fixed order: "No label" first, then the saved recent
        /// labels, then the placeholder, so the placeholder starts as the last row.
        /// </summary>
        public override void AddItems()
        {
            ListViewItem item = null;

            mNoTag = AddItem(Resource.GetString("VpxClient.AuditTrailLabels.NoLabel"), null);

            GetRecentLabels();

            // Add a "new" item for entering new labels.
            // This is always kept at the end of the list.
            item = AddItem(Resource.GetString("VpxClient.AuditTrailLabels.NewLabel"), null);
            SetNewTag(item);
        }

        /// <summary>
        /// Each row gets two columns: column 0 holds the status image and column 1 holds the label
        /// text, which is why label text is read from SubItems[1] throughout this class.
        /// </summary>
        public override bool AddSubItems(ListViewItem item, object obj)
        {
            // Add an "active" status image.
            TextObject statusText = AddTextSubItem(item, "status", 0, "");
            statusText.ImageIndex = 0;  // Initially, we have no active label.

            // Add a simple text object to show the label.
            AddSimpleTextSubItem(item, "label", 1, (String)GetItemTag(item));
            return true;
        }

        public override void DoRefresh()
        {
        }

        /// <summary>
        /// Only the placeholder row may enter edit mode; every other row returns false. The
        /// BeforeInlineEditHint handler applies the same rule to the edit hint.
        /// </summary>
        public override bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, object tag)
        {
            if (item == mNewTag)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles a committed edit of the placeholder. Example: typing "  Build " over a row whose
        /// column 1 reads "Build" is accepted with no change, whitespace alone is rejected, and any
        /// other text re-keys the row in m_dictionary from its old tag to the new text.
        /// </summary>
        public override bool OnEndEdit(ListViewItem item, string text, object tag)
        {
            if (text.Trim() == item.SubItems[1].Text)
            {
                return true;
            }

            // Empty tags cannot be accepted.
            if (text.Trim() == String.Empty)
            {
                return false;
            }

            // Previous tag is available for reuse, so remove it from dictionary.
            ItemInfo info = (ItemInfo)item.Tag;
            // The old key is removed first so that the name the row had before the edit is free
            // for another row to use.
            m_dictionary.Remove(info.Tag);

            // Save the previous edit value.
            SetItemTag(item, text);

            m_dictionary.Add(text, item);

            // DoAddNew is queued with BeginInvoke, so the replacement placeholder is appended on
            // the UI thread after this edit callback has returned rather than during it.
            BeginInvoke(
                new DoPost(
                    delegate
                    {
                        DoAddNew();
                    }));

            return true;
        }

        /// <summary>
        /// Trims the text through the ref parameter, so the caller receives the trimmed value, and
        /// rejects it when m_dictionary already contains that text, which keeps label names unique.
        /// </summary>
        public override bool ValidateValue(ListViewItem item, object tag, ref string text)
        {
            // Remove any leading and trailing whitespace from entered label text.
            text = text.Trim();

            // Check for duplicates.
            if (m_dictionary.Contains(text))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parameterless delegate used to queue DoAddNew through BeginInvoke.
        /// </summary>
        private delegate void DoPost();

        /// <summary>
        /// Appends a new placeholder, and SetNewTag then turns the previous placeholder, just
        /// renamed by the edit, into a normal row. Nothing changes and no event is raised if
        /// AddItem returns null.
        /// </summary>
        private void DoAddNew()
        {
            // Add a "new" item for entering new labels.
            // This is always kept at the end of the list.
            ListViewItem item = AddItem(Resource.GetString("VpxClient.AuditTrailLabels.NewLabel"), null);
            if (item != null)
            {
                SetNewTag(item);

                if (OnNewItemAdded != null)
                {
                    OnNewItemAdded();
                }
            }
        }

        /// <summary>
        /// Builds a fresh context menu on each call. Each command is enabled by its Can... check
        /// against the current selection, and the show-tasks entry appears only when
        /// GetSelectedTags returns a list, using the plural text when that list has more than one
        /// entry.
        /// </summary>
        public override void DoContextMenu(ListViewItem item, Point pt)
        {
            ContextMenuStripEx menu = new ContextMenuStripEx();

            // Make active
            ToolStripMenuItemEx miMakeActive = new ToolStripMenuItemEx(
                Resource.GetString("VpxClient.AuditTrailLabels.MakeActive"), null, new EventHandler(miMakeActive_Click));
            miMakeActive.Enabled = CanMakeActive();
            menu.Items.Add(miMakeActive);

            // Clear status
            ToolStripMenuItemEx miClearStatus = new ToolStripMenuItemEx(
                Resource.GetString("VpxClient.AuditTrailLabels.ClearStatus"), null, new EventHandler(miClearStatus_Click));
            miClearStatus.Enabled = CanClearStatus();
            menu.Items.Add(miClearStatus);

            // Remove
            ToolStripMenuItemEx miRemove = new ToolStripMenuItemEx(
                Resource.GetString("VpxClient.AuditTrailLabels.Remove"), null, new EventHandler(miRemove_Click));
            miRemove.Enabled = CanRemoveLabels();
            menu.Items.Add(miRemove);

            // Show tasks with tag
            StringArray tags = GetSelectedTags();
            if (tags != null)
            {
                String menuText = Resource.GetString("VpxClient.AuditTrailLabels.ShowAllTasksWithTag");
                if (tags.Count > 1)
                {
                    menuText = Resource.GetString("VpxClient.AuditTrailLabels.ShowAllTasksWithTags");
                }
                ToolStripSeparator miSep = new ToolStripSeparator();
                ToolStripMenuItemEx miShowTasks = new ToolStripMenuItemEx(
                    menuText, null, new EventHandler(miShowTaggedTasks_Click));
                menu.Items.Add(miSep);
                menu.Items.Add(miShowTasks);
            }

            AddClipboardContextMenu(menu, null, true, false);
            // The menu is placed at the mouse position converted to this control's client
            // coordinates, not at the pt argument.
            menu.Show(this, PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Returns null when nothing is selected or when the single selected row is the
        /// placeholder; in a multi-selection the placeholder is skipped. Example: selecting "No
        /// label", "Build" and the placeholder yields two entries, an empty string and "Build".
        /// </summary>
        public StringArray GetSelectedTags()
        {
            if (SelectedItems == null || SelectedItems.Count == 0)
            {
                return null;
            }

            StringArray tags = new StringArray();
            if (SelectedItems.Count == 1)
            {
                // Just one is selected so display the status of this tag.
                ListViewItem item = SelectedItems[0];
                if (item != mNewTag)
                {
                    if (item == mNoTag)
                    {
                        // Add empty string if the "No label" item is selected.
                        tags.Append("");
                    }
                    else
                    {
                        String tag = GetItemTag(item).ToString();
                        tags.Append(tag);
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // Display the status of all selected tags.
                foreach (ListViewItem item in SelectedItems)
                {
                    if (item != mNewTag)
                    {
                        if (item == mNoTag)
                        {
                            // Add empty string if the "No label" item is selected.
                            tags.Append("");
                        }
                        else
                        {
                            String tag = GetItemTag(item).ToString();
                            tags.Append(tag);
                        }
                    }
                }
            }

            return tags;
        }

        /// <summary>
        /// True only for a single selected row that is not the placeholder, not the No label row
        /// and not already active.
        /// </summary>
        public bool CanMakeActive()
        {
            if (SelectedItems.Count == 1)
            {
                ListViewItem item = SelectedItems[0];
                return item != mNewTag && item != mNoTag && item != mActiveTag;
            }

            return false;
        }

        /// <summary>
        /// True only when exactly one row is selected and it is the active row.
        /// </summary>
        public bool CanClearStatus()
        {
            return (SelectedItems.Count == 1 && SelectedItems[0] == mActiveTag);
        }
 
        /// <summary>
        /// False for an empty selection or one containing the placeholder or the No label row;
        /// otherwise every selected row may be removed.
        /// </summary>
        public bool CanRemoveLabels()
        {
            if (SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in SelectedItems)
                {
                    if (item == mNewTag || item == mNoTag)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The menu handlers delegate to the public Do... methods, which can also be called
        /// directly.
        /// </summary>
        public void miMakeActive_Click(object sender, EventArgs e)
        {
            DoMakeActive();
        }

        public void miClearStatus_Click(object sender, EventArgs e)
        {
            DoClearStatus();
        }

        public void miRemove_Click(object sender, EventArgs e)
        {
            DoRemoveLabels();
        }

        private void miShowTaggedTasks_Click(object sender, EventArgs e)
        {
            if (SearchStarted != null)
            {
                SearchStarted(this, e);
            }
        }

        /// <summary>
        /// Cancels the inline-edit hint for every row except the placeholder; InitializeComponent
        /// attaches this handler.
        /// </summary>
        private void AuditTrailTagList_BeforeInlineEditHint(object sender, BeforeInlineEditHintEventArgs e)
        {
            if (e.Item != mNewTag)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Expects exactly one selected row. When a label is already active, the user must confirm
        /// replacing it, and Cancel returns with the marker, header and status bar unchanged.
        /// </summary>
        public void DoMakeActive()
        {
            VpxDebug.Assert(SelectedItems.Count == 1);

            // If we are clearing an active label, then provide a warning.
            if (ActiveTag != null)
            {
                string prefixText = "VpxClient.AuditTrailLabels.CnfrmClearStatus";
                string confirmMsg = Resource.GetString(prefixText);
                string confirmCapt = Resource.GetString(prefixText + ".Caption");

                DialogResult res = DialogBox.ShowHintDialog(MessageBoxIcon.Exclamation,
                                MessageBoxButtons.OKCancel,
                                MessageBoxDefaultButton.Button1,
                                confirmMsg,
                                confirmCapt,
                                prefixText,
                                DialogResult.OK);

                if (res != DialogResult.OK)
                {
                    return;
                }
            }

            // Set new active tag.
            SetActiveTag(SelectedItems[0]);

            // Any existing header value is removed before the new one is added, so the header
            // carries only the newly active label's trimmed text.
            if (VimContext.Service.ThreadLocalHeaders.ContainsKey(AuditTrailView.KEY_AUDIT_TRAIL_TAG))
            {
                VimContext.Service.ThreadLocalHeaders.Remove(AuditTrailView.KEY_AUDIT_TRAIL_TAG);
            }

            VimContext.Service.ThreadLocalHeaders.AddText(AuditTrailView.KEY_AUDIT_TRAIL_TAG, mActiveTag.SubItems[1].Text.Trim());

            // The tag-changed message is published only after the header has been replaced.
            VimComponentManagerImpl.Instance.MessagePublish(AuditTrailView.AUDIT_TRAIL_TAG_CHANGED, new DynamicPropertySetImpl());

            // Set the status bar.
            if (Globals.TheApp != null)
            {
                // The status bar shows the label text untrimmed, while the header above stores it
                // trimmed.
                Globals.TheApp.SetStatusBarImage(mActiveTag.SubItems[1].Text, Resource.GetImage("icons/tag"), (int) StatusBarIndex.SBI_AUDIT_TAG);
            }

            // Notify of label status changed event.
            OnLabelStatusChanged();
        }

        /// <summary>
        /// Undoes DoMakeActive: it clears the marker, removes the header value without adding one,
        /// publishes the same tag-changed message and blanks the status bar slot. All of these
        /// steps run even when no label is active.
        /// </summary>
        public void DoClearStatus()
        {
            // Clear the active tag.
            SetActiveTag(null);

            if (VimContext.Service.ThreadLocalHeaders.ContainsKey(AuditTrailView.KEY_AUDIT_TRAIL_TAG))
            {
                VimContext.Service.ThreadLocalHeaders.Remove(AuditTrailView.KEY_AUDIT_TRAIL_TAG);
            }

            VimComponentManagerImpl.Instance.MessagePublish(AuditTrailView.AUDIT_TRAIL_TAG_CHANGED, new DynamicPropertySetImpl());

            // Clear the status bar.
            if (Globals.TheApp != null)
            {
                Globals.TheApp.SetStatusBarText(String.Empty, (int) StatusBarIndex.SBI_AUDIT_TAG);
            }

            // Notify of label status changed event.
            OnLabelStatusChanged();
        }

        /// <summary>
        /// Expects a non-empty selection. The confirmation appears only if the active row is among
        /// the selected rows, and Cancel returns before anything is removed.
        /// </summary>
        public void DoRemoveLabels()
        {
            VpxDebug.Assert(SelectedItems.Count > 0);

            // If we are removing the active label, then provide a warning.
            bool activeTagRemove = false;

            foreach (ListViewItem item in SelectedItems)
            {
                if (item == mActiveTag)
                {
                    string prefixText = "VpxClient.AuditTrailLabels.CnfrmRmLabels";
                    string confirmMsg = Resource.GetString(prefixText);
                    string confirmCapt = Resource.GetString(prefixText + ".Caption");

                    DialogResult res = DialogBox.ShowHintDialog(MessageBoxIcon.Exclamation,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxDefaultButton.Button1,
                                    confirmMsg,
                                    confirmCapt,
                                    prefixText,
                                    DialogResult.OK);

                    if (res != DialogResult.OK)
                    {
                        return;
                    }
                    activeTagRemove = true;
                }
            }

            // The active status is cleared through DoClearStatus before the rows are removed, so
            // the header, message and status bar are reset first; in that case LabelStatusChanged
            // is raised twice, once by DoClearStatus and once at the end.
            if (activeTagRemove)
            {
                // Clear the active tag.
                DoClearStatus();
            }
            foreach (ListViewItem item in SelectedItems)
            {
                base.RemoveItem(item, true);
            }

            // Notify of label status changed event.
            OnLabelStatusChanged();
        }

        public override void SaveHeaderProp()
        {
            // The save/get methods take a registry path, a registry key, and a header property.
            SaveHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, "UI", "AuditTrailTagHeaderColumnsProp");
        }

        public override void GetHeaderProp()
        {
            // The save/get methods take a registry path, a registry key, and a header property.
            GetHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, "UI", "AuditTrailTagHeaderColumnsProp");
        }

        /// <summary>
        /// Adds saved labels in index order starting at label_0 and stops at the first null or
        /// empty value, so at most NUMBER_OF_RECENT_LABELS rows are added and any values after a
        /// gap are not read. AddItems calls this between its two AddItem calls, so these rows sit
        /// between "No label" and the placeholder.
        /// </summary>
        private void GetRecentLabels()
        {
            // This loop truncates when it reaches a null value.
            string label = String.Empty;            
            for (int i = 0; i < NUMBER_OF_RECENT_LABELS; i++)
            {
                RegKey.GetProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, KEY_RECENT_LABELS, KEY_LABEL_PREFIX + i.ToString(), ref label);
                if (label == null || label.Length <= 0)
                {
                    break;
                }

                AddItem(label, null);
            }
        }

        /// <summary>
        /// Collects label text by walking the rows from the last one upward, skipping the
        /// placeholder and the No label row, until twenty are gathered, so the newest rows are
        /// kept. Example: rows No label, A, B, C and placeholder give C, B, A, which the reverse
        /// turns into A, B, C, written as label_0=A, label_1=B, label_2=C, so reloading shows the
        /// same order.
        /// </summary>
        private void SaveRecentLabels()
        {
            // This builds the label list for storage.
            List<String> labelList = new List<String>();
            int i;
            for (i = Items.Count - 1; labelList.Count < NUMBER_OF_RECENT_LABELS && i > -1; i--)
            {
                if (Items[i] != mNewTag && Items[i] != mNoTag)
                {
                    labelList.Add(Items[i].SubItems[1].Text.Trim());
                }
            }

            // Move the active label to the top.
            if (mActiveTag != null && !labelList.Contains(mActiveTag.SubItems[1].Text.Trim()))
            {
                labelList.RemoveAt(labelList.Count-1);
                labelList.Add(mActiveTag.SubItems[1].Text.Trim());
            }

            labelList.Reverse();

            // Update the registry.
            RegistryKey prefKey = Registry.CurrentUser.CreateSubKey(VpxClient.Common.Util.Helper.VpxClientKey.Preferences);
            if (prefKey != null)
            {
                // Nested try/finally blocks close each registry key even if writing a value
                // throws.
                try
                {
                    RegistryKey tagRegKey = prefKey.CreateSubKey(KEY_RECENT_LABELS);
                    if (tagRegKey != null)
                    {
                        try
                        {
                            // Indexes past the collected count are deleted, with missing values
                            // ignored, so a shorter list leaves no older labels behind for
                            // GetRecentLabels to read.
                            for (int j = 0; j < NUMBER_OF_RECENT_LABELS; j++)
                            {
                                String label = KEY_LABEL_PREFIX + j.ToString();
                                if (j < labelList.Count)
                                {                                    
                                    tagRegKey.SetValue(label, labelList[j]);
                                }
                                else
                                {
                                    tagRegKey.DeleteValue(label, false);
                                }
                            }
                        }
                        finally
                        {
                            tagRegKey.Close();
                        }
                    }
                }
                finally
                {
                    prefKey.Close();
                }
            }

            // Save the currently active label.
            if (mActiveTag != null)
            {
                RegKey.SaveProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, KEY_RECENT_LABELS, KEY_ACTIVE_LABEL, mActiveTag.SubItems[1].Text.Trim());
            }
        }

        // Save recent labels upon shutting down.
        protected override void OnHandleDestroyed(EventArgs e)
        {
            SaveRecentLabels();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on the disposing path; the base class is
            // disposed on both paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            // Control properties
            this.BeforeInlineEditHint += new EvteTo.CustomControls.BeforeInlineEditHintEventHandler(this.AuditTrailTagList_BeforeInlineEditHint);
            this.ResumeLayout(false);
        }
        #endregion
    };
};
