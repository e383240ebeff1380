/*
 * Presents a wizard page where the user picks the kind of datastore to add: disk/LUN or local,
 * NFS, CIFS or diagnostic. It reports that choice to the owning AddDatastoreWizard. The
 * constructor sets the titles, checks disk/LUN and, in diagnostic mode, shortens the group box and
 * hides the diagnostic option. Each OnActivate fills in capabilities and volume info that the
 * wizard has not cached yet, then rebuilds the selection table to show only the options the host
 * offers. OnRadioChanged maps the checked button to a datastore type and TOC entry and passes the
 * type to the wizard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   public class StorageTypePg : TocWzPage {
      private System.Windows.Forms.RadioButton mDiskLUNRadioButton;
      private System.Windows.Forms.RadioButton mNetworkFileSystemRadioButton;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox groupBoxStorageType;
      private System.Windows.Forms.Label staticNASButtonText;
      private System.Windows.Forms.Label staticDiskLUNButtonText;
      private System.Windows.Forms.Label staticDiagnosticText;
      private System.Windows.Forms.RadioButton mDiagnosticRadioButton;
      /// <summary>
      /// Set only by the two-argument constructor, which casts its wizard to AddDatastoreWizard and
      /// throws InvalidCastException for any other wizard type.
      /// </summary>
      private AddDatastoreWizard mParent;
      private RadioButton mLocalDatastoreRadioButton;
      private RadioButton mCIFSRadioButton;
      private TableLayoutPanel tableLayoutPanel1;
      private Panel infoPanel;
      private Label staticDiskLunInfo;
      private PictureBox pictureBoxInfo;
      private TableLayoutPanel mStorageTypeSelectionPanel;
      private Label staticCIFSButtonText;

      /// <summary>
      /// Leaves mParent null, so only the other constructor yields a page whose OnActivate can run.
      /// </summary>
      public StorageTypePg() {
          InitializeComponent();
      }

      public StorageTypePg(TocWizard parent, bool bDiagnostic) : base(parent) {
         InitializeComponent();

         pictureBoxInfo.Image = Resource.GetImage("icons/dialogBulletInfo");

         mParent = (AddDatastoreWizard) parent;
         mGroupDepth = 0;
         mTitle = Resource.GetString("AddDatastoreWizard.StorageTypePage.Title");
         mSubtitle = Resource.GetString("AddDatastoreWizard.StorageTypePage.SubTitle");

         mTocEntry = Resource.GetString("AddDatastoreWizard.StorageTypePage.TOCentry");

         // This is checked before any handler is attached, so it raises no OnRadioChanged; the
         // first OnActivate reports it instead.
         mDiskLUNRadioButton.Checked = true;

         mDiskLUNRadioButton.CheckedChanged += new EventHandler(OnRadioChanged);
         mNetworkFileSystemRadioButton.CheckedChanged += new EventHandler(OnRadioChanged);
         mLocalDatastoreRadioButton.CheckedChanged += new EventHandler(OnRadioChanged);

         if (bDiagnostic) {
            this.groupBoxStorageType.Height = 164;
         } else {
            this.groupBoxStorageType.Height = 232;
         }
         mDiagnosticRadioButton.Visible = !bDiagnostic;
         staticDiagnosticText.Visible = !bDiagnostic;
      }

      public override void AddSummaryItems(ListView list) {
          // Clears the summary option before the base class adds its items.
          mSummaryOption = "";
          base.AddSummaryItems(list);
      }

      public override void OnActivate() {
         // Each fetch runs only while the wizard's cached value is still null. On an exception it
         // shows a dialog and leaves the value null, so the next activation tries again.
         if (mParent.Capabilities == null) {
            try {
                mParent.Capabilities = mParent.DatastoreSystem.GetCapabilities();
            } catch (Exception ex) {
                VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
         }

         if (mParent.FsvInfo == null) {
            try {
                mParent.FsvInfo = mParent.StorageSystem.GetFileSystemVolumeInfo();
            } catch (Exception ex) {
                VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
         }

          // This line needs FsvInfo to be non-null. If the fetch above failed, the list stays unset.
          if (mParent.VolumeTypeList == null && mParent.FsvInfo != null) {
              mParent.VolumeTypeList = mParent.FsvInfo.VolumeTypeList;
          }

          var table = mStorageTypeSelectionPanel;
          // Each row is one option: column 0 holds its radio and column 1 its label or null. A row
          // whose radio is null is left out, and the row order sets the display order.
          var controls = new Control[4, 2];
          controls[0, 0] = mDiskLUNRadioButton;
          controls[0, 1] = staticDiskLUNButtonText;
          // When the host supports local datastores, the local radio takes row 0 with no label. A
          // disk/LUN choice already made moves over to it.
          if (mParent.Capabilities != null && mParent.Capabilities.LocalDatastoreSupported)
          {
              this.staticDiskLUNButtonText.Text = Resource.GetString("StorageTypePg.LocalDatastore");
              if (mDiskLUNRadioButton.Checked) {
                  this.mLocalDatastoreRadioButton.Checked = true;
              }
              controls[0, 0] = mLocalDatastoreRadioButton;
              controls[0, 1] = null;
          }
          if (mParent.VolumeTypeList != null && mParent.VolumeTypeList.Contains("nfs"))
          {
              this.staticNASButtonText.Text = Resource.GetString("StorageTypePg.NASDatastore");
              controls[1, 0] = mNetworkFileSystemRadioButton;
              controls[1, 1] = staticNASButtonText;
          }
          if (mParent.VolumeTypeList != null && mParent.VolumeTypeList.Contains("cifs"))
          {
              this.staticCIFSButtonText.Text = Resource.GetString("StorageTypePg.CIFSDatastore");
              controls[2, 0] = mCIFSRadioButton;
              controls[2, 1] = staticCIFSButtonText;
          }
          // The diagnostic option is offered only if a diagnostic system exists and has no active
          // partition.
          if (mParent.DiagnosticSystem != null && mParent.DiagnosticSystem.GetActivePartition() == null) {
              controls[3, 0] = mDiagnosticRadioButton;
              controls[3, 1] = staticDiagnosticText;
          }

          //Adjust and relayout controls based on capabilities
          table.SuspendLayout();
          table.RowCount = 0;
          // Clearing removes every option, so a left-out option disappears from the panel, though
          // its Checked state is kept.
          table.Controls.Clear();
          int count = 0;
          // Each kept option uses two table rows, even when it has no label. With only disk/LUN
          // and NFS, the disk radio goes in row 0 spanning both columns, its label in row 1,
          // column 1, NFS in row 2 and its label in row 3.
          for (int i=0; i < controls.GetLength(0); ++i)
          {
              if (controls[i,0] != null)
              {
                  controls[i, 0].Visible = true;
                  table.Controls.Add(controls[i, 0], 0, count);
                  table.SetColumnSpan(controls[i, 0], 2);
                  ++count;

                  if (controls[i, 1] != null)
                  {
                      controls[i, 1].Visible = true;
                      table.Controls.Add(controls[i, 1], 1, count);
                  }
                  ++count;
              }
          }
          table.ResumeLayout();

          // Takes the first checked radio in this order; it stays null if none is checked.
          RadioButton radioToCheck = null;
          if (mDiskLUNRadioButton.Checked)
          {
              radioToCheck = mDiskLUNRadioButton;
          }
          else if (mNetworkFileSystemRadioButton.Checked)
          {
              radioToCheck = mNetworkFileSystemRadioButton;
          }
          else if (mDiagnosticRadioButton.Checked)
          {
              radioToCheck = mDiagnosticRadioButton;
          }
          else if (mLocalDatastoreRadioButton.Checked)
          {
              radioToCheck = mLocalDatastoreRadioButton;
          }
          else if(mCIFSRadioButton.Checked)
          {
              radioToCheck = mCIFSRadioButton;
          }
          // Passing null EventArgs means the wizard is told only when this radio differs from the
          // one it was last told about.
          OnRadioChanged(radioToCheck, null);

         base.OnActivate();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The components container may be null, so it is disposed only when it exists.
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Holds the sender from the last time the wizard was notified; direct calls with null
      /// EventArgs use it to skip repeat notifications.
      /// </summary>
      private RadioButton mLastRadioButton;

      private void OnRadioChanged(object sender, EventArgs e) {
         // The type comes from which button is checked, not from the sender. If none of the first
         // four is checked, the final branch picks Diagnostic. NFS and CIFS both give the NAS type
         // and are told apart by mParent.StorageType.
         AddDatastoreWizard.DatastoreType type = AddDatastoreWizard.DatastoreType.DiskOrLUN;
         if (mDiskLUNRadioButton.Checked) {
            type = AddDatastoreWizard.DatastoreType.DiskOrLUN;
            mTocEntry = Resource.GetString("DatastoresAndVolumes.StorageTypePg.DiskLUN");
         } else if (mNetworkFileSystemRadioButton.Checked) {
            type = AddDatastoreWizard.DatastoreType.NAS;
            mTocEntry = "NAS";
            mParent.StorageType = "NAS";
         } else if (mLocalDatastoreRadioButton.Checked)
         {
             type = AddDatastoreWizard.DatastoreType.LocalDatastore;
             mTocEntry = "Local";
         } else if(mCIFSRadioButton.Checked)
         {
            type = AddDatastoreWizard.DatastoreType.NAS;
            mTocEntry = "CIFS";
            mParent.StorageType = "CIFS";
         } else {
            type = AddDatastoreWizard.DatastoreType.Diagnostic;
            mTocEntry = Resource.GetString("DatastoresAndVolumes.StorageTypePg.Diagnostic");
         }

         // The disk/LUN info panel shows only while that option is selected.
         infoPanel.Visible = mDiskLUNRadioButton.Checked;
          // A real CheckedChanged event always notifies. One user switch raises the event for both
          // the old and the new button, but both calls read the same Checked state and so pass the
          // same type.
          if (e != null || mLastRadioButton != (RadioButton)sender)
          {
              mParent.ChangeDatastoreType(type);
              mLastRadioButton = (RadioButton)sender;
          }
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageTypePg));
          this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
          this.infoPanel = new System.Windows.Forms.Panel();
          this.staticDiskLunInfo = new System.Windows.Forms.Label();
          this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
          this.groupBoxStorageType = new System.Windows.Forms.GroupBox();
          this.mStorageTypeSelectionPanel = new System.Windows.Forms.TableLayoutPanel();
          this.mDiskLUNRadioButton = new System.Windows.Forms.RadioButton();
          this.staticDiskLUNButtonText = new System.Windows.Forms.Label();
          this.mLocalDatastoreRadioButton = new System.Windows.Forms.RadioButton();
          this.staticDiagnosticText = new System.Windows.Forms.Label();
          this.mDiagnosticRadioButton = new System.Windows.Forms.RadioButton();
          this.staticCIFSButtonText = new System.Windows.Forms.Label();
          this.mCIFSRadioButton = new System.Windows.Forms.RadioButton();
          this.staticNASButtonText = new System.Windows.Forms.Label();
          this.mNetworkFileSystemRadioButton = new System.Windows.Forms.RadioButton();
          this.tableLayoutPanel1.SuspendLayout();
          this.infoPanel.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
          this.groupBoxStorageType.SuspendLayout();
          this.mStorageTypeSelectionPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // tableLayoutPanel1
          // 
          resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
          this.tableLayoutPanel1.Controls.Add(this.infoPanel, 0, 1);
          this.tableLayoutPanel1.Controls.Add(this.groupBoxStorageType, 0, 0);
          this.tableLayoutPanel1.Name = "tableLayoutPanel1";
          // 
          // infoPanel
          // 
          resources.ApplyResources(this.infoPanel, "infoPanel");
          this.infoPanel.Controls.Add(this.staticDiskLunInfo);
          this.infoPanel.Controls.Add(this.pictureBoxInfo);
          this.infoPanel.Name = "infoPanel";
          // 
          // staticDiskLunInfo
          // 
          resources.ApplyResources(this.staticDiskLunInfo, "staticDiskLunInfo");
          this.staticDiskLunInfo.Name = "staticDiskLunInfo";
          // 
          // pictureBoxInfo
          // 
          resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
          this.pictureBoxInfo.Name = "pictureBoxInfo";
          this.pictureBoxInfo.TabStop = false;
          // 
          // groupBoxStorageType
          // 
          resources.ApplyResources(this.groupBoxStorageType, "groupBoxStorageType");
          this.groupBoxStorageType.Controls.Add(this.mStorageTypeSelectionPanel);
          this.groupBoxStorageType.MinimumSize = new System.Drawing.Size(0, 100);
          this.groupBoxStorageType.Name = "groupBoxStorageType";
          this.groupBoxStorageType.TabStop = false;
          // 
          // mStorageTypeSelectionPanel
          // 
          resources.ApplyResources(this.mStorageTypeSelectionPanel, "mStorageTypeSelectionPanel");
          this.mStorageTypeSelectionPanel.Controls.Add(this.mDiskLUNRadioButton, 0, 0);
          this.mStorageTypeSelectionPanel.Controls.Add(this.staticDiagnosticText, 1, 9);
          this.mStorageTypeSelectionPanel.Controls.Add(this.mLocalDatastoreRadioButton, 0, 6);
          this.mStorageTypeSelectionPanel.Controls.Add(this.mDiagnosticRadioButton, 0, 8);
          this.mStorageTypeSelectionPanel.Controls.Add(this.staticCIFSButtonText, 1, 5);
          this.mStorageTypeSelectionPanel.Controls.Add(this.staticDiskLUNButtonText, 1, 1);
          this.mStorageTypeSelectionPanel.Controls.Add(this.mCIFSRadioButton, 0, 4);
          this.mStorageTypeSelectionPanel.Controls.Add(this.mNetworkFileSystemRadioButton, 0, 2);
          this.mStorageTypeSelectionPanel.Controls.Add(this.staticNASButtonText, 1, 3);
          this.mStorageTypeSelectionPanel.Name = "mStorageTypeSelectionPanel";
          // 
          // mDiskLUNRadioButton
          // 
          this.mStorageTypeSelectionPanel.SetColumnSpan(this.mDiskLUNRadioButton, 2);
          resources.ApplyResources(this.mDiskLUNRadioButton, "mDiskLUNRadioButton");
          this.mDiskLUNRadioButton.Name = "mDiskLUNRadioButton";
          // 
          // staticDiagnosticText
          // 
          resources.ApplyResources(this.staticDiagnosticText, "staticDiagnosticText");
          this.staticDiagnosticText.Name = "staticDiagnosticText";
          // 
          // mLocalDatastoreRadioButton
          // 
          resources.ApplyResources(this.mLocalDatastoreRadioButton, "mLocalDatastoreRadioButton");
          this.mStorageTypeSelectionPanel.SetColumnSpan(this.mLocalDatastoreRadioButton, 2);
          this.mLocalDatastoreRadioButton.Name = "mLocalDatastoreRadioButton";
          this.mLocalDatastoreRadioButton.TabStop = true;
          this.mLocalDatastoreRadioButton.UseVisualStyleBackColor = true;
          // 
          // mDiagnosticRadioButton
          // 
          this.mStorageTypeSelectionPanel.SetColumnSpan(this.mDiagnosticRadioButton, 2);
          resources.ApplyResources(this.mDiagnosticRadioButton, "mDiagnosticRadioButton");
          this.mDiagnosticRadioButton.Name = "mDiagnosticRadioButton";
          // 
          // staticCIFSButtonText
          // 
          resources.ApplyResources(this.staticCIFSButtonText, "staticCIFSButtonText");
          this.staticCIFSButtonText.Name = "staticCIFSButtonText";
          // 
          // staticDiskLUNButtonText
          // 
          resources.ApplyResources(this.staticDiskLUNButtonText, "staticDiskLUNButtonText");
          this.staticDiskLUNButtonText.Name = "staticDiskLUNButtonText";
          // 
          // mCIFSRadioButton
          // 
          this.mStorageTypeSelectionPanel.SetColumnSpan(this.mCIFSRadioButton, 2);
          resources.ApplyResources(this.mCIFSRadioButton, "mCIFSRadioButton");
          this.mCIFSRadioButton.Name = "mCIFSRadioButton";
          this.mCIFSRadioButton.TabStop = true;
          this.mCIFSRadioButton.UseVisualStyleBackColor = true;
          // 
          // mNetworkFileSystemRadioButton
          // 
          this.mStorageTypeSelectionPanel.SetColumnSpan(this.mNetworkFileSystemRadioButton, 2);
          resources.ApplyResources(this.mNetworkFileSystemRadioButton, "mNetworkFileSystemRadioButton");
          this.mNetworkFileSystemRadioButton.Name = "mNetworkFileSystemRadioButton";
          // 
          // staticNASButtonText
          // 
          resources.ApplyResources(this.staticNASButtonText, "staticNASButtonText");
          this.staticNASButtonText.Name = "staticNASButtonText";
          // 
          // StorageTypePg
          // 
          this.Controls.Add(this.tableLayoutPanel1);
          resources.ApplyResources(this, "$this");
          this.Name = "StorageTypePg";
          this.tableLayoutPanel1.ResumeLayout(false);
          this.tableLayoutPanel1.PerformLayout();
          this.infoPanel.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
          this.groupBoxStorageType.ResumeLayout(false);
          this.groupBoxStorageType.PerformLayout();
          this.mStorageTypeSelectionPanel.ResumeLayout(false);
          this.mStorageTypeSelectionPanel.PerformLayout();
          this.ResumeLayout(false);
      }
      #endregion
   }
}
