namespace VpxClient.DVS {
   partial class FormPortProperties {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(
               typeof(VpxClient.DVS.FormPortProperties));
         this.mHelpBtn = new System.Windows.Forms.Button();
         this.mOKBtn = new System.Windows.Forms.Button();
         this.mCancelBtn = new System.Windows.Forms.Button();
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.mDvPortProp = new VpxClient.DVS.PropertiesControl();
         this.panelEx1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mHelpBtn
         // 
         resources.ApplyResources(this.mHelpBtn, "mHelpBtn");
         this.mHelpBtn.Name = "mHelpBtn";
         this.mHelpBtn.UseVisualStyleBackColor = true;
         this.mHelpBtn.Click += new System.EventHandler(this.mHelpBtn_Click);
         // 
         // mOKBtn
         // 
         resources.ApplyResources(this.mOKBtn, "mOKBtn");
         this.mOKBtn.Name = "mOKBtn";
         this.mOKBtn.UseVisualStyleBackColor = true;
         this.mOKBtn.Click += new System.EventHandler(this.mOKBtn_Click);
         // 
         // mCancelBtn
         // 
         resources.ApplyResources(this.mCancelBtn, "mCancelBtn");
         this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelBtn.Name = "mCancelBtn";
         this.mCancelBtn.UseVisualStyleBackColor = true;
         // 
         // panelEx1
         // 
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.mDvPortProp);
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // mDvPortProp
         // 
         resources.ApplyResources(this.mDvPortProp, "mDvPortProp");
         this.mDvPortProp.Name = "mDvPortProp";
         // 
         // FormPortProperties
         // 
         resources.ApplyResources(this, "$this");
         this.AcceptButton = this.mOKBtn;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelBtn;
         this.Controls.Add(this.panelEx1);
         this.Controls.Add(this.mHelpBtn);
         this.Controls.Add(this.mOKBtn);
         this.Controls.Add(this.mCancelBtn);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.Name = "FormPortProperties";
         this.panelEx1.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Button mHelpBtn;
      private System.Windows.Forms.Button mOKBtn;
      private System.Windows.Forms.Button mCancelBtn;
      private EvteTo.CustomControls.PanelEx panelEx1;
      private PropertiesControl mDvPortProp;
   }
}
