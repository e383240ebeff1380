/*
 * Shows a modal dialog that lists OVF import faults. Errors get a single OK button; warnings ask
 * whether to continue, with Yes and No buttons. The public static entry points choose a localized
 * title and description and then call OvfImportFaults, which builds the form, shows it modally and
 * disposes it. The constructor passes the description, faults and descriptor to the embedded
 * message control, then switches which buttons and question label are visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using QuabeVia;
using VpxClient.Ovf.Import;
using VpxClient.Ovf.OvfConsumer;
using VmomiSupport;
using Vmomi.Fault;

namespace VpxClient.Ovf {
   public class ShowMultipleMessages : Form {
      private IContainer components;
      private Button mYesButton;
      private Button mNoButton;
      private Button mOkButton;
      private Label mQuestion;
      private MultipleMessageControl mOvfMessageControl;

      public ShowMultipleMessages(string title, string description,
         List<MethodFault> faults,
         string question, string descriptor,
         ButtonStyle buttonStyle) {
         InitializeComponent();
         Text = title;
         mOvfMessageControl.Initialize(description, faults, descriptor);
         // Any style other than OK gets the Yes/No layout with the question shown.
         if (buttonStyle == ButtonStyle.OK) {
            mYesButton.Visible = false;
            mNoButton.Visible = false;
            mOkButton.Visible = true;
            // Both Escape and Enter map to the single OK button, so either key closes the dialog.
            CancelButton = mOkButton;
            AcceptButton = mOkButton;
            mQuestion.Visible = false;
         }
         else {
            mYesButton.Visible = true;
            mNoButton.Visible = true;
            mOkButton.Visible = false;
            mQuestion.Visible = true;
            mQuestion.Text = question;
            // Escape answers No and Enter answers Yes, so a keyboard dismissal declines to
            // continue.
            CancelButton = mNoButton;
            AcceptButton = mYesButton;
         }
      }

      public static void ShowOvfImportParseErrors(List<MethodFault> faults,
         string descriptor, Service service) {
         string title = Resource.GetString("vpxClient.Ovf.ErrorTitle");
         string description = GetOvfImportErrorDescription(service, faults);
         // The question is empty because the OK layout hides the label, and the dialog result is
         // not used for errors.
         OvfImportFaults(faults, title, description, "", descriptor, ButtonStyle.OK);
      }

      /// <summary>
      /// The platform wording is chosen only when every fault is OvfUnsupportedPackage. One fault
      /// of any other type selects the generic parse text. An empty list keeps the flag true and
      /// gets the platform wording, with separate host and vCenter variants.
      /// </summary>
      public static string GetOvfImportErrorDescription(Service service, List<MethodFault> faults) {
         bool isPlatformError = true;
         foreach (MethodFault fault in faults) {
            if (!(fault is OvfUnsupportedPackage)) {
               isPlatformError = false;
               break;
            }
         }
         if (isPlatformError) {
            if (service.Inventory.IsSingleHost) {
               return Resource.GetString("vpxClient.Ovf.ImportHostPlatformErrorDescription");
            } else {
               return Resource.GetString("vpxClient.Ovf.ImportVCPlatformErrorDescription");
            }
         }
         return Resource.GetString("vpxClient.Ovf.ImportParseErrorDescription");
      }


      /// <summary>
      /// The returned result lets the caller decide whether the import should go on despite the
      /// warnings.
      /// </summary>
      public static DialogResult ShowOvfImportValidationWarnings(List<MethodFault> faults,
         string descriptor, Service service) {
         string title = Resource.GetString("vpxClient.Ovf.WarningTitle");
         string description = Resource.GetString("vpxClient.Ovf.ImportWarningDescription");
         string continueText = Resource.GetString("vpxClient.Ovf.Continue");
         return OvfImportFaults(faults, title, description, continueText, descriptor,
            ButtonStyle.YesNo);
      }

      private static DialogResult OvfImportFaults(List<MethodFault> faults, string title, string description,
         string question, string descriptor, ButtonStyle buttonStyle) {
         List<string> faultTexts = new List<string>();
         foreach (MethodFault fault in faults) {
            faultTexts.Add(OvfImporter.TranslateFault(fault));
         }
         // The using block disposes the form once ShowDialog returns, because closing a modal form
         // does not dispose it.
         using (ShowMultipleMessages smm = new ShowMultipleMessages(title, description, faults,
               question, descriptor, buttonStyle)) {
            return smm.ShowDialog();

         }
      }

      private void mYesButton_Click(object sender, EventArgs e) {
         this.DialogResult = DialogResult.Yes;
         Close();
      }

      private void mNoButton_Click(object sender, EventArgs e) {
         this.DialogResult = DialogResult.No;
         Close();
      }

      private void mOkButton_Click(object sender, EventArgs e) {
         this.DialogResult = DialogResult.OK;
         Close();
      }

      /// <summary>
      /// Releases the designer container, if one exists, before the base form disposes its
      /// controls.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Control text, sizes and positions come from the form's resources, keyed by each control's
      /// name.
      /// </summary>
      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowMultipleMessages));
         mYesButton = new Button();
         mNoButton = new Button();
         mOkButton = new Button();
         mQuestion = new Label();
         mOvfMessageControl = new MultipleMessageControl();
         SuspendLayout();
         //
         // mYesButton
         //
         resources.ApplyResources(mYesButton, "mYesButton");
         mYesButton.Name = "mYesButton";
         mYesButton.UseVisualStyleBackColor = true;
         mYesButton.Click += new EventHandler(mYesButton_Click);
         //
         // mNoButton
         //
         resources.ApplyResources(mNoButton, "mNoButton");
         mNoButton.Name = "mNoButton";
         mNoButton.UseVisualStyleBackColor = true;
         mNoButton.Click += new EventHandler(mNoButton_Click);
         //
         // mOkButton
         //
         resources.ApplyResources(mOkButton, "mOkButton");
         mOkButton.Name = "mOkButton";
         mOkButton.UseVisualStyleBackColor = true;
         mOkButton.Click += new EventHandler(mOkButton_Click);
         //
         // mQuestion
         //
         resources.ApplyResources(mQuestion, "mQuestion");
         mQuestion.AutoEllipsis = true;
         mQuestion.Name = "mQuestion";
         //
         // mOvfMessageControl
         //
         resources.ApplyResources(mOvfMessageControl, "mOvfMessageControl");
         mOvfMessageControl.Name = "mOvfMessageControl";
         //
         // ShowMultipleMessages
         //
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(mOvfMessageControl);
         Controls.Add(mNoButton);
         Controls.Add(mYesButton);
         Controls.Add(mOkButton);
         Controls.Add(mQuestion);
         Name = "ShowMultipleMessages";
         ResumeLayout(false);
      }
   }
}
