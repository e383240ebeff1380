namespace VpxClient.StoragePBM
{
   partial class StorageProfilesFolderSummaryView
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageProfilesFolderSummaryView));
         this.mCommandsPanel = new EvteTo.CustomControls.SlidePanel();
         this.mCommandsList = new EvteTo.CustomControls.CommandList();
         this.mGeneralPanel = new EvteTo.CustomControls.SlidePanel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.mTotalAssociatedVMsLabel = new System.Windows.Forms.Label();
         this.mTotalStorageProfilesLabel = new System.Windows.Forms.Label();
         this.mTotalAssociatedVirtualDisksLabel = new System.Windows.Forms.Label();
         this.staticLabelTotalStorageProfiles = new System.Windows.Forms.Label();
         this.staticLabelTotalAssociatedVMs = new System.Windows.Forms.Label();
         this.staticLabelTotalAssociatedVirtualDisks = new System.Windows.Forms.Label();
         this.mCommandsPanel.SuspendLayout();
         this.mGeneralPanel.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mCommandsPanel
         // 
         resources.ApplyResources(this.mCommandsPanel, "mCommandsPanel");
         this.mCommandsPanel.BackColor = System.Drawing.Color.White;
         this.mCommandsPanel.Controls.Add(this.mCommandsList);
         this.mCommandsPanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mCommandsPanel.HeaderLink = null;
         this.mCommandsPanel.HeaderText = "Commands";
         this.mCommandsPanel.Loading = false;
         this.mCommandsPanel.Name = "mCommandsPanel";
         this.mCommandsPanel.SlideDownOnCollapse = false;
         // 
         // mCommandsList
         // 
         this.mCommandsList.BackColor = System.Drawing.Color.White;
         this.mCommandsList.ImageList = null;
         resources.ApplyResources(this.mCommandsList, "mCommandsList");
         this.mCommandsList.Name = "mCommandsList";
         this.mCommandsList.ItemClicked += new EvteTo.CustomControls.CommandList.CommandListItemClickedEventHandler(this.OnCommandItemClicked);
         // 
         // mGeneralPanel
         // 
         resources.ApplyResources(this.mGeneralPanel, "mGeneralPanel");
         this.mGeneralPanel.BackColor = System.Drawing.Color.White;
         this.mGeneralPanel.Controls.Add(this.panel1);
         this.mGeneralPanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mGeneralPanel.HeaderLink = null;
         this.mGeneralPanel.HeaderText = "General";
         this.mGeneralPanel.Loading = false;
         this.mGeneralPanel.Name = "mGeneralPanel";
         this.mGeneralPanel.SlideDownOnCollapse = false;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.mTotalAssociatedVMsLabel);
         this.panel1.Controls.Add(this.mTotalStorageProfilesLabel);
         this.panel1.Controls.Add(this.mTotalAssociatedVirtualDisksLabel);
         this.panel1.Controls.Add(this.staticLabelTotalStorageProfiles);
         this.panel1.Controls.Add(this.staticLabelTotalAssociatedVMs);
         this.panel1.Controls.Add(this.staticLabelTotalAssociatedVirtualDisks);
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         // 
         // mTotalAssociatedVMsLabel
         // 
         resources.ApplyResources(this.mTotalAssociatedVMsLabel, "mTotalAssociatedVMsLabel");
         this.mTotalAssociatedVMsLabel.Name = "mTotalAssociatedVMsLabel";
         // 
         // mTotalStorageProfilesLabel
         // 
         resources.ApplyResources(this.mTotalStorageProfilesLabel, "mTotalStorageProfilesLabel");
         this.mTotalStorageProfilesLabel.Name = "mTotalStorageProfilesLabel";
         // 
         // mTotalAssociatedVirtualDisksLabel
         // 
         resources.ApplyResources(this.mTotalAssociatedVirtualDisksLabel, "mTotalAssociatedVirtualDisksLabel");
         this.mTotalAssociatedVirtualDisksLabel.Name = "mTotalAssociatedVirtualDisksLabel";
         // 
         // staticLabelTotalStorageProfiles
         // 
         resources.ApplyResources(this.staticLabelTotalStorageProfiles, "staticLabelTotalStorageProfiles");
         this.staticLabelTotalStorageProfiles.Name = "staticLabelTotalStorageProfiles";
         // 
         // staticLabelTotalAssociatedVMs
         // 
         resources.ApplyResources(this.staticLabelTotalAssociatedVMs, "staticLabelTotalAssociatedVMs");
         this.staticLabelTotalAssociatedVMs.Name = "staticLabelTotalAssociatedVMs";
         // 
         // staticLabelTotalAssociatedVirtualDisks
         // 
         resources.ApplyResources(this.staticLabelTotalAssociatedVirtualDisks, "staticLabelTotalAssociatedVirtualDisks");
         this.staticLabelTotalAssociatedVirtualDisks.Name = "staticLabelTotalAssociatedVirtualDisks";
         // 
         // StorageProfilesFolderSummaryView
         // 
         this.Controls.Add(this.mCommandsPanel);
         this.Controls.Add(this.mGeneralPanel);
         resources.ApplyResources(this, "$this");
         this.Name = "StorageProfilesFolderSummaryView";
         this.mCommandsPanel.ResumeLayout(false);
         this.mGeneralPanel.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private EvteTo.CustomControls.SlidePanel mGeneralPanel;
      private EvteTo.CustomControls.SlidePanel mCommandsPanel;
      private System.Windows.Forms.Panel panel1;
      private EvteTo.CustomControls.CommandList mCommandsList;
      private System.Windows.Forms.Label mTotalAssociatedVMsLabel;
      private System.Windows.Forms.Label mTotalAssociatedVirtualDisksLabel;
      private System.Windows.Forms.Label mTotalStorageProfilesLabel;
      private System.Windows.Forms.Label staticLabelTotalAssociatedVMs;
      private System.Windows.Forms.Label staticLabelTotalAssociatedVirtualDisks;
      private System.Windows.Forms.Label staticLabelTotalStorageProfiles;
   }
}
