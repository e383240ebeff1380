/*
 * Dialog for editing a server's login message. A MessageOfTheDay helper drives the text box and OK
 * button, while a server selector picks which server is edited and commits pending edits before
 * switching.
 */
using System;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Admin.Controls;
using System.Linq;
using EvteTo.CustomControls;

namespace VpxClient.Admin
{
   /// <summary>
   /// Defines the dialog which allows the administrator to 
   /// set the message of the day on the currently selected VC
   /// </summary>
   public class MessageOfTheDayForm : Form
   {
      private Button mOkButton;
      private Button mCancelButton;
      private PanelEx panelEx1;
      private GroupBox enableLoginMesssageGroupBox;
      private TextBox mMessageTextBox;
      private Label mDisplayMessageLabel;

      // (Also) Made visible by UpdateVcSelectorCombo()
      private VcSelectorComboBox mVcChooser;
      private Label mVcChooserLabel;

      private Panel mVcControlPanel;
      private Label mDisconnectLabel;

      private VmomiSupport.Service mService;

      private readonly MessageOfTheDay mMsgOfDay;
      private Panel mPnlVcChooser;
      private System.ComponentModel.Container components;

      public MessageOfTheDayForm(VmomiSupport.Service service)
      {
         InitializeComponent();
         
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mService = service;
         // The helper attaches its own handlers to the OK button and text box, so it must be built
         // after InitializeComponent creates them.
         mMsgOfDay = new MessageOfTheDay(mMessageTextBox, mOkButton);
      }

      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageOfTheDayForm));
          this.mOkButton = new System.Windows.Forms.Button();
          this.mCancelButton = new System.Windows.Forms.Button();
          this.panelEx1 = new EvteTo.CustomControls.PanelEx();
          this.enableLoginMesssageGroupBox = new System.Windows.Forms.GroupBox();
          this.mVcControlPanel = new System.Windows.Forms.Panel();
          this.mMessageTextBox = new System.Windows.Forms.TextBox();
          this.mDisplayMessageLabel = new System.Windows.Forms.Label();
          this.mDisconnectLabel = new System.Windows.Forms.Label();
          this.mPnlVcChooser = new System.Windows.Forms.Panel();
          this.mVcChooserLabel = new System.Windows.Forms.Label();
          this.mVcChooser = new VpxClient.Admin.Controls.VcSelectorComboBox();
          this.panelEx1.SuspendLayout();
          this.enableLoginMesssageGroupBox.SuspendLayout();
          this.mVcControlPanel.SuspendLayout();
          this.mPnlVcChooser.SuspendLayout();
          this.SuspendLayout();
          // 
          // mOkButton
          // 
          resources.ApplyResources(this.mOkButton, "mOkButton");
          this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.mOkButton.Name = "mOkButton";
          // 
          // mCancelButton
          // 
          resources.ApplyResources(this.mCancelButton, "mCancelButton");
          this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.mCancelButton.Name = "mCancelButton";
          // 
          // panelEx1
          // 
          resources.ApplyResources(this.panelEx1, "panelEx1");
          this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
          this.panelEx1.Controls.Add(this.enableLoginMesssageGroupBox);
          this.panelEx1.Name = "panelEx1";
          this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
          // 
          // enableLoginMesssageGroupBox
          // 
          this.enableLoginMesssageGroupBox.Controls.Add(this.mVcControlPanel);
          this.enableLoginMesssageGroupBox.Controls.Add(this.mPnlVcChooser);
          resources.ApplyResources(this.enableLoginMesssageGroupBox, "enableLoginMesssageGroupBox");
          this.enableLoginMesssageGroupBox.Name = "enableLoginMesssageGroupBox";
          this.enableLoginMesssageGroupBox.TabStop = false;
          // 
          // mVcControlPanel
          // 
          this.mVcControlPanel.Controls.Add(this.mMessageTextBox);
          this.mVcControlPanel.Controls.Add(this.mDisplayMessageLabel);
          this.mVcControlPanel.Controls.Add(this.mDisconnectLabel);
          resources.ApplyResources(this.mVcControlPanel, "mVcControlPanel");
          this.mVcControlPanel.Name = "mVcControlPanel";
          // 
          // mMessageTextBox
          // 
          this.mMessageTextBox.AcceptsReturn = true;
          resources.ApplyResources(this.mMessageTextBox, "mMessageTextBox");
          this.mMessageTextBox.Name = "mMessageTextBox";
          // 
          // mDisplayMessageLabel
          // 
          resources.ApplyResources(this.mDisplayMessageLabel, "mDisplayMessageLabel");
          this.mDisplayMessageLabel.Name = "mDisplayMessageLabel";
          // 
          // mDisconnectLabel
          // 
          resources.ApplyResources(this.mDisconnectLabel, "mDisconnectLabel");
          this.mDisconnectLabel.Name = "mDisconnectLabel";
          // 
          // mPnlVcChooser
          // 
          this.mPnlVcChooser.Controls.Add(this.mVcChooserLabel);
          this.mPnlVcChooser.Controls.Add(this.mVcChooser);
          resources.ApplyResources(this.mPnlVcChooser, "mPnlVcChooser");
          this.mPnlVcChooser.Name = "mPnlVcChooser";
          // 
          // mVcChooserLabel
          // 
          resources.ApplyResources(this.mVcChooserLabel, "mVcChooserLabel");
          this.mVcChooserLabel.Name = "mVcChooserLabel";
          // 
          // mVcChooser
          // 
          this.mVcChooser.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
          this.mVcChooser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.mVcChooser.FormattingEnabled = true;
          resources.ApplyResources(this.mVcChooser, "mVcChooser");
          this.mVcChooser.Name = "mVcChooser";
          this.mVcChooser.CanChangeSelection += new VpxClient.Admin.Controls.VcSelectorComboBox.CanChangeSelectionDelegate(this.mVcChooser_CanChangeSelection);
          this.mVcChooser.SelectedVcChanged += new VpxClient.Admin.Controls.VcSelectorComboBox.SelectedVcChangedDelegate(this.mVcChooser_SelectedVcChanged);
          // 
          // MessageOfTheDayForm
          // 
          this.AcceptButton = this.mOkButton;
          resources.ApplyResources(this, "$this");
          this.CancelButton = this.mCancelButton;
          this.Controls.Add(this.panelEx1);
          this.Controls.Add(this.mCancelButton);
          this.Controls.Add(this.mOkButton);
          this.Name = "MessageOfTheDayForm";
          this.panelEx1.ResumeLayout(false);
          this.enableLoginMesssageGroupBox.ResumeLayout(false);
          this.mVcControlPanel.ResumeLayout(false);
          this.mVcControlPanel.PerformLayout();
          this.mPnlVcChooser.ResumeLayout(false);
          this.mPnlVcChooser.PerformLayout();
          this.ResumeLayout(false);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         // MUST init VC chooser control before calling SetControlVisibility
         mVcChooser.Init(mService);

         // With one server or none to choose from, the selector panel is hidden.
         if (mVcChooser.Items.Count <= 1)
         {
            HideVcSelector();
         }

         SetControlVisibility();

         // The message is fetched only from a connected server; otherwise the disconnected label
         // shows instead.
         if (!this.DesignMode && mVcChooser.SelectedVcConnected)
         {
            mMsgOfDay.InitMessage(mService);
         }
      }

      /// <summary>
      /// Since the VC selector control may be hidden, we must do so here, as well
      /// </summary>
      private void HideVcSelector()
      {
         mPnlVcChooser.Visible = false;
      }

      /// <summary>
      /// Used to hide the message display if we're not talking to a connected VC
      /// </summary>
      private void SetControlVisibility()
      {
         bool vcIsConnected = mVcChooser.SelectedVcConnected;

         mDisplayMessageLabel.Visible = vcIsConnected;
         mMessageTextBox.Visible = vcIsConnected;
         mDisconnectLabel.Visible = !vcIsConnected;
      }

      private bool mVcChooser_CanChangeSelection()
      {
         // Leaving a disconnected server is allowed at once. Leaving a connected one first applies
         // pending edits, and a failed apply keeps the current selection.
         return !mVcChooser.SelectedVcConnected || mMsgOfDay.ApplyChanges();
      }

      private void mVcChooser_SelectedVcChanged()
      {
         // The chosen server becomes the target for later message reads and applies.
         mService = mVcChooser.SelectedVc;

         SetControlVisibility();

         if (mVcChooser.SelectedVcConnected)
         {
            mMsgOfDay.InitMessage(mService);
         }
      }
   }
}
