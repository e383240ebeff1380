namespace VpxClient.GOSInstall
{
   partial class FormInstallationConsole
   {
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Panel mPnlButtons;
      private System.Windows.Forms.Panel mPnlMks;
      private System.Windows.Forms.Label mLblInstructions1;
      private System.Windows.Forms.Button mBtnHelp;
      private System.Windows.Forms.Label mLblGrab;
      private System.Windows.Forms.Button mButtonComplete;
      private System.Windows.Forms.Button mBtnReboot;
      private System.Windows.Forms.Button mBtnCAD;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Button mBtnFloppy;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInstallationConsole));
         this.mPnlMks = new System.Windows.Forms.Panel();
         this.mLblInstructions1 = new System.Windows.Forms.Label();
         this.panel1 = new System.Windows.Forms.Panel();
         this.mPnlButtons = new System.Windows.Forms.Panel();
         this.mBtnFloppy = new System.Windows.Forms.Button();
         this.mBtnCAD = new System.Windows.Forms.Button();
         this.mButtonComplete = new System.Windows.Forms.Button();
         this.mBtnReboot = new System.Windows.Forms.Button();
         this.mBtnHelp = new System.Windows.Forms.Button();
         this.mLblGrab = new System.Windows.Forms.Label();
         this.panel1.SuspendLayout();
         this.mPnlButtons.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPnlMks
         // 
         resources.ApplyResources(this.mPnlMks, "mPnlMks");
         this.mPnlMks.BackColor = System.Drawing.SystemColors.Control;
         this.mPnlMks.Name = "mPnlMks";
         // 
         // mLblInstructions1
         // 
         resources.ApplyResources(this.mLblInstructions1, "mLblInstructions1");
         this.mLblInstructions1.Name = "mLblInstructions1";
         // 
         // panel1
         // 
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.BackColor = System.Drawing.SystemColors.Control;
         this.panel1.Controls.Add(this.mLblInstructions1);
         this.panel1.Name = "panel1";
         // 
         // mPnlButtons
         // 
         this.mPnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mPnlButtons.Controls.Add(this.mBtnFloppy);
         this.mPnlButtons.Controls.Add(this.mBtnCAD);
         this.mPnlButtons.Controls.Add(this.mButtonComplete);
         this.mPnlButtons.Controls.Add(this.mBtnReboot);
         this.mPnlButtons.Controls.Add(this.mBtnHelp);
         this.mPnlButtons.Controls.Add(this.mLblGrab);
         resources.ApplyResources(this.mPnlButtons, "mPnlButtons");
         this.mPnlButtons.Name = "mPnlButtons";
         // 
         // mBtnFloppy
         // 
         resources.ApplyResources(this.mBtnFloppy, "mBtnFloppy");
         this.mBtnFloppy.Name = "mBtnFloppy";
         this.mBtnFloppy.UseVisualStyleBackColor = true;
         this.mBtnFloppy.Click += new System.EventHandler(this.mBtnFloppy_Click);
         // 
         // mBtnCAD
         // 
         resources.ApplyResources(this.mBtnCAD, "mBtnCAD");
         this.mBtnCAD.Name = "mBtnCAD";
         this.mBtnCAD.UseVisualStyleBackColor = true;
         this.mBtnCAD.Click += new System.EventHandler(this.OnSendCAD);
         // 
         // mButtonComplete
         // 
         resources.ApplyResources(this.mButtonComplete, "mButtonComplete");
         this.mButtonComplete.Name = "mButtonComplete";
         this.mButtonComplete.UseVisualStyleBackColor = true;
         this.mButtonComplete.Click += new System.EventHandler(this.OnComplete);
         // 
         // mBtnReboot
         // 
         resources.ApplyResources(this.mBtnReboot, "mBtnReboot");
         this.mBtnReboot.Name = "mBtnReboot";
         this.mBtnReboot.UseVisualStyleBackColor = true;
         this.mBtnReboot.Click += new System.EventHandler(this.OnReboot);
         // 
         // mBtnHelp
         // 
         resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
         this.mBtnHelp.Name = "mBtnHelp";
         this.mBtnHelp.UseVisualStyleBackColor = true;
         this.mBtnHelp.Click += new System.EventHandler(this.OnHelp);
         // 
         // mLblGrab
         // 
         resources.ApplyResources(this.mLblGrab, "mLblGrab");
         this.mLblGrab.Name = "mLblGrab";
         // 
         // FormInstallationConsole
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.mPnlButtons);
         this.Controls.Add(this.mPnlMks);
         this.Name = "FormInstallationConsole";
         this.panel1.ResumeLayout(false);
         this.mPnlButtons.ResumeLayout(false);
         this.mPnlButtons.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
