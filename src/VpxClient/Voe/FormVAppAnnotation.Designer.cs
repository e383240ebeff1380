using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.Voe
{
   /// <summary>
   /// Designer generated class
   /// </summary>
   public partial class FormVAppAnnotation : Form
   {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

   #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVAppAnnotation));
        this.mHelpBtn = new System.Windows.Forms.Button();
        this.mButtonCancel = new System.Windows.Forms.Button();
        this.mButtonOk = new System.Windows.Forms.Button();
        this.mNotes = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // mHelpBtn
        // 
        resources.ApplyResources(this.mHelpBtn, "mHelpBtn");
        this.mHelpBtn.Name = "mHelpBtn";
        this.mHelpBtn.Click += new System.EventHandler(this.mHelpBtn_Click);
        // 
        // mButtonCancel
        // 
        resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
        this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.mButtonCancel.Name = "mButtonCancel";
        // 
        // mButtonOk
        // 
        resources.ApplyResources(this.mButtonOk, "mButtonOk");
        this.mButtonOk.Name = "mButtonOk";
        this.mButtonOk.Click += new System.EventHandler(this.mButtonOk_Click);
        // 
        // mNotes
        // 
        this.mNotes.AcceptsReturn = true;
        this.mNotes.AcceptsTab = true;
        resources.ApplyResources(this.mNotes, "mNotes");
        this.mNotes.Name = "mNotes";
        // 
        // FormVAppAnnotation
        // 
        this.AcceptButton = this.mButtonOk;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.mButtonCancel;
        this.Controls.Add(this.mNotes);
        this.Controls.Add(this.mHelpBtn);
        this.Controls.Add(this.mButtonCancel);
        this.Controls.Add(this.mButtonOk);
        this.Name = "FormVAppAnnotation";
        this.Load += new System.EventHandler(this.FormVAppAnnotation_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    private System.Windows.Forms.Button mHelpBtn;
    private System.Windows.Forms.Button mButtonCancel;
    private System.Windows.Forms.Button mButtonOk;
    private TextBox mNotes;
    #endregion
  }
}
