/*
 * Collects the settings of an event export and hands them to Events.SaveAsync together with a
 * progress callback. OnOkClick reads the controls into an array of category names and a
 * ListDictionary of named parameters, and sets mExporting before the export starts. OnProgress
 * then moves the bar; on an error it clears the flag and re-enables OK, and when the export is
 * done it closes the dialog. mExporting is the one piece of state shared by both handlers.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using VmomiSupport;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

namespace VpxClient
{
   /// <summary>
   /// The export events dialog: the file to write (its extension picks the format: html, csv,
   /// xls, xml, else text), the time range, the kinds of event (the categories, and system or
   /// user events) and how many (all, or the latest N). OK starts the export on a worker thread
   /// (Events.SaveAsync) and shows its progress; the dialog closes when it is done.
   /// </summary>
   public class ExportEventsDlg : Form
   {
      private const int DEFAULT_LATEST = 100;
      /// <summary>
      /// Each entry names a check box "mCheck" plus the entry, whose text comes from resources
      /// under that name; the checked ones are passed in this array's order.
      /// </summary>
      private static readonly string[] CATEGORIES = { "info", "warning", "error", "user" };

      private readonly Service mService;
      private TextBox mTextFile;
      private Button mButtonBrowse;
      private DateTimePicker mPickerFrom;
      private DateTimePicker mPickerTo;
      private CheckBox[] mCheckCategories;
      private CheckBox mCheckSystem;
      private CheckBox mCheckUser;
      private RadioButton mRadioAll;
      private RadioButton mRadioLatest;
      private NumericUpDown mNumericLatest;
      private ProgressBar mProgress;
      private Button mButtonOk;
      private Button mButtonCancel;
      /// <summary>
      /// True from a started export until it fails or completes; while it is set, OK does nothing.
      /// </summary>
      private bool mExporting;

      /// <summary>
      /// allEvents starts the dialog on "all events" instead of the latest ones.
      /// </summary>
      public ExportEventsDlg(Service service, bool allEvents)
      {
         mService = service;
         InitializeComponent();
         mRadioAll.Checked = allEvents;
         mRadioLatest.Checked = !allEvents;
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// Builds the controls in code. The table has two columns, so controls pair up in the order
      /// they are added: file and Browse, from and to, the four categories over two rows, system
      /// and user, All and an empty label, and Latest with its count.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportEventsDlg));
         TableLayoutPanel table = new TableLayoutPanel();
         FlowLayoutPanel buttons = new FlowLayoutPanel();
         this.mTextFile = new TextBox();
         this.mButtonBrowse = new Button();
         this.mPickerFrom = new DateTimePicker();
         this.mPickerTo = new DateTimePicker();
         this.mCheckSystem = new CheckBox();
         this.mCheckUser = new CheckBox();
         this.mRadioAll = new RadioButton();
         this.mRadioLatest = new RadioButton();
         this.mNumericLatest = new NumericUpDown();
         this.mProgress = new ProgressBar();
         this.mButtonOk = new Button();
         this.mButtonCancel = new Button();
         this.SuspendLayout();

         table.AutoSize = true;
         table.ColumnCount = 2;
         table.Dock = DockStyle.Fill;
         this.mTextFile.Name = "mTextFile";
         this.mTextFile.Width = 300;
         this.mButtonBrowse.Name = "mButtonBrowse";
         this.mButtonBrowse.Click += new EventHandler(OnBrowseClick);
         resources.ApplyResources(this.mButtonBrowse, "mButtonBrowse");
         table.Controls.Add(this.mTextFile);
         table.Controls.Add(this.mButtonBrowse);

         this.mPickerFrom.Name = "mPickerFrom";
         string dateTimePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
         this.mPickerFrom.Format = DateTimePickerFormat.Custom;
         this.mPickerFrom.CustomFormat = dateTimePattern;
         this.mPickerFrom.Value = DateTime.Now.AddDays(-1);
         this.mPickerTo.Name = "mPickerTo";
         this.mPickerTo.Format = DateTimePickerFormat.Custom;
         this.mPickerTo.CustomFormat = dateTimePattern;
         this.mPickerTo.Value = DateTime.Now;
         table.Controls.Add(this.mPickerFrom);
         table.Controls.Add(this.mPickerTo);

         this.mCheckCategories = new CheckBox[CATEGORIES.Length];
         for (int i = 0; i < CATEGORIES.Length; i++)
         {
            CheckBox check = new CheckBox();
            check.Name = "mCheck" + CATEGORIES[i];
            check.Checked = true;
            check.AutoSize = true;
            resources.ApplyResources(check, check.Name);
            this.mCheckCategories[i] = check;
            table.Controls.Add(check);
         }

         this.mCheckSystem.Name = "mCheckSystem";
         this.mCheckSystem.Checked = true;
         this.mCheckSystem.AutoSize = true;
         resources.ApplyResources(this.mCheckSystem, "mCheckSystem");
         this.mCheckUser.Name = "mCheckUser";
         this.mCheckUser.Checked = true;
         this.mCheckUser.AutoSize = true;
         resources.ApplyResources(this.mCheckUser, "mCheckUser");
         table.Controls.Add(this.mCheckSystem);
         table.Controls.Add(this.mCheckUser);

         this.mRadioAll.Name = "mRadioAll";
         this.mRadioAll.AutoSize = true;
         resources.ApplyResources(this.mRadioAll, "mRadioAll");
         this.mRadioLatest.Name = "mRadioLatest";
         this.mRadioLatest.AutoSize = true;
         resources.ApplyResources(this.mRadioLatest, "mRadioLatest");
         this.mNumericLatest.Name = "mNumericLatest";
         this.mNumericLatest.Minimum = 1;
         this.mNumericLatest.Maximum = int.MaxValue;
         this.mNumericLatest.Value = DEFAULT_LATEST;
         table.Controls.Add(this.mRadioAll);
         table.Controls.Add(new Label());
         table.Controls.Add(this.mRadioLatest);
         table.Controls.Add(this.mNumericLatest);

         this.mProgress.Name = "mProgress";
         this.mProgress.Dock = DockStyle.Bottom;
         this.mProgress.Visible = false;

         this.mButtonOk.Name = "mButtonOk";
         this.mButtonOk.Click += new EventHandler(OnOkClick);
         resources.ApplyResources(this.mButtonOk, "mButtonOk");
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.DialogResult = DialogResult.Cancel;
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         buttons.AutoSize = true;
         buttons.Dock = DockStyle.Bottom;
         buttons.FlowDirection = FlowDirection.RightToLeft;
         buttons.Controls.AddRange(new Control[] { mButtonCancel, mButtonOk });

         this.AcceptButton = this.mButtonOk;
         this.CancelButton = this.mButtonCancel;
         this.AutoSize = true;
         this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterParent;
         this.Controls.Add(table);
         this.Controls.Add(this.mProgress);
         this.Controls.Add(buttons);
         this.Name = "ExportEventsDlg";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      /// <summary>
      /// The dialog opens on the current name; cancelling leaves the text box as it was.
      /// </summary>
      private void OnBrowseClick(object sender, EventArgs e)
      {
         using (SaveFileDialog dlg = new SaveFileDialog())
         {
            dlg.Filter = "HTML (*.html)|*.html|CSV (*.csv)|*.csv|Excel (*.xls)|*.xls|XML (*.xml)|*.xml|Text (*.txt)|*.txt";
            dlg.FileName = mTextFile.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
               mTextFile.Text = dlg.FileName;
            }
         }
      }

      /// <summary>
      /// Starts the export of the events chosen to the file named.
      /// </summary>
      private void OnOkClick(object sender, EventArgs e)
      {
         // Trimming makes a name of spaces alone count as empty. OK has no DialogResult, so when
         // this returns, the dialog simply stays open.
         string fileName = mTextFile.Text.Trim();
         if (mExporting || fileName.Length == 0)
         {
            return;
         }
         System.Collections.Generic.List<string> categories = new System.Collections.Generic.List<string>();
         for (int i = 0; i < CATEGORIES.Length; i++)
         {
            if (mCheckCategories[i].Checked)
            {
               categories.Add(CATEGORIES[i]);
            }
         }
         ListDictionary eventsParams = new ListDictionary();
         eventsParams.Add("user", null);
         // -1 is passed when All is chosen; otherwise the spinner's count, between 1 and
         // int.MaxValue.
         eventsParams.Add("numEvents", mRadioAll.Checked ? -1 : (int)mNumericLatest.Value);
         eventsParams.Add("this", this);
         // The local times of the pickers are converted to UTC before they are passed.
         eventsParams.Add("from", mPickerFrom.Value.ToUniversalTime());
         eventsParams.Add("to", mPickerTo.Value.ToUniversalTime());
         // index is the file's extension in lower case without its dot, so "Report.CSV" gives
         // "csv".
         eventsParams.Add("index", Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant());
         eventsParams.Add("sysType", mCheckSystem.Checked);
         eventsParams.Add("userType", mCheckUser.Checked);

         // The flag is set before SaveAsync, so a second OK cannot start another export while this
         // one runs.
         mExporting = true;
         mButtonOk.Enabled = false;
         mProgress.Value = 0;
         mProgress.Visible = true;
         Common.Util.Events.SaveAsync(mService, fileName, categories.ToArray(), eventsParams,
            new Common.Util.Events.ExportDialogCallback(OnProgress));
      }

      /// <summary>
      /// Progress of the export, on the dialog's thread; an error is shown, and the dialog closes
      /// once the export is done.
      /// </summary>
      private bool OnProgress(bool done, int percent, Exception exc)
      {
         // Clamping to the bar's range keeps a bad percent from throwing; with the default range,
         // 120 shows as 100 and -5 as 0.
         mProgress.Value = Math.Max(mProgress.Minimum, Math.Min(mProgress.Maximum, percent));
         if (exc != null)
         {
            mExporting = false;
            mButtonOk.Enabled = true;
            Dialogs.ShowException(exc);
            // OK is enabled again so the user can retry, and false is returned to the caller.
            return false;
         }
         if (done)
         {
            mExporting = false;
            // DialogResult is set before Close so that the caller of ShowDialog sees that the
            // export finished.
            DialogResult = DialogResult.OK;
            Close();
         }
         return true;
      }
   }
}
