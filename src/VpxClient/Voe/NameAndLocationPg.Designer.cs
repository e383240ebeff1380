using VpxClientCommon;
using System.Windows.Forms;
using System;
namespace VpxClient.Voe
{
   public partial class NameAndLocationPg
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if( disposing && components != null ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameAndLocationPg));
            this.staticNameLabel = new System.Windows.Forms.Label();
            this.mName = new System.Windows.Forms.TextBox();
            this.mFolderLabel = new System.Windows.Forms.Label();
            this.mNavView = new VpxClientCommon.NavView();
            this.mDescriptionLabel = new System.Windows.Forms.Label();
            this.focusTimer = new System.Windows.Forms.Timer(this.components);
            this.staticFolderWarningLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // staticNameLabel
            // 
            resources.ApplyResources(this.staticNameLabel, "staticNameLabel");
            this.staticNameLabel.Name = "staticNameLabel";
            // 
            // mName
            // 
            resources.ApplyResources(this.mName, "mName");
            this.mName.Name = "mName";
            this.mName.TextChanged += new System.EventHandler(this.mName_TextChanged);
            // 
            // mFolderLabel
            // 
            resources.ApplyResources(this.mFolderLabel, "mFolderLabel");
            this.mFolderLabel.Name = "mFolderLabel";
            // 
            // mNavView
            // 
            this.mNavView.Active = false;
            resources.ApplyResources(this.mNavView, "mNavView");
            this.mNavView.AutoArrangeButtons = false;
            this.mNavView.BackColor = System.Drawing.SystemColors.Control;
            this.mNavView.Behavior = 0;
            this.mNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mNavView.BottomSeparator = false;
            this.mNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            this.mNavView.ButtonTextOptions = 0;
            this.mNavView.CanHideToolbar = true;
            this.mNavView.CanShowButtonsTextOptions = true;
            this.mNavView.CanShowVMs = true;
            this.mNavView.Content = this.mNavView;
            this.mNavView.ControlIndex = 0;
            this.mNavView.DockPaddingExtend = 6;
            this.mNavView.GapBetweenButtons = 4;
            this.mNavView.HasBorder = false;
            this.mNavView.InsertControl = false;
            this.mNavView.LeftSeparator = false;
            this.mNavView.Name = "mNavView";
            this.mNavView.Owner = null;
            this.mNavView.RightSeparator = false;
            this.mNavView.SelectedObject = null;
            this.mNavView.SelectionOnlyMode = true;
            this.mNavView.Serializable = false;
            this.mNavView.ShowDomainSelector = false;
            this.mNavView.SlidingBtnText = "";
            this.mNavView.StyleEx = 0;
            this.mNavView.TabStyleButtons = false;
            this.mNavView.ToolbarProp = "";
            this.mNavView.TopSeparator = false;
            this.mNavView.TreeFilter = ((VpxClientCommon.TreeFilters)(((((((VpxClientCommon.TreeFilters.ComputeResources | VpxClientCommon.TreeFilters.Datacenters) 
            | VpxClientCommon.TreeFilters.Networks) 
            | VpxClientCommon.TreeFilters.VirtualMachineFolders) 
            | VpxClientCommon.TreeFilters.Datastores) 
            | VpxClientCommon.TreeFilters.HostSystems) 
            | VpxClientCommon.TreeFilters.ResourcePools)));
            this.mNavView.TreeStyle = VpxClientCommon.TreeStyles.Unspecified;
            this.mNavView.ViewID = EvteTo.CustomControls.ViewID.Control;
            this.mNavView.ViewType = EvteTo.CustomControls.ViewType.Control;
            this.mNavView.VimContext = null;
            // 
            // mDescriptionLabel
            // 
            resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
            this.mDescriptionLabel.Name = "mDescriptionLabel";
            // 
            // focusTimer
            // 
            this.focusTimer.Interval = 10;
            this.focusTimer.Tick += new System.EventHandler(this.focusTimer_Tick);
            // 
            // staticFolderWarningLabel
            // 
            resources.ApplyResources(this.staticFolderWarningLabel, "staticFolderWarningLabel");
            this.staticFolderWarningLabel.ForeColor = System.Drawing.Color.Red;
            this.staticFolderWarningLabel.Name = "staticFolderWarningLabel";
            this.Controls.Add(this.staticFolderWarningLabel);
            // 
            // NameAndLocationPg
            // 
            this.Controls.Add(this.mDescriptionLabel);
            this.Controls.Add(this.mName);
            this.Controls.Add(this.staticNameLabel);
            this.Controls.Add(this.mNavView);
            this.Controls.Add(this.mFolderLabel);
            this.Name = "NameAndLocationPg";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.NameAndLocationPg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label staticNameLabel;
        private System.Windows.Forms.TextBox mName;
        private System.Windows.Forms.Label mFolderLabel;
        private VpxClientCommon.NavView mNavView;
        private System.Windows.Forms.Label mDescriptionLabel;
        private System.Windows.Forms.Timer focusTimer;
        private System.Windows.Forms.Label staticFolderWarningLabel;
   }
}
