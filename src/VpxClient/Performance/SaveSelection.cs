/*
 * A fixed-size dialog that asks for a name in a text box, with OK and Cancel buttons whose
 * DialogResult values close it and which Enter and Escape trigger through AcceptButton and
 * CancelButton. Layout and text come from the form's resources, and the caller reads the entered
 * name from mTextName after the dialog closes.
 */
using System.Windows.Forms;
using System.Runtime.Remoting;


using QuabeVia;

using VpxClient.Common.Util;

namespace VpxClient.Performance {
	public class SaveSelection : System.Windows.Forms.Form {
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button mButtonCancel;
		private System.Windows.Forms.Button mButtonOk;
		/// <summary>
		/// Public so the code that shows the dialog can read Text once it returns OK.
		/// </summary>
		public System.Windows.Forms.TextBox mTextName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SaveSelection() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent so it acts on the form with all controls already
			// created.
			VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveSelection));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.mTextName = new System.Windows.Forms.TextBox();
			this.mButtonCancel = new System.Windows.Forms.Button();
			this.mButtonOk = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.mTextName);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// mTextName
			// 
			resources.ApplyResources(this.mTextName, "mTextName");
			this.mTextName.Name = "mTextName";
			// 
			// mButtonCancel
			// 
			this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
			this.mButtonCancel.Name = "mButtonCancel";
			// 
			// mButtonOk
			// 
			this.mButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.mButtonOk, "mButtonOk");
			this.mButtonOk.Name = "mButtonOk";
			// 
			// SaveSelection
			// 
			this.AcceptButton = this.mButtonOk;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.mButtonCancel;
			this.Controls.Add(this.mButtonOk);
			this.Controls.Add(this.mButtonCancel);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "SaveSelection";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
