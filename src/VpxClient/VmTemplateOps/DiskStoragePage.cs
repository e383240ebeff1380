/*
 * Defines a wizard page where the user keeps the source disk format or picks thin or thick, and
 * sees compatibility results for that choice. The three radio buttons act as one group, with Leave
 * checked by default. Their state drives both the Transform value that subclasses put into specs
 * and the summary row. The page runs RunTests when activated and whenever a different button
 * becomes checked. Subclasses override RunTests to start real validation, and the compatibility
 * control's result events show or hide the results area.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Windows.Forms.Design;
using VpxClient.VMMigration;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

using VpxDebug = VpxClient.VpxDebug;

namespace VpxClient.VmTemplateOps {
   public class DiskStoragePage : TocWzPage {
      #region Controls

      protected RadioButton mRadioButtonLeave;
      protected RadioButton mRadioButtonThin;
      protected RadioButton mRadioButtonThick;
      public Label staticLabelSelectFormat;
      private Label staticLabelLeaveDescription;
      private Label staticLabelThin;
      private Label staticLabelThick;
      private Label mLabelCompatibility;

      /// <summary>
      /// Subclasses write validation states to this control. Its ValidationResultChanged event
      /// toggles the visibility of the results area.
      /// </summary>
      protected MigrationCompatibilityUserControl mUserControlCompatibility;
      
      private IContainer components;

      #endregion

      #region Accessors

      /// <summary>
      /// Controling the Thin/Thick checkbox settings.
      /// Default is set to null.
      /// </summary>
      public Vmomi.Vm.RelocateSpec.Transformation? Transform {
         // Leave gives null, meaning no format change. Thin gives sparse, and anything else gives
         // flat, so thick is the fallback when neither of the other two is checked.
         get {
            if (mRadioButtonLeave.Checked) {
               return null;
            } else if (mRadioButtonThin.Checked) {
               return Vmomi.Vm.RelocateSpec.Transformation.sparse;
            } else {
               return Vmomi.Vm.RelocateSpec.Transformation.flat;
            }
         }
      }

      #endregion

      #region Constructors

      /// <summary>
      /// For VS WinForms Designer use ONLY.
      /// </summary>
      public DiskStoragePage() {
         InitializeComponent();
      }

      public DiskStoragePage(TocWizard myBoss)
         : base(myBoss) {
         // Strings are loaded after InitializeComponent so they replace the designer values. The
         // handler is removed again in Dispose.
         InitializeComponent();

         LoadStrings();
         mPageContextID = "IDH_CLONE_VMT_DISK";

         mUserControlCompatibility.ValidationResultChanged += new MigrationCompatibilityUserControl.ValidationResultChangedHandler(mUserControlCompatibility_ValidationResultChanged);
      }

      /// <summary>
      /// The control and its label are visible only when the action is ShowText. Every other action
      /// hides both.
      /// </summary>
      protected virtual void mUserControlCompatibility_ValidationResultChanged(MigrationCompatibilityUserControl.ValidationResultDisplayAction e) {
         bool visibleItemsDueToCompatibility = e == MigrationCompatibilityUserControl.ValidationResultDisplayAction.ShowText;
         this.mUserControlCompatibility.Visible = visibleItemsDueToCompatibility;
         this.mLabelCompatibility.Visible = visibleItemsDueToCompatibility;
      }
      #endregion

      #region Overrides
      /// <summary>
      /// Runs the validation tests when the page is shown.
      /// </summary>
      public override void OnActivate() {
         // Pending UI messages are processed before the tests run, and base activation runs after
         // the tests start.
         Application.DoEvents();
         RunTests();
         base.OnActivate();
      }
      /// <summary>
      /// Loads Strings from the Resource file English (United States)
      /// </summary>
      protected void LoadStrings() {
         mTitle = Resource.GetString("Template.DiskStoragePage.Title");
         mSubtitle = Resource.GetString("Template.DiskStoragePage.Subtitle");
         mTocEntry = Resource.GetString("Template.DiskStoragePage.TOCEntry");
         mSummaryOption = string.Empty;
      }

      /// <summary>
      /// Adds more summary items to be displayed in the list
      /// </summary>
      /// <param name="list">List that we are adding items to</param>
      public override void AddSummaryItems(ListView list) {
         // The summary row shows the text of the checked radio button, with thick as the fallback
         // as in Transform.
         string diskStorage = Resource.GetString("VmTemplateOps.DiskStoragePage.DiskStorage");
         ListViewItem listItem = new ListViewItem(diskStorage);
         //Check whether checkbox formats are checked or not
         if (mRadioButtonLeave.Checked) {
            listItem.SubItems.Add(mRadioButtonLeave.Text);
         } else if (mRadioButtonThin.Checked) {
            listItem.SubItems.Add(mRadioButtonThin.Text);
         } else {
            listItem.SubItems.Add(mRadioButtonThick.Text);
         }
         list.Items.Add(listItem);
      }

      #endregion

      #region Functions

      /// <summary>
      /// Changes the layout when you are connected to EvteTo Server.
      /// </summary>
      public void EvteToServerLayout() {
         // Replaces only the thin and thick captions and descriptions. The Leave option is
         // unchanged, and layout is suspended during the change and refreshed afterwards.
         this.SuspendLayout();
         mRadioButtonThin.Text = Resource.GetString("VmTemplateOps.DiskStoragePage.Sparse");
         staticLabelThin.Text = Resource.GetString("VmTemplateOps.DiskStoragePage.SparseDescription");
         mRadioButtonThick.Text = Resource.GetString("VmTemplateOps.DiskStoragePage.Flat");
         staticLabelThick.Text = Resource.GetString("VmTemplateOps.DiskStoragePage.FlatDescription");
         this.ResumeLayout();
         this.Refresh();
      }

      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            // The validation event handler is detached before the designer components are
            // disposed.
            this.mUserControlCompatibility.ValidationResultChanged -= new MigrationCompatibilityUserControl.ValidationResultChangedHandler(mUserControlCompatibility_ValidationResultChanged);

            if (components != null)
               components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskStoragePage));
         this.mRadioButtonThin = new System.Windows.Forms.RadioButton();
         this.mRadioButtonLeave = new System.Windows.Forms.RadioButton();
         this.staticLabelSelectFormat = new System.Windows.Forms.Label();
         this.staticLabelLeaveDescription = new System.Windows.Forms.Label();
         this.staticLabelThin = new System.Windows.Forms.Label();
         this.mRadioButtonThick = new System.Windows.Forms.RadioButton();
         this.staticLabelThick = new System.Windows.Forms.Label();
         this.mLabelCompatibility = new System.Windows.Forms.Label();
         this.mUserControlCompatibility = new VpxClient.VMMigration.MigrationCompatibilityUserControl();
         this.SuspendLayout();
         // 
         // mRadioButtonThin
         // 
         resources.ApplyResources(this.mRadioButtonThin, "mRadioButtonThin");
         this.mRadioButtonThin.Name = "mRadioButtonThin";
         this.mRadioButtonThin.CheckedChanged += new System.EventHandler(this.mRadioButtonThin_CheckedChanged);
         // 
         // mRadioButtonLeave
         // 
         resources.ApplyResources(this.mRadioButtonLeave, "mRadioButtonLeave");
         this.mRadioButtonLeave.Checked = true;
         this.mRadioButtonLeave.Name = "mRadioButtonLeave";
         this.mRadioButtonLeave.TabStop = true;
         this.mRadioButtonLeave.CheckedChanged += new System.EventHandler(this.mRadioButtonLeave_CheckedChanged);
         // 
         // staticLabelSelectFormat
         // 
         resources.ApplyResources(this.staticLabelSelectFormat, "staticLabelSelectFormat");
         this.staticLabelSelectFormat.Name = "staticLabelSelectFormat";
         // 
         // staticLabelLeaveDescription
         // 
         resources.ApplyResources(this.staticLabelLeaveDescription, "staticLabelLeaveDescription");
         this.staticLabelLeaveDescription.Name = "staticLabelLeaveDescription";
         // 
         // staticLabelThin
         // 
         resources.ApplyResources(this.staticLabelThin, "staticLabelThin");
         this.staticLabelThin.Name = "staticLabelThin";
         // 
         // mRadioButtonThick
         // 
         resources.ApplyResources(this.mRadioButtonThick, "mRadioButtonThick");
         this.mRadioButtonThick.Name = "mRadioButtonThick";
         this.mRadioButtonThick.CheckedChanged += new System.EventHandler(this.mRadioButtonThick_CheckedChanged);
         // 
         // staticLabelThick
         // 
         resources.ApplyResources(this.staticLabelThick, "staticLabelThick");
         this.staticLabelThick.Name = "staticLabelThick";
         // 
         // mLabelCompatibility
         // 
         resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
         this.mLabelCompatibility.Name = "mLabelCompatibility";
         // 
         // mUserControlCompatibility
         // 
         resources.ApplyResources(this.mUserControlCompatibility, "mUserControlCompatibility");
         this.mUserControlCompatibility.Name = "mUserControlCompatibility";
         // 
         // DiskStoragePage
         // 
         this.Controls.Add(this.mLabelCompatibility);
         this.Controls.Add(this.mUserControlCompatibility);
         this.Controls.Add(this.staticLabelThick);
         this.Controls.Add(this.mRadioButtonThick);
         this.Controls.Add(this.staticLabelThin);
         this.Controls.Add(this.staticLabelLeaveDescription);
         this.Controls.Add(this.staticLabelSelectFormat);
         this.Controls.Add(this.mRadioButtonLeave);
         this.Controls.Add(this.mRadioButtonThin);
         resources.ApplyResources(this, "$this");
         this.Name = "DiskStoragePage";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      /// <summary>
      /// CheckedChanged fires on both the button being checked and the one being cleared. Each
      /// handler checks its own state, so one switch runs the tests once.
      /// </summary>
      private void mRadioButtonLeave_CheckedChanged(object sender, EventArgs e) {
         if (mRadioButtonLeave.Checked) {
            RunTests();
         }
      }
      private void mRadioButtonThin_CheckedChanged(object sender, EventArgs e) {
         if (mRadioButtonThin.Checked) {
            RunTests();
         }
      }
      private void mRadioButtonThick_CheckedChanged(object sender, EventArgs e) {
         if (mRadioButtonThick.Checked) {
            RunTests();
         }
      }

      /// <summary>
      /// Template specific validator/type.
      /// </summary>
      protected virtual void RunTests() {
         // The base page has no validator, so it only shows "not applicable". Subclasses replace
         // this with real checks.
         mUserControlCompatibility.ShowValidationNotApplicable();
      }
   }
}
