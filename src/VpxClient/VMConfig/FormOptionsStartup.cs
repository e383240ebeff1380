/*
 * Fixed-border modal dialog holding a minutes spinner inside a group box, with OK and Cancel
 * buttons. AcceptButton and CancelButton map Enter to OK and Escape to Cancel; OK is handled in
 * code, while Cancel closes the dialog through its DialogResult of Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace VpxClient.VMConfig {
   public class FormOptionsStartup : System.Windows.Forms.Form
   {
      #region Fields

      //------------------------------------------------------------------------
      // Controls
      //------------------------------------------------------------------------
      #region Controls
      private System.Windows.Forms.Button mBtnOk;
      private System.Windows.Forms.Button mBtnCancel;
      private System.Windows.Forms.GroupBox mGBxMode;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label staticWaitFor;
      /// <summary>
      /// Its range, increment and starting value are not set in code here; they come from
      /// ApplyResources in InitializeComponent.
      /// </summary>
      private System.Windows.Forms.NumericUpDown mUpDownNumMin;
      private System.Windows.Forms.Label staticMinutes;
      #endregion
      /// <summary>
      ///  Container for the controls.
      /// </summary>
      private System.ComponentModel.Container components = null; 


      #endregion
      #region Constructors
      // ***********************************************************************
      // Name :  public FormOptionsStartup
      // Description :  Constructor.
      // Parameters :  
      // Returns :  
      // ***********************************************************************
      public FormOptionsStartup()
      {
         InitializeComponent();
         // Applied after InitializeComponent so it works on the fully built form and its controls.
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (null!= components) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptionsStartup));
         this.mBtnOk = new System.Windows.Forms.Button();
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.mGBxMode = new System.Windows.Forms.GroupBox();
         this.staticMinutes = new System.Windows.Forms.Label();
         this.mUpDownNumMin = new System.Windows.Forms.NumericUpDown();
         this.staticWaitFor = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.mGBxMode.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mUpDownNumMin)).BeginInit();
         this.SuspendLayout();
         // 
         // mBtnOk
         // 
         resources.ApplyResources(this.mBtnOk, "mBtnOk");
         this.mBtnOk.Name = "mBtnOk";
         this.mBtnOk.Click += new System.EventHandler(this.mBtnOk_Click);
         // 
         // mBtnCancel
         // 
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.Name = "mBtnCancel";
         // 
         // mGBxMode
         // 
         this.mGBxMode.Controls.Add(this.staticMinutes);
         this.mGBxMode.Controls.Add(this.mUpDownNumMin);
         this.mGBxMode.Controls.Add(this.staticWaitFor);
         this.mGBxMode.Controls.Add(this.label1);
         resources.ApplyResources(this.mGBxMode, "mGBxMode");
         this.mGBxMode.Name = "mGBxMode";
         this.mGBxMode.TabStop = false;
         // 
         // staticMinutes
         // 
         resources.ApplyResources(this.staticMinutes, "staticMinutes");
         this.staticMinutes.Name = "staticMinutes";
         // 
         // mUpDownNumMin
         // 
         resources.ApplyResources(this.mUpDownNumMin, "mUpDownNumMin");
         this.mUpDownNumMin.Name = "mUpDownNumMin";
         // 
         // staticWaitFor
         // 
         resources.ApplyResources(this.staticWaitFor, "staticWaitFor");
         this.staticWaitFor.Name = "staticWaitFor";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // FormOptionsStartup
         // 
         this.AcceptButton = this.mBtnOk;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add(this.mGBxMode);
         this.Controls.Add(this.mBtnCancel);
         this.Controls.Add(this.mBtnOk);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormOptionsStartup";
         this.mGBxMode.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mUpDownNumMin)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      #endregion

      #region Event Handlers

      // ***********************************************************************
      // Name :  private void mBtnOk_Click
      // Description :  Handle event when OK button clicked
      // Parameters :  
      // Returns :  
      // ***********************************************************************
      private void mBtnOk_Click(object sender, System.EventArgs e)
      {
         // OK sets the OK dialog result and closes the form; its controls stay readable so the
         // caller can query them and then dispose the form. Cancel relies on its DialogResult
         // and the form's CancelButton instead.
         this.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.Close();
      }

      #endregion
   }
}
