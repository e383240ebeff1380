/*
 * Shows how many solutions are installed and tallies their health states. Setting Solutions writes
 * the count and calls RefreshHealth, which puts a retrieving placeholder in the red row and asks
 * each solution for its health through one shared callback. Replies are counted with Interlocked
 * operations, and only the last reply posts the totals to the SynchronizationContext captured in
 * the constructor. An empty list gets zero totals written directly on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace VpxClient.SolutionManager {

   /// <summary>
   /// Summary tab for the Solution Manager root, showing how many solutions are installed and how
   /// many fall into each health state.
   /// </summary>
   public class SolutionManagerSummaryView : VpxClientCommon.ViewData {

      /// <summary>
      /// Stays null if the view is built on a thread without a context, a case the callback asserts
      /// against before posting.
      /// </summary>
      private readonly SynchronizationContext mSyncContext;

      /// <summary>
      /// Setting the list recalculates the count and restarts the health queries at once, so it
      /// must not be set to null.
      /// </summary>
      public List<SolutionInfo> Solutions {
         set {
            // The field must be replaced before RefreshData runs, because RefreshData reads the
            // count and the list of queries from it.
            this.mSolutions = value;
            RefreshData();
         }
      }
      
      /// <summary>
      /// Written only by the Solutions setter. There is no getter, so the list is never handed back
      /// out.
      /// </summary>
      private List<SolutionInfo> mSolutions;

      public SolutionManagerSummaryView() {
         this.InitializeComponent();
         // Replaces the empty header text that InitializeComponent assigns, so it must run after
         // that call.
         this.mGeneralSlidePanel.HeaderText = VpxClient.Common.Localization.Resource.GetString("SolutionManagerSummaryView.General");

         // Captured on the constructing thread so health callbacks, which may arrive on other
         // threads, can post their UI updates back to it.
         this.mSyncContext = SynchronizationContext.Current;
      }

      /// <summary>
      /// The count appears at once while health is still pending. For example, a list of three
      /// shows "3" next to the retrieving placeholder until all three replies are in.
      /// </summary>
      private void RefreshData() {
         VpxDebug.Assert(this.mSolutions != null);
         // total number of solutions
         this.mInstalledSolutionsLabel.Text = this.mSolutions.Count.ToString();

         // solutions by health
         RefreshHealth();
      } 
      
      private void RefreshHealth() {
         // display the placeholders
         this.mRedPictureBox.Image = Health.Images.Unknown;
         // The red row doubles as the "retrieving" placeholder, and the other rows stay hidden
         // until every solution has answered.
         this.mRedLabel.Text = Health.Labels.Retrieving;
         this.mYellowPanel.Visible = false;
         this.mGreenPanel.Visible = false;
         this.mUnknownPanel.Visible = false;

         // first get what the current health values are
         int remaining = this.mSolutions.Count;
         // These counters are locals captured by the lambda, so each refresh gets a fresh set.
         // Replies to an earlier refresh update only that refresh's own counters.
         int red = 0;
         int yellow = 0;
         int green = 0; 
         int unknown = 0;

         // compile stats in callback
         HealthCallback callback = (status, solutionInfo) => {
            // Any status other than "red", "yellow" or "green", including null, is counted as
            // unknown.
            if (status == "red")
               Interlocked.Increment(ref red);
            else if (status == "yellow")
               Interlocked.Increment(ref yellow);
            else if (status == "green")
               Interlocked.Increment(ref green);
            else
               Interlocked.Increment(ref unknown);

            // we are done
            if (Interlocked.Decrement(ref remaining) == 0) {
               // The UI is only touched once the last callback arrives. For example, with three
               // solutions the third reply posts totals such as "1 Critical", "0 Degraded", "2
               // Normal".
               VpxDebug.Assert(mSyncContext != null);
               
               // modify UI in main thread
               mSyncContext.Post((postObj) => {
                  // Swaps the placeholder image and retrieving text for the final critical count.
                  this.mRedPictureBox.Image = Health.Images.Red;
                  this.mRedLabel.Text = String.Format("{0} {1}", red, Health.Labels.Critical);
                  // The red row is never hidden by the placeholder step, so this only makes sure
                  // it is shown.
                  this.mRedPanel.Visible = true;

                  this.mYellowPictureBox.Image = Health.Images.Yellow;
                  this.mYellowLabel.Text = String.Format("{0} {1}", yellow, Health.Labels.Degraded);
                  this.mYellowPanel.Visible = true;

                  this.mGreenPictureBox.Image = Health.Images.Green;
                  this.mGreenLabel.Text = String.Format("{0} {1}", green, Health.Labels.Normal);
                  this.mGreenPanel.Visible = true;

                  // Unknown is the only row hidden when its count is zero. Critical, degraded and
                  // normal always show, even at zero.
                  if (unknown > 0) {
                     this.mUnknownPictureBox.Image = Health.Images.Unknown;
                     this.mUnknownLabel.Text = String.Format("{0} {1}", unknown, Health.Labels.Unknown);
                     this.mUnknownPanel.Visible = true;
                  } else {
                     this.mUnknownPanel.Visible = false;
                  }
               }, null);
            }
         };

         // request health for all solutions
         foreach (SolutionInfo solutionInfo in this.mSolutions) {
            // The callback shares the counters, so every solution must report exactly once. A
            // missing reply leaves the placeholder showing, and an extra one drives the count
            // below zero.
            solutionInfo.GetHealth(callback);
         }

         // with no solutions no callback arrives, so show the zero totals now
         if (this.mSolutions.Count == 0) {
            // Matches the posted update but uses zero for every count and runs synchronously. The
            // unknown row stays hidden from the placeholder step.
            this.mRedPictureBox.Image = Health.Images.Red;
            this.mRedLabel.Text = String.Format("{0} {1}", 0, Health.Labels.Critical);
            this.mRedPanel.Visible = true;
            this.mYellowPictureBox.Image = Health.Images.Yellow;
            this.mYellowLabel.Text = String.Format("{0} {1}", 0, Health.Labels.Degraded);
            this.mYellowPanel.Visible = true;
            this.mGreenPictureBox.Image = Health.Images.Green;
            this.mGreenLabel.Text = String.Format("{0} {1}", 0, Health.Labels.Normal);
            this.mGreenPanel.Visible = true;
         }
      }

      /// <summary>
      /// Releases the designer container only when disposing from code, then lets the base class
      /// release its own resources.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (this.components != null)) {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// A slide panel holds a table. Column 0 has the two static labels, and column 1 has the
      /// count label and the four health rows in table rows 1 to 4. Each health row is a flow panel
      /// with an image and a label. Texts, sizes and positions come from the resource file.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolutionManagerSummaryView));
         this.mGeneralSlidePanel = new EvteTo.CustomControls.SlidePanel();
         this.mGeneralTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mInstalledSolutionsStaticLabel = new System.Windows.Forms.Label();
         this.mInstalledSolutionsLabel = new System.Windows.Forms.Label();
         this.mStaticHealthLabel = new System.Windows.Forms.Label();
         this.mRedPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mRedPictureBox = new System.Windows.Forms.PictureBox();
         this.mRedLabel = new System.Windows.Forms.Label();
         this.mYellowPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mGreenPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mUnknownPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mYellowPictureBox = new System.Windows.Forms.PictureBox();
         this.mYellowLabel = new System.Windows.Forms.Label();
         this.mGreenPictureBox = new System.Windows.Forms.PictureBox();
         this.mGreenLabel = new System.Windows.Forms.Label();
         this.mUnknownPictureBox = new System.Windows.Forms.PictureBox();
         this.mUnknownLabel = new System.Windows.Forms.Label();
         this.mGeneralSlidePanel.SuspendLayout();
         this.mGeneralTableLayoutPanel.SuspendLayout();
         this.mRedPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mRedPictureBox)).BeginInit();
         this.mYellowPanel.SuspendLayout();
         this.mGreenPanel.SuspendLayout();
         this.mUnknownPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mYellowPictureBox)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mGreenPictureBox)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mUnknownPictureBox)).BeginInit();
         this.SuspendLayout();
         // 
         // mGeneralSlidePanel
         // 
         this.mGeneralSlidePanel.BackColor = System.Drawing.Color.White;
         this.mGeneralSlidePanel.Controls.Add(this.mGeneralTableLayoutPanel);
         this.mGeneralSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mGeneralSlidePanel.HeaderLink = null;
         this.mGeneralSlidePanel.HeaderText = "";
         this.mGeneralSlidePanel.Loading = false;
         resources.ApplyResources(this.mGeneralSlidePanel, "mGeneralSlidePanel");
         this.mGeneralSlidePanel.Name = "mGeneralSlidePanel";
         this.mGeneralSlidePanel.SlideDownOnCollapse = false;
         // 
         // mGeneralTableLayoutPanel
         // 
         resources.ApplyResources(this.mGeneralTableLayoutPanel, "mGeneralTableLayoutPanel");
         this.mGeneralTableLayoutPanel.Controls.Add(this.mInstalledSolutionsStaticLabel, 0, 0);
         this.mGeneralTableLayoutPanel.Controls.Add(this.mInstalledSolutionsLabel, 1, 0);
         this.mGeneralTableLayoutPanel.Controls.Add(this.mStaticHealthLabel, 0, 1);
         this.mGeneralTableLayoutPanel.Controls.Add(this.mRedPanel, 1, 1);
         this.mGeneralTableLayoutPanel.Controls.Add(this.mYellowPanel, 1, 2);
         this.mGeneralTableLayoutPanel.Controls.Add(this.mGreenPanel, 1, 3);
         this.mGeneralTableLayoutPanel.Controls.Add(this.mUnknownPanel, 1, 4);
         this.mGeneralTableLayoutPanel.Name = "mGeneralTableLayoutPanel";
         // 
         // mInstalledSolutionsStaticLabel
         // 
         resources.ApplyResources(this.mInstalledSolutionsStaticLabel, "mInstalledSolutionsStaticLabel");
         this.mInstalledSolutionsStaticLabel.Name = "mInstalledSolutionsStaticLabel";
         // 
         // mInstalledSolutionsLabel
         // 
         resources.ApplyResources(this.mInstalledSolutionsLabel, "mInstalledSolutionsLabel");
         this.mInstalledSolutionsLabel.Name = "mInstalledSolutionsLabel";
         this.mInstalledSolutionsLabel.UseMnemonic = false;
         // 
         // mStaticHealthLabel
         // 
         resources.ApplyResources(this.mStaticHealthLabel, "mStaticHealthLabel");
         this.mStaticHealthLabel.Name = "mStaticHealthLabel";
         // 
         // mRedPanel
         // 
         this.mRedPanel.Controls.Add(this.mRedPictureBox);
         this.mRedPanel.Controls.Add(this.mRedLabel);
         resources.ApplyResources(this.mRedPanel, "mRedPanel");
         this.mRedPanel.Name = "mRedPanel";
         // 
         // mRedPictureBox
         // 
         resources.ApplyResources(this.mRedPictureBox, "mRedPictureBox");
         this.mRedPictureBox.Name = "mRedPictureBox";
         this.mRedPictureBox.TabStop = false;
         // 
         // mRedLabel
         // 
         this.mRedLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mRedLabel, "mRedLabel");
         this.mRedLabel.Name = "mRedLabel";
         // 
         // mYellowPanel
         // 
         this.mYellowPanel.Controls.Add(this.mYellowPictureBox);
         this.mYellowPanel.Controls.Add(this.mYellowLabel);
         resources.ApplyResources(this.mYellowPanel, "mYellowPanel");
         this.mYellowPanel.Name = "mYellowPanel";
         // 
         // mGreenPanel
         // 
         this.mGreenPanel.Controls.Add(this.mGreenPictureBox);
         this.mGreenPanel.Controls.Add(this.mGreenLabel);
         resources.ApplyResources(this.mGreenPanel, "mGreenPanel");
         this.mGreenPanel.Name = "mGreenPanel";
         // 
         // mUnknownPanel
         // 
         this.mUnknownPanel.Controls.Add(this.mUnknownPictureBox);
         this.mUnknownPanel.Controls.Add(this.mUnknownLabel);
         resources.ApplyResources(this.mUnknownPanel, "mUnknownPanel");
         this.mUnknownPanel.Name = "mUnknownPanel";
         // 
         // mYellowPictureBox
         // 
         resources.ApplyResources(this.mYellowPictureBox, "mYellowPictureBox");
         this.mYellowPictureBox.Name = "mYellowPictureBox";
         this.mYellowPictureBox.TabStop = false;
         // 
         // mYellowLabel
         // 
         this.mYellowLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mYellowLabel, "mYellowLabel");
         this.mYellowLabel.Name = "mYellowLabel";
         // 
         // mGreenPictureBox
         // 
         resources.ApplyResources(this.mGreenPictureBox, "mGreenPictureBox");
         this.mGreenPictureBox.Name = "mGreenPictureBox";
         this.mGreenPictureBox.TabStop = false;
         // 
         // mGreenLabel
         // 
         this.mGreenLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mGreenLabel, "mGreenLabel");
         this.mGreenLabel.Name = "mGreenLabel";
         // 
         // mUnknownPictureBox
         // 
         resources.ApplyResources(this.mUnknownPictureBox, "mUnknownPictureBox");
         this.mUnknownPictureBox.Name = "mUnknownPictureBox";
         this.mUnknownPictureBox.TabStop = false;
         // 
         // mUnknownLabel
         // 
         this.mUnknownLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mUnknownLabel, "mUnknownLabel");
         this.mUnknownLabel.Name = "mUnknownLabel";
         // 
         // SolutionManagerSummaryView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mGeneralSlidePanel);
         this.Name = "SolutionManagerSummaryView";
         this.mGeneralSlidePanel.ResumeLayout(false);
         this.mGeneralTableLayoutPanel.ResumeLayout(false);
         this.mGeneralTableLayoutPanel.PerformLayout();
         this.mRedPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mRedPictureBox)).EndInit();
         this.mYellowPanel.ResumeLayout(false);
         this.mGreenPanel.ResumeLayout(false);
         this.mUnknownPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mYellowPictureBox)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mGreenPictureBox)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mUnknownPictureBox)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      #region UI elements

      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.SlidePanel mGeneralSlidePanel;
      private System.Windows.Forms.TableLayoutPanel mGeneralTableLayoutPanel;
      private System.Windows.Forms.Label mInstalledSolutionsStaticLabel;
      private System.Windows.Forms.Label mInstalledSolutionsLabel;
      private System.Windows.Forms.Label mStaticHealthLabel;
      /// <summary>
      /// RefreshHealth shows or hides a whole health row, image and label together, through each
      /// row panel's Visible flag.
      /// </summary>
      private System.Windows.Forms.FlowLayoutPanel mRedPanel;
      private System.Windows.Forms.FlowLayoutPanel mYellowPanel;
      private System.Windows.Forms.FlowLayoutPanel mGreenPanel;
      private System.Windows.Forms.FlowLayoutPanel mUnknownPanel;
      private System.Windows.Forms.PictureBox mRedPictureBox;
      private System.Windows.Forms.Label mRedLabel;
      private System.Windows.Forms.PictureBox mYellowPictureBox;
      private System.Windows.Forms.Label mYellowLabel;
      private System.Windows.Forms.PictureBox mGreenPictureBox;
      private System.Windows.Forms.Label mGreenLabel;
      private System.Windows.Forms.PictureBox mUnknownPictureBox;
      private System.Windows.Forms.Label mUnknownLabel;

      #endregion      
   }

}
