using VpxClient.Common.Localization;

namespace VpxClient.HostProfile
{
    partial class HostProfilesSummaryView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostProfilesSummaryView));
            this.slidePanelGeneral = new EvteTo.CustomControls.SlidePanel();
            this.mPnlGeneral = new System.Windows.Forms.Panel();
            this.mNumCompLbl = new System.Windows.Forms.Label();
            this.mNumLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label0 = new System.Windows.Forms.Label();
            this.slidePanelGeneral.SuspendLayout();
            this.mPnlGeneral.SuspendLayout();
            this.SuspendLayout();

            //
            // slidePanelGeneral
            //
            this.slidePanelGeneral.AllowDrop = true;
            this.slidePanelGeneral.BackColor = System.Drawing.Color.White;
            this.slidePanelGeneral.Controls.Add(this.mPnlGeneral);
            this.slidePanelGeneral.HeaderLink = null;
            this.slidePanelGeneral.HeaderText = "General";
            resources.ApplyResources(this.slidePanelGeneral, "slidePanelGeneral");
            this.slidePanelGeneral.Name = "slidePanelGeneral";
            this.slidePanelGeneral.SlideDownOnCollapse = false;
            //
            // mPnlGeneral
            //

            this.mPnlGeneral.Controls.Add(this.mNumCompLbl);
            this.mPnlGeneral.Controls.Add(this.mNumLbl);
            this.mPnlGeneral.Controls.Add(this.label1);
            this.mPnlGeneral.Controls.Add(this.label0);
            resources.ApplyResources(this.mPnlGeneral, "mPnlGeneral");
            this.mPnlGeneral.Name = "mPnlGeneral";

            // 
            // mNumCompLbl
            // 
            this.mNumCompLbl.AutoEllipsis = true;
            resources.ApplyResources(this.mNumCompLbl, "mNumCompLbl");
            this.mNumCompLbl.Name = "mNumCompLbl";
            // 
            // mNumLbl
            // 
            this.mNumLbl.AutoEllipsis = true;
            resources.ApplyResources(this.mNumLbl, "mNumLbl");
            this.mNumLbl.Name = "mNumLbl";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label0
            // 
            resources.ApplyResources(this.label0, "label0");
            this.label0.Name = "label0";
            // 
            // HostProfilesSummaryView
            //
            this.Controls.Add(this.slidePanelGeneral);
            resources.ApplyResources(this, "$this");
            this.Name = "HostProfilesSummaryView";
            this.slidePanelGeneral.ResumeLayout(false);
            this.mPnlGeneral.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private EvteTo.CustomControls.SlidePanel slidePanelGeneral;
        private System.Windows.Forms.Panel mPnlGeneral;
        private System.Windows.Forms.Label mNumCompLbl;
        private System.Windows.Forms.Label mNumLbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label0;
    }
}
