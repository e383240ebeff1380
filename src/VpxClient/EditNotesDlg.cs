/*
 * Lets the user edit a notes string in a text box and returns the edited value through NotesText.
 * Pressing OK without a real change reports Cancel, so callers can treat only an OK result as an
 * edit.
 */
namespace VpxClient {
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;
   
   public class EditNotesDlg : System.Windows.Forms.Form {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TextBox mNotesTextBox;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mCancelButton;

      private string mNotesText = "";

      public EditNotesDlg () {
         InitializeComponent ();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams (this);
      }

      /// <summary>
      /// A null notesText is kept as an empty string. The box shows the text with CRLF line breaks,
      /// and Select(0, 0) leaves the caret at the start with nothing selected.
      /// </summary>
      public EditNotesDlg (string notesText) : this() {
         if (notesText != null) {
            mNotesText = notesText;
         }
         mNotesTextBox.Text = QuabeVia.Utils.StringOps.ToCrLf (mNotesText);
         mNotesTextBox.Select (0, 0);
      }

      public string NotesText {
         get {
            return mNotesText;
         }
      }

      /// <summary>
      /// Limits how many characters the text box accepts.
      /// </summary>
      public int MaxLength {
         set {
            mNotesTextBox.MaxLength = value;
         }
      }

      /// <summary>
      /// Trimmed box text is compared with the CRLF form of the original, so added surrounding
      /// whitespace is not a change. For example, original "a\nb" and box "a\r\nb " match, so the
      /// result becomes Cancel. Otherwise the trimmed text is stored and the button's OK result
      /// closes the dialog.
      /// </summary>
      private void OnOk (Object sender, EventArgs e) {
         if (mNotesTextBox.Text.Trim() != QuabeVia.Utils.StringOps.ToCrLf (mNotesText)) {
            mNotesText = mNotesTextBox.Text.Trim();
         } else {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
         }
      }

      protected override void Dispose( bool disposing ) {
         if( disposing == true && components != null ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditNotesDlg));
         this.mNotesTextBox = new System.Windows.Forms.TextBox();
         this.mOkButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // mNotesTextBox
         // 
         resources.ApplyResources(this.mNotesTextBox, "mNotesTextBox");
         this.mNotesTextBox.Name = "mNotesTextBox";
         // 
         // mOkButton
         // 
         resources.ApplyResources(this.mOkButton, "mOkButton");
         this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.UseVisualStyleBackColor = true;
         this.mOkButton.Click += new System.EventHandler(this.OnOk);
         // 
         // mCancelButton
         // 
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.UseVisualStyleBackColor = true;
         // 
         // EditNotesDlg
         // 
         this.AcceptButton = this.mOkButton;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelButton;
         this.Controls.Add(this.mCancelButton);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mNotesTextBox);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "EditNotesDlg";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
