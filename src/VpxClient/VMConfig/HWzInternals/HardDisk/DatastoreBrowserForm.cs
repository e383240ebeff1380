/*
 * Shows a DatastoreAndStoragePodControl in a dialog with OK and Cancel buttons, and keeps OK
 * enabled only while the control reports a selected entity. The constructor builds the controls,
 * applies the shared dialog display settings, and then subscribes to the control's pod list and
 * selected-item events. Each of those events, and the form's load, calls SyncOkButton. Callers
 * reach the control, and its selection, through Browser.
 */
using System.Windows.Forms;


namespace VpxClient.VMConfig.HWzInternals.HardDisk
{
   /// <summary>
   /// Displays DatastoreAndStoragePodControl in a Dialog.
   /// </summary>
   public class DatastoreBrowserForm : Form
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Panel mButtonsPanel;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonCancel;
      private DatastoreAndStoragePodControl mDatastoreAndStoragePodControl;
      private System.Windows.Forms.Label staticLabel;

      public DatastoreBrowserForm()
      {
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );
         // These subscriptions must come after InitializeComponent, which creates the control.
         // Both events lead to the same OK-button check.
         mDatastoreAndStoragePodControl.PodList.SelectedIndexChanged += new System.EventHandler( OnPodListSelectionChanged );
         mDatastoreAndStoragePodControl.SelectedItemChanged += new DatastoreAndStoragePodControl.SelectedItemChangedHandler( this.OnSelectedItemChanged );
      }

      /// <summary>
      /// Public accessor to the DatastoreAndStoragePodControl contained in this Form.
      /// </summary>
      public DatastoreAndStoragePodControl Browser
      {
         get
         {
            return mDatastoreAndStoragePodControl;
         }
      }

      protected override void OnLoad( System.EventArgs e )
      {
         base.OnLoad( e );
         // Runs after the base load, so OK already reflects any selection made through Browser
         // before the dialog is shown.
         this.SyncOkButton();
      }

      private void SyncOkButton()
      {
         // OK starts disabled and is enabled only for a non-null selection, so a missing or
         // disposed control leaves it off.
         this.mButtonOK.Enabled = false;

         // Skips reading SelectedItem from a control that has already been disposed.
         if( null != this.mDatastoreAndStoragePodControl && false == this.mDatastoreAndStoragePodControl.IsDisposed )
         {
            Vmomi.ManagedEntity entity = this.mDatastoreAndStoragePodControl.SelectedItem;
            if( null != entity )
            {
               this.mButtonOK.Enabled = true;
            }
         }
      }

      private void OnPodListSelectionChanged( object sender, System.EventArgs e )
      {
         this.SyncOkButton();
      }

      private void OnSelectedItemChanged()
      {
         this.SyncOkButton();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatastoreBrowserForm));
         this.mButtonsPanel = new System.Windows.Forms.Panel();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mDatastoreAndStoragePodControl = new DatastoreAndStoragePodControl();
         this.staticLabel = new System.Windows.Forms.Label();
         this.mButtonsPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mButtonsPanel
         // 
         this.mButtonsPanel.Controls.Add(this.mButtonOK);
         this.mButtonsPanel.Controls.Add(this.mButtonCancel);
         resources.ApplyResources(this.mButtonsPanel, "mButtonsPanel");
         this.mButtonsPanel.Name = "mButtonsPanel";
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonOK.Name = "mButtonOK";
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         // 
         // mDatastoreAndStoragePodControl
         // 
         resources.ApplyResources(this.mDatastoreAndStoragePodControl, "mDatastoreAndStoragePodControl");
         this.mDatastoreAndStoragePodControl.Name = "mDatastoreAndStoragePodControl";
         this.mDatastoreAndStoragePodControl.PodToDisableSdrs = null;
         this.mDatastoreAndStoragePodControl.SelectedStorageProfile = null;
         this.mDatastoreAndStoragePodControl.SelectedStorageProfileConfig = null;
         // 
         // staticLabel
         // 
         resources.ApplyResources(this.staticLabel, "staticLabel");
         this.staticLabel.Name = "staticLabel";
         // 
         // DatastoreBrowserForm
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.staticLabel);
         this.Controls.Add(this.mDatastoreAndStoragePodControl);
         this.Controls.Add(this.mButtonsPanel);
         this.Name = "DatastoreBrowserForm";
         this.mButtonsPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
