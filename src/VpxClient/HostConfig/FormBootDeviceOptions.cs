/*
 * Lets the user choose the device a host boots from. The three-argument constructor fills a
 * drop-down from the BootDeviceInfo, maps each shown description back to its device key and
 * preselects the current device. OK sends the chosen key to the BootDeviceSystem and, if the
 * checkbox is ticked, calls UiCommands.HostSystem.Shutdown for the host. Any failure is shown to
 * the user and the dialog result is set to Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// FormBootDeviceOptions - host boot device selection dialog.
   /// </summary>
   public class FormBootDeviceOptions	: System.Windows.Forms.Form
   {
      private Vmomi.Host.BootDeviceSystem mBootDeviceSystem;
      private Vmomi.Host.BootDeviceInfo mBootDeviceInfo;
      private Vmomi.HostSystem mHostSystem;
      /// <summary>
      /// Maps each combo entry's description text to its boot device key; only the three-argument
      /// constructor creates and fills it.
      /// </summary>
      System.Collections.Generic.Dictionary<String, String> mBootDeviceKeyMap;

		private System.Windows.Forms.Label mDescriptionLbl;
      private System.Windows.Forms.ComboBox mBootDeviceCombo;
      private System.Windows.Forms.CheckBox mApplyChkBox;
      private System.Windows.Forms.Button mOkBtn;
      private System.Windows.Forms.Button mCancelBtn;
      private System.Windows.Forms.TabControl mTab;
      private System.Windows.Forms.TabPage mTabGeneral;
      private System.Windows.Forms.GroupBox mGroupHT;
      private System.Windows.Forms.Button mHelpBtn;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      public FormBootDeviceOptions()
      {
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
     }

      public FormBootDeviceOptions(Vmomi.Host.BootDeviceSystem bds,
                              Vmomi.Host.BootDeviceInfo bdi,
                              Vmomi.HostSystem host)
      {
         mBootDeviceSystem = bds;
         mBootDeviceInfo = bdi;
         mHostSystem = host;
         // InitBootDevices has to follow InitializeComponent, because it fills mBootDeviceCombo,
         // which InitializeComponent creates.
         mBootDeviceKeyMap = new System.Collections.Generic.Dictionary<String, String>();
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         InitBootDevices();
      }

      /// <summary>
      /// Selects the last device whose key equals CurrentBootDeviceKey, or index 0 if none does;
      /// devices keyed k1 and k2 with current k2 give index 1. A null or empty list leaves the
      /// combo empty and unselected.
      /// </summary>
      void  InitBootDevices() {

         Vmomi.Host.BootDeviceSystem.BootDeviceArray bootDeviceInfoList = mBootDeviceInfo.BootDevices;
         int nActivedRule = 0;
         if (bootDeviceInfoList != null && bootDeviceInfoList.Count > 0)
         {
            for (int i = 0; i < bootDeviceInfoList.Count; i++)
            {
               if (bootDeviceInfoList[i].Key == mBootDeviceInfo.CurrentBootDeviceKey)
               {
                  nActivedRule = i; 
               }
               mBootDeviceCombo.Items.Add(bootDeviceInfoList[i].Description);
               // If two devices share a description, the combo lists both but the map keeps the
               // later key.
               mBootDeviceKeyMap[bootDeviceInfoList[i].Description] = bootDeviceInfoList[i].Key;
            }
            mBootDeviceCombo.SelectedIndex = nActivedRule;
         }
      }
 
      private void mOkBtn_Click(object sender, System.EventArgs e)
      {
         try
         {
            // Turns the selected text back into a key; with nothing selected this throws and ends
            // in the catch below.
            mBootDeviceSystem.UpdateBootDevice(mBootDeviceKeyMap[mBootDeviceCombo.SelectedItem.ToString()]);

            if (mApplyChkBox.Checked)
            {
               // Reached only after UpdateBootDevice returns. If the shutdown throws, the boot
               // device change has already been sent, but the result is still Cancel.
               VpxClient.Common.UiCommands.HostSystem.Shutdown(mHostSystem, true);
            }
            DialogResult = DialogResult.OK;
         }
         catch( System.Exception ex )
         {
            VpxClientCommon.Util.Dialogs.ShowException( ex );
            DialogResult = DialogResult.Cancel;
         }
      }

      private void mCancelBtn_Click(object sender, System.EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
      }

      private void mHelpBtn_Click(object sender, System.EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_HOST_BOOTOPT");
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
            components.Dispose();

         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBootDeviceOptions));
         this.mDescriptionLbl = new System.Windows.Forms.Label();
         this.mBootDeviceCombo = new System.Windows.Forms.ComboBox();
         this.mApplyChkBox = new System.Windows.Forms.CheckBox();
         this.mOkBtn = new System.Windows.Forms.Button();
         this.mCancelBtn = new System.Windows.Forms.Button();
         this.mTab = new System.Windows.Forms.TabControl();
         this.mTabGeneral = new System.Windows.Forms.TabPage();
         this.mGroupHT = new System.Windows.Forms.GroupBox();
         this.mHelpBtn = new System.Windows.Forms.Button();
         this.mTab.SuspendLayout();
         this.mTabGeneral.SuspendLayout();
         this.mGroupHT.SuspendLayout();
         this.SuspendLayout();
         // 
         // mDescriptionLbl
         // 
         resources.ApplyResources(this.mDescriptionLbl, "mDescriptionLbl");
         this.mDescriptionLbl.Name = "mDescriptionLbl";
         // 
         // mBootDeviceCombo
         // 
         resources.ApplyResources(this.mBootDeviceCombo, "mBootDeviceCombo");
         this.mBootDeviceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mBootDeviceCombo.FormattingEnabled = true;
         this.mBootDeviceCombo.Name = "mBootDeviceCombo";
         // 
         // mApplyChkBox
         // 
         resources.ApplyResources(this.mApplyChkBox, "mApplyChkBox");
         this.mApplyChkBox.Name = "mApplyChkBox";
         this.mApplyChkBox.UseVisualStyleBackColor = true;
         // 
         // mOkBtn
         // 
         resources.ApplyResources(this.mOkBtn, "mOkBtn");
         this.mOkBtn.Name = "mOkBtn";
         this.mOkBtn.UseVisualStyleBackColor = true;
         this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
         // 
         // mCancelBtn
         // 
         resources.ApplyResources(this.mCancelBtn, "mCancelBtn");
         this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelBtn.Name = "mCancelBtn";
         this.mCancelBtn.UseVisualStyleBackColor = true;
         this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
         // 
         // mTab
         // 
         resources.ApplyResources(this.mTab, "mTab");
         this.mTab.Controls.Add(this.mTabGeneral);
         this.mTab.Name = "mTab";
         this.mTab.SelectedIndex = 0;
         // 
         // mTabGeneral
         // 
         this.mTabGeneral.Controls.Add(this.mGroupHT);
         resources.ApplyResources(this.mTabGeneral, "mTabGeneral");
         this.mTabGeneral.Name = "mTabGeneral";
         // 
         // mGroupHT
         // 
         resources.ApplyResources(this.mGroupHT, "mGroupHT");
         this.mGroupHT.Controls.Add(this.mDescriptionLbl);
         this.mGroupHT.Controls.Add(this.mBootDeviceCombo);
         this.mGroupHT.Controls.Add(this.mApplyChkBox);
         this.mGroupHT.Name = "mGroupHT";
         this.mGroupHT.TabStop = false;
         // 
         // mHelpBtn
         // 
         resources.ApplyResources(this.mHelpBtn, "mHelpBtn");
         this.mHelpBtn.Name = "mHelpBtn";
         this.mHelpBtn.UseVisualStyleBackColor = true;
         this.mHelpBtn.Click += new System.EventHandler(this.mHelpBtn_Click);
         // 
         // FormBootDeviceOptions
         // 
         this.AcceptButton = this.mOkBtn;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelBtn;
         this.Controls.Add(this.mHelpBtn);
         this.Controls.Add(this.mTab);
         this.Controls.Add(this.mCancelBtn);
         this.Controls.Add(this.mOkBtn);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormBootDeviceOptions";
         this.mTab.ResumeLayout(false);
         this.mTabGeneral.ResumeLayout(false);
         this.mGroupHT.ResumeLayout(false);
         this.mGroupHT.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion
   }
}
