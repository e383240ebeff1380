/*
 * Lets the user optionally bind the new dependency to the provider selected earlier, after
 * checking the binding with the vService manager. Ticking the checkbox locks the page and
 * navigation, then starts ValidateBinding with OnValidateBinding as its callback. The callback
 * displays the outcome and unlocks the page. mValidationResult is the state shared by these steps.
 * It gates the Next button, and ValidateData turns a Green or Yellow result into the wizard's
 * BindImmediately flag. Any provider change in the parent wizard resets the page to its unbound
 * state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using QuabeVia;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Util;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.AddDependency {
   public class BindDependencyPg : TocWzPage {
      /// <summary>
      /// Configuration document with no settings, sent as the configuration argument of the binding
      /// validation.
      /// </summary>
      const string EMPTY_CONFIGURATION = "<Configuration xmlns=\"http://www.evteto.com/schema/vserviceconfiguration\"/>";

      private readonly string mBindImmediatelyString;
      private readonly string mYesString;
      private readonly string mNoString;
      AddDependencyWizard mParentWizard;
      /// <summary>
      /// None while unbound or after a reset, Processing while a validation call is pending, and
      /// otherwise the colour reported by the callback. Only None, Green and Yellow allow Next.
      /// </summary>
      VServiceUtils.ValidationResult mValidationResult;
      /// <summary>
      /// Holds the invocation returned by ValidateBinding and is cleared when its callback runs.
      /// </summary>
      MethodInvocation mValidationCallback;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Timer focusTimer;
      private System.Windows.Forms.Label mValidationLabel1;
      private System.Windows.Forms.TextBox mValidationTextBox;
      private System.Windows.Forms.CheckBox mBindCheckBox;
      private System.Windows.Forms.Label mValidationLabel2;
      private System.Windows.Forms.PictureBox mValidationImage;

      /// <summary>
      /// Designer-only constructor; mParentWizard stays null, so the page's other methods cannot
      /// run from it.
      /// </summary>
      public BindDependencyPg() {
         // This call is required by the Windows Form Designer.
         InitializeComponent();
      }

      public BindDependencyPg(TocWizard parent) : base(parent) {

         // This call is required by the Windows Form Designer.
         InitializeComponent();

         // The cast yields null for any other wizard type, and every handler on this page
         // dereferences the parent.
         mParentWizard = (parent as AddDependencyWizard);
         VpxDebug.Assert(mParentWizard != null);

         this.mGroupDepth = 0;
         this.mTitle = Resource.GetString("ADW.BindDependencyPg.Title");
         this.mSubtitle = Resource.GetString("ADW.BindDependencyPg.SubTitle");
         this.mTocEntry = Resource.GetString("ADW.BindDependencyPg.TOCentry");

         mBindImmediatelyString = Resource.GetString("ADW.BindDependencyPg.Summary");
         mYesString = Resource.GetString("Common.Label.Yes");
         mNoString = Resource.GetString("Common.Label.No");
         mValidationResult = VServiceUtils.ValidationResult.None;
         mValidationCallback = null;

         // Provider changes made on earlier pages invalidate any validation shown here, so they
         // reset the page.
         mParentWizard.SelectedProviderChanged += new EventHandler(OnSelectedProviderChanged);
      }

      public override void OnActivate() {
         // Recomputed on each visit, so a page left with a Red result still blocks Next when the
         // user returns.
         this.mWizard.NextEnabled = CanEnableNext();
      }

      public override PageValidationResult ValidateData() {
         // Next is disabled for Processing and Red, so only the three allowed states should reach
         // here.
         VpxDebug.Assert(mValidationResult == VServiceUtils.ValidationResult.None ||
            mValidationResult == VServiceUtils.ValidationResult.Green ||
               mValidationResult == VServiceUtils.ValidationResult.Yellow,
            "Validation called with unexpected validation result");

         // For example, a Yellow validation sets BindImmediately to true, while an unticked box,
         // which is reset to None, sets it to false.
         mParentWizard.BindImmediately = (mValidationResult == VServiceUtils.ValidationResult.Green ||
            mValidationResult == VServiceUtils.ValidationResult.Yellow);

         return PageValidationResult.Success;
      }

      public override void AddSummaryItems(ListView list) {
         VpxDebug.Assert(mParentWizard.SelectedProvider != null);
         ListViewItem lvItem;
         lvItem = new ListViewItem(mBindImmediatelyString);
         lvItem.SubItems.Add(mParentWizard.BindImmediately ? mYesString : mNoString);
         list.Items.Add(lvItem);
      }

      bool CanEnableNext() {
         // if the user chose not to validate,or the validation is green/yellow
         // and the user has not changed any selection since the validation,
         // then allow the user to go to the next page
         return (mValidationResult == VServiceUtils.ValidationResult.None ||
            mValidationResult == VServiceUtils.ValidationResult.Green ||
               mValidationResult == VServiceUtils.ValidationResult.Yellow);
      }

      void OnSelectedProviderChanged(object sender, EventArgs e) {
         ResetPage();
      }

      void ResetPage() {
         // The handler is detached while unticking; otherwise it would fire and call ResetPage
         // again.
         mBindCheckBox.CheckedChanged -= mBindCheckBox_CheckedChanged;
         mBindCheckBox.Checked = false;
         mBindCheckBox.CheckedChanged += mBindCheckBox_CheckedChanged;
         mValidationResult = VServiceUtils.ValidationResult.None;

         mValidationLabel2.Visible = false;
         mValidationImage.Visible = false;
         mValidationLabel1.Enabled = false;
         mValidationLabel1.Visible = true;
         mValidationTextBox.Text = string.Empty;
         mValidationTextBox.Enabled = false;

         mWizard.NextEnabled = CanEnableNext();
         // Back is a shared wizard button, so it is restored only when this page is the one
         // showing.
         if (mWizard.IsCurrentPage(this)) {
            mWizard.BackEnabled = true;
         }
      }

      private void mBindCheckBox_CheckedChanged(object sender, EventArgs e) {
         // Unticking discards any earlier result and returns the page to its unbound state.
         if (mBindCheckBox.Checked == false) {
            ResetPage();
            return;
         }

         // The checkbox, Next and Back stay locked until OnValidateBinding runs. This stops a
         // second validation from starting, or the page from being left, while one is pending.
         mBindCheckBox.Enabled = false;
         mWizard.NextEnabled = false;
         mWizard.BackEnabled = false;
         mValidationResult = VServiceUtils.ValidationResult.Processing;

         {
            // update the UI
            mValidationLabel1.Visible = false;
            mValidationLabel2.Text = VServiceUtils.ValidationResultToLabel(VServiceUtils.ValidationResult.Processing);
            mValidationLabel2.Visible = true;
            mValidationImage.Image = VServiceUtils.ValidationResultToImage(VServiceUtils.ValidationResult.Processing);
            mValidationImage.Visible = true;
            mValidationTextBox.Text = string.Empty;
            mValidationTextBox.Enabled = false;
         }

         try {
            Vsm.VServiceManager vsm = mParentWizard.vServiceManager;
            // The outcome is delivered to OnValidateBinding rather than returned here.
            mValidationCallback = vsm.ValidateBinding(
               mParentWizard.Target.Suid, EMPTY_CONFIGURATION, mParentWizard.SelectedProvider.EntityKey,
                 mParentWizard.SelectedProvider.Id, OnValidateBinding);
         } catch (Exception ex) {
            // If starting the call throws, the page is reset and the checkbox, Next and Back are
            // turned on again.
            Dialogs.ShowException(ex);
            // ResetPage does not re-enable the checkbox itself, so that step is done here.
            mBindCheckBox.Enabled = true;
            ResetPage();
         }
      }

      private void OnValidateBinding(MethodInvocation mi) {
         mValidationCallback = null;

         string message;
         VServiceUtils.ValidationResult validationResult;
         ProcessBindResult(mi, out message, out validationResult);

         mValidationLabel2.Text = VServiceUtils.ValidationResultToLabel(validationResult);
         mValidationImage.Image = VServiceUtils.ValidationResultToImage(validationResult);
         mValidationTextBox.Text = message;

         // The result is stored before CanEnableNext runs, so Next turns on for Green or Yellow
         // and stays off for Red.
         mValidationResult = validationResult;
         mValidationTextBox.Enabled = true;
         mBindCheckBox.Enabled = true;
         mWizard.NextEnabled = CanEnableNext();
         mWizard.BackEnabled = true;
      }

      void ProcessBindResult(MethodInvocation mi,
         out string message, out VServiceUtils.ValidationResult validationResult) {
         // A call that reports an error is shown as Red with the error's message, and the error is
         // logged.
         if (mi.Error != null || !(mi.ReturnValue is Vsm.VServiceManager.BindResult)) {
            message = mi.Error.Message;
            validationResult = VServiceUtils.ValidationResult.Red;
            QuabeVia.Utils.Log.Trace(mi.Error);
            return;
         }

         Vsm.VServiceManager.BindResult bindResult = (Vsm.VServiceManager.BindResult)mi.ReturnValue;
         // Mapping a successful bind result to its message and colour is left to VServiceUtils.
         VServiceUtils.ProcessBindResult(bindResult, out message, out validationResult);
      }

      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources =
               new System.ComponentModel.ComponentResourceManager(typeof(BindDependencyPg));
         this.focusTimer = new System.Windows.Forms.Timer(this.components);
         this.mValidationLabel1 = new System.Windows.Forms.Label();
         this.mValidationTextBox = new System.Windows.Forms.TextBox();
         this.mBindCheckBox = new System.Windows.Forms.CheckBox();
         this.mValidationLabel2 = new System.Windows.Forms.Label();
         this.mValidationImage = new System.Windows.Forms.PictureBox();
         ((System.ComponentModel.ISupportInitialize)(this.mValidationImage)).BeginInit();
         this.SuspendLayout();
         // 
         // focusTimer
         // 
         this.focusTimer.Interval = 10;
         // 
         // mValidationLabel1
         // 
         resources.ApplyResources(this.mValidationLabel1, "mValidationLabel1");
         this.mValidationLabel1.Name = "mValidationLabel1";
         // 
         // mValidationTextBox
         // 
         resources.ApplyResources(this.mValidationTextBox, "mValidationTextBox");
         this.mValidationTextBox.BackColor = System.Drawing.SystemColors.Window;
         this.mValidationTextBox.Name = "mValidationTextBox";
         this.mValidationTextBox.ReadOnly = true;
         this.mValidationTextBox.TabStop = false;
         // 
         // mBindCheckBox
         // 
         resources.ApplyResources(this.mBindCheckBox, "mBindCheckBox");
         this.mBindCheckBox.Name = "mBindCheckBox";
         this.mBindCheckBox.UseVisualStyleBackColor = true;
         this.mBindCheckBox.CheckedChanged += new System.EventHandler(this.mBindCheckBox_CheckedChanged);
         // 
         // mValidationLabel2
         // 
         resources.ApplyResources(this.mValidationLabel2, "mValidationLabel2");
         this.mValidationLabel2.Name = "mValidationLabel2";
         this.mValidationLabel2.UseMnemonic = false;
         // 
         // mValidationImage
         // 
         resources.ApplyResources(this.mValidationImage, "mValidationImage");
         this.mValidationImage.Name = "mValidationImage";
         this.mValidationImage.TabStop = false;
         // 
         // BindDependencyPg
         // 
         this.Controls.Add(this.mValidationLabel1);
         this.Controls.Add(this.mValidationLabel2);
         this.Controls.Add(this.mBindCheckBox);
         this.Controls.Add(this.mValidationTextBox);
         this.Controls.Add(this.mValidationImage);
         resources.ApplyResources(this, "$this");
         this.Name = "BindDependencyPg";
         ((System.ComponentModel.ISupportInitialize)(this.mValidationImage)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
