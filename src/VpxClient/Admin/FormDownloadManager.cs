/*
 * Shows a list of download items, one row each with its source name, status text and error text,
 * and keeps the rows up to date while a BackgroundDownloadManager works through the items. Attach
 * supplies the items, OnLoad builds the rows and disables both buttons, and StartDownloadThread
 * hands the items and this form to a new BackgroundDownloadManager. The public callbacks check
 * InvokeRequired and, when called off the UI thread, re-enter themselves through Control.Invoke
 * with a matching private delegate before touching controls. A call to OnDownloadEnd with a null
 * item re-enables Close and Retry. Certificate problems are settled by a modal dialog unless an
 * ignore flag is set, and Retry restarts with only the items whose status is not Complete.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.Drawing;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

namespace VpxClient.Admin {
	/// <summary>
	/// Each row's tag holds its IDownloadItem, and LookupListViewItem finds a row by comparing that
	/// tag to an item by reference, so the callbacks must pass the same object instances that were
	/// used to build the rows.
	/// </summary>
	internal class FormDownloadManager : System.Windows.Forms.Form, IForegroundDownloadManager {
		/// <summary>
		/// These delegate types match the signatures of the callbacks they wrap, so Control.Invoke
		/// can call those callbacks on the UI thread with an object[] of the same arguments.
		/// </summary>
		private delegate void DownloadItemDelegate (IDownloadItem downloadItem);
		private delegate void DelegateOnDownloadException(IDownloadItem item, Exception ex);
		private delegate bool DelegateCheckValidationResult(IDownloadItem downloadItem, ServicePoint servicePoint, X509Certificate x509Certificate, WebRequest webRequest, int problem);
		private delegate bool DelegateRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
		private delegate bool DelegateQueryIgnoreError();

		/// <summary>
		/// These are subitem indices: 0 is the row's own text (the source name), 1 is status and 2
		/// is error. They line up with the Host, Status, Error column order set in
		/// InitializeComponent.
		/// </summary>
		static readonly int SUBITEM_STATUS = 1;
		static readonly int SUBITEM_ERROR = 2;
		/// <summary>
		/// This resource key gives the error text shown in the error column and the error label
		/// when an item's status is Missing and it has no exception.
		/// </summary>
		static readonly String TEXT_MISSED_BUNDLE = "Admin.FormDownloadManager.LogBundle";
		/// <summary>
		/// When true, both certificate callbacks accept at once without showing a dialog.
		/// </summary>
		readonly Boolean mAutoIgnore;

		/// <summary>
		/// A new instance is created on every start, including each retry, and the Close handler
		/// detaches whichever instance was created last.
		/// </summary>
		BackgroundDownloadManager mBackgroundDownloadManager;

		EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExHost;
		EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExStatus;
		EvteTo.CustomControls.ListViewEx mListViewEx;
		/// <summary>
		/// When true, both certificate callbacks accept at once without showing a dialog.
		/// </summary>
		Boolean mIgnoreAll = false;
		/// <summary>
		/// This list is the set that the next start or retry downloads. Attach replaces it with a
		/// copy of the caller's collection, and RetryDownload replaces it with the subset that
		/// still needs downloading.
		/// </summary>
		ArrayList mDownloadItems = new ArrayList();
		EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExError;
		System.Windows.Forms.Button mButtonRetry;
		System.Windows.Forms.Label mLabelError;
		System.Windows.Forms.Label mLabelFolder;
		System.Windows.Forms.Label mLabelFile;
		EvteTo.CustomControls.PanelEx mPanelExTop;
		System.Windows.Forms.GroupBox mGroupBoxDetails;
		System.Windows.Forms.Label mLabelFolderTitle;
		System.Windows.Forms.Label mLabelErrorTitle;
		System.Windows.Forms.Label mLabelFileTitle;
		System.Windows.Forms.Button mButtonClose;
		System.Windows.Forms.Button mHelpButton;
		System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls first, then applies the shared dialog display settings to the
		/// finished form.
		/// </summary>
		public FormDownloadManager ()	{
			InitializeComponent ();
			DialogsDisplayParams.SetDialogDisplayParams(this);
		}


		/// <summary>
		/// The ArrayList constructor copies the elements, so later changes to the caller's
		/// collection do not reach this form. Call this before the form loads, because OnLoad
		/// builds the rows from this list.
		/// </summary>
		public void Attach(ICollection downloadItems)
		{
			mDownloadItems = new ArrayList(downloadItems);
		}
		/// <summary>
		/// The designer check skips population in design mode. Outside the designer, Close and
		/// Retry stay disabled until OnDownloadEnd is called with a null item.
		/// </summary>
		protected override void OnLoad (EventArgs e) {
			base.OnLoad(e);

			if (DesignMode) {
				return;
			}

			this.mButtonClose.Enabled = false;
			this.mButtonRetry.Enabled = false;
			PopulateListViewEx();
		}
		/// <summary>
		/// The manager gets the current item list and this form as its foreground manager. Call
		/// this after Attach; otherwise it starts with the empty list the field was initialized
		/// with.
		/// </summary>
		public void StartDownloadThread () {
			mBackgroundDownloadManager = new BackgroundDownloadManager(mDownloadItems, this);
			mBackgroundDownloadManager.StartDownloadThread();
		}
		/// <summary>
		/// Clears any existing rows and adds one row per item. BeginUpdate and EndUpdate stop the
		/// list from redrawing for each added row. A null list leaves the view empty.
		/// </summary>
		void PopulateListViewEx()
		{
			mListViewEx.RemoveItems(false);
			if (mDownloadItems != null) {
				mListViewEx.BeginUpdate();
				foreach (IDownloadItem downloadItem in mDownloadItems) {
					CreateListViewItem(downloadItem);
				}
				mListViewEx.EndUpdate();
			}
		}

		/// <summary>
		/// The two empty subitems must exist before the status and error updates below write to
		/// indices 1 and 2. The tag is set and the row added first because both updates find the
		/// row by scanning Items for that tag.
		/// </summary>
		void CreateListViewItem (IDownloadItem downloadItem) {
			ListViewItem item = mListViewEx.AddItem(downloadItem.SourceName, -1);
			item.SubItems.Add(String.Empty);
			item.SubItems.Add(String.Empty);
			mListViewEx.SetItemTag(item, downloadItem);
			mListViewEx.Items.Add(item);
			UpdateStatusDisplay(downloadItem);
			UpdateErrorDisplay(downloadItem);
		}

		/// <summary>
		/// This adds a row for an item that is not placed in mDownloadItems, so RetryDownload never
		/// includes it. The method has no InvokeRequired check, so call it on the UI thread.
		/// </summary>
		public void AddExternalItem(IDownloadItem downloadItem) {
			CreateListViewItem(downloadItem);
		}

		protected override void Dispose (bool disposing) {
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// The cell is cleared first so that stale text does not stay behind. An exception message
		/// takes precedence over the Missing text, and any other status leaves the cell empty. A
		/// null item, or an item with no row, changes nothing.
		/// </summary>
		void UpdateErrorDisplay (IDownloadItem downloadItem) {
			if (downloadItem != null) {
				ListViewItem item = LookupListViewItem (downloadItem);
				if (item != null) {
					item.SubItems [SUBITEM_ERROR].Text = String.Empty;
					if (downloadItem.Exception != null) {
						item.SubItems [SUBITEM_ERROR].Text = downloadItem.Exception.Message;
					}
                    else if (downloadItem.DownloadStatus == EnumDownloadStatus.Missing)
                    {
                        item.SubItems[SUBITEM_ERROR].Text = Resource.GetString(TEXT_MISSED_BUNDLE);
                    }
				}
			}
		}

		/// <summary>
		/// Does nothing for a null item or an item with no row, so callbacks for unknown items are
		/// silently ignored.
		/// </summary>
		void UpdateStatusDisplay (IDownloadItem downloadItem) {
			if (downloadItem != null) {
				ListViewItem item = LookupListViewItem(downloadItem);
				if (item != null) {
					UpdateStatusDisplay (downloadItem, item);
				}
			}
		}

		/// <summary>
		/// Writes the localized status text into column 1 of the given row.
		/// </summary>
		void UpdateStatusDisplay(IDownloadItem downloadItem, ListViewItem item) {
			string status = GetStatusDescription(downloadItem.DownloadStatus);
			item.SubItems[SUBITEM_STATUS].Text = status;
		}

		/// <summary>
		/// When called from a worker thread, this re-enters itself on the UI thread through Invoke.
		/// There it selects the item's row and refreshes that row's status and error cells.
		/// </summary>
		public void OnDownloadBegin (IDownloadItem downloadItem) {
			if (InvokeRequired) {
				InvokeOnDownloadBegin (downloadItem);
				return;
			}
			mListViewEx.SelectItem (downloadItem);
			UpdateStatusDisplay (downloadItem);
			UpdateErrorDisplay (downloadItem);
		}

		/// <summary>
		/// Invoke blocks the calling thread until the UI thread has finished handling the call.
		/// </summary>
		void InvokeOnDownloadBegin (IDownloadItem downloadItem) {
			Object[] args = new Object[]{downloadItem};
			Invoke (new DownloadItemDelegate (OnDownloadBegin), args);
		}

		/// <summary>
		/// A null item is the end-of-batch signal: it enables Close and Retry, which OnLoad and
		/// RetryDownload disabled. A non-null item only refreshes that item's row.
		/// </summary>
		public void OnDownloadEnd (IDownloadItem downloadItem) {
			if (InvokeRequired) {
				InvokeOnDownloadEnd(downloadItem);
				return;
			}
			if (downloadItem != null) {
				UpdateStatusDisplay(downloadItem);
				UpdateErrorDisplay(downloadItem);
			} else {
				mButtonClose.Enabled = true;
				mButtonRetry.Enabled = true;
			}
		}

		/// <summary>
		/// Invoke blocks the calling thread until the UI thread has run OnDownloadEnd.
		/// </summary>
		void InvokeOnDownloadEnd(IDownloadItem downloadItem) {
			Object[] args = new Object[]{downloadItem};
			Invoke(new DownloadItemDelegate(OnDownloadEnd), args);
		}

		/// <summary>
		/// This is a linear scan comparing each row's tag to the item by reference. It returns the
		/// first match, or null when no row is tagged with this item. Each status or error update
		/// therefore costs time proportional to the number of rows.
		/// </summary>
		ListViewItem LookupListViewItem (IDownloadItem downloadItem) {
			foreach (ListViewItem item in mListViewEx.Items) {
				Object itemTag = mListViewEx.GetItemTag(item);
				if (itemTag == downloadItem)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Returning true accepts the certificate. With neither ignore flag set, it shows a modal
		/// FormCertificateProblem owned by this form: OK accepts, and any other dialog result
		/// rejects. When the call arrives from a worker thread, that thread waits inside Invoke
		/// until the user answers.
		/// </summary>
		public Boolean OnCheckValidationResult (IDownloadItem downloadItem, ServicePoint servicePoint, X509Certificate x509Certificate, WebRequest webRequest, int problem) {
			if (InvokeRequired) {
				return InvokeOnCheckValidationResult(downloadItem, servicePoint, x509Certificate, webRequest, problem);
			}
			if (mAutoIgnore || mIgnoreAll) {
				return true;
			}
			using (FormCertificateProblem dialog = new FormCertificateProblem (downloadItem, servicePoint, x509Certificate, webRequest, problem)) {
				dialog.ShowDialog (this);
				Boolean returnValue = DialogResult.OK == dialog.DialogResult;
				return returnValue;
			}
		}

		/// <summary>
		/// Invoke returns the delegate's boolean result boxed as an object, so it is cast back to
		/// Boolean here.
		/// </summary>
		Boolean InvokeOnCheckValidationResult (IDownloadItem downloadItem, ServicePoint servicePoint, X509Certificate x509Certificate, WebRequest webRequest, int problem) {
			Object[] args = new Object [] {downloadItem, servicePoint, x509Certificate, webRequest, problem};
			return (Boolean) Invoke (new DelegateCheckValidationResult (OnCheckValidationResult), args);
		}

		/// <summary>
		/// Refreshes the item's row from the item's own DownloadStatus and Exception properties.
		/// The error column shows the item's Exception message, not the ex argument.
		/// </summary>
		public void OnDownloadException (IDownloadItem downloadItem, Exception ex) {
			if (InvokeRequired) {
				InvokeOnDownloadException(downloadItem, ex);
				return;
			}
			UpdateStatusDisplay(downloadItem);
			UpdateErrorDisplay(downloadItem);
		}

		/// <summary>
		/// Maps each of the seven statuses to a localized resource string. For example, Timeout
		/// looks up "Admin.FormDownloadManager.Timeout". Any other value fails a debug assertion
		/// and returns an empty string, which leaves the status cell blank.
		/// </summary>
		String GetStatusDescription(EnumDownloadStatus status) {
			String result = String.Empty;
			switch (status) {
				case EnumDownloadStatus.Complete:
					result = Resource.GetString("Admin.FormDownloadManager.Complete");
					break;
				case EnumDownloadStatus.Failed:
					result = Resource.GetString("Admin.FormDownloadManager.Failed");
					break;
				case EnumDownloadStatus.Pending:
					result = Resource.GetString("Admin.FormDownloadManager.Pending");
					break;
				case EnumDownloadStatus.Progress:
					result = Resource.GetString("Admin.FormDownloadManager.Progress");
					break;
				case EnumDownloadStatus.Started:
					result = Resource.GetString("Admin.FormDownloadManager.Started");
					break;
				case EnumDownloadStatus.Timeout:
					result = Resource.GetString("Admin.FormDownloadManager.Timeout");
					break;
                case EnumDownloadStatus.Missing:
                    result = Resource.GetString("Admin.FormDownloadManager.Missing");
					break;
				default:
					VpxDebug.Assert (false, "Missed EnumDownloadStatus value");
					break;
			}
			return result;
		}

		/// <summary>
		/// Invoke blocks the calling thread until the UI thread has run OnDownloadException.
		/// </summary>
		void InvokeOnDownloadException(IDownloadItem item, Exception exception) {
			Object[] args = new Object[]{item, exception};
			Invoke(new DelegateOnDownloadException(OnDownloadException), args);
		}

		/// <summary>
		/// Builds the controls and applies localized layout and text from the form's resources.
		/// Layout is suspended while the controls are configured and resumed once at the end.
		/// </summary>
		void InitializeComponent ()	{
			this.components = new System.ComponentModel.Container ();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (FormDownloadManager));
			this.mListViewEx = new EvteTo.CustomControls.ListViewEx ();
			this.mColumnHeaderExHost = new EvteTo.CustomControls.ColumnHeaderEx ();
			this.mColumnHeaderExStatus = new EvteTo.CustomControls.ColumnHeaderEx ();
			this.mColumnHeaderExError = new EvteTo.CustomControls.ColumnHeaderEx ();
			this.mButtonClose = new System.Windows.Forms.Button ();
			this.mButtonRetry = new System.Windows.Forms.Button ();
			this.mPanelExTop = new EvteTo.CustomControls.PanelEx ();
			this.mGroupBoxDetails = new System.Windows.Forms.GroupBox ();
			this.mLabelFolder = new System.Windows.Forms.Label ();
			this.mLabelFolderTitle = new System.Windows.Forms.Label ();
			this.mLabelErrorTitle = new System.Windows.Forms.Label ();
			this.mLabelFileTitle = new System.Windows.Forms.Label ();
			this.mLabelError = new System.Windows.Forms.Label ();
			this.mLabelFile = new System.Windows.Forms.Label ();
			this.mHelpButton = new System.Windows.Forms.Button();
			this.mPanelExTop.SuspendLayout ();
			this.mGroupBoxDetails.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// mListViewEx
			// 
			resources.ApplyResources (this.mListViewEx, "mListViewEx");
			this.mListViewEx.AntiAliasedText = false;
			this.mListViewEx.ApplyMultiSelectionChanges = false;
			this.mListViewEx.AutoResizeVertical = false;
			this.mListViewEx.AutoSizeColumn = false;
			this.mListViewEx.AutoSizeLastCol = false;
			this.mListViewEx.CacheFilteredItems = false;
			this.mListViewEx.CanShowHeaderContextMenu = true;
			this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mListViewEx.CenterDraw = true;
			this.mListViewEx.ChangeSelectionOnRightClick = true;
			this.mListViewEx.CollapseExpandColumn = null;
			// The order Host, Status, Error here fixes the subitem positions that SUBITEM_STATUS
			// (1) and SUBITEM_ERROR (2) rely on.
			this.mListViewEx.Columns.AddRange (new System.Windows.Forms.ColumnHeader[] {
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
			this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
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
			// A change of selection refills the File, Folder and Error labels in the details group
			// from the selected item.
			this.mListViewEx.SelectedIndexChanged += new System.EventHandler (this.mListViewEx_SelectedIndexChanged);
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
			this.mColumnHeaderExHost.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.mColumnHeaderExHost.ColumnImage = null;
			this.mColumnHeaderExHost.ColumnImageCount = 1;
			this.mColumnHeaderExHost.ColumnImageCountEx = 1;
			this.mColumnHeaderExHost.ColumnImageEx = null;
			this.mColumnHeaderExHost.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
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
			this.mColumnHeaderExHost.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExHost.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExHost.LinkLabel = false;
			this.mColumnHeaderExHost.RadioButtonImage = null;
			this.mColumnHeaderExHost.RadioButtonImageCount = 4;
			this.mColumnHeaderExHost.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExHost.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExHost.TagEx = null;
			resources.ApplyResources (this.mColumnHeaderExHost, "mColumnHeaderExHost");
			this.mColumnHeaderExHost.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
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
			this.mColumnHeaderExStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.mColumnHeaderExStatus.ColumnImage = null;
			this.mColumnHeaderExStatus.ColumnImageCount = 1;
			this.mColumnHeaderExStatus.ColumnImageCountEx = 1;
			this.mColumnHeaderExStatus.ColumnImageEx = null;
			this.mColumnHeaderExStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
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
			this.mColumnHeaderExStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExStatus.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExStatus.LinkLabel = false;
			this.mColumnHeaderExStatus.RadioButtonImage = null;
			this.mColumnHeaderExStatus.RadioButtonImageCount = 4;
			this.mColumnHeaderExStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExStatus.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExStatus.TagEx = null;
			resources.ApplyResources (this.mColumnHeaderExStatus, "mColumnHeaderExStatus");
			this.mColumnHeaderExStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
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
			this.mColumnHeaderExError.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
			this.mColumnHeaderExError.ColumnImage = null;
			this.mColumnHeaderExError.ColumnImageCount = 1;
			this.mColumnHeaderExError.ColumnImageCountEx = 1;
			this.mColumnHeaderExError.ColumnImageEx = null;
			this.mColumnHeaderExError.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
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
			this.mColumnHeaderExError.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExError.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExError.LinkLabel = false;
			this.mColumnHeaderExError.RadioButtonImage = null;
			this.mColumnHeaderExError.RadioButtonImageCount = 4;
			this.mColumnHeaderExError.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExError.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExError.TagEx = null;
			resources.ApplyResources (this.mColumnHeaderExError, "mColumnHeaderExError");
			this.mColumnHeaderExError.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
			this.mColumnHeaderExError.TextEx = "";
			this.mColumnHeaderExError.TextWrap = false;
			this.mColumnHeaderExError.ToolTip = null;
			this.mColumnHeaderExError.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExError.ValidateValue = false;
			this.mColumnHeaderExError.WidthEx = 507;
			// 
			// mButtonClose
			// 
			resources.ApplyResources (this.mButtonClose, "mButtonClose");
			// When clicked, this button also sets the form's DialogResult to OK; its Click handler
			// then detaches the background manager and hides the form.
			this.mButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mButtonClose.Name = "mButtonClose";
			this.mButtonClose.Click += new System.EventHandler (this.mButtonOK_Click);
			// 
			// mButtonRetry
			// 
			resources.ApplyResources (this.mButtonRetry, "mButtonRetry");
			this.mButtonRetry.Name = "mButtonRetry";
			this.mButtonRetry.Click += new System.EventHandler (this.mButtonRetry_Click);
			// 
			// mPanelExTop
			// 
			resources.ApplyResources (this.mPanelExTop, "mPanelExTop");
			this.mPanelExTop.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
			this.mPanelExTop.Controls.Add (this.mListViewEx);
			this.mPanelExTop.Name = "mPanelExTop";
			this.mPanelExTop.Side = System.Windows.Forms.Border3DSide.All;
			// 
			// mGroupBoxDetails
			// 
			resources.ApplyResources (this.mGroupBoxDetails, "mGroupBoxDetails");
			this.mGroupBoxDetails.Controls.Add (this.mLabelFolder);
			this.mGroupBoxDetails.Controls.Add (this.mLabelFolderTitle);
			this.mGroupBoxDetails.Controls.Add (this.mLabelErrorTitle);
			this.mGroupBoxDetails.Controls.Add (this.mLabelFileTitle);
			this.mGroupBoxDetails.Controls.Add (this.mLabelError);
			this.mGroupBoxDetails.Controls.Add (this.mLabelFile);
			this.mGroupBoxDetails.Name = "mGroupBoxDetails";
			this.mGroupBoxDetails.TabStop = false;
			// 
			// mLabelFolder
			// 
			resources.ApplyResources (this.mLabelFolder, "mLabelFolder");
			this.mLabelFolder.AutoEllipsis = true;
			this.mLabelFolder.Name = "mLabelFolder";
			// 
			// mLabelFolderTitle
			// 
			resources.ApplyResources (this.mLabelFolderTitle, "mLabelFolderTitle");
			this.mLabelFolderTitle.Name = "mLabelFolderTitle";
			// 
			// mLabelErrorTitle
			// 
			resources.ApplyResources (this.mLabelErrorTitle, "mLabelErrorTitle");
			this.mLabelErrorTitle.Name = "mLabelErrorTitle";
			// 
			// mLabelFileTitle
			// 
			resources.ApplyResources (this.mLabelFileTitle, "mLabelFileTitle");
			this.mLabelFileTitle.Name = "mLabelFileTitle";
			// 
			// mLabelError
			// 
			resources.ApplyResources (this.mLabelError, "mLabelError");
			this.mLabelError.AutoEllipsis = true;
			this.mLabelError.Name = "mLabelError";
			// 
			// mLabelFile
			// 
			resources.ApplyResources (this.mLabelFile, "mLabelFile");
			this.mLabelFile.AutoEllipsis = true;
			this.mLabelFile.Name = "mLabelFile";
			// 
			// mHelpButton
			// 
			resources.ApplyResources (this.mHelpButton, "mHelpButton");
			this.mHelpButton.Name = "mHelpButton";
			this.mHelpButton.Click += new EventHandler(this.mHelpButton_Click);
			// 
			// FormDownloadManager
			// 
			this.AcceptButton = this.mButtonRetry;
			resources.ApplyResources (this, "$this");
			this.CancelButton = this.mButtonClose;
			this.Controls.Add (this.mHelpButton);
			this.Controls.Add (this.mButtonRetry);
			this.Controls.Add (this.mButtonClose);
			this.Controls.Add (this.mPanelExTop);
			this.Controls.Add (this.mGroupBoxDetails);
			this.Name = "FormDownloadManager";
			this.mPanelExTop.ResumeLayout (false);
			this.mGroupBoxDetails.ResumeLayout (false);
			this.ResumeLayout (false);
		}

		void mButtonRetry_Click (object sender, System.EventArgs e) {
			RetryDownload ();
		}

		/// <summary>
		/// Only items whose status is not Complete are kept. For example, with five items of which
		/// three are Complete, two are retried and mDownloadItems shrinks to those two. The
		/// completed rows stay in the list, but later retries no longer consider them. If every
		/// item is Complete, nothing happens and both buttons stay enabled.
		/// </summary>
		void RetryDownload () {
			if (mDownloadItems != null) {
				ArrayList itemsToDownload = new ArrayList();
				foreach (IDownloadItem downloadItem in mDownloadItems) {
					if (EnumDownloadStatus.Complete != downloadItem.DownloadStatus) {
						itemsToDownload.Add(downloadItem);
					}
				}
				if (itemsToDownload.Count > 0) {
					mDownloadItems = itemsToDownload;
					mButtonClose.Enabled = false;
					mButtonRetry.Enabled = false;
					StartDownloadThread();
				}
			}
		}

		/// <summary>
		/// The manager is detached before the form hides, and Hide keeps the form alive instead of
		/// closing it. The owner is reactivated so that focus returns to it.
		/// </summary>
		void mButtonOK_Click (object sender, System.EventArgs e) {
			mBackgroundDownloadManager.DetachDownloadManager();
			Hide();
			if (Owner != null) {
				Owner.Activate();
			}
		}

		void mListViewEx_SelectedIndexChanged (object sender, System.EventArgs e) {
			UpdateItemLabels();
		}

		/// <summary>
		/// MultiSelect is false, so only the first selected row matters. The "as" cast gives null
		/// for a tag that is not an IDownloadItem, and that case, like an empty selection, clears
		/// all three labels. The error label follows the same precedence as the error column:
		/// exception message, then the Missing text, then empty.
		/// </summary>
		void UpdateItemLabels () {
			IDownloadItem downloadItem = null;
			if (mListViewEx.SelectedItems.Count > 0) {
				ListViewItem listViewItemSelected = mListViewEx.SelectedItems[0];
				downloadItem = mListViewEx.GetItemTag(listViewItemSelected) as IDownloadItem;
			}
			if (downloadItem != null) {
				mLabelFile.Text = downloadItem.TargetFile;
				mLabelFolder.Text = downloadItem.TargetFolder;
				if (downloadItem.Exception != null) {
					mLabelError.Text = downloadItem.Exception.Message;
				}
                else if (downloadItem.DownloadStatus == EnumDownloadStatus.Missing)
                {
                    mLabelError.Text = Resource.GetString(TEXT_MISSED_BUNDLE);
                }
                else
                {
				    mLabelError.Text = String.Empty;
                }
			} else {
				mLabelFile.Text = String.Empty;
				mLabelFolder.Text = String.Empty;
				mLabelError.Text = String.Empty;
			}
		}

		private void mHelpButton_Click(object sender, EventArgs e)
		{
			// Opens the help topic for this dialog when the help button is clicked.
			VmHelp.ShowHTMLHelp("IDH_LOGBUNDLE_DNLD");
		}

		/// <summary>
		/// This method matches the signature of
		/// System.Net.Security.RemoteCertificateValidationCallback and follows the same policy as
		/// OnCheckValidationResult. It marshals onto the UI thread when needed, accepts at once if
		/// either ignore flag is set, and otherwise accepts only if the user closes the certificate
		/// dialog with OK.
		/// </summary>
		public Boolean RemoteCertificateValidationCallback (Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) {
			if (InvokeRequired) {
				return InvokeRemoteCertificateValidationCallback(
					sender, certificate, chain, sslPolicyErrors
				);
			}

			if (mAutoIgnore || mIgnoreAll) {
				return true;
			}

			using (FormCertificateProblem dialog = new FormCertificateProblem(
				       sender, certificate, chain, sslPolicyErrors
			       )) {
				dialog.ShowDialog(this);
				Boolean returnValue = DialogResult.OK == dialog.DialogResult;

				return returnValue;
			}
		}

		Boolean InvokeRemoteCertificateValidationCallback (
		 Object sender,
		 X509Certificate certificate,
		 X509Chain chain,
		 SslPolicyErrors sslPolicyErrors
		) {

			// The arguments are packed in the same order as the callback's parameters, because
			// Invoke binds them by position. The boxed boolean result is then unboxed for the
			// caller.
			Object[] args = new Object[]{sender, certificate, chain, sslPolicyErrors};
			DelegateRemoteCertificateValidationCallback del =
				new DelegateRemoteCertificateValidationCallback(
					RemoteCertificateValidationCallback
				);
			Object result = Invoke(del, args);
			return (Boolean)result;
		}

	}
}
