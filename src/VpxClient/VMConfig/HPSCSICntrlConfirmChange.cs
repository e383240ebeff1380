/*
 * Lets the user pick one of four SCSI controller kinds through radio buttons in one group box, and
 * reports the choice as a controller Type. The caller presets the selection through
 * ControllerType. The host setters hide the kinds the host lacks. The guest setters mark the kinds
 * the guest lacks, and each guest setter relabels all four buttons with supported or unsupported
 * text. The OK and Cancel buttons carry dialog results, and after the dialog closes the caller
 * reads ControllerType back.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;

#endregion

namespace VpxClient.VMConfig
{
   public class HPSCSICntrlConfirmChange : Form
   {
      #region Constructors

      public HPSCSICntrlConfirmChange()
      {
         InitializeComponent();
      }

      #endregion

      #region Properties

      /// <summary>
      /// All four guest flags start true, and SetStrings only runs from a guest setter, so until
      /// one is set the buttons keep the text from the form's resources.
      /// </summary>
      protected bool mBusOK = true;
      protected bool mLsiOK = true;
      protected bool mLsiSasOk = true;
      protected bool mPVSCSIOk = true;

      public Type ControllerType
      {
         // Tests the buttons in a fixed order and returns the first checked one's type; with none
         // checked, for example before any preset, the result is null.
         get
         {
            Type t = null;

            if (radBuslogic.Checked)
            {
               t = typeof(Vmomi.Vm.Device.VirtualBusLogicController);
            }
            else if (radLsiLogic.Checked)
            {
               t = typeof(Vmomi.Vm.Device.VirtualLsiLogicController);
            }
            else if (radLsiLogicSas.Checked)
            {
               t = typeof(Vmomi.Vm.Device.VirtualLsiLogicSASController);
            }
            else if (radPVSCSI.Checked) 
            {
                t = typeof(Vmomi.Vm.Device.ParaVirtualSCSIController);
            }


            return t;
         }

         set
         {
            // Radio buttons sharing grpType uncheck each other, so checking one here clears the
            // previous choice; an unrecognized type only fires the debug assert and leaves the
            // selection as it was.
            if (value == typeof(Vmomi.Vm.Device.VirtualBusLogicController))
            {
               radBuslogic.Checked = true;
            }
            else if (value == typeof(Vmomi.Vm.Device.VirtualLsiLogicController))
            {
               radLsiLogic.Checked = true;
            }
            else if (value == typeof(Vmomi.Vm.Device.VirtualLsiLogicSASController))
            {
               radLsiLogicSas.Checked = true;
            }
            else if (value == typeof(Vmomi.Vm.Device.ParaVirtualSCSIController)) 
            {
                radPVSCSI.Checked = true;
            }
            else
            {
               VpxDebug.Assert(false, "HPSCSIClntrlConfirmChange: Unrecognized controller type");
            }
         }
      }

      public bool BusLogicSupportedByGuest
      {
         get
         {
            return mBusOK;
         }
         set
         {
            // Any guest flag change rewrites the text of all four buttons from the current flags,
            // not just the one changed.
            mBusOK = value; SetStrings();
         }
      }

      public bool LsiLogicSupportedByGuest
      {
         get
         {
            return mLsiOK;
         }
         set
         {
            mLsiOK = value; SetStrings();
         }
      }

      public bool LsiLogicSASSupportedByGuest
      {
         get
         {
            return mLsiSasOk;
         }
         set
         {
            mLsiSasOk = value; SetStrings();
         }
      }

      public bool PVSCSISupportedByGuest
      {
         get
         {
            return mPVSCSIOk;
         }
         set
         {
            mPVSCSIOk = value; SetStrings();
         }
      }
      public bool BusLogicSupportedByHost
      {
         set
         {
            // Hiding a button does not uncheck it, so a hidden but checked button is still what
            // ControllerType returns.
            radBuslogic.Visible = value;
         }
      }
      public bool LsiLogicSupportedByHost
      {
         set
         {
            radLsiLogic.Visible = value;
         }
      }
      public bool LsiLogicSASSupportedByHost
      {
         set
         {
            radLsiLogicSas.Visible = value;
         }
      }
      public bool PVSCSISupportedByHost
      {
          set
          {
              radPVSCSI.Visible = value;
          }
      }

      #endregion

      #region Public Methods

      protected override void Dispose(bool disposing)
      {
         // The container is disposed only on an explicit dispose, and the null check covers a form
         // whose container was never created.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Protected Methods

      /// <summary>
      /// Each button gets its OK or Unsupported localized string, chosen by its own flag; for
      /// example, with mLsiOK false, radLsiLogic shows the LsiLogicUnsupported text while the other
      /// three keep their OK text.
      /// </summary>
      protected void SetStrings()
      {
         radBuslogic.Text = mBusOK ? Resource.GetString("CfgEdit.SCSIControllerConfirm.BusLogicOK") : Resource.GetString("CfgEdit.SCSIControllerConfirm.BusLogicUnsupported");
         radLsiLogic.Text = mLsiOK ? Resource.GetString("CfgEdit.SCSIControllerConfirm.LsiLogicOK") : Resource.GetString("CfgEdit.SCSIControllerConfirm.LsiLogicUnsupported");
         radLsiLogicSas.Text = mLsiSasOk ? Resource.GetString("CfgEdit.SCSIControllerConfirm.LsiLogicSASOK") : Resource.GetString("CfgEdit.SCSIControllerConfirm.LsiLogicSASUnsupported");
         radPVSCSI.Text = mPVSCSIOk ? Resource.GetString("CfgEdit.SCSIControllerConfirm.PVSCSIOK") : Resource.GetString("CfgEdit.SCSIControllerConfirm.PVSCSIUnsupported");
      }

      #endregion

      #region Local Types - taken from vim.vm.device.virtualscsicontroller
      /// <summary>
      /// Pairs a controller Type with a display name and flags for whether the host and the guest
      /// support it.
      /// </summary>
      public struct ScsiControllerOption
      {
         public System.Type ControllerType;
         public string Name;
         public bool SupportedByHost;
         public bool SupportedByGuest;
      }

      #endregion

      #region Windows Forms

        private System.ComponentModel.Container components;
        private Label static1;
        private Label static2;
        private Label static3;
        private Label static4;
        private Label lblWarning;
        private PictureBox staticBang;
        private GroupBox grpType;
        private Button mBtnOK;
        private Button mBtnCancel;
        private Label static5;
        private Label static6;
        private Label static7;
        private RadioButton radLsiLogicSas;
        private RadioButton radLsiLogic;
        private RadioButton radBuslogic;
        protected System.Type mControllerType;
        private RadioButton radPVSCSI;
      #endregion

      /// <summary>
      /// Sizes, positions and texts come from the form's resources through ApplyResources; setting
      /// CancelButton lets Escape close the dialog as Cancel, and the DialogResult on both buttons
      /// closes it with that result.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPSCSICntrlConfirmChange));
          this.staticBang = new System.Windows.Forms.PictureBox();
          this.static1 = new System.Windows.Forms.Label();
          this.static2 = new System.Windows.Forms.Label();
          this.static3 = new System.Windows.Forms.Label();
          this.static4 = new System.Windows.Forms.Label();
          this.lblWarning = new System.Windows.Forms.Label();
          this.grpType = new System.Windows.Forms.GroupBox();
          this.radLsiLogicSas = new System.Windows.Forms.RadioButton();
          this.radLsiLogic = new System.Windows.Forms.RadioButton();
          this.radBuslogic = new System.Windows.Forms.RadioButton();
          this.mBtnOK = new System.Windows.Forms.Button();
          this.mBtnCancel = new System.Windows.Forms.Button();
          this.static5 = new System.Windows.Forms.Label();
          this.static6 = new System.Windows.Forms.Label();
          this.static7 = new System.Windows.Forms.Label();
          this.radPVSCSI = new System.Windows.Forms.RadioButton();
          ((System.ComponentModel.ISupportInitialize)(this.staticBang)).BeginInit();
          this.grpType.SuspendLayout();
          this.SuspendLayout();
          // 
          // staticBang
          // 
          resources.ApplyResources(this.staticBang, "staticBang");
          this.staticBang.Name = "staticBang";
          this.staticBang.TabStop = false;
          // 
          // static1
          // 
          resources.ApplyResources(this.static1, "static1");
          this.static1.Name = "static1";
          // 
          // static2
          // 
          resources.ApplyResources(this.static2, "static2");
          this.static2.Name = "static2";
          // 
          // static3
          // 
          resources.ApplyResources(this.static3, "static3");
          this.static3.Name = "static3";
          // 
          // static4
          // 
          resources.ApplyResources(this.static4, "static4");
          this.static4.Name = "static4";
          // 
          // lblWarning
          // 
          resources.ApplyResources(this.lblWarning, "lblWarning");
          this.lblWarning.Name = "lblWarning";
          // 
          // grpType
          // 
          resources.ApplyResources(this.grpType, "grpType");
          this.grpType.Controls.Add(this.radPVSCSI);
          this.grpType.Controls.Add(this.radLsiLogicSas);
          this.grpType.Controls.Add(this.radLsiLogic);
          this.grpType.Controls.Add(this.radBuslogic);
          this.grpType.Name = "grpType";
          this.grpType.TabStop = false;
          // 
          // radLsiLogicSas
          // 
          resources.ApplyResources(this.radLsiLogicSas, "radLsiLogicSas");
          this.radLsiLogicSas.Name = "radLsiLogicSas";
          this.radLsiLogicSas.TabStop = true;
          this.radLsiLogicSas.UseVisualStyleBackColor = true;
          // 
          // radLsiLogic
          // 
          resources.ApplyResources(this.radLsiLogic, "radLsiLogic");
          this.radLsiLogic.Name = "radLsiLogic";
          // 
          // radBuslogic
          // 
          resources.ApplyResources(this.radBuslogic, "radBuslogic");
          this.radBuslogic.Name = "radBuslogic";
          // 
          // mBtnOK
          // 
          resources.ApplyResources(this.mBtnOK, "mBtnOK");
          this.mBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.mBtnOK.Name = "mBtnOK";
          // 
          // mBtnCancel
          // 
          resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
          this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.mBtnCancel.Name = "mBtnCancel";
          // 
          // static5
          // 
          resources.ApplyResources(this.static5, "static5");
          this.static5.Name = "static5";
          // 
          // static6
          // 
          resources.ApplyResources(this.static6, "static6");
          this.static6.Name = "static6";
          // 
          // static7
          // 
          resources.ApplyResources(this.static7, "static7");
          this.static7.Name = "static7";
          // 
          // radPVSCSI
          // 
          resources.ApplyResources(this.radPVSCSI, "radPVSCSI");
          this.radPVSCSI.Name = "radPVSCSI";
          this.radPVSCSI.TabStop = true;
          this.radPVSCSI.UseVisualStyleBackColor = true;
          // 
          // HPSCSICntrlConfirmChange
          // 
          resources.ApplyResources(this, "$this");
          this.CancelButton = this.mBtnCancel;
          this.Controls.Add(this.static7);
          this.Controls.Add(this.static6);
          this.Controls.Add(this.static5);
          this.Controls.Add(this.mBtnOK);
          this.Controls.Add(this.mBtnCancel);
          this.Controls.Add(this.grpType);
          this.Controls.Add(this.lblWarning);
          this.Controls.Add(this.static4);
          this.Controls.Add(this.static3);
          this.Controls.Add(this.static2);
          this.Controls.Add(this.static1);
          this.Controls.Add(this.staticBang);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "HPSCSICntrlConfirmChange";
          this.ShowInTaskbar = false;
          ((System.ComponentModel.ISupportInitialize)(this.staticBang)).EndInit();
          this.grpType.ResumeLayout(false);
          this.grpType.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }
   }
}
