/*
 * Collects the profile name and description for the wizard. Next is enabled only while the name is
 * non-empty, and on validation both trimmed values are written into the parent's
 * HostProfileCreateSpec. They are also listed on the summary page.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;


namespace VpxClient.HostProfile.CreateHostProfileWizard
{
   public class CreateProfileParametersPage : TocWzPage
   {
      private CreateHostProfileWizard mParent;
      private IContainer components;
      private Label label2;
      private TextBox mProfileNameTxt;
      private Label label1;
      private TextBox mProfileDescriptionTxt;

      /// <summary>
      /// This constructor leaves mParent unset, while OnActivate, the text handler and ValidateData
      /// all use it.
      /// </summary>
      public CreateProfileParametersPage()
      {
         InitializeComponent();
      }

      public CreateProfileParametersPage(CreateHostProfileWizard parent)
         : base(parent)
      {
         InitializeComponent();

         mParent = parent;

         mGroupDepth = 0;
         mTitle = Resource.GetString("CreateProfileWizard.CreateProfileParamters.Title");
         mSubtitle = Resource.GetString("CreateProfileWizard.CreateProfileParamters.SubTitle");
         mTocEntry = Resource.GetString("CreateProfileWizard.CreateProfileParamters.TOCentry");
      }

      public override void OnActivate()
      {
         // Checks the untrimmed length on activation, whereas mProfileNameTxt_TextChanged checks
         // the trimmed length.
         mParent.NextEnabled = mProfileNameTxt.Text.Length > 0;
         base.OnActivate();
         mProfileNameTxt.Select();
         mProfileNameTxt.Focus();
      }

      /// <summary>
      /// Adds name and description rows, each labelled with its field's caption and showing trimmed
      /// text.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         ListViewItem lvi = new ListViewItem(label1.Text);
         lvi.SubItems.Add(mProfileNameTxt.Text.Trim());
         list.Items.Add(lvi);

         lvi = new ListViewItem(label2.Text);
         lvi.SubItems.Add(mProfileDescriptionTxt.Text.Trim());
         list.Items.Add(lvi);
      }

      private void mProfileNameTxt_TextChanged(object sender, EventArgs e)
      {
         mParent.NextEnabled = mProfileNameTxt.Text.Trim().Length>0;
      }

      /// <summary>
      /// The trimmed values are copied before base validation; DoFinish reads them, and for Import
      /// it copies them onto the serialized spec.
      /// </summary>
      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
      {
         mParent.HostProfileCreateSpec.Name = mProfileNameTxt.Text.Trim();
         mParent.HostProfileCreateSpec.Annotation = mProfileDescriptionTxt.Text.Trim();

         return base.ValidateData();
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateProfileParametersPage));
			this.label2 = new System.Windows.Forms.Label();
			this.mProfileNameTxt = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.mProfileDescriptionTxt = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// mProfileNameTxt
			// 
			resources.ApplyResources(this.mProfileNameTxt, "mProfileNameTxt");
			this.mProfileNameTxt.Name = "mProfileNameTxt";
			this.mProfileNameTxt.TextChanged += new System.EventHandler(this.mProfileNameTxt_TextChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// mProfileDescriptionTxt
			// 
			resources.ApplyResources(this.mProfileDescriptionTxt, "mProfileDescriptionTxt");
			this.mProfileDescriptionTxt.Name = "mProfileDescriptionTxt";
			// 
			// CreateProfileParametersPage
			// 
			this.Controls.Add(this.mProfileDescriptionTxt);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.mProfileNameTxt);
			this.Controls.Add(this.label1);
			resources.ApplyResources(this, "$this");
			this.Name = "CreateProfileParametersPage";
			this.ResumeLayout(false);
			this.PerformLayout();
      }
      #endregion

   }
}
