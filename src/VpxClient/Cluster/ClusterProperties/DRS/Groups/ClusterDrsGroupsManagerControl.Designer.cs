namespace VpxClient.Cluster.ClusterProperties.DRS.Groups
{
   partial class ClusterDrsGroupsManagerControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDrsGroupsManagerControl));
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mSplitContainer = new System.Windows.Forms.SplitContainer();
         this.mVmGroupBox = new System.Windows.Forms.GroupBox();
         this.mDrsVmGroupsVewData = new VpxClient.Cluster.ClusterProperties.DRS.Groups.DrsGroupsViewData();
         this.mHostGroupBox = new System.Windows.Forms.GroupBox();
         this.mDrsHostGroupsVewData = new VpxClient.Cluster.ClusterProperties.DRS.Groups.DrsGroupsViewData();
         this.mSplitContainer.Panel1.SuspendLayout();
         this.mSplitContainer.Panel2.SuspendLayout();
         this.mSplitContainer.SuspendLayout();
         this.mVmGroupBox.SuspendLayout();
         this.mHostGroupBox.SuspendLayout();
         this.SuspendLayout();
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         this.mSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
         resources.ApplyResources(this.mSplitContainer, "mSplitContainer");
         this.mSplitContainer.Name = "mSplitContainer";
         resources.ApplyResources(this.mSplitContainer.Panel1, "mSplitContainer.Panel1");
         this.mSplitContainer.Panel1.Controls.Add(this.mVmGroupBox);
         resources.ApplyResources(this.mSplitContainer.Panel2, "mSplitContainer.Panel2");
         this.mSplitContainer.Panel2.Controls.Add(this.mHostGroupBox);

         // 
         // mVmGroupBox
         // 
         this.mVmGroupBox.Controls.Add(this.mDrsVmGroupsVewData);
         resources.ApplyResources(this.mVmGroupBox, "mVmGroupBox");
         this.mVmGroupBox.Name = "mVmGroupBox";
         this.mVmGroupBox.TabStop = false;
         this.mDrsVmGroupsVewData.Active = false;
         this.mDrsVmGroupsVewData.AutoArrangeButtons = true;
         this.mDrsVmGroupsVewData.BackColor = System.Drawing.SystemColors.Control;
         this.mDrsVmGroupsVewData.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mDrsVmGroupsVewData.BottomSeparator = false;
         this.mDrsVmGroupsVewData.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mDrsVmGroupsVewData.ButtonTextOptions = 0;
         this.mDrsVmGroupsVewData.CanHideToolbar = true;
         this.mDrsVmGroupsVewData.CanShowButtonsTextOptions = true;
         this.mDrsVmGroupsVewData.Content = this.mDrsVmGroupsVewData;
         this.mDrsVmGroupsVewData.ControlIndex = 0;
         resources.ApplyResources(this.mDrsVmGroupsVewData, "mDrsVmGroupsVewData");
         this.mDrsVmGroupsVewData.DockPaddingExtend = 6;
         this.mDrsVmGroupsVewData.FilterableDataList = null;
         this.mDrsVmGroupsVewData.FilterControl = null;
         this.mDrsVmGroupsVewData.GapBetweenButtons = 4;
         this.mDrsVmGroupsVewData.HasBorder = false;
         this.mDrsVmGroupsVewData.InsertControl = false;
         this.mDrsVmGroupsVewData.LeftSeparator = false;
         this.mDrsVmGroupsVewData.Name = "mDrsVmGroupsVewData";
         this.mDrsVmGroupsVewData.Owner = null;
         this.mDrsVmGroupsVewData.RightSeparator = false;
         this.mDrsVmGroupsVewData.Serializable = false;
         this.mDrsVmGroupsVewData.SlidingBtnText = "";
         this.mDrsVmGroupsVewData.StyleEx = 0L;
         this.mDrsVmGroupsVewData.TabStyleButtons = false;
         this.mDrsVmGroupsVewData.ToolbarProp = "";
         this.mDrsVmGroupsVewData.TopSeparator = false;
         this.mDrsVmGroupsVewData.ViewID = 0;
         this.mDrsVmGroupsVewData.ViewType = EvteTo.CustomControls.ViewType.Normal;
         this.mDrsVmGroupsVewData.VimContext = null;
         
         // 
         // mHostGroupBox
         // 
         this.mHostGroupBox.Controls.Add(this.mDrsHostGroupsVewData);
         resources.ApplyResources(this.mHostGroupBox, "mHostGroupBox");
         this.mHostGroupBox.Name = "mHostGroupBox";
         this.mHostGroupBox.TabStop = false;
         this.mDrsHostGroupsVewData.Active = false;
         this.mDrsHostGroupsVewData.AutoArrangeButtons = true;
         this.mDrsHostGroupsVewData.BackColor = System.Drawing.SystemColors.Control;
         this.mDrsHostGroupsVewData.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mDrsHostGroupsVewData.BottomSeparator = false;
         this.mDrsHostGroupsVewData.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mDrsHostGroupsVewData.ButtonTextOptions = 0;
         this.mDrsHostGroupsVewData.CanHideToolbar = true;
         this.mDrsHostGroupsVewData.CanShowButtonsTextOptions = true;
         this.mDrsHostGroupsVewData.Content = this.mDrsHostGroupsVewData;
         this.mDrsHostGroupsVewData.ControlIndex = 0;
         resources.ApplyResources(this.mDrsHostGroupsVewData, "mDrsHostGroupsVewData");
         this.mDrsHostGroupsVewData.DockPaddingExtend = 6;
         this.mDrsHostGroupsVewData.FilterableDataList = null;
         this.mDrsHostGroupsVewData.FilterControl = null;
         this.mDrsHostGroupsVewData.GapBetweenButtons = 4;
         this.mDrsHostGroupsVewData.HasBorder = false;
         this.mDrsHostGroupsVewData.InsertControl = false;
         this.mDrsHostGroupsVewData.LeftSeparator = false;
         this.mDrsHostGroupsVewData.Name = "mDrsHostGroupsVewData";
         this.mDrsHostGroupsVewData.Owner = null;
         this.mDrsHostGroupsVewData.RightSeparator = false;
         this.mDrsHostGroupsVewData.Serializable = false;
         this.mDrsHostGroupsVewData.SlidingBtnText = "";
         this.mDrsHostGroupsVewData.StyleEx = 0L;
         this.mDrsHostGroupsVewData.TabStyleButtons = false;
         this.mDrsHostGroupsVewData.ToolbarProp = "";
         this.mDrsHostGroupsVewData.TopSeparator = false;
         this.mDrsHostGroupsVewData.ViewID = 0;
         this.mDrsHostGroupsVewData.ViewType = EvteTo.CustomControls.ViewType.Normal;
         this.mDrsHostGroupsVewData.VimContext = null;

         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mSplitContainer);
         this.Controls.Add(this.mDescriptionLabel);

         // 
         // ClusterDrsGroupsManagerControl
         // 

         
         this.Name = "ClusterDrsGroupsManagerControl";
         this.mSplitContainer.Panel1.ResumeLayout(false);
         this.mSplitContainer.Panel2.ResumeLayout(false);
         this.mSplitContainer.ResumeLayout(false);
         this.mVmGroupBox.ResumeLayout(false);
         this.mHostGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion

      private DrsGroupsViewData mDrsVmGroupsVewData;
      private System.Windows.Forms.Label mDescriptionLabel;
      private DrsGroupsViewData mDrsHostGroupsVewData;
      private System.Windows.Forms.SplitContainer mSplitContainer;
      private System.Windows.Forms.GroupBox mVmGroupBox;
      private System.Windows.Forms.GroupBox mHostGroupBox;
   }
}
