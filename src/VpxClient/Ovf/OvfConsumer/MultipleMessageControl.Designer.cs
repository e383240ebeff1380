using System.Windows.Forms;
using EvteTo.CustomControls;

namespace VpxClient.Ovf.OvfConsumer
{
   partial class MultipleMessageControl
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

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleMessageControl));
         this.mOvfLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mListBox = new System.Windows.Forms.ListBox();
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mOvfLinkLabel
         // 
         resources.ApplyResources(this.mOvfLinkLabel, "mOvfLinkLabel");
         this.mOvfLinkLabel.Name = "mOvfLinkLabel";
         this.mOvfLinkLabel.TabStop = true;
         this.mOvfLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mOvfLinkLabel_LinkClicked);
         // 
         // mListBox
         // 
         resources.ApplyResources(this.mListBox, "mListBox");
         this.mListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mListBox.FormattingEnabled = true;
         this.mListBox.Name = "mListBox";
         // 
         // mDescriptionLabel
         // 
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.AutoEllipsis = true;
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // MultipleMessageControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mOvfLinkLabel);
         this.Controls.Add(this.mListBox);
         this.Controls.Add(this.mDescriptionLabel);
         this.Name = "MultipleMessageControl";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private LinkLabelEx mOvfLinkLabel;
      private ListBox mListBox;
      private Label mDescriptionLabel;
   }
}
