using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// Dialog that lists the host's available power policies as radio buttons and, on apply, sends
   /// the chosen policy key to the host power system.
   /// </summary>
   public class FormPowerConfig : FormPropertiesBase
   {
      // managed object host that we're configuring
      private Vmomi.HostSystem mHost;
      private Vmomi.Host.PowerSystem mPowerSystem;
      private Vmomi.Host.PowerSystem.PowerPolicy mCurrentPolicy;
      private Vmomi.Host.PowerSystem.PowerPolicy mSelectedPolicy;
      private CatalogManager catalogManager;

      private readonly int DESCRIPTION_LABEL_WIDTH = 366;
      private readonly int DESCRIPTION_LABEL_HEIGHT = 31;


      public FormPowerConfig() {
         InitializeComponent();

         mHelpID = "IDH_POWER_POLICY_EDIT";
      }

      /// <summary>Create the radio buttons used in the form by screen the available 
      /// power policies present as options. The radio buttons types are the power policy
      /// names and the descriptors are the power policy descriptions</summary>
      /// <param name="powerPolicies"><see cref="Vmomi.Host.PowerSystem.PowerPolicyArray"/>list
      /// of possible power policies</param>
      private void CreateRadioButtonsArea(Vmomi.Host.PowerSystem.PowerPolicyArray powerPolicies) {
         // Layout is suspended while the button and label pairs are added, so the flow panel lays
         // out once at the end rather than after every control.
         this.SuspendLayout();
         foreach (Vmomi.Host.PowerSystem.PowerPolicy policy in powerPolicies) {
            RadioButton radioButton = new RadioButton();
            radioButton.AutoCheck = true;
            radioButton.AutoSize = true;
            radioButton.Text = catalogManager.LocalizedMessageFor(policy.Name);
            radioButton.Font = Helper.CreateDefaultFont(FontStyle.Bold);
            radioButton.Checked = false;
            radioButton.Padding = new Padding(20, 10, 5, 0);
            // The policy object rides in Tag so the change handler and RefreshForm can tell which
            // policy a button stands for.
            radioButton.Tag = policy;
            radioButton.CheckedChanged += new EventHandler(mRadioButtonCheckedChanged);
            mPoliciesFlowLayoutPanel.Controls.Add(radioButton);

            // Each description label is added right after its radio button, so the flow panel
            // shows every policy as a button with its description beneath it.
            Label descriptionLabel = new Label();
            descriptionLabel.AutoSize = true;
            descriptionLabel.Font = Helper.CreateDefaultFont(FontStyle.Regular);
            descriptionLabel.Size = new Size(DESCRIPTION_LABEL_WIDTH, DESCRIPTION_LABEL_HEIGHT);
            descriptionLabel.Padding = new Padding(36, 0, 5, 5);
            descriptionLabel.Text = catalogManager.LocalizedMessageFor(policy.Description);
            mPoliciesFlowLayoutPanel.Controls.Add(descriptionLabel);
         }
         this.ResumeLayout(false);
      }

      /// <summary>Set up the dialog box with power policy information from the host power system.</summary>
      public void Init(Vmomi.HostSystem host, Vmomi.Host.PowerSystem powerSystem) {
         VpxDebug.Assert(null != host);
         mHost = host;
         // The catalog manager must be set before RefreshForm, because button and label texts are
         // localized through it.
         catalogManager = ((ManagedObject)host).Service.CatalogManager;
         mPowerSystem = powerSystem;
         RefreshForm();
      }

      protected override void RefreshForm() {
         if (null != mPowerSystem) {
            // The current policy is read first so the matching button can be pre-checked once the
            // buttons exist.
            mCurrentPolicy = mPowerSystem.GetInfo().CurrentPolicy;

            Vmomi.Host.PowerSystem.PowerPolicyArray policies = mPowerSystem.GetCapability().AvailablePolicy;
            CreateRadioButtonsArea(policies);

            RadioButton radioButton;
            Vmomi.Host.PowerSystem.PowerPolicy policy;
            // Description labels have no policy tag; the as-casts skip them, and only radio
            // buttons with a policy tag are compared by key.
            foreach (Control control in mPoliciesFlowLayoutPanel.Controls) {
               radioButton = control as RadioButton;
               if (null != radioButton) {
                  policy = radioButton.Tag as Vmomi.Host.PowerSystem.PowerPolicy;
                  if (null != policy && mCurrentPolicy.Key == policy.Key) {
                     radioButton.Checked = true;
                     mSelectedPolicy = policy;
                  }
               }
            }
         }
      }

      /// <summary>Apply all changes made by user. A failure is shown by the base's OK handler,
      /// which keeps the dialog open so the user can retry or cancel.</summary>
      protected override void ApplyChanges() {
         // If old policy was different from the new one, send the reconfigure power policy request
         if (null != mSelectedPolicy && null != mCurrentPolicy && mSelectedPolicy.Key != mCurrentPolicy.Key) {
            // A request is sent only when a policy is selected and its key differs from the
            // current one; re-choosing the current policy sends nothing.
            mPowerSystem.ConfigurePolicy(mSelectedPolicy.Key);
         }
      }

      private void mRadioButtonCheckedChanged(object sender, EventArgs e) {
         RadioButton radioButton = sender as RadioButton;
         // Senders without a policy tag are ignored, and mSelectedPolicy keeps its previous value.
         if (null != radioButton) {
            Vmomi.Host.PowerSystem.PowerPolicy policy = radioButton.Tag as Vmomi.Host.PowerSystem.PowerPolicy;
            if (null != policy) {
               mSelectedPolicy = policy;
            }
         }
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>Required designer variable.</summary>
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mPoliciesGroupBox;
      private System.Windows.Forms.FlowLayoutPanel mPoliciesFlowLayoutPanel;

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPowerConfig));
         this.mPoliciesGroupBox = new System.Windows.Forms.GroupBox();
         this.mPoliciesFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mPoliciesGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPoliciesGroupBox
         // 
         resources.ApplyResources(this.mPoliciesGroupBox, "mPoliciesGroupBox");
         this.mPoliciesGroupBox.Controls.Add(this.mPoliciesFlowLayoutPanel);
         this.mPoliciesGroupBox.Name = "mPoliciesGroupBox";
         this.mPoliciesGroupBox.TabStop = false;
         // 
         // mPoliciesFlowLayoutPanel
         // 
         resources.ApplyResources(this.mPoliciesFlowLayoutPanel, "mPoliciesFlowLayoutPanel");
         this.mPoliciesFlowLayoutPanel.Name = "mPoliciesFlowLayoutPanel";
         // 
         // FormPowerConfig
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPoliciesGroupBox);
         this.Name = "FormPowerConfig";
         this.Controls.SetChildIndex(this.mPoliciesGroupBox, 0);
         this.mPoliciesGroupBox.ResumeLayout(false);
         this.mPoliciesGroupBox.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
