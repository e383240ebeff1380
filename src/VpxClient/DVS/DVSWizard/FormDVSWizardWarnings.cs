/*
 * Shows a dialog that lists host warning and error messages in a two-column list and picks warning
 * or error mode from them. The caller creates the form, calls AddMessages, then shows it.
 * AddMessages copies and sorts the messages, adds one row per message, and sets mDialogType to
 * Error when any message is an error. The Shown handler reads mDialogType to choose the icon, the
 * label text and which buttons appear. In error mode FormClosed turns a ticked continue checkbox
 * into an OK result, so mDialogType links all three steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Message = VpxClient.HostConfig.iSCSIInitiators.IscsiMigration.Message;

namespace VpxClient.DVS.DVSWizard
{
    public class FormDVSWizardWarnings : Form
    {
        #region Members

        /// <summary>
        /// Each index points into its own column's image list. Host 0 is the host icon. Warning 0
        /// and error 1 follow the order of the AddColumnImage calls for the message column in the
        /// constructor.
        /// </summary>
        private const int IMAGE_INDEX_HOST = 0;
        private const int IMAGE_INDEX_WARNING = 0;
        private const int IMAGE_INDEX_ERROR = 1;

        /// <summary>
        /// Indicates the dialog type.
        /// </summary>
        private enum DialogType
        {
            Warning,
            Error
        }

        /// <summary>
        /// Starts as Warning, the first enum value. AddMessages sets it to Error on any ERROR
        /// message and never sets it back, so it stays Error across repeated calls.
        /// </summary>
        private DialogType mDialogType;

        #endregion
       
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FormDVSWizardWarnings class. Sets the images for the columns in the 
        /// listview with the warnings and errors.
        /// </summary>
        public FormDVSWizardWarnings()
        {
            InitializeComponent();

            DialogsDisplayParams.SetDialogDisplayParams(this);

            // The order of these calls fixes the image indexes. Swapping the two message images
            // without changing IMAGE_INDEX_WARNING and IMAGE_INDEX_ERROR would swap the icons.
            this.mColumnHeaderHost.AddColumnImage(Resource.GetImage("icons/host"));
            this.mColumnHeaderMessage.AddColumnImage(Resource.GetImage("icons/warning"));
            this.mColumnHeaderMessage.AddColumnImage(Resource.GetImage("icons/non-compliant"));

            // Set after InitializeComponent, which sets this to false.
            this.mListWarnings.AutoSizeLastCol = true;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Adds messages to warnings and errors list.
        /// Sets the dialog type (warning or error).
        /// </summary>
        /// <param name="detailMessages">List with the warning and error messages.</param>
        public void AddMessages(IEnumerable<Message> detailMessages)
        {
            // A null argument adds nothing and leaves the dialog type unchanged. An empty sequence
            // adds no rows but still turns redraw off and back on.
            if (detailMessages != null)
            {
                // Copy first so the caller's sequence is not reordered.
                List<Message> sortedMessages = new List<Message>(detailMessages);
                SortMessages(sortedMessages);
                try
                {
                    // Redraw and list sorting stay off while items are added, so the order set by
                    // SortMessages is kept. The finally block turns redraw back on even if adding
                    // an item throws.
                    this.mListWarnings.SetRedraw(0u);
                    this.mListWarnings.DisableSorting();

                    foreach (Message m in sortedMessages)
                    {
                        // Every row gets the host icon in the first column. The message text goes
                        // into the second column with an icon that depends on the message type.
                        ListViewItem item = this.mListWarnings.AddItem(m.HostName, IMAGE_INDEX_HOST);
                        this.mListWarnings.AddSubItem(item, m.Text, ConvertMessageTypeToImageIndex(m.MessageType));

                        // The Message object is kept as the row's tag, so code that reads the list
                        // can reach the message behind each row.
                        this.mListWarnings.SetItemTag(item, m);
                        this.mListWarnings.Items.Add(item);
                        // A single error among many warnings is enough to open the whole dialog in
                        // error mode.
                        if (m.MessageType == Message.eMessageType.Error)
                        {
                            this.mDialogType = DialogType.Error;
                        }
                    }
                    this.mListWarnings.EnableSorting(-1);
                }
                finally
                {
                    this.mListWarnings.SetRedraw(1u);
                    // The list is repainted once here, which shows every row added while redraw
                    // was off.
                    this.mListWarnings.Invalidate();
                }
            }
        }

        // Sort messages upon type, host name and then message text
        private void SortMessages(List<Message> detailMessages)
        {
            // List.Sort is not a stable sort. Messages that tie on every key may come out in any
            // order.
            detailMessages.Sort(
            delegate(Message m1, Message m2)
            {
                // Same-reference and null checks come first so the comparer stays consistent. Null
                // entries sort before all other entries.
                if (ReferenceEquals(m1, m2))
                {
                    return 0;
                }
                if (m1 == null)
                {
                    return -1;
                }
                if (m2 == null)
                {
                    return 1;
                }

                // Order is type, then host, then priority, then text. Type order follows the
                // declared order of eMessageType values. String.Compare is culture-sensitive and
                // puts null names first.
                int diff = m1.MessageType.CompareTo(m2.MessageType);
                // For example, two messages of the same type on host A with MessagePriority 2 and
                // 1 end up in the order 1 then 2, because the comparison is ascending. A message
                // on host B then follows both, whatever its priority.
                if (diff == 0)
                {
                    diff = String.Compare(m1.HostName, m2.HostName);
                    if (diff == 0)
                    {
                        diff = m1.MessagePriority.CompareTo(m2.MessagePriority);
                        if (diff == 0)
                        {
                            diff = String.Compare(m1.Text, m2.Text);
                        }
                    }
                }
                return diff;
            });
        }

        // Convert message type to iamge index
        private static int ConvertMessageTypeToImageIndex(
            Message.eMessageType type
        )
        {
            // Every type other than Error, not just warnings, gets the warning icon.
            switch (type)
            {
                case Message.eMessageType.Error:
                    return IMAGE_INDEX_ERROR;
                default:
                    return IMAGE_INDEX_WARNING;
            }
        }
        #endregion

        #region Public events

        /// <summary>
        /// Set the warning/message picture. Set the warning/message label text.
        /// </summary>
        private void FormDVSWizardWarnings_Shown(object sender, EventArgs e)
        {
            // mDialogType is read only here, so AddMessages must run before the dialog is shown.
            // With no messages added, the dialog opens in warning mode.
            if (this.mDialogType == DialogType.Warning)
            {
                // In warning mode the designer results stay in force: OK returns OK and Cancel
                // returns Cancel. The continue panel is hidden.
                this.mPicMainWarning.Image = Common.Localization.Resource.GetImage("icons/warning_32x");
                this.mLabelWarningMessage.Text = Resource.GetString("DVSWizard.Common.iSCSISummaryWarning");
                this.mPanelContinue.Visible = false;
                this.mCheckboxContinue.Checked = false;
            }
            else if (this.mDialogType == DialogType.Error)
            {
                // In error mode OK is hidden, so the dialog can close only through the relabeled
                // Cancel button, unless the checkbox changes the result in FormClosed.
                this.mPicMainWarning.Image = Common.Localization.Resource.GetImage("icons/error_32x");
                this.mButtonOK.Visible = false;
                this.mButtonCancel.Text = Resource.GetString("Common.Controls.DialogBox.Close"); 
                this.mLabelWarningMessage.Text = Resource.GetString("DVSWizard.Common.iSCSISummaryError");
                // Cleared on every show so an earlier choice does not carry over.
                this.mCheckboxContinue.Checked = false;
                this.mPanelContinue.Visible = true;
            }

        }

        private void mListWarnings_Resize(object sender, EventArgs e)
        {
            // Message text wraps, so rows are repainted whenever the width changes.
            this.mListWarnings.Invalidate();
        }

        private void FormDVSWizardWarnings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // With an error list the only visible button is Close, whose result is Cancel. Ticking
            // the checkbox turns that into OK so the caller can go on despite the errors. In
            // warning mode the checkbox is hidden, and the button's own result stands.
            if (this.mCheckboxContinue.Checked == true 
                && this.mDialogType == DialogType.Error)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.        
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the components made by InitializeComponent. They are disposed only
            // on an explicit dispose, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, places the list and the continue panel inside the errors panel, and
        /// hooks up the Shown, FormClosed and Resize handlers. It sets AutoSizeLastCol to false,
        /// which the constructor overrides. It also makes mButtonCancel both the accept and the
        /// cancel button, so Enter and Escape both close the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDVSWizardWarnings));
            this.mListWarnings = new EvteTo.CustomControls.ListViewEx();
            this.mColumnHeaderHost = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColumnHeaderMessage = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mButtonOK = new System.Windows.Forms.Button();
            this.mPicMainWarning = new System.Windows.Forms.PictureBox();
            this.mLabelWarningMessage = new System.Windows.Forms.Label();
            this.mCheckboxContinue = new System.Windows.Forms.CheckBox();
            this.mPanelErrors = new System.Windows.Forms.Panel();
            this.mPanelContinue = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.mPicMainWarning)).BeginInit();
            this.mPanelErrors.SuspendLayout();
            this.mPanelContinue.SuspendLayout();
            this.SuspendLayout();
            // 
            // mListWarnings
            // 
            this.mListWarnings.AllowColumnReorder = true;
            this.mListWarnings.AlwaysFireBeforeAfterSelectEvent = false;
            this.mListWarnings.AntiAliasedText = false;
            this.mListWarnings.ApplyMultiSelectionChanges = false;
            this.mListWarnings.AutoResizeVertical = false;
            this.mListWarnings.AutoSizeColumn = false;
            this.mListWarnings.AutoSizeLastCol = false;
            this.mListWarnings.BackColor = System.Drawing.Color.White;
            this.mListWarnings.CacheFilteredItems = false;
            this.mListWarnings.CanSelectColumn = true;
            this.mListWarnings.CanSelectSubItem = true;
            this.mListWarnings.CanShowHeaderContextMenu = true;
            this.mListWarnings.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListWarnings.CenterDraw = true;
            this.mListWarnings.ChangeSelectionOnRightClick = true;
            this.mListWarnings.CollapseExpandColumn = null;
            this.mListWarnings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderHost,
            this.mColumnHeaderMessage});
            this.mListWarnings.ColumnsEx.Add(this.mColumnHeaderHost);
            this.mListWarnings.ColumnsEx.Add(this.mColumnHeaderMessage);
            this.mListWarnings.ComboBoxAutoSuggest = false;
            this.mListWarnings.DefaultFilterColumns = null;
            this.mListWarnings.DefaultImageColumn = 0;
            this.mListWarnings.DefaultImageColumnIndex = -1;
            this.mListWarnings.DefaultInlineEditColumnIndex = -1;
            this.mListWarnings.DefaultShowFiltering = false;
            this.mListWarnings.DesignProp = true;
            this.mListWarnings.DisplayMessage = "";
            resources.ApplyResources(this.mListWarnings, "mListWarnings");
            this.mListWarnings.DoubleBuffer = true;
            this.mListWarnings.DrawGrid = false;
            this.mListWarnings.EnableClipboardCopying = true;
            this.mListWarnings.EnableContextMenu = true;
            this.mListWarnings.EnableDelete = false;
            this.mListWarnings.EnableDrag = true;
            this.mListWarnings.EnableRename = true;
            this.mListWarnings.EnableSetRedraw = true;
            this.mListWarnings.EnableShowInView = false;
            this.mListWarnings.EnableShowInViewColor = false;
            this.mListWarnings.EnableSubitemSelection = false;
            this.mListWarnings.EndDrag = false;
            this.mListWarnings.EndTrack = true;
            this.mListWarnings.EscapeEdit = false;
            this.mListWarnings.FullRowSelect = true;
            this.mListWarnings.HasEmbeddedControls = false;
            this.mListWarnings.HasFilterControl = false;
            this.mListWarnings.HeaderColumnsWidthProp = "";
            this.mListWarnings.HeaderControlHeight = 17;
            this.mListWarnings.HeaderControlIntegral = 1;
            this.mListWarnings.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
            this.mListWarnings.InitialExpandState = true;
            this.mListWarnings.InsertItems = false;
            this.mListWarnings.IntegralHeight = false;
            this.mListWarnings.ItemHeight = 17;
            this.mListWarnings.Loading = false;
            this.mListWarnings.MatrixView = false;
            this.mListWarnings.MaxLengthInlineEditing = 80;
            this.mListWarnings.Name = "mListWarnings";
            this.mListWarnings.PropagateCheckboxStates = true;
            this.mListWarnings.RemoveSelectionOnClick = true;
            this.mListWarnings.RemovingItems = false;
            this.mListWarnings.SavePropWhenDestroyed = false;
            this.mListWarnings.SavePropWhenModified = true;
            this.mListWarnings.ShowLines = false;
            this.mListWarnings.SortedColumnProp = "";
            this.mListWarnings.SubitemSelectionIndex = -1;
            this.mListWarnings.TopLevelContextMenu = true;
            this.mListWarnings.UseCompatibleStateImageBehavior = false;
            this.mListWarnings.UseDefaultLinkColor = true;
            this.mListWarnings.UseHeaderFont = true;
            this.mListWarnings.UseInitialExpandState = true;
            this.mListWarnings.View = System.Windows.Forms.View.Details;
            this.mListWarnings.Resize += new System.EventHandler(this.mListWarnings_Resize);
            // 
            // mColumnHeaderHost
            // 
            this.mColumnHeaderHost.AllowDuplicateText = true;
            this.mColumnHeaderHost.AntiAliasedText = false;
            this.mColumnHeaderHost.CanCollapseExpand = false;
            this.mColumnHeaderHost.CanDisposeFont = true;
            this.mColumnHeaderHost.CanDrag = true;
            this.mColumnHeaderHost.CanEdit = false;
            this.mColumnHeaderHost.CanEditMultiSelect = false;
            this.mColumnHeaderHost.CanResize = true;
            this.mColumnHeaderHost.CanShowHide = true;
            this.mColumnHeaderHost.CanSort = true;
            this.mColumnHeaderHost.CheckBoxImage = null;
            this.mColumnHeaderHost.CheckBoxImageCount = 5;
            this.mColumnHeaderHost.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnHeaderHost.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderHost.CollapseExpandImage = null;
            this.mColumnHeaderHost.CollapseExpandImageCount = 2;
            this.mColumnHeaderHost.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderHost.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
            this.mColumnHeaderHost.ColumnImage = null;
            this.mColumnHeaderHost.ColumnImageCount = 1;
            this.mColumnHeaderHost.ColumnImageCountEx = 1;
            this.mColumnHeaderHost.ColumnImageEx = null;
            this.mColumnHeaderHost.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
            this.mColumnHeaderHost.Custom = false;
            this.mColumnHeaderHost.Disabled = false;
            this.mColumnHeaderHost.HasCheckBox = false;
            this.mColumnHeaderHost.HasMultiLineText = false;
            this.mColumnHeaderHost.HasRadioButton = false;
            this.mColumnHeaderHost.HdrColumnImageCount = 1;
            this.mColumnHeaderHost.HdrImageIndex = 0;
            this.mColumnHeaderHost.HeaderImage = null;
            this.mColumnHeaderHost.Hidden = false;
            this.mColumnHeaderHost.ImageOffset = 4;
            this.mColumnHeaderHost.IntegralHeight = false;
            this.mColumnHeaderHost.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
            this.mColumnHeaderHost.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderHost.LinkLabel = false;
            this.mColumnHeaderHost.RadioButtonImage = null;
            this.mColumnHeaderHost.RadioButtonImageCount = 6;
            this.mColumnHeaderHost.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderHost.Selected = false;
            this.mColumnHeaderHost.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnHeaderHost.TagEx = null;
            resources.ApplyResources(this.mColumnHeaderHost, "mColumnHeaderHost");
            this.mColumnHeaderHost.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mColumnHeaderHost.TextEx = "";
            this.mColumnHeaderHost.TextWrap = false;
            this.mColumnHeaderHost.ToolTip = null;
            this.mColumnHeaderHost.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderHost.ValidateValue = false;
            this.mColumnHeaderHost.WidthEx = 140;
            // 
            // mColumnHeaderMessage
            // 
            this.mColumnHeaderMessage.AllowDuplicateText = true;
            this.mColumnHeaderMessage.AntiAliasedText = false;
            this.mColumnHeaderMessage.CanCollapseExpand = false;
            this.mColumnHeaderMessage.CanDisposeFont = true;
            this.mColumnHeaderMessage.CanDrag = true;
            this.mColumnHeaderMessage.CanEdit = false;
            this.mColumnHeaderMessage.CanEditMultiSelect = false;
            this.mColumnHeaderMessage.CanResize = true;
            this.mColumnHeaderMessage.CanShowHide = true;
            this.mColumnHeaderMessage.CanSort = true;
            this.mColumnHeaderMessage.CheckBoxImage = null;
            this.mColumnHeaderMessage.CheckBoxImageCount = 5;
            this.mColumnHeaderMessage.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnHeaderMessage.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderMessage.CollapseExpandImage = null;
            this.mColumnHeaderMessage.CollapseExpandImageCount = 2;
            this.mColumnHeaderMessage.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderMessage.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
            this.mColumnHeaderMessage.ColumnImage = null;
            this.mColumnHeaderMessage.ColumnImageCount = 1;
            this.mColumnHeaderMessage.ColumnImageCountEx = 1;
            this.mColumnHeaderMessage.ColumnImageEx = null;
            this.mColumnHeaderMessage.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Left;
            this.mColumnHeaderMessage.Custom = false;
            this.mColumnHeaderMessage.Disabled = false;
            this.mColumnHeaderMessage.HasCheckBox = false;
            this.mColumnHeaderMessage.HasMultiLineText = true;
            this.mColumnHeaderMessage.HasRadioButton = false;
            this.mColumnHeaderMessage.HdrColumnImageCount = 1;
            this.mColumnHeaderMessage.HdrImageIndex = 0;
            this.mColumnHeaderMessage.HeaderImage = null;
            this.mColumnHeaderMessage.Hidden = false;
            this.mColumnHeaderMessage.ImageOffset = 4;
            this.mColumnHeaderMessage.IntegralHeight = false;
            this.mColumnHeaderMessage.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
            this.mColumnHeaderMessage.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderMessage.LinkLabel = false;
            this.mColumnHeaderMessage.RadioButtonImage = null;
            this.mColumnHeaderMessage.RadioButtonImageCount = 6;
            this.mColumnHeaderMessage.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderMessage.Selected = false;
            this.mColumnHeaderMessage.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnHeaderMessage.TagEx = null;
            resources.ApplyResources(this.mColumnHeaderMessage, "mColumnHeaderMessage");
            this.mColumnHeaderMessage.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mColumnHeaderMessage.TextEx = "";
            this.mColumnHeaderMessage.TextWrap = true;
            this.mColumnHeaderMessage.ToolTip = null;
            this.mColumnHeaderMessage.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderMessage.ValidateValue = false;
            this.mColumnHeaderMessage.WidthEx = 450;
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.UseVisualStyleBackColor = true;
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.UseVisualStyleBackColor = true;
            // 
            // mPicMainWarning
            // 
            resources.ApplyResources(this.mPicMainWarning, "mPicMainWarning");
            this.mPicMainWarning.Name = "mPicMainWarning";
            this.mPicMainWarning.TabStop = false;
            // 
            // mLabelWarningMessage
            // 
            resources.ApplyResources(this.mLabelWarningMessage, "mLabelWarningMessage");
            this.mLabelWarningMessage.AutoEllipsis = true;
            this.mLabelWarningMessage.Name = "mLabelWarningMessage";
            // 
            // mCheckboxContinue
            // 
            resources.ApplyResources(this.mCheckboxContinue, "mCheckboxContinue");
            this.mCheckboxContinue.Name = "mCheckboxContinue";
            this.mCheckboxContinue.UseVisualStyleBackColor = true;
            // 
            // mPanelErrors
            // 
            resources.ApplyResources(this.mPanelErrors, "mPanelErrors");
            this.mPanelErrors.Controls.Add(this.mListWarnings);
            this.mPanelErrors.Controls.Add(this.mPanelContinue);
            this.mPanelErrors.Name = "mPanelErrors";
            // 
            // mPanelContinue
            // 
            this.mPanelContinue.Controls.Add(this.mCheckboxContinue);
            resources.ApplyResources(this.mPanelContinue, "mPanelContinue");
            this.mPanelContinue.Name = "mPanelContinue";
            // 
            // FormDVSWizardWarnings
            // 
            this.AcceptButton = this.mButtonCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mPanelErrors);
            this.Controls.Add(this.mLabelWarningMessage);
            this.Controls.Add(this.mPicMainWarning);
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.mButtonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDVSWizardWarnings";
            this.Shown += new System.EventHandler(this.FormDVSWizardWarnings_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDVSWizardWarnings_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.mPicMainWarning)).EndInit();
            this.mPanelErrors.ResumeLayout(false);
            this.mPanelContinue.ResumeLayout(false);
            this.mPanelContinue.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for the components created in InitializeComponent, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds one row per message, in the order set by SortMessages, with each row tagged with
        /// its Message.
        /// </summary>
        private EvteTo.CustomControls.ListViewEx mListWarnings;
        private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderHost;
        private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderMessage;
        private System.Windows.Forms.Button mButtonCancel;
        private System.Windows.Forms.Button mButtonOK;
        private System.Windows.Forms.PictureBox mPicMainWarning;
        private System.Windows.Forms.Label mLabelWarningMessage;
        /// <summary>
        /// Only visible in error mode, where its state is read in FormClosed. It is unchecked on
        /// every show.
        /// </summary>
        private System.Windows.Forms.CheckBox mCheckboxContinue;
        private System.Windows.Forms.Panel mPanelErrors;
        /// <summary>
        /// Shown only in error mode. It sits inside mPanelErrors together with the list.
        /// </summary>
        private System.Windows.Forms.Panel mPanelContinue;
    }
}
