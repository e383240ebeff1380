/*
 * Modal dialog that asks for one label text. The OK button stays disabled until the box holds
 * non-whitespace text. Pressing OK sets DialogResult.OK only if the text has no "|" character;
 * otherwise an error is shown and the dialog stays open. Callers read the trimmed text through
 * Label after the dialog closes.
 */
using VpxClient.Common.Localization;
using System;
using System.Windows.Forms;
using VpxClientCommon.Util;

namespace VpxClient.ImageLibrary
{
   public class FormAddLabel : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.TextBox mTextNewLabel;
      private System.Windows.Forms.Label mLabelNewLabel;
      private System.Windows.Forms.Button mButtonCancel;

      public FormAddLabel()
      {
         InitializeComponent();
         // Runs the handler once by hand so OK starts disabled while the box is empty; the handler
         // ignores its arguments, so null is fine.
         mTextNewLabel_TextChanged(null, null);
      }

      public string Label
      {
         // Trimmed on read, so "  a  " comes back as "a"; the setter stores the value untrimmed.
         get { return mTextNewLabel.Text.Trim(); }
         set { mTextNewLabel.Text = value; }
      }

      private void mButtonOK_Click(object sender, System.EventArgs e)
      {
         mTextNewLabel.Text.Trim();
         if (ValidateInput())
         {
            this.DialogResult = DialogResult.OK;
            this.Close();
         }
      }

      private bool ValidateInput()
      {
         // A "|" anywhere in the raw text fails, and DialogResult stays unset so the form remains
         // open.
         if (mTextNewLabel.Text.Contains("|"))
         {
            Dialogs.ShowError(Resource.GetString("vpxClient.ImageLibrary.AddLabel.InvalidChar"));
            return false; 
         }
         return true;
      }

      private void mTextNewLabel_TextChanged(object sender, System.EventArgs e)
      {
         // Whitespace-only text such as "   " trims to empty and keeps OK disabled.
         mButtonOK.Enabled = mTextNewLabel.Text.Trim() != string.Empty;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Nothing in this class assigns components, so it can be null here.
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose (disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddLabel));
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mTextNewLabel = new System.Windows.Forms.TextBox();
         this.mLabelNewLabel = new System.Windows.Forms.Label();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         //
         // mButtonOK
         //
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.UseVisualStyleBackColor = true;
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         //
         // mTextNewLabel
         //
         resources.ApplyResources(this.mTextNewLabel, "mTextNewLabel");
         this.mTextNewLabel.Name = "mTextNewLabel";
         this.mTextNewLabel.TextChanged += new System.EventHandler(this.mTextNewLabel_TextChanged);
         //
         // mLabelNewLabel
         //
         resources.ApplyResources(this.mLabelNewLabel, "mLabelNewLabel");
         this.mLabelNewLabel.Name = "mLabelNewLabel";
         //
         // mButtonCancel
         //
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         //
         // FormAddLabel
         //
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mLabelNewLabel);
         this.Controls.Add(this.mTextNewLabel);
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOK);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormAddLabel";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
