#pragma warning disable 1591

namespace VpxClient.ImageLibrary
{
   partial class FormFavorites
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFavorites));
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mListLabels = new System.Windows.Forms.CheckedListBox();
         this.mLabelsSelectLabels = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mButtonOK
         // 
         this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.UseVisualStyleBackColor = true;
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // mListLabels
         // 
         this.mListLabels.CheckOnClick = true;
         this.mListLabels.FormattingEnabled = true;
         resources.ApplyResources(this.mListLabels, "mListLabels");
         this.mListLabels.Name = "mListLabels";
         // 
         // mLabelsSelectLabels
         // 
         resources.ApplyResources(this.mLabelsSelectLabels, "mLabelsSelectLabels");
         this.mLabelsSelectLabels.Name = "mLabelsSelectLabels";
         // 
         // FormFavorites
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mListLabels);
         this.Controls.Add(this.mLabelsSelectLabels);
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOK);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormFavorites";
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.CheckedListBox mListLabels;
      private System.Windows.Forms.Label mLabelsSelectLabels;
   }
}
#pragma warning restore 1591
