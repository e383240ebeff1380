namespace VpxClient.VMConfig.HWzInternals {

    partial class HWzSummaryPage {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HWzSummaryPage));
            this.SuspendLayout();
            //
            // mIntro1
            //
            resources.ApplyResources(this.mIntro1, "mIntro1");
            //
            // mSummaryList
            //
            resources.ApplyResources(this.mSummaryList, "mSummaryList");
            this.mSummaryList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                ((System.Windows.Forms.ListViewItem)(resources.GetObject("mSummaryList.Items")))});
            this.mSummaryList.Scrollable = false;
            //
            // mOptionsColumn
            //
            resources.ApplyResources(this.mOptionsColumn, "mOptionsColumn");
            //
            // mValuesColumn
            //
            resources.ApplyResources(this.mValuesColumn, "mValuesColumn");
            //
            // HWzSummaryPage
            //
            resources.ApplyResources(this, "$this");
            this.Name = "HWzSummaryPage";
            this.ResumeLayout(false);
        }
    }
}
