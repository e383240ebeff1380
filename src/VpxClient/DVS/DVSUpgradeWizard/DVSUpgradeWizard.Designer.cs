using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVSUpgradeWizard
{
	partial class DVSUpgradeWizard
	{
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         System.ComponentModel.ComponentResourceManager resources =
             new System.ComponentModel.ComponentResourceManager(typeof(DVSUpgradeWizard));
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.mPnlWait.SuspendLayout();
         this.SuspendLayout();
         //
         // picWatermark
         //
         resources.ApplyResources(this.picWatermark, "picWatermark");
         //
         // tocTOC
         //
         this.tocTOC.LineColor = System.Drawing.Color.Black;
         resources.ApplyResources(this.tocTOC, "tocTOC");
         //
         // pnlHeading
         //
         resources.ApplyResources(this.pnlHeading, "pnlHeading");
         //
         // lblTitle
         //
         resources.ApplyResources(this.lblTitle, "lblTitle");
         //
         // lblSubtitle
         //
         resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
         //
         // mGrayText
         //
         resources.ApplyResources(this.mGrayText, "mGrayText");
         //
         // pnlButtons
         //
         resources.ApplyResources(this.pnlButtons, "pnlButtons");
         //
         // btnBack
         //
         resources.ApplyResources(this.btnBack, "btnBack");
         //
         // btnNext
         //
         resources.ApplyResources(this.btnNext, "btnNext");
         //
         // BtnCancel
         //
         resources.ApplyResources(this.BtnCancel, "BtnCancel");
         //
         // pnlPage
         //
         resources.ApplyResources(this.pnlPage, "pnlPage");
         //
         // mPnlWait
         //
         resources.ApplyResources(this.mPnlWait, "mPnlWait");
         //
         // DVSUpgradeWizard
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "DVSUpgradeWizard";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);

		}
		#endregion

		private Vmomi.DistributedVirtualSwitch mDvs;
		private Vmomi.DistributedVirtualSwitch.Summary mDvsSummary;
		private Vmomi.Dvs.ProductSpec mUpgradeProductSpec;
		private Vmomi.ManagedEntity mManagedEntity;
	}
}
