/*
 * Dialog that edits a media item's name, description, version and labels, and shows its other
 * details read-only. The constructor builds the controls and keeps the media. Assigning VimContext
 * then fills them once, through InitializeData: it finds the library in the context data and
 * copies the media's fields into the controls. The labels button fetches and caches the library's
 * labels and opens a picker. OK validates the name, adds newly checked labels to the recent list,
 * writes the edits back into the same Media object and closes with DialogResult.OK. Cancel closes
 * without touching the media.
 */
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.ImageLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Web;
    using System.Windows.Forms;
    using QuabeVia;
    using VmomiSupport;

    /// <summary>
    /// Acts as a leaf component. It accepts no children, and its Content is the form itself.
    /// </summary>
    public class FormEditMedia : System.Windows.Forms.Form, ManagedVimComponent {

        #region Constructors

        /// <summary>
        /// The controls stay empty here; they are filled only once VimContext is assigned, and
        /// InitializeData asserts that media is not null.
        /// </summary>
        public FormEditMedia(Media media) {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // The designer text can leave TextChanged unraised, so this call sets the button
            // caption ("Select" while the labels box is empty).
            this.mTextLabels_TextChanged(null, null);

            //
            // Initialize member variables
            //
            this.mMedia = media;   
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the same object the form was built with. mButtonOK_Click is its only writer, so
        /// it keeps its old values when the dialog is cancelled.
        /// </summary>
        public Media Media {
            get {
                return this.mMedia;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Opens the label picker with the library's labels and the media's currently checked ones.
        /// Only an OK from the picker changes the working selection and the text box.
        /// </summary>
        private void mButtonLabels_Click(object sender, EventArgs e) {
            // The library's label list is fetched once and cached. If the fetch fails, the dialog
            // does not open and mLabels stays null, so the next click retries.
            if (mLabels == null) {
                // mLibrary is set only by InitializeData, so VimContext must already be assigned.
                ImageLibraryClient client = new ImageLibraryClient(this.mLibrary);

                // Only ILException is caught and shown; any other exception from the fetch leaves
                // this handler.
                try {
                    mLabels = client.GetLabels();
                } catch (ILException ilex) {
                    Dialogs.ShowException(ilex);
                    return;
                }
            }

            // Assigned only when the picker returns OK, which is the only branch that reads it.
            string[] newLabels;
            using (FormLabels l = new FormLabels(mLabels)) {
                // Set after the constructor has loaded the list, because Checked only ticks items
                // already present.
                l.Checked = this.mMediaLabels;

                // On Cancel the working selection, the cache and the text box all stay as they
                // were.
                if (l.ShowDialog(this) == DialogResult.OK) {
                    newLabels = l.Labels;
                    mMediaLabels = l.Checked;

                    // Labels created in the sub-dialog join the cached list, so they show up the
                    // next time it opens.
                    mLabels = newLabels;
                    // This assignment raises TextChanged, which updates the button caption. If
                    // nothing is checked, Checked is null and the text becomes empty.
                    mTextLabels.Text = mMediaLabels != null ? string.Join(", ", mMediaLabels) : string.Empty;

                }
            }
        }

        /// <summary>
        /// Depends only on the text box, not on sender or e, so the constructor can call it with
        /// nulls.
        /// </summary>
        private void mTextLabels_TextChanged(object sender, EventArgs e) {
            this.mButtonLabels.Text = this.mTextLabels.Text == string.Empty
                ? Resource.GetString("vpxClient.ImageLibrary.MediaList.Select")
                : Resource.GetString("vpxClient.ImageLibrary.MediaList.Modify");
        }
        #endregion

        #region ManagedVimComponent implementation
        /// <summary>
        /// Does nothing, since the form admits no subcomponents.
        /// </summary>
        public void AddComponent(ManagedVimComponent child,
                                 DynamicPropertySet customizations) {
        }

        public DynamicPropertySpec ExpectedChildCustomizations {
            get {
                return null;
            }
        }

        /// <summary>
        /// Only stored and returned; nothing else in the form reads it.
        /// </summary>
        public VimComponent Owner {
            get {
                return this.mOwner;
            }

            set {
                this.mOwner = value;
            }
        }

        /// <summary>
        /// Returns false for every child, since none can be added.
        /// </summary>
        public bool RemoveComponent(ManagedVimComponent child) {
            return false;
        }

        /// <summary>
        /// The setter asserts a non-null context with non-null Data before filling the controls.
        /// </summary>
        public VimContext VimContext {
            get {
                return this.mVimContext;

            }
            set {
                VpxDebug.Assert(value != null);

                this.mVimContext = value;

                VpxDebug.Assert(this.mVimContext.Data != null);

                // Every assignment calls this, but it populates the controls only on the first
                // one.
                this.InitializeData();
            }
        }

        public void BeforeAdded(ManagedVimComponent parent) {
        }
        /// <summary>
        /// The getter returns the form itself. The setter only raises a debug assertion and does
        /// not store the value.
        /// </summary>
        public object Content {
            get {
                return this;
            }
            set {
                VpxDebug.Assert(false,
                    "Can't set the content on a control that is itself " + "a ManagedVimComponent");
            }
        }

        public bool AdmitsSubComponents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Built from the type name, so every instance of this form reports the same Id.
        /// </summary>
        public string Id {
            get {
                return this.GetType().ToString();
            }
        }

        public System.Collections.Generic.List<VimComponent> SubComponents {
            get {
                return null;
            }
        }
        /// <summary>
        /// A new spec is built on each read. It names ViLibrary as the context property, which
        /// InitializeData then searches the context data for.
        /// </summary>
        public DynamicPropertySpec VimContextSpec {
            get {
                DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
                spec.AddPropertyId(typeof(ViLibrary));
                return spec;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Fills every control from mMedia, after taking the library from the context data.
        /// </summary>
        private void InitializeData() {
            // Guards against a second context assignment, which would add the file names to
            // mListFiles again.
            if (mFirsVimContext) {
                mFirsVimContext = false;

                // Retrieve the library
                object[] vimDataValues = this.mVimContext.Data.Values;
                // The first ViLibrary found in the context data is used.
                foreach (object vimDataValue in vimDataValues) {
                    if (vimDataValue is ViLibrary) {
                        this.mLibrary = (ViLibrary) vimDataValue;
                    }

                    // Tested after the type check, so the loop stops at the first ViLibrary found
                    // and any later ones are ignored.
                    if (this.mLibrary != null) {
                        break;
                    }
                }

                // Only asserted. If no library was found, mLibrary stays null and the labels
                // button later builds its client from null.
                VpxDebug.Assert(this.mLibrary != null && this.mMedia != null);

                SetPublishedFrom();

                this.mMediaLabels = this.mMedia.Labels;
                this.mTextLabels.Text = this.mMediaLabels != null ? string.Join(", ", this.mMediaLabels) : string.Empty;

                this.mTextName.Text = this.mMedia.Name;
                // Shown with the value's own ToString, with no format argument.
                this.mTextPublishDate.Text = this.mMedia.LastModified.ToString();
                this.mTextPublisher.Text = this.mMedia.Owner;
                // The media type is shown as the text from MediaType.GetDescription, not its raw
                // value.
                this.mTextType.Text = MediaType.GetDescription(this.mMedia.Type);
                this.mTextVersion.Text = this.mMedia.Version;

                if (this.mMedia.Description != null) {
                    // The text box breaks lines only on "\r\n". The value saved in mButtonOK_Click
                    // keeps the "\r\n" form.
                    this.mTextDescription.Text = this.mMedia.Description.Replace("\n", "\r\n");
                }

                if (this.mMedia.Hrefs != null) {
                    foreach (string href in this.mMedia.Hrefs) {
                        // The Uri(string) constructor throws on a relative or malformed href, and
                        // nothing here catches it.
                        Uri uri = new Uri(href);
                        string url = uri.AbsolutePath;

                        string fileName = url.Substring(url.LastIndexOf("/") + 1);
                        this.mListFiles.Items.Add(HttpUtility.UrlDecode(fileName) + " ");
                    }
                }
            }
        }

        /// <summary>
        /// Shows the name of the server the media was published from, or hides that row and moves
        /// the files label and list up into its place.
        /// </summary>
        private void SetPublishedFrom()
        {
            // The "as" cast gives null when the context service is not a VcService, and that null
            // is passed on to GetVCName.
            var publishedFrom = this.mMedia.GetVCName(this.mVimContext.Service as VcService);
            if (string.IsNullOrEmpty(publishedFrom))
            {
                // With no source server name, that row is hidden and the files label and list move
                // up into its place.
                this.mLabelPublishedFrom.Visible = this.mTextPublishedFrom.Visible = false;
                // The files label takes the hidden row label's position.
                this.mLabelMediaFiles.Location = this.mLabelPublishedFrom.Location;
                // Height must grow before the move, while Top is still the old value, so the
                // bottom edge stays put. Example: list Top 200, row Top 176 gives Height += 24 and
                // Top 176.
                this.mListFiles.Height += this.mListFiles.Top - this.mTextPublishedFrom.Top;
                this.mListFiles.Location = this.mTextPublishedFrom.Location;
            }

            else
            {
                this.mTextPublishedFrom.Text = publishedFrom;
            }
        }

        /// <summary>
        /// Validates the form, then commits the edits to mMedia. Nothing is written if the name is
        /// blank.
        /// </summary>
        private void mButtonOK_Click(object sender, EventArgs e) {
            // A name that is empty or whitespace only is rejected.
            if (this.mTextName.Text.Trim() == string.Empty) {
                Dialogs.ShowError(Resource.GetString(
                    "vpxClient.ImageLibrary.EditMedia.BlankMediaNameErr"));
                this.mTextName.Focus();
                return;
            }

            // Only labels not already on the media go to the recent list. This must run before
            // mMedia.Labels is overwritten below.
            if (this.mMediaLabels != null) {
                // With no labels on the media, an empty set is used, so every checked label counts
                // as new.
                StringArray labels = mMedia.Labels == null ? new StringArray() : (StringArray)mMedia.Labels;
                foreach (string s in mMediaLabels) {
                    if (!labels.Contains(s)) {
                        RecentLabels.AddToRecentLabelsList(s);
                    }
                }
            }

            // Trimmed, matching the blank check above, so a name of "  a " is saved as "a".
            this.mMedia.Name = this.mTextName.Text.Trim();
            this.mMedia.Description = this.mTextDescription.Text.Trim();
            this.mMedia.Version = this.mTextVersion.Text.Trim();
            // Null when no label is checked.
            this.mMedia.Labels = this.mMediaLabels;

            // Makes the caller's ShowDialog return OK, so the caller can tell a save from a
            // cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only the components container is disposed here; the child controls are disposed by
            // base.Dispose.
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditMedia));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mLabelPublishedFrom = new System.Windows.Forms.Label();
            this.mTextPublishedFrom = new System.Windows.Forms.TextBox();
            this.mLabelMediaFiles = new System.Windows.Forms.Label();
            this.mLabelPublisher = new System.Windows.Forms.Label();
            this.mLabelPublishDate = new System.Windows.Forms.Label();
            this.mLabelType = new System.Windows.Forms.Label();
            this.mLabelLabels = new System.Windows.Forms.Label();
            this.mLabelVersion = new System.Windows.Forms.Label();
            this.mLabelDescription = new System.Windows.Forms.Label();
            this.mLabelName = new System.Windows.Forms.Label();
            this.mTextPublisher = new System.Windows.Forms.TextBox();
            this.mTextPublishDate = new System.Windows.Forms.TextBox();
            this.mTextType = new System.Windows.Forms.TextBox();
            this.mListFiles = new System.Windows.Forms.ListBox();
            this.mButtonLabels = new System.Windows.Forms.Button();
            this.mTextLabels = new System.Windows.Forms.TextBox();
            this.mTextVersion = new System.Windows.Forms.TextBox();
            this.mTextDescription = new System.Windows.Forms.TextBox();
            this.mTextName = new System.Windows.Forms.TextBox();
            this.mButtonOK = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.mLabelPublishedFrom);
            this.groupBox1.Controls.Add(this.mTextPublishedFrom);
            this.groupBox1.Controls.Add(this.mLabelMediaFiles);
            this.groupBox1.Controls.Add(this.mLabelPublisher);
            this.groupBox1.Controls.Add(this.mLabelPublishDate);
            this.groupBox1.Controls.Add(this.mLabelType);
            this.groupBox1.Controls.Add(this.mLabelLabels);
            this.groupBox1.Controls.Add(this.mLabelVersion);
            this.groupBox1.Controls.Add(this.mLabelDescription);
            this.groupBox1.Controls.Add(this.mLabelName);
            this.groupBox1.Controls.Add(this.mTextPublisher);
            this.groupBox1.Controls.Add(this.mTextPublishDate);
            this.groupBox1.Controls.Add(this.mTextType);
            this.groupBox1.Controls.Add(this.mListFiles);
            this.groupBox1.Controls.Add(this.mButtonLabels);
            this.groupBox1.Controls.Add(this.mTextLabels);
            this.groupBox1.Controls.Add(this.mTextVersion);
            this.groupBox1.Controls.Add(this.mTextDescription);
            this.groupBox1.Controls.Add(this.mTextName);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // mLabelPublishedFrom
            // 
            resources.ApplyResources(this.mLabelPublishedFrom, "mLabelPublishedFrom");
            this.mLabelPublishedFrom.Name = "mLabelPublishedFrom";
            // 
            // mTextPublishedFrom
            // 
            resources.ApplyResources(this.mTextPublishedFrom, "mTextPublishedFrom");
            this.mTextPublishedFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mTextPublishedFrom.Name = "mTextPublishedFrom";
            this.mTextPublishedFrom.ReadOnly = true;
            // 
            // mLabelMediaFiles
            // 
            resources.ApplyResources(this.mLabelMediaFiles, "mLabelMediaFiles");
            this.mLabelMediaFiles.Name = "mLabelMediaFiles";
            // 
            // mLabelPublisher
            // 
            resources.ApplyResources(this.mLabelPublisher, "mLabelPublisher");
            this.mLabelPublisher.Name = "mLabelPublisher";
            // 
            // mLabelPublishDate
            // 
            resources.ApplyResources(this.mLabelPublishDate, "mLabelPublishDate");
            this.mLabelPublishDate.Name = "mLabelPublishDate";
            // 
            // mLabelType
            // 
            resources.ApplyResources(this.mLabelType, "mLabelType");
            this.mLabelType.Name = "mLabelType";
            // 
            // mLabelLabels
            // 
            resources.ApplyResources(this.mLabelLabels, "mLabelLabels");
            this.mLabelLabels.Name = "mLabelLabels";
            // 
            // mLabelVersion
            // 
            resources.ApplyResources(this.mLabelVersion, "mLabelVersion");
            this.mLabelVersion.Name = "mLabelVersion";
            // 
            // mLabelDescription
            // 
            resources.ApplyResources(this.mLabelDescription, "mLabelDescription");
            this.mLabelDescription.Name = "mLabelDescription";
            // 
            // mLabelName
            // 
            resources.ApplyResources(this.mLabelName, "mLabelName");
            this.mLabelName.Name = "mLabelName";
            // 
            // mTextPublisher
            // 
            resources.ApplyResources(this.mTextPublisher, "mTextPublisher");
            this.mTextPublisher.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mTextPublisher.Name = "mTextPublisher";
            this.mTextPublisher.ReadOnly = true;
            // 
            // mTextPublishDate
            // 
            resources.ApplyResources(this.mTextPublishDate, "mTextPublishDate");
            this.mTextPublishDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mTextPublishDate.Name = "mTextPublishDate";
            this.mTextPublishDate.ReadOnly = true;
            // 
            // mTextType
            // 
            resources.ApplyResources(this.mTextType, "mTextType");
            this.mTextType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mTextType.Name = "mTextType";
            this.mTextType.ReadOnly = true;
            // 
            // mListFiles
            // 
            resources.ApplyResources(this.mListFiles, "mListFiles");
            this.mListFiles.BackColor = System.Drawing.SystemColors.Control;
            this.mListFiles.FormattingEnabled = true;
            this.mListFiles.Name = "mListFiles";
            this.mListFiles.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // mButtonLabels
            // 
            resources.ApplyResources(this.mButtonLabels, "mButtonLabels");
            this.mButtonLabels.Name = "mButtonLabels";
            this.mButtonLabels.UseVisualStyleBackColor = true;
            this.mButtonLabels.Click += new System.EventHandler(this.mButtonLabels_Click);
            // 
            // mTextLabels
            // 
            resources.ApplyResources(this.mTextLabels, "mTextLabels");
            this.mTextLabels.Name = "mTextLabels";
            this.mTextLabels.ReadOnly = true;
            this.mTextLabels.TextChanged += new System.EventHandler(this.mTextLabels_TextChanged);
            // 
            // mTextVersion
            // 
            resources.ApplyResources(this.mTextVersion, "mTextVersion");
            this.mTextVersion.Name = "mTextVersion";
            // 
            // mTextDescription
            // 
            resources.ApplyResources(this.mTextDescription, "mTextDescription");
            this.mTextDescription.Name = "mTextDescription";
            // 
            // mTextName
            // 
            resources.ApplyResources(this.mTextName, "mTextName");
            this.mTextName.Name = "mTextName";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.UseVisualStyleBackColor = true;
            this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.UseVisualStyleBackColor = true;
            // 
            // FormEditMedia
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormEditMedia";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Attributes
        /// <summary>
        /// The media being edited, supplied by the constructor and changed only in mButtonOK_Click.
        /// </summary>
        private Media mMedia;
        /// <summary>
        /// Cached label list of the whole library, null until the first successful fetch. Labels
        /// created in the picker are added to it.
        /// </summary>
        private string[] mLabels;
        /// <summary>
        /// Working set of checked labels, where null means none. It reaches mMedia only when OK is
        /// clicked.
        /// </summary>
        private string[] mMediaLabels;
        /// <summary>
        /// Library taken from the context data by InitializeData. The labels button builds its
        /// client from it.
        /// </summary>
        private ViLibrary mLibrary;

        // We have ManagedVimComponent implementation
        protected VimContext mVimContext;
        private VimComponent mOwner;

        /// <summary>
        /// Stays true until the first context assignment, so InitializeData fills the controls only
        /// once.
        /// </summary>
        private bool mFirsVimContext = true;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button mButtonOK;
        private System.Windows.Forms.Button mButtonCancel;
        private System.Windows.Forms.TextBox mTextName;
        private System.Windows.Forms.TextBox mTextDescription;
        private System.Windows.Forms.TextBox mTextVersion;
        private System.Windows.Forms.Button mButtonLabels;
        private System.Windows.Forms.TextBox mTextLabels;
        private System.Windows.Forms.ListBox mListFiles;
        private System.Windows.Forms.TextBox mTextPublisher;
        private System.Windows.Forms.TextBox mTextPublishDate;
        private System.Windows.Forms.TextBox mTextType;
        private System.Windows.Forms.Label mLabelName;
        private System.Windows.Forms.Label mLabelDescription;
        private System.Windows.Forms.Label mLabelVersion;
        private System.Windows.Forms.Label mLabelLabels;
        private System.Windows.Forms.Label mLabelPublishDate;
        private System.Windows.Forms.Label mLabelType;
        private System.Windows.Forms.Label mLabelPublisher;
        private System.Windows.Forms.Label mLabelMediaFiles;
        private System.Windows.Forms.Label mLabelPublishedFrom;
        private System.Windows.Forms.TextBox mTextPublishedFrom;
        #endregion
    }
}
