using VpxClient.Common.Localization;

namespace VpxClient.DVS.NetFlow
{
   partial class FormWhyNetflowDisabled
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWhyNetflowDisabled));
         this.mReasonLbl = new System.Windows.Forms.Label();
         this.mLbl1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.button1 = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // mReasonLbl
         // 
         resources.ApplyResources(this.mReasonLbl, "mReasonLbl");
         this.mReasonLbl.Name = "mReasonLbl";
         // 
         // mLbl1
         // 
         resources.ApplyResources(this.mLbl1, "mLbl1");
         this.mLbl1.Name = "mLbl1";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // button1
         // 
         this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.button1, "button1");
         this.button1.Name = "button1";
         this.button1.UseVisualStyleBackColor = true;
         // 
         // FormWhyNetflowDisabled
         // 
         this.AcceptButton = this.button1;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.button1;
         this.Controls.Add(this.button1);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.mLbl1);
         this.Controls.Add(this.mReasonLbl);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Name = "FormWhyNetflowDisabled";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Label mReasonLbl;
      private System.Windows.Forms.Label mLbl1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Button button1;

   }
}
