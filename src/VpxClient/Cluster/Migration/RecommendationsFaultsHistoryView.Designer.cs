namespace VpxClient.Cluster.Migration
{
   partial class RecommendationsFaultsHistoryView
   {
      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecommendationsFaultsHistoryView));
         this.mLastUpdatedLabel = new EvteTo.CustomControls.LabelEx();
         this.mRunDRSNowLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mViewDRSLogLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mRunDRSPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mRunDRSPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLastUpdatedLabel
         // 
         resources.ApplyResources(this.mLastUpdatedLabel, "mLastUpdatedLabel");
         this.mLastUpdatedLabel.AntiAliasedText = true;
         this.mLastUpdatedLabel.Name = "mLastUpdatedLabel";
         // 
         // mRunDRSNowLinkLabel
         // 
         resources.ApplyResources(this.mRunDRSNowLinkLabel, "mRunDRSNowLinkLabel");
         this.mRunDRSNowLinkLabel.AntiAliasedText = false;
         this.mRunDRSNowLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
         this.mRunDRSNowLinkLabel.LinkColor = System.Drawing.Color.Blue;
         this.mRunDRSNowLinkLabel.Name = "mRunDRSNowLinkLabel";
         this.mRunDRSNowLinkLabel.TabStop = true;
         this.mRunDRSNowLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRunDRSNowLinkLabel_LinkClicked);
         // 
         // mViewDRSLogLinkLabel
         // 
         resources.ApplyResources(this.mViewDRSLogLinkLabel, "mViewDRSLogLinkLabel");
         this.mViewDRSLogLinkLabel.AntiAliasedText = false;
         this.mViewDRSLogLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
         this.mViewDRSLogLinkLabel.LinkColor = System.Drawing.Color.Blue;
         this.mViewDRSLogLinkLabel.Name = "mViewDRSLogLinkLabel";
         this.mViewDRSLogLinkLabel.TabStop = true;
         // 
         // mRunDRSPanel
         // 
         resources.ApplyResources(this.mRunDRSPanel, "mRunDRSPanel");
         this.mRunDRSPanel.Controls.Add(this.mViewDRSLogLinkLabel);
         this.mRunDRSPanel.Controls.Add(this.mRunDRSNowLinkLabel);
         this.mRunDRSPanel.Controls.Add(this.mLastUpdatedLabel);
         this.mRunDRSPanel.Name = "mRunDRSPanel";
         // 
         // RecommendationsFaultsHistoryView
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mRunDRSPanel);
         this.Name = "RecommendationsFaultsHistoryView";
         this.Controls.SetChildIndex(this.mRunDRSPanel, 0);
         this.mRunDRSPanel.ResumeLayout(false);
         this.mRunDRSPanel.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
