/*
 * Modal dialog that asks whether tools are upgraded automatically, with an options string, or
 * interactively. The caller builds the form, shows it, and on an OK result reads AutoUpgrade and
 * Options. The options box is enabled only while the automatic choice is checked, and Options
 * mirrors that box's text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

namespace VpxClient.VM
{
	public class FormUpgradeTools : System.Windows.Forms.Form
	{
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.TextBox mOptionsTxtBox;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Button mBtnCancel;
      private System.Windows.Forms.Button mBtnOk;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Button mHelpBtn;
      private System.Windows.Forms.RadioButton mInteractiveRadio;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.RadioButton mAutoRadio;

      /// <summary>
      /// Stays empty unless the user types into the options box.
      /// </summary>
      private string mOptions = "";

		public FormUpgradeTools()
		{
			InitializeComponent();       
			DialogsDisplayParams.SetDialogDisplayParams(this);
		}
      public FormUpgradeTools(bool autoUpdateToolsSupported)
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         // Checking the interactive button unchecks its sibling, which fires
         // mAutoRadio_CheckedChanged and disables the options box too.
         if (!autoUpdateToolsSupported)
         {
            this.mAutoRadio.Enabled = false;
            this.mInteractiveRadio.Checked = true;
         }
      }

      public string Options
      {
         get
         {
            return mOptions;
         }
      }

      public bool AutoUpgrade
      {
         get
         {
            return mAutoRadio.Checked;
         }
      }

      /// <summary>
      /// Copied on every edit, and kept if the user later switches to interactive, so Options can
      /// be non-empty while AutoUpgrade is false.
      /// </summary>
      private void mOptionsTxtBox_TextChanged(object sender, System.EventArgs e)
      {
         mOptions = mOptionsTxtBox.Text;
      }

      /// <summary>
      /// Setting DialogResult on a modal form closes it; Cancel gets its result from the designer
      /// property instead.
      /// </summary>
      private void mBtnOk_Click(object sender, System.EventArgs e)
      {
         this.DialogResult = DialogResult.OK;
      }

      private void mHelpBtn_Click(object sender, System.EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_VM_UPGRADE_EVTETO_TOOLS");
      }

      /// <summary>
      /// The designer starts with automatic checked, so the box begins enabled.
      /// </summary>
      private void mAutoRadio_CheckedChanged(object sender, System.EventArgs e)
      {
         this.mOptionsTxtBox.Enabled = mAutoRadio.Checked;
      }

       #region Dispose
       protected override void Dispose(bool disposing)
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
       #endregion

       #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpgradeTools));
         this.label3 = new System.Windows.Forms.Label();
         this.mOptionsTxtBox = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.mBtnOk = new System.Windows.Forms.Button();
         this.mHelpBtn = new System.Windows.Forms.Button();
         this.mInteractiveRadio = new System.Windows.Forms.RadioButton();
         this.label1 = new System.Windows.Forms.Label();
         this.mAutoRadio = new System.Windows.Forms.RadioButton();
         this.SuspendLayout();
         // 
         // label3
         // 
          resources.ApplyResources(this.label3, "label3");
          this.label3.Name = "label3";
         // 
         // mOptionsTxtBox
         // 
          resources.ApplyResources(this.mOptionsTxtBox, "mOptionsTxtBox");
          this.mOptionsTxtBox.Name = "mOptionsTxtBox";
          this.mOptionsTxtBox.TextChanged += new System.EventHandler(this.mOptionsTxtBox_TextChanged);
         // 
         // label2
         // 
          resources.ApplyResources(this.label2, "label2");
          this.label2.Name = "label2";
         // 
         // label4
         // 
          resources.ApplyResources(this.label4, "label4");
          this.label4.Name = "label4";
         // 
         // mBtnCancel
         // 
          resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
          this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.mBtnCancel.Name = "mBtnCancel";
         // 
         // mBtnOk
         // 
          resources.ApplyResources(this.mBtnOk, "mBtnOk");
          this.mBtnOk.Name = "mBtnOk";
          this.mBtnOk.Click += new System.EventHandler(this.mBtnOk_Click);
         // 
         // mHelpBtn
         // 
          resources.ApplyResources(this.mHelpBtn, "mHelpBtn");
          this.mHelpBtn.Name = "mHelpBtn";
          this.mHelpBtn.Click += new System.EventHandler(this.mHelpBtn_Click);
         // 
         // mInteractiveRadio
         // 
          resources.ApplyResources(this.mInteractiveRadio, "mInteractiveRadio");
          this.mInteractiveRadio.Name = "mInteractiveRadio";
          this.mInteractiveRadio.UseVisualStyleBackColor = true;
         // 
         // label1
         // 
          resources.ApplyResources(this.label1, "label1");
          this.label1.Name = "label1";
         // 
         // mAutoRadio
         // 
          resources.ApplyResources(this.mAutoRadio, "mAutoRadio");
          this.mAutoRadio.Checked = true;
          this.mAutoRadio.Name = "mAutoRadio";
          this.mAutoRadio.TabStop = true;
          this.mAutoRadio.UseVisualStyleBackColor = true;
          this.mAutoRadio.CheckedChanged += new System.EventHandler(this.mAutoRadio_CheckedChanged);
         // 
         // FormUpgradeTools
         // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.mInteractiveRadio);
          this.Controls.Add(this.mAutoRadio);
          this.Controls.Add(this.mOptionsTxtBox);
          this.Controls.Add(this.mHelpBtn);
          this.Controls.Add(this.label1);
          this.Controls.Add(this.mBtnCancel);
          this.Controls.Add(this.label3);
          this.Controls.Add(this.mBtnOk);
          this.Controls.Add(this.label2);
          this.Controls.Add(this.label4);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.MaximizeBox = false;
          this.Name = "FormUpgradeTools";
          this.ResumeLayout(false);
          this.PerformLayout();

      }
      #endregion
   }
}
