/*
 * Shows a dialog for renaming a datastore. Init stores the datastore, turns off the text box and
 * requests the datastore's summary without waiting for it. OnGetSummary then fills in the current
 * name, sets the title and turns editing back on. Each edit turns OK on only for a non-blank name
 * that differs from the loaded one. ApplyChanges starts a rename task with the trimmed text and
 * reports any error from that task, so Init must run before it.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon;
using VpxClientCommon.Util;
using Localization = VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   public class FormChangeDatastoreLabel : FormPropertiesBase
   {
      private IContainer components;
      private Vmomi.Datastore mDatastore;
      private Label staticDatastorelabel;
      private TextBox mTextDatastore;
      private Vmomi.Datastore.Summary mDatastoreSummary;
      private string initialDatastoreName;

      public FormChangeDatastoreLabel()
      {
         InitializeComponent();

         //display the dialog next to the original window
         DialogsDisplayParams.SetDialogDisplayParams(this);

         this.mTextDatastore.MaxLength = 42;
      }

      public void Init(Vmomi.Datastore ds)
      {
         mDatastore = ds;
         // Editing stays off until OnGetSummary loads the current name, so typed text is not
         // overwritten when the name arrives.
         mTextDatastore.Enabled = false;
         try {
            ds.GetSummary(new QuabeVia.PropertyInvocationReturnHandler(this.OnGetSummary));
         }
         catch (Exception e) {
            Dialogs.ShowException(e);
         }
         mHelpID = "IDH_DATASTORE_NAME";
      }

      private void OnGetSummary(QuabeVia.PropertyInvocation pi)
      {
         if (pi.Error != null) {
            Dialogs.ShowError(pi.Error.Message);
            return;
         }
         // The reply may arrive after the dialog has closed, and then there are no controls left
         // to update.
         if (IsDisposed == true) {
            return;
         }
         mDatastoreSummary = pi.ReturnValue as Vmomi.Datastore.Summary;
         // Kept for the comparison in mTextDatastore_TextChanged. Setting Text on the next line
         // raises that event with an unchanged name, so OK starts disabled.
         initialDatastoreName = Helper.UnescapeSpecialCharacters(mDatastoreSummary.Name);
         mTextDatastore.Text = initialDatastoreName;
         Text = String.Format(Localization.Resource.GetString("DatastoresAndVolumes.FormChangeDatastoreLabel.Title"), mTextDatastore.Text);
         mTextDatastore.Enabled = true;
         mTextDatastore.Focus();
      }

      protected override void ApplyChanges()
      {
         try {
            // The rename runs as a task, and its outcome arrives later in
            // OnDatastoreRenameCompleted.
            Vmomi.Task t = mDatastore.Rename(mTextDatastore.Text.Trim());
            TaskMonitor.Watch(t, new TaskMonitor.TaskCompletionHandler(this.OnDatastoreRenameCompleted));
         }
         catch (Exception e) {
            Dialogs.ShowException(e);
         }
      }

      private void OnDatastoreRenameCompleted(TaskMonitor tm)
      {
         Vmomi.TaskInfo ti = tm.TaskInfo;
         // Only failures are reported, and a successful rename shows nothing here.
         if (ti.Error != null) {
            Dialogs.ShowException(ti.Error);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChangeDatastoreLabel));
         this.staticDatastorelabel = new System.Windows.Forms.Label();
         this.mTextDatastore = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // staticDatastorelabel
         // 
         resources.ApplyResources(this.staticDatastorelabel, "staticDatastorelabel");
         this.staticDatastorelabel.Name = "staticDatastorelabel";
         // 
         // mTextDatastore
         // 
         resources.ApplyResources(this.mTextDatastore, "mTextDatastore");
         this.mTextDatastore.Name = "mTextDatastore";
         this.mTextDatastore.TextChanged += new System.EventHandler(this.mTextDatastore_TextChanged);
         // 
         // FormChangeDatastoreLabel
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.staticDatastorelabel);
         this.Controls.Add(this.mTextDatastore);
         this.Name = "FormChangeDatastoreLabel";
         this.Controls.SetChildIndex(this.mTextDatastore, 0);
         this.Controls.SetChildIndex(this.staticDatastorelabel, 0);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private void mTextDatastore_TextChanged(object sender, EventArgs e)
      {
         // Disable 'OK' button if the text is all spaces or is still unedited

         string newName = mTextDatastore.Text.Trim();

         // For example, "   " trims to empty and leaves OK off, while " ds1 " with an initial name
         // of "ds1" also leaves OK off.
         OkEnabled = (newName.Length != 0) && (newName != initialDatastoreName);
      }
   }
}
