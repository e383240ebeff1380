/*
 * Modal dialog that asks for a new password twice. Every edit in either box re-checks the pair and
 * enables OK only when both boxes hold the same non-empty text. After an OK result, the caller
 * reads the value through Password.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Util;

namespace VpxClient.Host.UsersGroups {
	/// <summary>
	/// Summary description for ChangePassword.
	/// </summary>
	public class ChangePassword : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mExplanationLabel;
        private System.Windows.Forms.GroupBox mPasswordGroupBox ;
        private System.Windows.Forms.TextBox mPasswordTextBox;
        private System.Windows.Forms.Label mConfirmLabel;
        private System.Windows.Forms.Label mPswdLabel ;
        private System.Windows.Forms.TextBox mConfirmTextBox;
        private System.Windows.Forms.Button mOKButton;
        private System.Windows.Forms.Button mCancelButton;

		/// <summary>
		/// Reads the first box directly. After an OK result it equals the confirm box, because OK
		/// can only be enabled when they match.
		/// </summary>
		public string Password
		{
			get
			{
				return mPasswordTextBox.Text;
			}
		}

		public ChangePassword() {

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			DialogsDisplayParams.SetDialogDisplayParams(this);

		}

		/// <summary>
		/// Two blank boxes match but still give false. "abc" against "abd" gives false, and "abc"
		/// against "abc" gives true.
		/// </summary>
		private bool ValidatePassword()
		{
			return mPasswordTextBox.Text == mConfirmTextBox.Text &&
				String.Empty != mPasswordTextBox.Text;
		}

		/// <summary>
		/// Both text boxes are wired to this handler, so typing in either one re-evaluates the
		/// pair.
		/// </summary>
		private void mPasswordTextBox_TextChanged(object sender, System.EventArgs e)
		{
			mOKButton.Enabled = ValidatePassword();
		}

		private void mOKButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePassword));
            this.mExplanationLabel = new System.Windows.Forms.Label();
            this.mPasswordGroupBox = new System.Windows.Forms.GroupBox();
            this.mConfirmTextBox = new System.Windows.Forms.TextBox();
            this.mPasswordTextBox = new System.Windows.Forms.TextBox();
            this.mConfirmLabel = new System.Windows.Forms.Label();
            this.mPswdLabel = new System.Windows.Forms.Label();
            this.mOKButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mPasswordGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mExplanationLabel
            // 
            resources.ApplyResources(this.mExplanationLabel, "mExplanationLabel");
            this.mExplanationLabel.Name = "mExplanationLabel";
            // 
            // mPasswordGroupBox
            // 
            resources.ApplyResources(this.mPasswordGroupBox, "mPasswordGroupBox");
            this.mPasswordGroupBox.Controls.Add(this.mConfirmTextBox);
            this.mPasswordGroupBox.Controls.Add(this.mPasswordTextBox);
            this.mPasswordGroupBox.Controls.Add(this.mConfirmLabel);
            this.mPasswordGroupBox.Controls.Add(this.mPswdLabel);
            this.mPasswordGroupBox.Controls.Add(this.mExplanationLabel);
            this.mPasswordGroupBox.Name = "mPasswordGroupBox";
            this.mPasswordGroupBox.TabStop = false;
            // 
            // mConfirmTextBox
            // 
            resources.ApplyResources(this.mConfirmTextBox, "mConfirmTextBox");
            this.mConfirmTextBox.Name = "mConfirmTextBox";
            this.mConfirmTextBox.TextChanged += new System.EventHandler(this.mPasswordTextBox_TextChanged);
            // 
            // mPasswordTextBox
            // 
            resources.ApplyResources(this.mPasswordTextBox, "mPasswordTextBox");
            this.mPasswordTextBox.Name = "mPasswordTextBox";
            this.mPasswordTextBox.TextChanged += new System.EventHandler(this.mPasswordTextBox_TextChanged);
            // 
            // mConfirmLabel
            // 
            resources.ApplyResources(this.mConfirmLabel, "mConfirmLabel");
            this.mConfirmLabel.Name = "mConfirmLabel";
            // 
            // mPswdLabel
            // 
            resources.ApplyResources(this.mPswdLabel, "mPswdLabel");
            this.mPswdLabel.Name = "mPswdLabel";
            // 
            // mOKButton
            // 
            resources.ApplyResources(this.mOKButton, "mOKButton");
            this.mOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOKButton.Name = "mOKButton";
            this.mOKButton.UseVisualStyleBackColor = true;
            this.mOKButton.Click += new System.EventHandler(this.mOKButton_Click);
            // 
            // mCancelButton
            // 
            resources.ApplyResources(this.mCancelButton, "mCancelButton");
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // ChangePassword
            // 
            this.AcceptButton = this.mOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOKButton);
            this.Controls.Add(this.mPasswordGroupBox);
            this.Name = "ChangePassword";
            this.mPasswordGroupBox.ResumeLayout(false);
            this.mPasswordGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
