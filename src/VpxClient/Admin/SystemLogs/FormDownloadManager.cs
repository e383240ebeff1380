/*
 * Shows a list of download items with a status and a details column for each, and hands the
 * downloads to a BackgroundDownloadManager, which reports back through the callbacks of this form.
 * The form's own items come from Attach and extra items from AddExternalItem. Rows are built once
 * in OnLoad, so both calls must come before the form loads. StartDownloadThread starts the first
 * batch after that. Callbacks from the download thread are sent to the UI thread with a
 * synchronous Invoke. A shared pending count decides when Close and Retry unlock. Certificate
 * problems are either accepted at once or put to the user in a FormCertificateProblem dialog.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using EvteTo.CustomControls;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;


using VpxResource = VpxClient.Common.Localization.Resource;
using VpxHelper = VpxClientCommon.Util.VmHelp;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net;
using System.Windows.Forms;
#endregion

namespace VpxClient.Admin.SystemLogs
{
    /// <summary>
    /// Serves as the foreground side of the download process. It owns the rows and the buttons,
    /// while the background manager it creates runs the transfers and calls back into the interface
    /// methods here.
    /// </summary>
    internal class FormDownloadManager : Form, IForegroundDownloadManager
    {
        #region Nested Types

        #region Delegate Declarations

        /// <summary>
        /// Delegate types matching the callbacks, so Invoke can marshal each one to the UI thread
        /// with its arguments.
        /// </summary>
        private delegate bool DelegateCheckValidationResult(IDownloadItem downloadItem, ServicePoint servicePoint, X509Certificate x509Certificate, WebRequest webRequest, int problem);
        private delegate void DelegateOnDownloadException(IDownloadItem item, Exception ex);
        private delegate bool DelegateQueryIgnoreError();
        private delegate void DownloadItemDelegate(IDownloadItem downloadItem);
        private delegate bool DelegateRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
        #endregion
        #endregion

        #region Fields

        /// <summary>
        /// Subitem indices follow the column order: host, status, error.
        /// </summary>
        private static readonly int SUBITEM_STATUS = 1;
        private static readonly int SUBITEM_DETAILS = 2;
        /// <summary>
        /// When this flag or mIgnoreAll is true, both certificate callbacks return true at once and
        /// no dialog is shown.
        /// </summary>
        private readonly bool mAutoIgnore;
        private readonly bool mIgnoreAll;
        /// <summary>
        /// Resource key for the text shown for Verified items, used both in the details column and
        /// in the error label of the details box.
        /// </summary>
        private static readonly string TEXT_MISSED_BUNDLE = "Admin.FormDownloadManager.LogBundle";
        /// <summary>
        /// The form's own items, which are the only ones StartDownloadThread and RetryDownload ever
        /// pass on for download. Attach replaces the whole list.
        /// </summary>
        private ArrayList mDownloadItems = new ArrayList();
        /// <summary>
        /// Count of downloads still expected to end. Attach and AddExternalItem add to it,
        /// OnDownloadEnd and Verified items in OnItemsAvailableForDownload take from it, and the
        /// Close and Retry buttons unlock only when it reaches exactly zero.
        /// </summary>
        private int mNumItemsToBeDownloaded;
        /// <summary>
        /// Created in the constructor with this form as its callback target, and detached when the
        /// Close button is pressed.
        /// </summary>
        private BackgroundDownloadManager mBackgroundDownloadManager;
        private ColumnHeaderEx mColumnHeaderExHost;
        private ColumnHeaderEx mColumnHeaderExStatus;
        private EvteTo.CustomControls.ListViewEx mListViewEx;
        private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExError;
        private Button mButtonRetry;
        private Label mLabelError;
        private Label mLabelFolder;
        private Label mLabelFile;
        private EvteTo.CustomControls.PanelEx mPanelExTop;
        private GroupBox mGroupBoxDetails;
        private Label mLabelFolderTitle;
        private Label mLabelErrorTitle;
        private Label mLabelFileTitle;
        private Button mButtonClose;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Items that are listed after the form's own rows and counted as pending. This form never
        /// starts or retries them, so their end must be reported through OnDownloadEnd by another
        /// caller.
        /// </summary>
        private ArrayList mExternalItems = new ArrayList();
        private Button mHelpButton;
        #endregion // Fields
        #region Constructors

        /// <summary>
        /// The designer layout and display settings are applied first, so the controls exist before
        /// any callback can reach them.
        /// </summary>
        public FormDownloadManager()
        {
            InitializeComponent();
            DialogsDisplayParams.SetDialogDisplayParams(this);
            // The background manager reports begin, end, errors and certificate questions back
            // through this form.
            mBackgroundDownloadManager = new BackgroundDownloadManager(this);
        }
        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// For example, AddExternalItem called twice and then Attach with 3 items gives a pending
        /// count of 5. Calling Attach twice counts both lists, but only the second list is kept.
        /// </summary>
        public void Attach(ICollection downloadItems)
        {
            // Replaces the list but adds to the count, so external items counted earlier still
            // hold back the buttons.
            mDownloadItems = new ArrayList(downloadItems);
            mNumItemsToBeDownloaded += mDownloadItems.Count;
        }

        /// <summary>
        /// In design mode this returns before the buttons and rows are touched, so the designer
        /// shows the bare layout.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
            {
                return;
            }
            // Both buttons stay disabled until the pending count reaches zero.
            mButtonClose.Enabled = false;
            mButtonRetry.Enabled = false;
            PopulateListViewEx();
        }

        /// <summary>
        /// Call after the form has loaded, because the callbacks update rows that OnLoad creates.
        /// The batch holds every attached item whose status is neither Waiting nor Verified,
        /// whatever its other status is.
        /// </summary>
        public void StartDownloadThread()
        {
            ArrayList verifiedItems = new ArrayList();
            foreach (IDownloadItem item in mDownloadItems)
            {
                // Waiting and Verified items are left out of this first batch.
                if (item.DownloadStatus != EnumDownloadStatus.Waiting && item.DownloadStatus != EnumDownloadStatus.Verified)
                {
                    verifiedItems.Add(item);
                }
            }
            DownloadItems(verifiedItems);
        }


        /// <summary>
        /// Shared by the first start, OnItemsAvailableForDownload and RetryDownload, so an empty
        /// batch is harmless from any of them.
        /// </summary>
        private void DownloadItems(ArrayList downloadItems)
        {
            // An empty list starts no download thread.
            if (downloadItems.Count > 0)
            {
                mBackgroundDownloadManager.StartDownloadThread(downloadItems);
            }
        }
        /// <summary>
        /// Clearing first means a second call rebuilds the rows instead of adding duplicates.
        /// </summary>
        private void PopulateListViewEx()
        {
            mListViewEx.RemoveItems(false);

            // External items are listed only when mDownloadItems is not null, and always after the
            // form's own items.
            if (mDownloadItems != null)
            {
                // BeginUpdate and EndUpdate hold off redrawing while each row is added.
                mListViewEx.BeginUpdate();
                foreach (IDownloadItem downloadItem in mDownloadItems)
                {
                    CreateListViewItem(downloadItem);
                }
                foreach (IDownloadItem downloadItem in mExternalItems)
                {
                    CreateListViewItem(downloadItem);
                }
                mListViewEx.EndUpdate();
            }
        }

        /// <summary>
        /// Builds one row in column order: source name, then status, then details.
        /// </summary>
        private void CreateListViewItem(IDownloadItem downloadItem)
        {
            ListViewItem item = mListViewEx.AddItem(downloadItem.SourceName, -1);
            // Two empty subitems make SUBITEM_STATUS and SUBITEM_DETAILS valid indices before the
            // updates below write to them.
            item.SubItems.Add(string.Empty);
            item.SubItems.Add(string.Empty);
            // The tag must be set before the updates, because LookupListViewItem finds rows by
            // this tag.
            mListViewEx.SetItemTag(item, downloadItem);
            mListViewEx.Items.Add(item);
            UpdateStatusDisplay(downloadItem);
            UpdateDetailsDisplay(downloadItem);
        }

        /// <summary>
        /// Counts the item as pending at once, so the buttons stay locked until its end is
        /// reported.
        /// </summary>
        public void AddExternalItem(IDownloadItem downloadItem)
        {
            mExternalItems.Add(downloadItem);
            mNumItemsToBeDownloaded++;
        }

        /// <summary>
        /// Only the designer container is disposed here. The background manager is detached by the
        /// Close button, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Statuses other than Verified and Waiting leave the column empty unless the item carries
        /// an exception. For example, a Failed item with no exception shows an empty details cell.
        /// </summary>
        private void UpdateDetailsDisplay(IDownloadItem downloadItem)
        {
            if (downloadItem == null)
            {
                return;
            }

            ListViewItem item = LookupListViewItem(downloadItem);
            if (item == null)
            {
                return;
            }

            // Cleared first so an older message does not stay. An exception message wins over any
            // status text.
            item.SubItems[SUBITEM_DETAILS].Text = string.Empty;
            if (downloadItem.Exception != null)
            {
                item.SubItems[SUBITEM_DETAILS].Text = downloadItem.Exception.Message;
            }
            else if (downloadItem.DownloadStatus == EnumDownloadStatus.Verified)
            {
                item.SubItems[SUBITEM_DETAILS].Text = Resource.GetString(TEXT_MISSED_BUNDLE);
                return;
            }
            else if (downloadItem.DownloadStatus == EnumDownloadStatus.Waiting)
            {
                item.SubItems[SUBITEM_DETAILS].Text = Resource.GetString("Admin.FormDownloadManager.Waiting.Details");
            }
        }

        /// <summary>
        /// Used by every callback. An item without a row, such as one attached after load, changes
        /// nothing.
        /// </summary>
        private void UpdateStatusDisplay(IDownloadItem downloadItem)
        {
            if (downloadItem == null)
            {
                return;
            }

            ListViewItem item = LookupListViewItem(downloadItem);
            if (item == null)
            {
                return;
            }

            UpdateStatusDisplay(downloadItem, item);
        }

        /// <summary>
        /// Needs a row that already has its status subitem, as CreateListViewItem provides.
        /// </summary>
        private void UpdateStatusDisplay(IDownloadItem downloadItem, ListViewItem item)
        {
            string status = GetStatusDescription(downloadItem.DownloadStatus);
            item.SubItems[SUBITEM_STATUS].Text = status;
        }


        /// <summary>
        /// Selects the row of the item that is starting, and then refreshes both of its columns.
        /// </summary>
        public void OnDownloadBegin(IDownloadItem downloadItem)
        {
            // Callbacks can arrive on the download thread. Control updates must run on the UI
            // thread, so the call is sent back to this method there.
            if (InvokeRequired)
            {
                InvokeOnDownloadBegin(downloadItem);
                return;
            }

            mListViewEx.SelectItem(downloadItem);
            UpdateStatusDisplay(downloadItem);
            UpdateDetailsDisplay(downloadItem);
        }

        /// <summary>
        /// Invoke is synchronous, so the download thread waits until the UI thread has run the
        /// update.
        /// </summary>
        private void InvokeOnDownloadBegin(IDownloadItem downloadItem)
        {
            object[] args = new object[] { downloadItem };
            Invoke(new DownloadItemDelegate(OnDownloadBegin), args);
        }

        /// <summary>
        /// Has no InvokeRequired check of its own, so it must be called on the UI thread, because
        /// it updates rows and buttons directly. Every available item gets its row refreshed,
        /// including the Verified ones that are not downloaded.
        /// </summary>
        public void OnItemsAvailableForDownload(ArrayList availableItems)
        {
            ArrayList verifiedItems = new ArrayList();
            foreach (IDownloadItem item in availableItems)
            {
                if (item.DownloadStatus != EnumDownloadStatus.Verified)
                {
                    verifiedItems.Add(item);
                }
                UpdateStatusDisplay(item);
                UpdateDetailsDisplay(item);
            }
            // Verified items are not downloaded here, so their count comes off the total at once.
            // For example, 5 available with 2 Verified lowers the count by 2 and starts 3.
            int itemsToBeExcluded = availableItems.Count - verifiedItems.Count;
            mNumItemsToBeDownloaded -= itemsToBeExcluded;
            // Checked before starting the rest, so when every available item was Verified and
            // nothing else is pending, the buttons unlock.
            if (mNumItemsToBeDownloaded == 0)
            {
                mButtonClose.Enabled = true;
                mButtonRetry.Enabled = true;
            }
            // Runs after the unlock check, so a batch that does start relocks nothing. The buttons
            // stay enabled if the count was already zero.
            DownloadItems(verifiedItems);
        }

        /// <summary>
        /// Marshaled like OnDownloadBegin, so the count is changed only on the UI thread and the
        /// decrements are not interleaved.
        /// </summary>
        public void OnDownloadEnd(IDownloadItem downloadItem)
        {
            if (InvokeRequired)
            {
                InvokeOnDownloadEnd(downloadItem);
                return;
            }
            // A null item changes nothing, and the count is not lowered.
            if (downloadItem != null)
            {
                UpdateStatusDisplay(downloadItem);
                UpdateDetailsDisplay(downloadItem);
                // For example, with 3 pending, three end callbacks take the count through 2 and 1
                // to 0, and only the third one enables the buttons.
                mNumItemsToBeDownloaded--;
                if (mNumItemsToBeDownloaded == 0)
                {
                    mButtonClose.Enabled = true;
                    mButtonRetry.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Blocks the download thread until the count and the row are updated.
        /// </summary>
        private void InvokeOnDownloadEnd(IDownloadItem downloadItem)
        {
            object[] args = new object[] { downloadItem };
            Invoke(new DownloadItemDelegate(OnDownloadEnd), args);
        }

        /// <summary>
        /// Matches by reference on the row tag. Returns null for an item that has no row, and the
        /// update methods then do nothing.
        /// </summary>
        private ListViewItem LookupListViewItem(IDownloadItem downloadItem)
        {
            foreach (ListViewItem item in mListViewEx.Items)
            {
                object o = mListViewEx.GetItemTag(item);
                if (o == downloadItem)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs on the UI thread; calls from the download thread are sent here through Invoke,
        /// which blocks that thread until the user answers, so the answer can be returned as the
        /// validation result. True means the certificate problem is ignored and the download goes
        /// on; only OK in the problem dialog gives true.
        /// </summary>
        public bool OnCheckValidationResult(IDownloadItem downloadItem, ServicePoint servicePoint, X509Certificate x509Certificate, WebRequest webRequest, int problem)
        {
            if (InvokeRequired)
            {
                return InvokeOnCheckValidationResult(downloadItem, servicePoint, x509Certificate, webRequest, problem);
            }
            // These flags are checked before any dialog is built, so an accepted problem costs no
            // user interaction.
            if (mAutoIgnore || mIgnoreAll)
            {
                return true;
            }
            bool ignore;
            // The dialog is modal to this form, and the result is read before the using block
            // disposes it.
            using (FormCertificateProblem form = new FormCertificateProblem(downloadItem, servicePoint, x509Certificate, webRequest, problem))
            {
                form.ShowDialog(this);
                ignore = (DialogResult.OK == form.DialogResult);
            }
            return ignore;
        }

        /// <summary>
        /// Invoke returns the handler's bool boxed as an object, and the cast unboxes it.
        /// </summary>
        private bool InvokeOnCheckValidationResult(IDownloadItem downloadItem, ServicePoint servicePoint, X509Certificate x509Certificate, WebRequest webRequest, int problem)
        {
            object[] args = new object[] { downloadItem, servicePoint, x509Certificate, webRequest, problem };
            return (bool)Invoke(new DelegateCheckValidationResult(OnCheckValidationResult), args);
        }

        /// <summary>
        /// Refreshes the row from the item's own Exception property, not from ex, so the text shown
        /// is whatever the item holds. It does not lower the pending count, which still waits for
        /// OnDownloadEnd.
        /// </summary>
        public void OnDownloadException(IDownloadItem downloadItem, Exception ex)
        {
            if (InvokeRequired)
            {
                InvokeOnDownloadException(downloadItem, ex);
                return;
            }
            UpdateStatusDisplay(downloadItem);
            UpdateDetailsDisplay(downloadItem);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Waiting shows the same text as Pending. Any value not listed returns an empty string.
        /// </summary>
        private string GetStatusDescription(EnumDownloadStatus status)
        {
            // Maps each status to a localized resource string for the status column.
            string statusString = string.Empty;
            switch (status)
            {
                case EnumDownloadStatus.Complete:
                    statusString = Resource.GetString("Admin.FormDownloadManager.Complete");
                    break;
                case EnumDownloadStatus.Failed:
                    statusString = Resource.GetString("Admin.FormDownloadManager.Failed");
                    break;
                case EnumDownloadStatus.Pending:
                    statusString = Resource.GetString("Admin.FormDownloadManager.Pending");
                    break;
                case EnumDownloadStatus.Progress:
                    statusString = Resource.GetString("Admin.FormDownloadManager.Progress");
                    break;
                case EnumDownloadStatus.Started:
                    statusString = Resource.GetString("Admin.FormDownloadManager.Started");
                    break;
                case EnumDownloadStatus.Timeout:
                    statusString = Resource.GetString("Admin.FormDownloadManager.Timeout");
                    break;
                case EnumDownloadStatus.Missing:
                    statusString = Resource.GetString("Admin.FormDownloadManager.Missing");
                    break;
                case EnumDownloadStatus.Waiting:
                    statusString = Resource.GetString("Admin.FormDownloadManager.Pending");
                    break;
                default:
                    // An unmapped status asserts in debug checks and still returns the empty
                    // string, so the row shows a blank status.
                    VpxDebug.Assert(false, "Missed EnumDownloadStatus value");
                    break;
            }
            return statusString;
        }

        /// <summary>
        /// Invoke waits for the UI update before the download thread goes on.
        /// </summary>
        private void InvokeOnDownloadException(IDownloadItem item, Exception exception)
        {
            object[] args = new object[] { item, exception };
            Invoke(new DelegateOnDownloadException(OnDownloadException), args);
        }

        /// <summary>
        /// Sets up the layout from designer code. The three columns are added as host, status and
        /// error, which is the order the subitem indices rely on. Retry is the accept button and
        /// Close is the cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownloadManager));
            this.mListViewEx = new EvteTo.CustomControls.ListViewEx();
            this.mColumnHeaderExHost = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColumnHeaderExStatus = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColumnHeaderExError = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mButtonClose = new System.Windows.Forms.Button();
            this.mButtonRetry = new System.Windows.Forms.Button();
            this.mPanelExTop = new EvteTo.CustomControls.PanelEx();
            this.mGroupBoxDetails = new System.Windows.Forms.GroupBox();
            this.mLabelFolder = new System.Windows.Forms.Label();
            this.mLabelFolderTitle = new System.Windows.Forms.Label();
            this.mLabelErrorTitle = new System.Windows.Forms.Label();
            this.mLabelFileTitle = new System.Windows.Forms.Label();
            this.mLabelError = new System.Windows.Forms.Label();
            this.mLabelFile = new System.Windows.Forms.Label();
            this.mHelpButton = new System.Windows.Forms.Button();
            this.mPanelExTop.SuspendLayout();
            this.mGroupBoxDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // mListViewEx
            // 
            resources.ApplyResources(this.mListViewEx, "mListViewEx");
            this.mListViewEx.AntiAliasedText = false;
            this.mListViewEx.ApplyMultiSelectionChanges = false;
            this.mListViewEx.AutoResizeVertical = false;
            this.mListViewEx.AutoSizeColumn = false;
            this.mListViewEx.AutoSizeLastCol = false;
            this.mListViewEx.CacheFilteredItems = false;
            this.mListViewEx.CanShowHeaderContextMenu = true;
            this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListViewEx.CenterDraw = true;
            this.mListViewEx.ChangeSelectionOnRightClick = true;
            this.mListViewEx.CollapseExpandColumn = null;
            this.mListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderExHost,
            this.mColumnHeaderExStatus,
            this.mColumnHeaderExError});
            this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExHost);
            this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExStatus);
            this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExError);
            this.mListViewEx.ComboBoxAutoSuggest = false;
            this.mListViewEx.DefaultFilterColumns = null;
            this.mListViewEx.DefaultImageColumn = 0;
            this.mListViewEx.DefaultImageColumnIndex = -1;
            this.mListViewEx.DefaultInlineEditColumnIndex = -1;
            this.mListViewEx.DefaultShowFiltering = false;
            this.mListViewEx.DesignProp = true;
            this.mListViewEx.DisplayMessage = "";
            this.mListViewEx.DoubleBuffer = true;
            this.mListViewEx.DrawGrid = false;
            this.mListViewEx.EnableContextMenu = true;
            this.mListViewEx.EnableDelete = false;
            this.mListViewEx.EnableDrag = true;
            this.mListViewEx.EnableRename = true;
            this.mListViewEx.EnableSetRedraw = true;
            this.mListViewEx.EnableShowInView = false;
            this.mListViewEx.EnableShowInViewColor = false;
            this.mListViewEx.EnableSubitemSelection = false;
            this.mListViewEx.EndDrag = false;
            this.mListViewEx.EndTrack = false;
            this.mListViewEx.EscapeEdit = false;
            this.mListViewEx.FullRowSelect = true;
            this.mListViewEx.HasEmbeddedControls = false;
            this.mListViewEx.HasFilterControl = false;
            this.mListViewEx.HeaderColumnsWidthProp = "";
            this.mListViewEx.HeaderControlHeight = 17;
            this.mListViewEx.HeaderControlIntegral = 1;
            this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mListViewEx.InitialExpandState = true;
            this.mListViewEx.InsertItems = false;
            this.mListViewEx.IntegralHeight = false;
            this.mListViewEx.ItemHeight = 17;
            this.mListViewEx.Loading = false;
            this.mListViewEx.MatrixView = false;
            this.mListViewEx.MaxLengthInlineEditing = 80;
            this.mListViewEx.MultiSelect = false;
            this.mListViewEx.Name = "mListViewEx";
            this.mListViewEx.PropagateCheckboxStates = true;
            this.mListViewEx.RemoveSelectionOnClick = true;
            this.mListViewEx.RemovingItems = false;
            this.mListViewEx.SavePropWhenDestroyed = false;
            this.mListViewEx.SavePropWhenModified = true;
            this.mListViewEx.ShowLines = false;
            this.mListViewEx.SortedColumnProp = "";
            this.mListViewEx.SubitemSelectionIndex = -1;
            this.mListViewEx.TopLevelContextMenu = true;
            this.mListViewEx.UseCompatibleStateImageBehavior = false;
            this.mListViewEx.UseHeaderFont = true;
            this.mListViewEx.UseInitialExpandState = true;
            this.mListViewEx.View = System.Windows.Forms.View.Details;
            this.mListViewEx.SelectedIndexChanged += new System.EventHandler(this.mListViewEx_SelectedIndexChanged);
            // 
            // mColumnHeaderExHost
            // 
            this.mColumnHeaderExHost.AllowDuplicateText = true;
            this.mColumnHeaderExHost.AntiAliasedText = false;
            this.mColumnHeaderExHost.CanCollapseExpand = false;
            this.mColumnHeaderExHost.CanDrag = true;
            this.mColumnHeaderExHost.CanEdit = false;
            this.mColumnHeaderExHost.CanEditMultiSelect = false;
            this.mColumnHeaderExHost.CanResize = true;
            this.mColumnHeaderExHost.CanSort = true;
            this.mColumnHeaderExHost.CheckBoxImage = null;
            this.mColumnHeaderExHost.CheckBoxImageCount = 5;
            this.mColumnHeaderExHost.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnHeaderExHost.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExHost.CollapseExpandImage = null;
            this.mColumnHeaderExHost.CollapseExpandImageCount = 2;
            this.mColumnHeaderExHost.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExHost.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mColumnHeaderExHost.ColumnImage = null;
            this.mColumnHeaderExHost.ColumnImageCount = 1;
            this.mColumnHeaderExHost.ColumnImageCountEx = 1;
            this.mColumnHeaderExHost.ColumnImageEx = null;
            this.mColumnHeaderExHost.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
            this.mColumnHeaderExHost.Custom = false;
            this.mColumnHeaderExHost.Disabled = false;
            this.mColumnHeaderExHost.HasCheckBox = false;
            this.mColumnHeaderExHost.HasMultiLineText = false;
            this.mColumnHeaderExHost.HasRadioButton = false;
            this.mColumnHeaderExHost.HdrColumnImageCount = 1;
            this.mColumnHeaderExHost.HdrImageIndex = 0;
            this.mColumnHeaderExHost.HeaderImage = null;
            this.mColumnHeaderExHost.Hidden = false;
            this.mColumnHeaderExHost.ImageOffset = 4;
            this.mColumnHeaderExHost.IntegralHeight = false;
            this.mColumnHeaderExHost.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.mColumnHeaderExHost.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderExHost.LinkLabel = false;
            this.mColumnHeaderExHost.RadioButtonImage = null;
            this.mColumnHeaderExHost.RadioButtonImageCount = 4;
            this.mColumnHeaderExHost.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExHost.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnHeaderExHost.TagEx = null;
            resources.ApplyResources(this.mColumnHeaderExHost, "mColumnHeaderExHost");
            this.mColumnHeaderExHost.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
            this.mColumnHeaderExHost.TextEx = "";
            this.mColumnHeaderExHost.TextWrap = false;
            this.mColumnHeaderExHost.ToolTip = null;
            this.mColumnHeaderExHost.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExHost.ValidateValue = false;
            this.mColumnHeaderExHost.WidthEx = 214;
            // 
            // mColumnHeaderExStatus
            // 
            this.mColumnHeaderExStatus.AllowDuplicateText = true;
            this.mColumnHeaderExStatus.AntiAliasedText = false;
            this.mColumnHeaderExStatus.CanCollapseExpand = false;
            this.mColumnHeaderExStatus.CanDrag = true;
            this.mColumnHeaderExStatus.CanEdit = false;
            this.mColumnHeaderExStatus.CanEditMultiSelect = false;
            this.mColumnHeaderExStatus.CanResize = true;
            this.mColumnHeaderExStatus.CanSort = true;
            this.mColumnHeaderExStatus.CheckBoxImage = null;
            this.mColumnHeaderExStatus.CheckBoxImageCount = 5;
            this.mColumnHeaderExStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnHeaderExStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExStatus.CollapseExpandImage = null;
            this.mColumnHeaderExStatus.CollapseExpandImageCount = 2;
            this.mColumnHeaderExStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mColumnHeaderExStatus.ColumnImage = null;
            this.mColumnHeaderExStatus.ColumnImageCount = 1;
            this.mColumnHeaderExStatus.ColumnImageCountEx = 1;
            this.mColumnHeaderExStatus.ColumnImageEx = null;
            this.mColumnHeaderExStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
            this.mColumnHeaderExStatus.Custom = false;
            this.mColumnHeaderExStatus.Disabled = false;
            this.mColumnHeaderExStatus.HasCheckBox = false;
            this.mColumnHeaderExStatus.HasMultiLineText = false;
            this.mColumnHeaderExStatus.HasRadioButton = false;
            this.mColumnHeaderExStatus.HdrColumnImageCount = 1;
            this.mColumnHeaderExStatus.HdrImageIndex = 0;
            this.mColumnHeaderExStatus.HeaderImage = null;
            this.mColumnHeaderExStatus.Hidden = false;
            this.mColumnHeaderExStatus.ImageOffset = 4;
            this.mColumnHeaderExStatus.IntegralHeight = false;
            this.mColumnHeaderExStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.mColumnHeaderExStatus.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderExStatus.LinkLabel = false;
            this.mColumnHeaderExStatus.RadioButtonImage = null;
            this.mColumnHeaderExStatus.RadioButtonImageCount = 4;
            this.mColumnHeaderExStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExStatus.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnHeaderExStatus.TagEx = null;
            resources.ApplyResources(this.mColumnHeaderExStatus, "mColumnHeaderExStatus");
            this.mColumnHeaderExStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
            this.mColumnHeaderExStatus.TextEx = "";
            this.mColumnHeaderExStatus.TextWrap = false;
            this.mColumnHeaderExStatus.ToolTip = null;
            this.mColumnHeaderExStatus.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExStatus.ValidateValue = false;
            this.mColumnHeaderExStatus.WidthEx = 163;
            // 
            // mColumnHeaderExError
            // 
            this.mColumnHeaderExError.AllowDuplicateText = false;
            this.mColumnHeaderExError.AntiAliasedText = false;
            this.mColumnHeaderExError.CanCollapseExpand = false;
            this.mColumnHeaderExError.CanDrag = true;
            this.mColumnHeaderExError.CanEdit = false;
            this.mColumnHeaderExError.CanEditMultiSelect = false;
            this.mColumnHeaderExError.CanResize = true;
            this.mColumnHeaderExError.CanSort = true;
            this.mColumnHeaderExError.CheckBoxImage = null;
            this.mColumnHeaderExError.CheckBoxImageCount = 5;
            this.mColumnHeaderExError.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnHeaderExError.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExError.CollapseExpandImage = null;
            this.mColumnHeaderExError.CollapseExpandImageCount = 2;
            this.mColumnHeaderExError.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExError.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mColumnHeaderExError.ColumnImage = null;
            this.mColumnHeaderExError.ColumnImageCount = 1;
            this.mColumnHeaderExError.ColumnImageCountEx = 1;
            this.mColumnHeaderExError.ColumnImageEx = null;
            this.mColumnHeaderExError.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
            this.mColumnHeaderExError.Custom = false;
            this.mColumnHeaderExError.Disabled = false;
            this.mColumnHeaderExError.HasCheckBox = false;
            this.mColumnHeaderExError.HasMultiLineText = false;
            this.mColumnHeaderExError.HasRadioButton = false;
            this.mColumnHeaderExError.HdrColumnImageCount = 1;
            this.mColumnHeaderExError.HdrImageIndex = 0;
            this.mColumnHeaderExError.HeaderImage = null;
            this.mColumnHeaderExError.Hidden = false;
            this.mColumnHeaderExError.ImageOffset = 4;
            this.mColumnHeaderExError.IntegralHeight = false;
            this.mColumnHeaderExError.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.mColumnHeaderExError.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderExError.LinkLabel = false;
            this.mColumnHeaderExError.RadioButtonImage = null;
            this.mColumnHeaderExError.RadioButtonImageCount = 4;
            this.mColumnHeaderExError.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExError.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnHeaderExError.TagEx = null;
            resources.ApplyResources(this.mColumnHeaderExError, "mColumnHeaderExError");
            this.mColumnHeaderExError.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
            this.mColumnHeaderExError.TextEx = "";
            this.mColumnHeaderExError.TextWrap = false;
            this.mColumnHeaderExError.ToolTip = null;
            this.mColumnHeaderExError.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExError.ValidateValue = false;
            this.mColumnHeaderExError.WidthEx = 507;
            // 
            // mButtonClose
            // 
            resources.ApplyResources(this.mButtonClose, "mButtonClose");
            this.mButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonClose.Name = "mButtonClose";
            this.mButtonClose.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // mButtonRetry
            // 
            resources.ApplyResources(this.mButtonRetry, "mButtonRetry");
            this.mButtonRetry.Name = "mButtonRetry";
            this.mButtonRetry.Click += new System.EventHandler(this.mButtonRetry_Click);
            // 
            // mPanelExTop
            // 
            resources.ApplyResources(this.mPanelExTop, "mPanelExTop");
            this.mPanelExTop.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
            this.mPanelExTop.Controls.Add(this.mListViewEx);
            this.mPanelExTop.Name = "mPanelExTop";
            this.mPanelExTop.Side = System.Windows.Forms.Border3DSide.All;
            // 
            // mGroupBoxDetails
            // 
            resources.ApplyResources(this.mGroupBoxDetails, "mGroupBoxDetails");
            this.mGroupBoxDetails.Controls.Add(this.mLabelFolder);
            this.mGroupBoxDetails.Controls.Add(this.mLabelFolderTitle);
            this.mGroupBoxDetails.Controls.Add(this.mLabelErrorTitle);
            this.mGroupBoxDetails.Controls.Add(this.mLabelFileTitle);
            this.mGroupBoxDetails.Controls.Add(this.mLabelError);
            this.mGroupBoxDetails.Controls.Add(this.mLabelFile);
            this.mGroupBoxDetails.Name = "mGroupBoxDetails";
            this.mGroupBoxDetails.TabStop = false;
            // 
            // mLabelFolder
            // 
            resources.ApplyResources(this.mLabelFolder, "mLabelFolder");
            this.mLabelFolder.AutoEllipsis = true;
            this.mLabelFolder.Name = "mLabelFolder";
            // 
            // mLabelFolderTitle
            // 
            resources.ApplyResources(this.mLabelFolderTitle, "mLabelFolderTitle");
            this.mLabelFolderTitle.Name = "mLabelFolderTitle";
            // 
            // mLabelErrorTitle
            // 
            resources.ApplyResources(this.mLabelErrorTitle, "mLabelErrorTitle");
            this.mLabelErrorTitle.Name = "mLabelErrorTitle";
            // 
            // mLabelFileTitle
            // 
            resources.ApplyResources(this.mLabelFileTitle, "mLabelFileTitle");
            this.mLabelFileTitle.Name = "mLabelFileTitle";
            // 
            // mLabelError
            // 
            resources.ApplyResources(this.mLabelError, "mLabelError");
            this.mLabelError.AutoEllipsis = true;
            this.mLabelError.Name = "mLabelError";
            // 
            // mLabelFile
            // 
            resources.ApplyResources(this.mLabelFile, "mLabelFile");
            this.mLabelFile.AutoEllipsis = true;
            this.mLabelFile.Name = "mLabelFile";
            // 
            // mHelpButton
            // 
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
            // 
            // FormDownloadManager
            // 
            this.AcceptButton = this.mButtonRetry;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.mButtonClose;
            this.Controls.Add(this.mHelpButton);
            this.Controls.Add(this.mButtonRetry);
            this.Controls.Add(this.mButtonClose);
            this.Controls.Add(this.mPanelExTop);
            this.Controls.Add(this.mGroupBoxDetails);
            this.Name = "FormDownloadManager";
            this.mPanelExTop.ResumeLayout(false);
            this.mGroupBoxDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Retry is also the AcceptButton, so Enter starts a retry whenever the button is enabled.
        /// </summary>
        private void mButtonRetry_Click(object sender, EventArgs e)
        {
            RetryDownload();
        }
        /// <summary>
        /// For example, with own items Complete, Failed, Timeout and Waiting, the Failed and
        /// Timeout items are retried and the count becomes 2. Any pending external items are
        /// dropped from the count by this reset.
        /// </summary>
        private void RetryDownload()
        {
            ArrayList downloadItems = new ArrayList();
            if (mDownloadItems != null)
            {
                foreach (IDownloadItem item in mDownloadItems)
                {
                    // Only this form's own items are retried, never external ones, and Complete,
                    // Verified and Waiting items are skipped.
                    if (item.DownloadStatus != EnumDownloadStatus.Complete && item.DownloadStatus != EnumDownloadStatus.Verified && item.DownloadStatus != EnumDownloadStatus.Waiting)
                    {
                        downloadItems.Add(item);
                    }
                }
                if (downloadItems.Count > 0)
                {
                    mButtonRetry.Enabled = false;
                    mButtonClose.Enabled = false;
                    // The count is reset to the retried items only, so the buttons unlock when
                    // these end. With nothing to retry, the buttons stay enabled.
                    mNumItemsToBeDownloaded = downloadItems.Count;
                    DownloadItems(downloadItems);
                }
            }
        }
        /// <summary>
        /// The form is hidden, not closed, so it and its rows stay alive. Activating the owner
        /// gives the focus back to the window that showed this form.
        /// </summary>
        private void mButtonOK_Click(object sender, EventArgs e)
        {
            // The background manager is detached before the form hides. The Close button is also
            // the CancelButton with DialogResult OK, so Escape takes this path too.
            mBackgroundDownloadManager.DetachDownloadManager();
            Hide();
            if (Owner != null) Owner.Activate();
        }
        /// <summary>
        /// Keeps the details box in step with the selected row.
        /// </summary>
        private void mListViewEx_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateItemLabels();
        }
        /// <summary>
        /// Reads the item from the tag of the first selected row. With no selection, all three
        /// labels are cleared.
        /// </summary>
        private void UpdateItemLabels()
        {
            IDownloadItem downloadItem = null;
            if (mListViewEx.SelectedItems.Count > 0)
            {
                ListViewItem item = mListViewEx.SelectedItems[0];
                downloadItem = mListViewEx.GetItemTag(item) as IDownloadItem;
            }
            // Same order as the details column: exception first, then the Verified text. A Waiting
            // item shows no error here.
            if (downloadItem != null)
            {
                mLabelFile.Text = downloadItem.TargetFile;
                mLabelFolder.Text = downloadItem.TargetFolder;
                if (downloadItem.Exception != null)
                {
                    mLabelError.Text = downloadItem.Exception.Message;
                }
                else if (downloadItem.DownloadStatus == EnumDownloadStatus.Verified)
                {
                    mLabelError.Text = Resource.GetString(TEXT_MISSED_BUNDLE);
                }
                else
                {
                    mLabelError.Text = string.Empty;
                }
            }
            else
            {
                mLabelFile.Text = string.Empty;
                mLabelFolder.Text = string.Empty;
                mLabelError.Text = string.Empty;
            }
        }
        /// <summary>
        /// Opens the help topic with the fixed context id, through the VpxHelper alias.
        /// </summary>
        private void mHelpButton_Click(object sender, EventArgs e)
        {
            VpxHelper.ShowHTMLHelp("IDH_LOGBUNDLE_DNLD");
        }

        #endregion

        #endregion

        #region Certificate Validation
        /// <summary>
        /// Same rule as OnCheckValidationResult. True from this callback accepts the server
        /// certificate despite the reported SslPolicyErrors, so it is returned only when a flag
        /// allows it or the user presses OK.
        /// </summary>
        public bool RemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // On the download thread the call is sent to the UI thread, and the user's answer
            // comes back as the result.
            if (InvokeRequired)
            {
                return InvokeRemoteCertificateValidationCallback(sender, certificate, chain, sslPolicyErrors);
            }
            if (mAutoIgnore || mIgnoreAll)
            {
                return true;
            }
            bool ignore;
            // Uses the dialog overload that takes the TLS callback arguments instead of the
            // download item and request.
            using (FormCertificateProblem form = new FormCertificateProblem(sender, certificate, chain, sslPolicyErrors))
            {
                form.ShowDialog(this);
                ignore = (DialogResult.OK == form.DialogResult);
            }
            return ignore;
        }

        /// <summary>
        /// The synchronous Invoke keeps the TLS handshake waiting until the user answers. The boxed
        /// result is then cast back to bool.
        /// </summary>
        private bool InvokeRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            object[] args = new object[]
				                {
					                sender,
					                certificate,
					                chain,
					                sslPolicyErrors
				                };
            var d = new DelegateRemoteCertificateValidationCallback(RemoteCertificateValidationCallback);
            object r = Invoke(d, args);
            return (bool)r;
        }
        #endregion

    }
}
