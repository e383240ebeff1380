/*
 * A fixed dialog with a progress bar that follows a task as the caller passes in updates. Each
 * update copies the task's progress when one is present and closes the form once the task reaches
 * success or error. The Close button also closes the form, without touching the task.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Localization;

namespace VpxClient.Common.Controls {
   public class FormTaskProgress : System.Windows.Forms.Form {
      #region UI Setup

      public FormTaskProgress() {
         InitializeComponent();
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Progress is nullable and is cast straight to int. ProgressBar.Value throws
      /// ArgumentOutOfRangeException outside the bar's Minimum..Maximum, which are not set here and
      /// so keep the defaults of 0 and 100.
      /// </summary>
      public void UpdateTaskProgress( Vmomi.TaskInfo taskInfo ) {
         if (null != taskInfo.Progress) {
            mProgressBar.Value = (int)taskInfo.Progress;
         }

         if (Vmomi.TaskInfo.State.success == taskInfo.State_
            || Vmomi.TaskInfo.State.error == taskInfo.State_) {
            Close();
         }
      }
      #endregion

      #region Clean-up & Component Designer generated code
      private System.Windows.Forms.ProgressBar mProgressBar;
      private System.Windows.Forms.Button mButtonClose;

      private System.ComponentModel.Container components = null;

      protected override void Dispose( bool disposing ) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTaskProgress));
            this.mProgressBar = new System.Windows.Forms.ProgressBar();
            this.mButtonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mProgressBar
            // 
            this.mProgressBar.AccessibleDescription = resources.GetString("mProgressBar.AccessibleDescription");
            this.mProgressBar.AccessibleName = resources.GetString("mProgressBar.AccessibleName");
            this.mProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mProgressBar.Anchor")));
            this.mProgressBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mProgressBar.BackgroundImage")));
            this.mProgressBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mProgressBar.Dock")));
            this.mProgressBar.Enabled = ((bool)(resources.GetObject("mProgressBar.Enabled")));
            this.mProgressBar.Font = ((System.Drawing.Font)(resources.GetObject("mProgressBar.Font")));
            this.mProgressBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mProgressBar.ImeMode")));
            this.mProgressBar.Location = ((System.Drawing.Point)(resources.GetObject("mProgressBar.Location")));
            this.mProgressBar.Name = "mProgressBar";
            this.mProgressBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mProgressBar.RightToLeft")));
            this.mProgressBar.Size = ((System.Drawing.Size)(resources.GetObject("mProgressBar.Size")));
            this.mProgressBar.TabIndex = ((int)(resources.GetObject("mProgressBar.TabIndex")));
            this.mProgressBar.Text = resources.GetString("mProgressBar.Text");
            this.mProgressBar.Visible = ((bool)(resources.GetObject("mProgressBar.Visible")));
            // 
            // mButtonClose
            // 
            this.mButtonClose.AccessibleDescription = resources.GetString("mButtonClose.AccessibleDescription");
            this.mButtonClose.AccessibleName = resources.GetString("mButtonClose.AccessibleName");
            this.mButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonClose.Anchor")));
            this.mButtonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonClose.BackgroundImage")));
            this.mButtonClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonClose.Dock")));
            this.mButtonClose.Enabled = ((bool)(resources.GetObject("mButtonClose.Enabled")));
            this.mButtonClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonClose.FlatStyle")));
            this.mButtonClose.Font = ((System.Drawing.Font)(resources.GetObject("mButtonClose.Font")));
            this.mButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("mButtonClose.Image")));
            this.mButtonClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonClose.ImageAlign")));
            this.mButtonClose.ImageIndex = ((int)(resources.GetObject("mButtonClose.ImageIndex")));
            this.mButtonClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonClose.ImeMode")));
            this.mButtonClose.Location = ((System.Drawing.Point)(resources.GetObject("mButtonClose.Location")));
            this.mButtonClose.Name = "mButtonClose";
            this.mButtonClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonClose.RightToLeft")));
            this.mButtonClose.Size = ((System.Drawing.Size)(resources.GetObject("mButtonClose.Size")));
            this.mButtonClose.TabIndex = ((int)(resources.GetObject("mButtonClose.TabIndex")));
            this.mButtonClose.Text = resources.GetString("mButtonClose.Text");
            this.mButtonClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonClose.TextAlign")));
            this.mButtonClose.Visible = ((bool)(resources.GetObject("mButtonClose.Visible")));
            this.mButtonClose.Click += new System.EventHandler(this.mButtonClose_Click);
            // 
            // FormTaskProgress
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.mButtonClose);
            this.Controls.Add(this.mProgressBar);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FormTaskProgress";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

        }
      #endregion
      #endregion

        /// <summary>
        /// Closing only dismisses the dialog; later calls to UpdateTaskProgress are not stopped
        /// here.
        /// </summary>
        private void mButtonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }


   }
}
