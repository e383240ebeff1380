/*
 * Dialog form that edits a mirror session through four child controls: general and advanced
 * properties on one tab, and source and destination port selectors on two more. The session
 * constructor fills each control from the session, and every change event the controls raise goes
 * to SessionPropertyChanged, which sets the dirty flag. Pressing OK validates the name and port
 * choices and, when dirty, copies the key, properties and ports into DVMirrorSessionConfig.
 * Callers show the form, then read DVMirrorSessionConfig, IsDirty and IsPromiscuous; Cancel closes
 * through the designer's Cancel button without touching the config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;
using Vmom = EvteTo.Vim;
using Vmodl = Vmomi;

namespace VpxClient.DVS.DVMirror
{
   /// <summary>
   /// Dialog that edits one mirror session. On OK with changes it builds DVMirrorSessionConfig from
   /// the tabs. Otherwise that object stays a fresh instance.
   /// </summary>
   public class EditDVMirrorSession : Form
   {

      #region Constructors
      /// <summary>
      /// Only builds the controls and applies the shared dialog settings. The session constructor
      /// chains here first so the child controls exist before their Initialize calls. Used alone,
      /// it leaves the session and the name set null.
      /// </summary>
      public EditDVMirrorSession()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// dvMirrorSession is read unconditionally and must not be null.
      /// </summary>
      public EditDVMirrorSession(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession dvMirrorSession,
          Set<string> existingSessionNames, Vmomi.DistributedVirtualSwitch.UplinkPortPolicy uplinkPortPolicy)
         : this()
      {
         // Kept only so OK can copy its Key into the built config.
         mDVMirrorSession = dvMirrorSession;
         if (existingSessionNames != null)
         {
            // The set is copied so the caller's set is left unchanged. The session's own name is
            // removed so that keeping the current name is not reported as a duplicate.
            mExistingSessionNames = new Set<string>(existingSessionNames);
            mExistingSessionNames.Remove(dvMirrorSession.Name);
         }

         mPropertiesControl.Initialize(dvMirrorSession);
         mAdvancedPropertiesControl.Initialize(dvMirrorSession);

         // Sources get no uplink policy. Only the destination control is given the switch's
         // uplinks.
         mSourcePortsSelectionControl.Initialize(dvMirrorSession, null);
         mDestinationPortsSelectionControl.Initialize(dvMirrorSession, uplinkPortPolicy);

         mPropertiesControl.Focus();
      }
      #endregion


      #region Session Properties
      /// <summary>
      /// Created with the form and readonly, so DVMirrorSessionConfig never returns null and OK
      /// fills this same instance instead of replacing it.
      /// </summary>
      readonly Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession mDVMirrorSessionConfig
                     = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession.NewInstance();

      public Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession DVMirrorSessionConfig
      {
         get { return this.mDVMirrorSessionConfig; }
      }
      #endregion

      #region Fields
      readonly Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession mDVMirrorSession;
      /// <summary>
      /// Null when the caller passed no names; otherwise a private copy without the session's own
      /// name.
      /// </summary>
      readonly Set<string> mExistingSessionNames;

      /// <summary>
      /// Set by any property or port change wired in InitializeComponent. It is never cleared.
      /// </summary>
      bool mIsDirty;

      /// <summary>
      /// Callers can check this to know whether DVMirrorSessionConfig was filled, because OK only
      /// fills it when the flag is set.
      /// </summary>
      public bool IsDirty
      {
         get { return this.mIsDirty; }
      }

      /// <summary>
      /// Read live from the advanced control rather than from the config, so it gives the control's
      /// current value even when OK skipped building the config. The designer hides the promiscuous
      /// option on this form.
      /// </summary>
      public bool IsPromiscuous
      {
         get { return mAdvancedPropertiesControl.PromiscuousEnabled; }
      }
      #endregion

      #region Restricted Methods
      /// <summary>
      /// Shared handler for all seven change events wired in InitializeComponent: status,
      /// description and name from the properties control, advanced and promiscuous changes, and a
      /// port selection change from each port selector.
      /// </summary>
      void SessionPropertyChanged(object sender, EventArgs e)
      {
         this.mIsDirty = true;
      }

      #endregion

      #region Event handlers
      /// <summary>
      /// The form closes with OK once the checks pass; a failed check keeps the dialog open. Checks
      /// run in order: blank name, duplicate name, no source, no destination, and only the first
      /// failure is shown. Without changes the form closes without filling the config.
      /// </summary>
      private void mBtnOK_Click(object sender, EventArgs e)
      {
         // With no change no validation runs either, so even an existing blank name or empty port
         // list is accepted on OK.
         if (this.IsDirty)
         {
            // Only null or empty names are rejected here. A name of spaces passes.
            if (string.IsNullOrEmpty(this.mPropertiesControl.SessionName))
            {
               Dialogs.ShowError(
                  Resource.GetString("DVS.DVMirror.BlankNameError"),
                  Resource.GetString("DVS.DVMirror.BlankNameErrorCaption"));
               return;
            }

            // A null name set means no names were supplied, so the duplicate check is skipped.
            if (this.mExistingSessionNames != null
              && this.mExistingSessionNames.Contains(
                    this.mPropertiesControl.SessionName))
            {
               Dialogs.ShowError(
                   Resource.GetString("DVS.DVMirror.DuplicateNameError"),
                   Resource.GetString("DVS.DVMirror.DuplicateNameErrorCaption"));
               return;
            }

            // A source is required even when only the name or description was edited, because
            // every check runs whenever the form is dirty.
            if (this.mSourcePortsSelectionControl.SelectedEntititesCount == 0)
            {
               Dialogs.ShowError(
                   Resource.GetString("DVS.DVMirror.SourceNotSpecifiedError"),
                   Resource.GetString("DVS.DVMirror.SourceNotSpecifiedErrorCaption"));
               return;
            }

            if (this.mDestinationPortsSelectionControl.SelectedEntititesCount == 0)
            {
               Dialogs.ShowError(
                   Resource.GetString("DVS.DVMirror.DestinationNotSpecifiedError"),
                   Resource.GetString("DVS.DVMirror.DestinationNotSpecifiedErrorCaption"));
               return;
            }

            // The original key is copied so the built config refers to the same session.
            this.DVMirrorSessionConfig.Key = this.mDVMirrorSession.Key;
            this.mPropertiesControl.UpdateSpec(this.DVMirrorSessionConfig);
            this.mAdvancedPropertiesControl.UpdateSpec(this.DVMirrorSessionConfig);
            
            // Received traffic is the ingress ports and transmitted traffic is the egress ports.
            // Destinations carry no direction.
            this.DVMirrorSessionConfig.SourcePortReceived = this.mSourcePortsSelectionControl.GetConfiguredVspanPorts(TrafficDirection.Ingress);
            this.DVMirrorSessionConfig.SourcePortTransmitted = this.mSourcePortsSelectionControl.GetConfiguredVspanPorts(TrafficDirection.Egress);
            this.DVMirrorSessionConfig.DestinationPort = this.mDestinationPortsSelectionControl.GetConfiguredVspanPorts(TrafficDirection.NA);
         }
         // Assigning DialogResult is what closes the modal form; the OK button has no DialogResult
         // of its own in the designer, so each return above leaves the dialog open.
         this.DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Picks the help topic for the visible tab. Any tab other than Properties or Sources gets
      /// the destinations topic.
      /// </summary>
      private void mBtnHelp_Click(object sender, EventArgs e)
      {
         // The empty start value is always replaced, since the three branches cover every tab.
         string helpContext = string.Empty;
         if (this.mTabControlSession.SelectedTab == this.mTabProperties)
         {
            helpContext = "IDH_DVMIRROR_EDITPROP";
         }
         else if (this.mTabControlSession.SelectedTab == this.mTabSources)
         {
            helpContext = "IDH_DVMIRROR_EDITSOURCES";
         }
         else
         {
            helpContext = "IDH_DVMIRROR_EDITDEST";
         }

         VmHelp.ShowHTMLHelp(helpContext);
      }
      #endregion

      #region Designer Component
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TabControl mTabControlSession;
      private System.Windows.Forms.TabPage mTabProperties;
      private System.Windows.Forms.TabPage mTabSources;
      private System.Windows.Forms.Button mBtnHelp;
      private System.Windows.Forms.Button mBtnCancel;
      private System.Windows.Forms.Button mBtnOK;
      private VpxClient.DVS.DVMirror.DVMirrorControls.DVMirrorAdvancedPropertiesControl mAdvancedPropertiesControl;
      private VpxClient.DVS.DVMirror.DVMirrorControls.DVMirrorPropertiesControl mPropertiesControl;
      private VpxClient.DVS.DVMirror.DVMirrorPortsSelectionControl mSourcePortsSelectionControl;
      private System.Windows.Forms.TabPage mTabDestinations;
      private VpxClient.DVS.DVMirror.DVMirrorPortsSelectionControl mDestinationPortsSelectionControl;

      /// <summary>
      /// This InitializeComponent never assigns components, so the null check skips it and only the
      /// base form disposes the child controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer setup. AcceptButton makes Enter run mBtnOK_Click, and CancelButton makes Escape
      /// close with Cancel like the Cancel button, whose DialogResult is preset. Every change event
      /// of the four child controls is attached here, before the session constructor body runs.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDVMirrorSession));
          this.mTabControlSession = new System.Windows.Forms.TabControl();
          this.mTabProperties = new System.Windows.Forms.TabPage();
          this.mAdvancedPropertiesControl = new VpxClient.DVS.DVMirror.DVMirrorControls.DVMirrorAdvancedPropertiesControl();
          this.mPropertiesControl = new VpxClient.DVS.DVMirror.DVMirrorControls.DVMirrorPropertiesControl();
          this.mTabSources = new System.Windows.Forms.TabPage();
          this.mSourcePortsSelectionControl = new VpxClient.DVS.DVMirror.DVMirrorPortsSelectionControl();
          this.mTabDestinations = new System.Windows.Forms.TabPage();
          this.mDestinationPortsSelectionControl = new VpxClient.DVS.DVMirror.DVMirrorPortsSelectionControl();
          this.mBtnHelp = new System.Windows.Forms.Button();
          this.mBtnCancel = new System.Windows.Forms.Button();
          this.mBtnOK = new System.Windows.Forms.Button();
          this.mTabControlSession.SuspendLayout();
          this.mTabProperties.SuspendLayout();
          this.mTabSources.SuspendLayout();
          this.mTabDestinations.SuspendLayout();
          this.SuspendLayout();
          // 
          // mTabControlSession
          // 
          resources.ApplyResources(this.mTabControlSession, "mTabControlSession");
          this.mTabControlSession.Controls.Add(this.mTabProperties);
          this.mTabControlSession.Controls.Add(this.mTabSources);
          this.mTabControlSession.Controls.Add(this.mTabDestinations);
          this.mTabControlSession.Name = "mTabControlSession";
          this.mTabControlSession.SelectedIndex = 0;
          // 
          // mTabProperties
          // 
          this.mTabProperties.Controls.Add(this.mAdvancedPropertiesControl);
          this.mTabProperties.Controls.Add(this.mPropertiesControl);
          resources.ApplyResources(this.mTabProperties, "mTabProperties");
          this.mTabProperties.Name = "mTabProperties";
          this.mTabProperties.UseVisualStyleBackColor = true;
          // 
          // mAdvancedPropertiesControl
          // 
          resources.ApplyResources(this.mAdvancedPropertiesControl, "mAdvancedPropertiesControl");
          this.mAdvancedPropertiesControl.IsPromiscuousVisible = false;
          this.mAdvancedPropertiesControl.Name = "mAdvancedPropertiesControl";
          this.mAdvancedPropertiesControl.AdvancedPropertyChanged += new System.EventHandler(this.SessionPropertyChanged);
          this.mAdvancedPropertiesControl.PromiscuousChanged += new System.EventHandler(this.SessionPropertyChanged);
          // 
          // mPropertiesControl
          // 
          resources.ApplyResources(this.mPropertiesControl, "mPropertiesControl");
          this.mPropertiesControl.IsStatusVisible = true;
          this.mPropertiesControl.Name = "mPropertiesControl";
          this.mPropertiesControl.StatusChanged += new System.EventHandler(this.SessionPropertyChanged);
          this.mPropertiesControl.DescriptionChanged += new System.EventHandler(this.SessionPropertyChanged);
          this.mPropertiesControl.SessionNameChanged += new System.EventHandler(this.SessionPropertyChanged);
          // 
          // mTabSources
          // 
          this.mTabSources.Controls.Add(this.mSourcePortsSelectionControl);
          resources.ApplyResources(this.mTabSources, "mTabSources");
          this.mTabSources.Name = "mTabSources";
          this.mTabSources.UseVisualStyleBackColor = true;
          // 
          // mSourcePortsSelectionControl
          // 
          this.mSourcePortsSelectionControl.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
          this.mSourcePortsSelectionControl.ConfigureDVMirrorSources = true;
          resources.ApplyResources(this.mSourcePortsSelectionControl, "mSourcePortsSelectionControl");
          this.mSourcePortsSelectionControl.Name = "mSourcePortsSelectionControl";
          this.mSourcePortsSelectionControl.PortsSelectionChanged += new System.EventHandler(this.SessionPropertyChanged);
          // 
          // mTabDestinations
          // 
          this.mTabDestinations.Controls.Add(this.mDestinationPortsSelectionControl);
          resources.ApplyResources(this.mTabDestinations, "mTabDestinations");
          this.mTabDestinations.Name = "mTabDestinations";
          this.mTabDestinations.UseVisualStyleBackColor = true;
          // 
          // mDestinationPortsSelectionControl
          // 
          this.mDestinationPortsSelectionControl.ConfigureDVMirrorSources = false;
          resources.ApplyResources(this.mDestinationPortsSelectionControl, "mDestinationPortsSelectionControl");
          this.mDestinationPortsSelectionControl.Name = "mDestinationPortsSelectionControl";
          this.mDestinationPortsSelectionControl.PortsSelectionChanged += new System.EventHandler(this.SessionPropertyChanged);
          // 
          // mBtnHelp
          // 
          resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
          this.mBtnHelp.Name = "mBtnHelp";
          this.mBtnHelp.UseVisualStyleBackColor = true;
          this.mBtnHelp.Click += new System.EventHandler(this.mBtnHelp_Click);
          // 
          // mBtnCancel
          // 
          resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
          this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.mBtnCancel.Name = "mBtnCancel";
          this.mBtnCancel.UseVisualStyleBackColor = true;
          // 
          // mBtnOK
          // 
          resources.ApplyResources(this.mBtnOK, "mBtnOK");
          this.mBtnOK.Name = "mBtnOK";
          this.mBtnOK.UseVisualStyleBackColor = true;
          this.mBtnOK.Click += new System.EventHandler(this.mBtnOK_Click);
          // 
          // EditDVMirrorSession
          // 
          this.AcceptButton = this.mBtnOK;
          this.CancelButton = this.mBtnCancel;
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.mTabControlSession);
          this.Controls.Add(this.mBtnHelp);
          this.Controls.Add(this.mBtnOK);
          this.Controls.Add(this.mBtnCancel);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "EditDVMirrorSession";
          this.mTabControlSession.ResumeLayout(false);
          this.mTabProperties.ResumeLayout(false);
          this.mTabProperties.PerformLayout();
          this.mTabSources.ResumeLayout(false);
          this.mTabDestinations.ResumeLayout(false);
          this.ResumeLayout(false);

      }
      #endregion
   }
}
