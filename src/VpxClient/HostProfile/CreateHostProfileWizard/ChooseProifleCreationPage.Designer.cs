using System;
using System.Text;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using QuabeVia;

namespace VpxClient.HostProfile.CreateHostProfileWizard {
/// <summary>
/// Summary description for ChooseProifleCreationPage.      Description extends from TocWzPage
/// </summary>
public class ChooseProifleCreationPage : TocWzPage
{
   CreateHostProfileWizard mParent;

	private System.ComponentModel.IContainer components;

	public ChooseProifleCreationPage() 
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}
	
	public ChooseProifleCreationPage(CreateHostProfileWizard parent) : base( (TocWizard) parent)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		mParent = parent;

		mGroupDepth = 0; //set to 0 to show it in the first level, 1 for second level, etc

		//This is the title and subtitle that the user will see when this page is active
      mTitle = Resource.GetString("CreateProfileWizard.ChooseProfileCreationPage.Title");
      mSubtitle = Resource.GetString("CreateProfileWizard.ChooseProfileCreationPage.SubTitle");

		//This is the title that the user will see in the table of contents
      mTocEntry = Resource.GetString("CreateProfileWizard.ChooseProfileCreationPage.TOCentry");
	}

	public override void OnActivate() {
      mNewRadio.Checked = mNew;
		base.OnActivate();
	}


	public override void AddSummaryItems(ListView list) {
	}

	public override PageValidationResult ValidateData() {
		return base.ValidateData();
	}

   #region Component Designer generated code
   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
   protected override void Dispose(bool disposing) {
      if (disposing) {
         if (components != null) {
            components.Dispose();
         }
      }
      base.Dispose(disposing);
   }

   /// <summary>
   /// Required method for Designer support - do not modify
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseProifleCreationPage));
      this.mNewRadio = new System.Windows.Forms.RadioButton();
      this.mImportRadio = new System.Windows.Forms.RadioButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // mNewRadio
      // 
      resources.ApplyResources(this.mNewRadio, "mNewRadio");
      this.mNewRadio.Checked = true;
      this.mNewRadio.Name = "mNewRadio";
      this.mNewRadio.TabStop = true;
      this.mNewRadio.UseVisualStyleBackColor = true;
      this.mNewRadio.CheckedChanged += new System.EventHandler(this.mRadio_CheckedChanged);
      // 
      // mImportRadio
      // 
      resources.ApplyResources(this.mImportRadio, "mImportRadio");
      this.mImportRadio.Name = "mImportRadio";
      this.mImportRadio.TabStop = true;
      this.mImportRadio.UseVisualStyleBackColor = true;
      this.mImportRadio.CheckedChanged += new System.EventHandler(this.mRadio_CheckedChanged);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.mNewRadio);
      this.panel1.Controls.Add(this.mImportRadio);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // ChooseProifleCreationPage
      // 
      this.Controls.Add(this.panel1);
      resources.ApplyResources(this, "$this");
      this.Name = "ChooseProifleCreationPage";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

   }
   #endregion

   private RadioButton mNewRadio;
   private RadioButton mImportRadio;
   private Panel panel1;
   private bool mNew = true;

   private void mRadio_CheckedChanged(object sender, EventArgs e) {
      
      if (mNewRadio.Checked) {
         mParent.ChangeCreationType(CreateHostProfileWizard.CreationType.New);
      }
      else if (mImportRadio.Checked) {
         mParent.ChangeCreationType(CreateHostProfileWizard.CreationType.Import);
      }
      mNew = mNewRadio.Checked;
   }
}
}
