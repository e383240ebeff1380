namespace VimSearchUI
{
   partial class SearchResultsControl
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchResultsControl));
         this.mPanelTabs = new System.Windows.Forms.Panel();
         this.mLabelResultsCount = new EvteTo.CustomControls.LabelEx();
         this.mTabs = new TabContainerViewImpl();
         this.mBtnRefresh = new EvteTo.CustomControls.LinkLabelEx();
         this.mPanelResults = new System.Windows.Forms.Panel();
         this.mPanelTabs.SuspendLayout();
         this.SuspendLayout();
         //
         // mPanelTabs
         //
         this.mPanelTabs.Controls.Add(this.mLabelResultsCount);
         this.mPanelTabs.Controls.Add(this.mTabs);
         this.mPanelTabs.Controls.Add(this.mBtnRefresh);
         resources.ApplyResources(this.mPanelTabs, "mPanelTabs");
         this.mPanelTabs.Name = "mPanelTabs";
         //
         // mLabelResultsCount
         //
         this.mLabelResultsCount.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelResultsCount, "mLabelResultsCount");
         this.mLabelResultsCount.Name = "mLabelResultsCount";
         //
         // mTabs
         //
         resources.ApplyResources(this.mTabs, "mTabs");
         this.mTabs.Flat = true;
         this.mTabs.Name = "mTabs";
         this.mTabs.ActiveTabChanged += new System.EventHandler<System.EventArgs>(this.ActiveTabChanged);
         //
         // mBtnRefresh
         //
         resources.ApplyResources(this.mBtnRefresh, "mBtnRefresh");
         this.mBtnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
         this.mBtnRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mBtnRefresh.Name = "mBtnRefresh";
         this.mBtnRefresh.TabStop = true;
         this.mBtnRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnRefresh_LinkClicked);
         //
         // mPanelResults
         //
         resources.ApplyResources(this.mPanelResults, "mPanelResults");
         this.mPanelResults.Name = "mPanelResults";
         //
         // SearchResultsControl
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPanelResults);
         this.Controls.Add(this.mPanelTabs);
         this.MinimumSize = new System.Drawing.Size(750, 275);
         this.Name = "SearchResultsControl";
         this.mPanelTabs.ResumeLayout(false);
         this.mPanelTabs.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Panel mPanelTabs;
      private TabContainerViewImpl mTabs;
      private System.Windows.Forms.Panel mPanelResults;
      private EvteTo.CustomControls.LabelEx mLabelResultsCount;
      private EvteTo.CustomControls.LinkLabelEx mBtnRefresh;
   }
}
