/*
 * Shows a modal dialog for a certificate problem and lets the user either ignore it (Ignore
 * returns DialogResult.OK) or cancel (Cancel returns DialogResult.Cancel). The first constructor
 * takes a download item and a numeric problem code. The second takes the arguments of an SSL
 * validation callback. Both constructors only store their inputs, and OnLoad turns them into the
 * host text and the error text. The caller reads the two checkboxes through AutoIgnore and
 * IgnoreAll after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net;
using System.ComponentModel;
using System.Net.Security;

using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.Admin
{
	/// <summary>
	/// Dialog for exception/overrride SSL certificates
	/// </summary>
	internal class FormCertificateProblem : System.Windows.Forms.Form
	{

		/// <summary>
		/// Only the first constructor sets this, so with the second it stays null and OnLoad keeps
		/// the host box's resource text.
		/// </summary>
		private IDownloadItem mDownloadItem;
		private ServicePoint mServicePoint;
		private X509Certificate mX509Certificate;
		private WebRequest mWebRequest;
		/// <summary>
		/// This is a Win32 error code. With the second constructor it is zero, and a zero value
		/// makes OnLoad build its text from the SSL flags instead.
		/// </summary>
		private int mCertificateProblem;
		private System.Windows.Forms.TextBox mTextBoxHost;
		private System.Windows.Forms.CheckBox mCheckBoxAutoIgnore;
		private System.Windows.Forms.CheckBox mCheckBoxIgnoreAll;
		private System.Windows.Forms.Button mButtonIgnore;
		private System.Windows.Forms.TextBox mTextBoxErrorText;
		private System.Windows.Forms.Label mLabelDownloadFrom;
		private System.Windows.Forms.Label mLabelErrorText;
		private System.Windows.Forms.Button mButtonCancel;
		private EvteTo.CustomControls.PanelEx mPanelExTop;
		private System.Windows.Forms.GroupBox mGroupBoxError;
		private System.Windows.Forms.Label mLabelProblem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The second constructor sets this and mSslPolicyErrors. With the first constructor
		/// mSslPolicyErrors keeps its default of None.
		/// </summary>
		private X509Chain mX509Chain;
		private SslPolicyErrors mSslPolicyErrors;

		private System.Windows.Forms.Button mHelpButton;

		/// <summary>
		/// This reads the checkbox directly, so the choice stays readable after ShowDialog returns,
		/// until the form is disposed.
		/// </summary>
		public bool AutoIgnore
		{
			get
			{
				return mCheckBoxAutoIgnore.Checked;
			}
			set
			{
				mCheckBoxAutoIgnore.Checked = value;
			}
		}

		/// <summary>
		/// Like AutoIgnore, this reads the checkbox directly.
		/// </summary>
		public bool IgnoreAll
		{
			get
			{
				return mCheckBoxIgnoreAll.Checked;
			}
			set
			{
				mCheckBoxIgnoreAll.Checked = value;
			}
		}

		/// <summary>
		/// This constructor only stores its arguments, and the visible texts are filled later in
		/// OnLoad.
		/// </summary>
		public FormCertificateProblem(IDownloadItem downloadItem, ServicePoint servicePoint, X509Certificate x509Certificate, WebRequest webRequest, int certificateProblem)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mDownloadItem = downloadItem;

			// This call comes after InitializeComponent, so it works on a form whose controls
			// already exist.
			DialogsDisplayParams.SetDialogDisplayParams(this);

			mServicePoint = servicePoint;
			mX509Certificate = x509Certificate;
			mWebRequest = webRequest;
			mCertificateProblem = certificateProblem;
		}

		/// <summary>
		/// The parameters match RemoteCertificateValidationCallback, so a validation handler can
		/// pass its arguments straight through.
		/// </summary>
		public FormCertificateProblem(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			// Setting these fields before InitializeComponent is harmless, because
			// InitializeComponent never reads them.
			mX509Certificate = certificate;
			mX509Chain = chain;
			mSslPolicyErrors = sslPolicyErrors;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			DialogsDisplayParams.SetDialogDisplayParams(this);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormCertificateProblem));
			this.mLabelDownloadFrom = new System.Windows.Forms.Label();
			this.mTextBoxHost = new System.Windows.Forms.TextBox();
			this.mTextBoxErrorText = new System.Windows.Forms.TextBox();
			this.mLabelErrorText = new System.Windows.Forms.Label();
			this.mCheckBoxAutoIgnore = new System.Windows.Forms.CheckBox();
			this.mCheckBoxIgnoreAll = new System.Windows.Forms.CheckBox();
			this.mButtonIgnore = new System.Windows.Forms.Button();
			this.mButtonCancel = new System.Windows.Forms.Button();
			this.mPanelExTop = new EvteTo.CustomControls.PanelEx();
			this.mGroupBoxError = new System.Windows.Forms.GroupBox();
			this.mLabelProblem = new System.Windows.Forms.Label();
			this.mHelpButton = new System.Windows.Forms.Button();
			this.mPanelExTop.SuspendLayout();
			this.mGroupBoxError.SuspendLayout();
			this.SuspendLayout();
			// 
			// mLabelDownloadFrom
			// 
			this.mLabelDownloadFrom.AccessibleDescription = resources.GetString("mLabelDownloadFrom.AccessibleDescription");
			this.mLabelDownloadFrom.AccessibleName = resources.GetString("mLabelDownloadFrom.AccessibleName");
			this.mLabelDownloadFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelDownloadFrom.Anchor")));
			this.mLabelDownloadFrom.AutoSize = ((bool)(resources.GetObject("mLabelDownloadFrom.AutoSize")));
			this.mLabelDownloadFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelDownloadFrom.Dock")));
			this.mLabelDownloadFrom.Enabled = ((bool)(resources.GetObject("mLabelDownloadFrom.Enabled")));
			this.mLabelDownloadFrom.Font = ((System.Drawing.Font)(resources.GetObject("mLabelDownloadFrom.Font")));
			this.mLabelDownloadFrom.Image = ((System.Drawing.Image)(resources.GetObject("mLabelDownloadFrom.Image")));
			this.mLabelDownloadFrom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelDownloadFrom.ImageAlign")));
			this.mLabelDownloadFrom.ImageIndex = ((int)(resources.GetObject("mLabelDownloadFrom.ImageIndex")));
			this.mLabelDownloadFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelDownloadFrom.ImeMode")));
			this.mLabelDownloadFrom.Location = ((System.Drawing.Point)(resources.GetObject("mLabelDownloadFrom.Location")));
			this.mLabelDownloadFrom.Name = "mLabelDownloadFrom";
			this.mLabelDownloadFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelDownloadFrom.RightToLeft")));
			this.mLabelDownloadFrom.Size = ((System.Drawing.Size)(resources.GetObject("mLabelDownloadFrom.Size")));
			this.mLabelDownloadFrom.TabIndex = ((int)(resources.GetObject("mLabelDownloadFrom.TabIndex")));
			this.mLabelDownloadFrom.Text = resources.GetString("mLabelDownloadFrom.Text");
			this.mLabelDownloadFrom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelDownloadFrom.TextAlign")));
			this.mLabelDownloadFrom.Visible = ((bool)(resources.GetObject("mLabelDownloadFrom.Visible")));
			// 
			// mTextBoxHost
			// 
			this.mTextBoxHost.AccessibleDescription = resources.GetString("mTextBoxHost.AccessibleDescription");
			this.mTextBoxHost.AccessibleName = resources.GetString("mTextBoxHost.AccessibleName");
			this.mTextBoxHost.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTextBoxHost.Anchor")));
			this.mTextBoxHost.AutoSize = ((bool)(resources.GetObject("mTextBoxHost.AutoSize")));
			this.mTextBoxHost.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTextBoxHost.BackgroundImage")));
			this.mTextBoxHost.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTextBoxHost.Dock")));
			this.mTextBoxHost.Enabled = ((bool)(resources.GetObject("mTextBoxHost.Enabled")));
			this.mTextBoxHost.Font = ((System.Drawing.Font)(resources.GetObject("mTextBoxHost.Font")));
			this.mTextBoxHost.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTextBoxHost.ImeMode")));
			this.mTextBoxHost.Location = ((System.Drawing.Point)(resources.GetObject("mTextBoxHost.Location")));
			this.mTextBoxHost.MaxLength = ((int)(resources.GetObject("mTextBoxHost.MaxLength")));
			this.mTextBoxHost.Multiline = ((bool)(resources.GetObject("mTextBoxHost.Multiline")));
			this.mTextBoxHost.Name = "mTextBoxHost";
			this.mTextBoxHost.PasswordChar = ((char)(resources.GetObject("mTextBoxHost.PasswordChar")));
			this.mTextBoxHost.ReadOnly = true;
			this.mTextBoxHost.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTextBoxHost.RightToLeft")));
			this.mTextBoxHost.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mTextBoxHost.ScrollBars")));
			this.mTextBoxHost.Size = ((System.Drawing.Size)(resources.GetObject("mTextBoxHost.Size")));
			this.mTextBoxHost.TabIndex = ((int)(resources.GetObject("mTextBoxHost.TabIndex")));
			this.mTextBoxHost.Text = resources.GetString("mTextBoxHost.Text");
			this.mTextBoxHost.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mTextBoxHost.TextAlign")));
			this.mTextBoxHost.Visible = ((bool)(resources.GetObject("mTextBoxHost.Visible")));
			this.mTextBoxHost.WordWrap = ((bool)(resources.GetObject("mTextBoxHost.WordWrap")));
			// 
			// mTextBoxErrorText
			// 
			this.mTextBoxErrorText.AccessibleDescription = resources.GetString("mTextBoxErrorText.AccessibleDescription");
			this.mTextBoxErrorText.AccessibleName = resources.GetString("mTextBoxErrorText.AccessibleName");
			this.mTextBoxErrorText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTextBoxErrorText.Anchor")));
			this.mTextBoxErrorText.AutoSize = ((bool)(resources.GetObject("mTextBoxErrorText.AutoSize")));
			this.mTextBoxErrorText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTextBoxErrorText.BackgroundImage")));
			this.mTextBoxErrorText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTextBoxErrorText.Dock")));
			this.mTextBoxErrorText.Enabled = ((bool)(resources.GetObject("mTextBoxErrorText.Enabled")));
			this.mTextBoxErrorText.Font = ((System.Drawing.Font)(resources.GetObject("mTextBoxErrorText.Font")));
			this.mTextBoxErrorText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTextBoxErrorText.ImeMode")));
			this.mTextBoxErrorText.Location = ((System.Drawing.Point)(resources.GetObject("mTextBoxErrorText.Location")));
			this.mTextBoxErrorText.MaxLength = ((int)(resources.GetObject("mTextBoxErrorText.MaxLength")));
			this.mTextBoxErrorText.Multiline = ((bool)(resources.GetObject("mTextBoxErrorText.Multiline")));
			this.mTextBoxErrorText.Name = "mTextBoxErrorText";
			this.mTextBoxErrorText.PasswordChar = ((char)(resources.GetObject("mTextBoxErrorText.PasswordChar")));
			this.mTextBoxErrorText.ReadOnly = true;
			this.mTextBoxErrorText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTextBoxErrorText.RightToLeft")));
			this.mTextBoxErrorText.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mTextBoxErrorText.ScrollBars")));
			this.mTextBoxErrorText.Size = ((System.Drawing.Size)(resources.GetObject("mTextBoxErrorText.Size")));
			this.mTextBoxErrorText.TabIndex = ((int)(resources.GetObject("mTextBoxErrorText.TabIndex")));
			this.mTextBoxErrorText.Text = resources.GetString("mTextBoxErrorText.Text");
			this.mTextBoxErrorText.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mTextBoxErrorText.TextAlign")));
			this.mTextBoxErrorText.Visible = ((bool)(resources.GetObject("mTextBoxErrorText.Visible")));
			this.mTextBoxErrorText.WordWrap = ((bool)(resources.GetObject("mTextBoxErrorText.WordWrap")));
			// 
			// mLabelErrorText
			// 
			this.mLabelErrorText.AccessibleDescription = resources.GetString("mLabelErrorText.AccessibleDescription");
			this.mLabelErrorText.AccessibleName = resources.GetString("mLabelErrorText.AccessibleName");
			this.mLabelErrorText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelErrorText.Anchor")));
			this.mLabelErrorText.AutoSize = ((bool)(resources.GetObject("mLabelErrorText.AutoSize")));
			this.mLabelErrorText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelErrorText.Dock")));
			this.mLabelErrorText.Enabled = ((bool)(resources.GetObject("mLabelErrorText.Enabled")));
			this.mLabelErrorText.Font = ((System.Drawing.Font)(resources.GetObject("mLabelErrorText.Font")));
			this.mLabelErrorText.Image = ((System.Drawing.Image)(resources.GetObject("mLabelErrorText.Image")));
			this.mLabelErrorText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelErrorText.ImageAlign")));
			this.mLabelErrorText.ImageIndex = ((int)(resources.GetObject("mLabelErrorText.ImageIndex")));
			this.mLabelErrorText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelErrorText.ImeMode")));
			this.mLabelErrorText.Location = ((System.Drawing.Point)(resources.GetObject("mLabelErrorText.Location")));
			this.mLabelErrorText.Name = "mLabelErrorText";
			this.mLabelErrorText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelErrorText.RightToLeft")));
			this.mLabelErrorText.Size = ((System.Drawing.Size)(resources.GetObject("mLabelErrorText.Size")));
			this.mLabelErrorText.TabIndex = ((int)(resources.GetObject("mLabelErrorText.TabIndex")));
			this.mLabelErrorText.Text = resources.GetString("mLabelErrorText.Text");
			this.mLabelErrorText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelErrorText.TextAlign")));
			this.mLabelErrorText.Visible = ((bool)(resources.GetObject("mLabelErrorText.Visible")));
			// 
			// mCheckBoxAutoIgnore
			// 
			this.mCheckBoxAutoIgnore.AccessibleDescription = resources.GetString("mCheckBoxAutoIgnore.AccessibleDescription");
			this.mCheckBoxAutoIgnore.AccessibleName = resources.GetString("mCheckBoxAutoIgnore.AccessibleName");
			this.mCheckBoxAutoIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCheckBoxAutoIgnore.Anchor")));
			this.mCheckBoxAutoIgnore.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCheckBoxAutoIgnore.Appearance")));
			this.mCheckBoxAutoIgnore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCheckBoxAutoIgnore.BackgroundImage")));
			this.mCheckBoxAutoIgnore.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxAutoIgnore.CheckAlign")));
			this.mCheckBoxAutoIgnore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCheckBoxAutoIgnore.Dock")));
			this.mCheckBoxAutoIgnore.Enabled = ((bool)(resources.GetObject("mCheckBoxAutoIgnore.Enabled")));
			this.mCheckBoxAutoIgnore.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCheckBoxAutoIgnore.FlatStyle")));
			this.mCheckBoxAutoIgnore.Font = ((System.Drawing.Font)(resources.GetObject("mCheckBoxAutoIgnore.Font")));
			this.mCheckBoxAutoIgnore.Image = ((System.Drawing.Image)(resources.GetObject("mCheckBoxAutoIgnore.Image")));
			this.mCheckBoxAutoIgnore.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxAutoIgnore.ImageAlign")));
			this.mCheckBoxAutoIgnore.ImageIndex = ((int)(resources.GetObject("mCheckBoxAutoIgnore.ImageIndex")));
			this.mCheckBoxAutoIgnore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCheckBoxAutoIgnore.ImeMode")));
			this.mCheckBoxAutoIgnore.Location = ((System.Drawing.Point)(resources.GetObject("mCheckBoxAutoIgnore.Location")));
			this.mCheckBoxAutoIgnore.Name = "mCheckBoxAutoIgnore";
			this.mCheckBoxAutoIgnore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCheckBoxAutoIgnore.RightToLeft")));
			this.mCheckBoxAutoIgnore.Size = ((System.Drawing.Size)(resources.GetObject("mCheckBoxAutoIgnore.Size")));
			this.mCheckBoxAutoIgnore.TabIndex = ((int)(resources.GetObject("mCheckBoxAutoIgnore.TabIndex")));
			this.mCheckBoxAutoIgnore.Text = resources.GetString("mCheckBoxAutoIgnore.Text");
			this.mCheckBoxAutoIgnore.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxAutoIgnore.TextAlign")));
			this.mCheckBoxAutoIgnore.Visible = ((bool)(resources.GetObject("mCheckBoxAutoIgnore.Visible")));
			// 
			// mCheckBoxIgnoreAll
			// 
			this.mCheckBoxIgnoreAll.AccessibleDescription = resources.GetString("mCheckBoxIgnoreAll.AccessibleDescription");
			this.mCheckBoxIgnoreAll.AccessibleName = resources.GetString("mCheckBoxIgnoreAll.AccessibleName");
			this.mCheckBoxIgnoreAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCheckBoxIgnoreAll.Anchor")));
			this.mCheckBoxIgnoreAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCheckBoxIgnoreAll.Appearance")));
			this.mCheckBoxIgnoreAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCheckBoxIgnoreAll.BackgroundImage")));
			this.mCheckBoxIgnoreAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxIgnoreAll.CheckAlign")));
			this.mCheckBoxIgnoreAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCheckBoxIgnoreAll.Dock")));
			this.mCheckBoxIgnoreAll.Enabled = ((bool)(resources.GetObject("mCheckBoxIgnoreAll.Enabled")));
			this.mCheckBoxIgnoreAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCheckBoxIgnoreAll.FlatStyle")));
			this.mCheckBoxIgnoreAll.Font = ((System.Drawing.Font)(resources.GetObject("mCheckBoxIgnoreAll.Font")));
			this.mCheckBoxIgnoreAll.Image = ((System.Drawing.Image)(resources.GetObject("mCheckBoxIgnoreAll.Image")));
			this.mCheckBoxIgnoreAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxIgnoreAll.ImageAlign")));
			this.mCheckBoxIgnoreAll.ImageIndex = ((int)(resources.GetObject("mCheckBoxIgnoreAll.ImageIndex")));
			this.mCheckBoxIgnoreAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCheckBoxIgnoreAll.ImeMode")));
			this.mCheckBoxIgnoreAll.Location = ((System.Drawing.Point)(resources.GetObject("mCheckBoxIgnoreAll.Location")));
			this.mCheckBoxIgnoreAll.Name = "mCheckBoxIgnoreAll";
			this.mCheckBoxIgnoreAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCheckBoxIgnoreAll.RightToLeft")));
			this.mCheckBoxIgnoreAll.Size = ((System.Drawing.Size)(resources.GetObject("mCheckBoxIgnoreAll.Size")));
			this.mCheckBoxIgnoreAll.TabIndex = ((int)(resources.GetObject("mCheckBoxIgnoreAll.TabIndex")));
			this.mCheckBoxIgnoreAll.Text = resources.GetString("mCheckBoxIgnoreAll.Text");
			this.mCheckBoxIgnoreAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxIgnoreAll.TextAlign")));
			this.mCheckBoxIgnoreAll.Visible = ((bool)(resources.GetObject("mCheckBoxIgnoreAll.Visible")));
			// 
			// mButtonIgnore
			// 
			this.mButtonIgnore.AccessibleDescription = resources.GetString("mButtonIgnore.AccessibleDescription");
			this.mButtonIgnore.AccessibleName = resources.GetString("mButtonIgnore.AccessibleName");
			this.mButtonIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonIgnore.Anchor")));
			this.mButtonIgnore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonIgnore.BackgroundImage")));
			this.mButtonIgnore.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mButtonIgnore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonIgnore.Dock")));
			this.mButtonIgnore.Enabled = ((bool)(resources.GetObject("mButtonIgnore.Enabled")));
			this.mButtonIgnore.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonIgnore.FlatStyle")));
			this.mButtonIgnore.Font = ((System.Drawing.Font)(resources.GetObject("mButtonIgnore.Font")));
			this.mButtonIgnore.Image = ((System.Drawing.Image)(resources.GetObject("mButtonIgnore.Image")));
			this.mButtonIgnore.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonIgnore.ImageAlign")));
			this.mButtonIgnore.ImageIndex = ((int)(resources.GetObject("mButtonIgnore.ImageIndex")));
			this.mButtonIgnore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonIgnore.ImeMode")));
			this.mButtonIgnore.Location = ((System.Drawing.Point)(resources.GetObject("mButtonIgnore.Location")));
			this.mButtonIgnore.Name = "mButtonIgnore";
			this.mButtonIgnore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonIgnore.RightToLeft")));
			this.mButtonIgnore.Size = ((System.Drawing.Size)(resources.GetObject("mButtonIgnore.Size")));
			this.mButtonIgnore.TabIndex = ((int)(resources.GetObject("mButtonIgnore.TabIndex")));
			this.mButtonIgnore.Text = resources.GetString("mButtonIgnore.Text");
			this.mButtonIgnore.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonIgnore.TextAlign")));
			this.mButtonIgnore.Visible = ((bool)(resources.GetObject("mButtonIgnore.Visible")));
			// 
			// mButtonCancel
			// 
			this.mButtonCancel.AccessibleDescription = resources.GetString("mButtonCancel.AccessibleDescription");
			this.mButtonCancel.AccessibleName = resources.GetString("mButtonCancel.AccessibleName");
			this.mButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonCancel.Anchor")));
			this.mButtonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.BackgroundImage")));
			this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonCancel.Dock")));
			this.mButtonCancel.Enabled = ((bool)(resources.GetObject("mButtonCancel.Enabled")));
			this.mButtonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonCancel.FlatStyle")));
			this.mButtonCancel.Font = ((System.Drawing.Font)(resources.GetObject("mButtonCancel.Font")));
			this.mButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.Image")));
			this.mButtonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.ImageAlign")));
			this.mButtonCancel.ImageIndex = ((int)(resources.GetObject("mButtonCancel.ImageIndex")));
			this.mButtonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonCancel.ImeMode")));
			this.mButtonCancel.Location = ((System.Drawing.Point)(resources.GetObject("mButtonCancel.Location")));
			this.mButtonCancel.Name = "mButtonCancel";
			this.mButtonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonCancel.RightToLeft")));
			this.mButtonCancel.Size = ((System.Drawing.Size)(resources.GetObject("mButtonCancel.Size")));
			this.mButtonCancel.TabIndex = ((int)(resources.GetObject("mButtonCancel.TabIndex")));
			this.mButtonCancel.Text = resources.GetString("mButtonCancel.Text");
			this.mButtonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.TextAlign")));
			this.mButtonCancel.Visible = ((bool)(resources.GetObject("mButtonCancel.Visible")));
			// 
			// mPanelExTop
			// 
			this.mPanelExTop.AccessibleDescription = resources.GetString("mPanelExTop.AccessibleDescription");
			this.mPanelExTop.AccessibleName = resources.GetString("mPanelExTop.AccessibleName");
			this.mPanelExTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mPanelExTop.Anchor")));
			this.mPanelExTop.AutoScroll = ((bool)(resources.GetObject("mPanelExTop.AutoScroll")));
			this.mPanelExTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mPanelExTop.AutoScrollMargin")));
			this.mPanelExTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mPanelExTop.AutoScrollMinSize")));
			this.mPanelExTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mPanelExTop.BackgroundImage")));
			this.mPanelExTop.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
			this.mPanelExTop.Controls.Add(this.mGroupBoxError);
			this.mPanelExTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mPanelExTop.Dock")));
			this.mPanelExTop.Enabled = ((bool)(resources.GetObject("mPanelExTop.Enabled")));
			this.mPanelExTop.Font = ((System.Drawing.Font)(resources.GetObject("mPanelExTop.Font")));
			this.mPanelExTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mPanelExTop.ImeMode")));
			this.mPanelExTop.Location = ((System.Drawing.Point)(resources.GetObject("mPanelExTop.Location")));
			this.mPanelExTop.Name = "mPanelExTop";
			this.mPanelExTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mPanelExTop.RightToLeft")));
			this.mPanelExTop.Side = System.Windows.Forms.Border3DSide.All;
			this.mPanelExTop.Size = ((System.Drawing.Size)(resources.GetObject("mPanelExTop.Size")));
			this.mPanelExTop.TabIndex = ((int)(resources.GetObject("mPanelExTop.TabIndex")));
			this.mPanelExTop.Text = resources.GetString("mPanelExTop.Text");
			this.mPanelExTop.Visible = ((bool)(resources.GetObject("mPanelExTop.Visible")));
			// 
			// mGroupBoxError
			// 
			this.mGroupBoxError.AccessibleDescription = resources.GetString("mGroupBoxError.AccessibleDescription");
			this.mGroupBoxError.AccessibleName = resources.GetString("mGroupBoxError.AccessibleName");
			this.mGroupBoxError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mGroupBoxError.Anchor")));
			this.mGroupBoxError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mGroupBoxError.BackgroundImage")));
			this.mGroupBoxError.Controls.Add(this.mLabelProblem);
			this.mGroupBoxError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mGroupBoxError.Dock")));
			this.mGroupBoxError.Enabled = ((bool)(resources.GetObject("mGroupBoxError.Enabled")));
			this.mGroupBoxError.Font = ((System.Drawing.Font)(resources.GetObject("mGroupBoxError.Font")));
			this.mGroupBoxError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mGroupBoxError.ImeMode")));
			this.mGroupBoxError.Location = ((System.Drawing.Point)(resources.GetObject("mGroupBoxError.Location")));
			this.mGroupBoxError.Name = "mGroupBoxError";
			this.mGroupBoxError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mGroupBoxError.RightToLeft")));
			this.mGroupBoxError.Size = ((System.Drawing.Size)(resources.GetObject("mGroupBoxError.Size")));
			this.mGroupBoxError.TabIndex = ((int)(resources.GetObject("mGroupBoxError.TabIndex")));
			this.mGroupBoxError.TabStop = false;
			this.mGroupBoxError.Text = resources.GetString("mGroupBoxError.Text");
			this.mGroupBoxError.Visible = ((bool)(resources.GetObject("mGroupBoxError.Visible")));
			// 
			// mLabelProblem
			// 
			this.mLabelProblem.AccessibleDescription = resources.GetString("mLabelProblem.AccessibleDescription");
			this.mLabelProblem.AccessibleName = resources.GetString("mLabelProblem.AccessibleName");
			this.mLabelProblem.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelProblem.Anchor")));
			this.mLabelProblem.AutoSize = ((bool)(resources.GetObject("mLabelProblem.AutoSize")));
			this.mLabelProblem.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelProblem.Dock")));
			this.mLabelProblem.Enabled = ((bool)(resources.GetObject("mLabelProblem.Enabled")));
			this.mLabelProblem.Font = ((System.Drawing.Font)(resources.GetObject("mLabelProblem.Font")));
			this.mLabelProblem.Image = ((System.Drawing.Image)(resources.GetObject("mLabelProblem.Image")));
			this.mLabelProblem.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelProblem.ImageAlign")));
			this.mLabelProblem.ImageIndex = ((int)(resources.GetObject("mLabelProblem.ImageIndex")));
			this.mLabelProblem.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelProblem.ImeMode")));
			this.mLabelProblem.Location = ((System.Drawing.Point)(resources.GetObject("mLabelProblem.Location")));
			this.mLabelProblem.Name = "mLabelProblem";
			this.mLabelProblem.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelProblem.RightToLeft")));
			this.mLabelProblem.Size = ((System.Drawing.Size)(resources.GetObject("mLabelProblem.Size")));
			this.mLabelProblem.TabIndex = ((int)(resources.GetObject("mLabelProblem.TabIndex")));
			this.mLabelProblem.Text = resources.GetString("mLabelProblem.Text");
			this.mLabelProblem.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelProblem.TextAlign")));
			this.mLabelProblem.Visible = ((bool)(resources.GetObject("mLabelProblem.Visible")));
			// 
			// mHelpButton
			// 
			this.mHelpButton.AccessibleDescription = resources.GetString("mHelpButton.AccessibleDescription");
			this.mHelpButton.AccessibleName = resources.GetString("mHelpButton.AccessibleName");
			this.mHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mHelpButton.Anchor")));
			this.mHelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mHelpButton.BackgroundImage")));
			this.mHelpButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mHelpButton.Dock")));
			this.mHelpButton.Enabled = ((bool)(resources.GetObject("mHelpButton.Enabled")));
			this.mHelpButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mHelpButton.FlatStyle")));
			this.mHelpButton.Font = ((System.Drawing.Font)(resources.GetObject("mHelpButton.Font")));
			this.mHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("mHelpButton.Image")));
			this.mHelpButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mHelpButton.ImageAlign")));
			this.mHelpButton.ImageIndex = ((int)(resources.GetObject("mHelpButton.ImageIndex")));
			this.mHelpButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mHelpButton.ImeMode")));
			this.mHelpButton.Location = ((System.Drawing.Point)(resources.GetObject("mHelpButton.Location")));
			this.mHelpButton.Name = "mHelpButton";
			this.mHelpButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mHelpButton.RightToLeft")));
			this.mHelpButton.Size = ((System.Drawing.Size)(resources.GetObject("mHelpButton.Size")));
			this.mHelpButton.TabIndex = ((int)(resources.GetObject("mHelpButton.TabIndex")));
			this.mHelpButton.Text = resources.GetString("mHelpButton.Text");
			this.mHelpButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mHelpButton.TextAlign")));
			this.mHelpButton.Visible = ((bool)(resources.GetObject("mHelpButton.Visible")));
			this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
			// 
			// FormCertificateProblem
			// 
			this.AcceptButton = this.mButtonIgnore;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.mButtonCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.mHelpButton);
			this.Controls.Add(this.mButtonCancel);
			this.Controls.Add(this.mButtonIgnore);
			this.Controls.Add(this.mCheckBoxIgnoreAll);
			this.Controls.Add(this.mCheckBoxAutoIgnore);
			this.Controls.Add(this.mTextBoxErrorText);
			this.Controls.Add(this.mTextBoxHost);
			this.Controls.Add(this.mLabelErrorText);
			this.Controls.Add(this.mLabelDownloadFrom);
			this.Controls.Add(this.mPanelExTop);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormCertificateProblem";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.mPanelExTop.ResumeLayout(false);
			this.mGroupBoxError.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Dialog Events

		/// <summary>
		/// OnLoad runs before the form first appears, so both texts come from values captured in
		/// the constructor.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// The designer supplies no certificate data, so the texts are left unfilled.
			if (DesignMode)
				return;

			// The host box is filled only when a download item was given; otherwise it keeps its
			// resource text.
			if (mDownloadItem != null)
				mTextBoxHost.Text = mDownloadItem.SourceName;
			// The text comes from the problem code when one was given, otherwise from the SSL
			// policy flags.
			mTextBoxErrorText.Text = mCertificateProblem != 0 ? GetProblemMessage() : GetProblemMessage2();
		}


        private string GetProblemMessage()
        {
            // Win32Exception builds its Message from the system's text for the given code.
            Win32Exception exception = new Win32Exception(mCertificateProblem);
            // The message comes first and the code second, in hex, e.g. 5 gives "Access is denied.
            // (0x5).".
            return String.Format("{1} (0x{0:X}).", mCertificateProblem, exception.Message);
        }

        private string GetProblemMessage2()
        {
            string msg = String.Empty;

            // The flags enum prints every set flag by name, comma-separated, e.g.
            // "RemoteCertificateNameMismatch, RemoteCertificateChainErrors", and "None" when no
            // flag is set. One localized line per set flag follows.
            msg = String.Format ("{0}", mSslPolicyErrors);

            // Each flag is tested on its own, so several set flags each add a line. For example,
            // NameMismatch combined with ChainErrors gives the flag-name line, then the mismatch
            // line, then the chain line and its status lines.
            if ((mSslPolicyErrors & SslPolicyErrors.RemoteCertificateNotAvailable) == SslPolicyErrors.RemoteCertificateNotAvailable)
            {
                msg += "\n";
                msg += Resource.GetString("Admin.FormCertificateProblem.RemoteCertificateNotAvailable");
            }

            if ((mSslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.RemoteCertificateNameMismatch)
            {
                msg += "\n";
                msg += Resource.GetString ("Admin.FormCertificateProblem.Certificatenamemismatch");
            }

            if ((mSslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                msg += "\n";
                msg += Resource.GetString("Admin.FormCertificateProblem.RemoteCertificateChainErrors");

                // mX509Chain is set only by the second constructor; with the first,
                // mSslPolicyErrors stays None and this branch is never reached.
                if (mX509Chain.ChainStatus.Length > 0)
                {
                    // Each chain status adds its own line, in the order ChainStatus returns them.
                    foreach (X509ChainStatus chainStatus in mX509Chain.ChainStatus)
                    {
                        // Chain entries with null StatusInformation add no line.
                        if (chainStatus.StatusInformation != null)
                        {
                            msg += "\n";
                            msg += chainStatus.StatusInformation;
                        }
                    }
                }
            }

            // With no flag set, the result is just "None".
            return msg;
        }

		#endregion

        /// <summary>
        /// The help button has no DialogResult, so clicking it shows the help topic and leaves the
        /// dialog open.
        /// </summary>
        private void mHelpButton_Click(object sender, EventArgs e)
        {
            VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_CERTIFICATE_PROB");
        }
	}
}
