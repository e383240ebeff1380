namespace VpxClient.Voe
{
   partial class ViewDescriptionForm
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewDescriptionForm));
         this.mDescription = new System.Windows.Forms.TextBox();
         this.mCloseButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // mDescription
         // 
         resources.ApplyResources(this.mDescription, "mDescription");
         this.mDescription.Name = "mDescription";
         this.mDescription.ReadOnly = true;
         this.mDescription.TabStop = false;
         // 
         // mCloseButton
         // 
         resources.ApplyResources(this.mCloseButton, "mCloseButton");
         this.mCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCloseButton.Name = "mCloseButton";
         this.mCloseButton.UseVisualStyleBackColor = true;
         // 
         // ViewDescriptionForm
         // 
         this.AcceptButton = this.mCloseButton;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCloseButton;
         this.Controls.Add(this.mCloseButton);
         this.Controls.Add(this.mDescription);
         this.Name = "ViewDescriptionForm";
         this.Load += new System.EventHandler(this.ViewDescriptionForm_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.TextBox mDescription;
      private System.Windows.Forms.Button mCloseButton;
   }
}
