namespace VpxClient.HostConfig.DVS
{
   partial class VirtualNicSettings
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualNicSettings));
         this.mPortLbl = new System.Windows.Forms.Label();
         this.staticPort = new System.Windows.Forms.Label();
         this.mComboPG = new System.Windows.Forms.ComboBox();
         this.staticDVS = new System.Windows.Forms.Label();
         this.mComboDVS = new System.Windows.Forms.ComboBox();
         this.mGroupBoxNicSettings = new System.Windows.Forms.GroupBox();
         this.mMtuConfigControl = new VpxClient.HostConfig.MTUConfig();
         this.mGroupNetwork = new System.Windows.Forms.GroupBox();
         this.mVnicLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mCheckBoxiSCSI = new System.Windows.Forms.CheckBox();
         this.mPanelSelectPort = new System.Windows.Forms.Panel();
         this.mRadioPort = new System.Windows.Forms.RadioButton();
         this.mRadioPG = new System.Windows.Forms.RadioButton();
         this.mCheckboxVmotion = new System.Windows.Forms.CheckBox();
         this.mPanelVDS = new System.Windows.Forms.Panel();
         this.mLabelDvs = new System.Windows.Forms.Label();
         this.mTextBoxPort = new System.Windows.Forms.TextBox();
         this.mCheckboxFTLogging = new System.Windows.Forms.CheckBox();
         this.mCheckboxHA = new System.Windows.Forms.CheckBox();
         this.mPanelPortID = new System.Windows.Forms.Panel();
         this.mTopLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mGroupBoxNicSettings.SuspendLayout();
         this.mGroupNetwork.SuspendLayout();
         this.mVnicLayoutPanel.SuspendLayout();
         this.mPanelSelectPort.SuspendLayout();
         this.mPanelVDS.SuspendLayout();
         this.mPanelPortID.SuspendLayout();
         this.mTopLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPortLbl
         // 
         this.mPortLbl.AutoEllipsis = true;
         resources.ApplyResources(this.mPortLbl, "mPortLbl");
         this.mPortLbl.Name = "mPortLbl";
         // 
         // staticPort
         // 
         resources.ApplyResources(this.staticPort, "staticPort");
         this.staticPort.Name = "staticPort";
         // 
         // mComboPG
         // 
         this.mComboPG.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.mComboPG.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.mComboPG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboPG, "mComboPG");
         this.mComboPG.Name = "mComboPG";
         // 
         // staticDVS
         // 
         resources.ApplyResources(this.staticDVS, "staticDVS");
         this.staticDVS.Name = "staticDVS";
         // 
         // mComboDVS
         // 
         this.mComboDVS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboDVS, "mComboDVS");
         this.mComboDVS.Name = "mComboDVS";
         this.mComboDVS.SelectedIndexChanged += new System.EventHandler(this.mComboDVS_SelectedIndexChanged);
         // 
         // mGroupBoxNicSettings
         // 
         this.mGroupBoxNicSettings.Controls.Add(this.mMtuConfigControl);
         resources.ApplyResources(this.mGroupBoxNicSettings, "mGroupBoxNicSettings");
         this.mGroupBoxNicSettings.Name = "mGroupBoxNicSettings";
         this.mGroupBoxNicSettings.TabStop = false;
         // 
         // mMtuConfigControl
         // 
         resources.ApplyResources(this.mMtuConfigControl, "mMtuConfigControl");
         this.mMtuConfigControl.IsDirty = false;
         this.mMtuConfigControl.Mtu = 1500;
         this.mMtuConfigControl.Name = "mMtuConfigControl";
         this.mMtuConfigControl.MtuChanged += new System.EventHandler(this.mMtuConfigControl_MtuChanged);
         // 
         // mGroupNetwork
         // 
         resources.ApplyResources(this.mGroupNetwork, "mGroupNetwork");
         this.mGroupNetwork.BackColor = System.Drawing.Color.Transparent;
         this.mGroupNetwork.Controls.Add(this.mVnicLayoutPanel);
         this.mGroupNetwork.MaximumSize = new System.Drawing.Size(480, 0);
         this.mGroupNetwork.MinimumSize = new System.Drawing.Size(480, 0);
         this.mGroupNetwork.Name = "mGroupNetwork";
         this.mGroupNetwork.TabStop = false;
         // 
         // mVnicLayoutPanel
         // 
         resources.ApplyResources(this.mVnicLayoutPanel, "mVnicLayoutPanel");
         this.mVnicLayoutPanel.Controls.Add(this.mCheckBoxiSCSI, 1, 6);
         this.mVnicLayoutPanel.Controls.Add(this.mPanelSelectPort, 0, 1);
         this.mVnicLayoutPanel.Controls.Add(this.mCheckboxVmotion, 1, 3);
         this.mVnicLayoutPanel.Controls.Add(this.staticDVS, 0, 0);
         this.mVnicLayoutPanel.Controls.Add(this.mPanelVDS, 1, 0);
         this.mVnicLayoutPanel.Controls.Add(this.mComboPG, 1, 1);
         this.mVnicLayoutPanel.Controls.Add(this.mTextBoxPort, 1, 2);
         this.mVnicLayoutPanel.Controls.Add(this.mCheckboxFTLogging, 1, 4);
         this.mVnicLayoutPanel.Controls.Add(this.mCheckboxHA, 1, 5);
         this.mVnicLayoutPanel.Controls.Add(this.mPanelPortID, 2, 1);
         this.mVnicLayoutPanel.MinimumSize = new System.Drawing.Size(290, 0);
         this.mVnicLayoutPanel.Name = "mVnicLayoutPanel";
         // 
         // mCheckBoxiSCSI
         // 
         resources.ApplyResources(this.mCheckBoxiSCSI, "mCheckBoxiSCSI");
         this.mVnicLayoutPanel.SetColumnSpan(this.mCheckBoxiSCSI, 2);
         this.mCheckBoxiSCSI.Name = "mCheckBoxiSCSI";
         this.mCheckBoxiSCSI.UseVisualStyleBackColor = true;
         // 
         // mPanelSelectPort
         // 
         this.mPanelSelectPort.Controls.Add(this.mRadioPort);
         this.mPanelSelectPort.Controls.Add(this.mRadioPG);
         resources.ApplyResources(this.mPanelSelectPort, "mPanelSelectPort");
         this.mPanelSelectPort.Name = "mPanelSelectPort";
         this.mVnicLayoutPanel.SetRowSpan(this.mPanelSelectPort, 2);
         // 
         // mRadioPort
         // 
         resources.ApplyResources(this.mRadioPort, "mRadioPort");
         this.mRadioPort.Name = "mRadioPort";
         this.mRadioPort.CheckedChanged += new System.EventHandler(this.mNetworkRadio_CheckedChanged);
         // 
         // mRadioPG
         // 
         resources.ApplyResources(this.mRadioPG, "mRadioPG");
         this.mRadioPG.Checked = true;
         this.mRadioPG.Name = "mRadioPG";
         this.mRadioPG.TabStop = true;
         this.mRadioPG.CheckedChanged += new System.EventHandler(this.mNetworkRadio_CheckedChanged);
         // 
         // mCheckboxVmotion
         // 
         resources.ApplyResources(this.mCheckboxVmotion, "mCheckboxVmotion");
         this.mVnicLayoutPanel.SetColumnSpan(this.mCheckboxVmotion, 2);
         this.mCheckboxVmotion.Name = "mCheckboxVmotion";
         this.mCheckboxVmotion.CheckedChanged += new System.EventHandler(this.CheckedChanged);
         // 
         // mPanelVDS
         // 
         this.mPanelVDS.Controls.Add(this.mLabelDvs);
         this.mPanelVDS.Controls.Add(this.mComboDVS);
         resources.ApplyResources(this.mPanelVDS, "mPanelVDS");
         this.mPanelVDS.Name = "mPanelVDS";
         // 
         // mLabelDvs
         // 
         this.mLabelDvs.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelDvs, "mLabelDvs");
         this.mLabelDvs.Name = "mLabelDvs";
         // 
         // mTextBoxPort
         // 
         resources.ApplyResources(this.mTextBoxPort, "mTextBoxPort");
         this.mTextBoxPort.Name = "mTextBoxPort";
         this.mTextBoxPort.TextChanged += new System.EventHandler(this.mTextBoxPort_TextChanged);
         // 
         // mCheckboxFTLogging
         // 
         resources.ApplyResources(this.mCheckboxFTLogging, "mCheckboxFTLogging");
         this.mVnicLayoutPanel.SetColumnSpan(this.mCheckboxFTLogging, 2);
         this.mCheckboxFTLogging.Name = "mCheckboxFTLogging";
         this.mCheckboxFTLogging.CheckedChanged += new System.EventHandler(this.CheckedChanged);
         // 
         // mCheckboxHA
         // 
         resources.ApplyResources(this.mCheckboxHA, "mCheckboxHA");
         this.mVnicLayoutPanel.SetColumnSpan(this.mCheckboxHA, 2);
         this.mCheckboxHA.Name = "mCheckboxHA";
         this.mCheckboxHA.CheckedChanged += new System.EventHandler(this.CheckedChanged);
         // 
         // mPanelPortID
         // 
         resources.ApplyResources(this.mPanelPortID, "mPanelPortID");
         this.mPanelPortID.Controls.Add(this.staticPort);
         this.mPanelPortID.Controls.Add(this.mPortLbl);
         this.mPanelPortID.Name = "mPanelPortID";
         // 
         // mTopLayoutPanel
         // 
         resources.ApplyResources(this.mTopLayoutPanel, "mTopLayoutPanel");
         this.mTopLayoutPanel.Controls.Add(this.mGroupNetwork);
         this.mTopLayoutPanel.Controls.Add(this.mGroupBoxNicSettings);
         this.mTopLayoutPanel.Name = "mTopLayoutPanel";
         // 
         // VirtualNicSettings
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mTopLayoutPanel);
         this.Name = "VirtualNicSettings";
         this.mGroupBoxNicSettings.ResumeLayout(false);
         this.mGroupBoxNicSettings.PerformLayout();
         this.mGroupNetwork.ResumeLayout(false);
         this.mGroupNetwork.PerformLayout();
         this.mVnicLayoutPanel.ResumeLayout(false);
         this.mVnicLayoutPanel.PerformLayout();
         this.mPanelSelectPort.ResumeLayout(false);
         this.mPanelSelectPort.PerformLayout();
         this.mPanelVDS.ResumeLayout(false);
         this.mPanelPortID.ResumeLayout(false);
         this.mTopLayoutPanel.ResumeLayout(false);
         this.mTopLayoutPanel.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Label mPortLbl;
      private System.Windows.Forms.Label staticPort;
      private System.Windows.Forms.ComboBox mComboPG;
      private System.Windows.Forms.Label staticDVS;
      private System.Windows.Forms.ComboBox mComboDVS;
      private System.Windows.Forms.GroupBox mGroupNetwork;
      private System.Windows.Forms.CheckBox mCheckboxVmotion;
      private System.Windows.Forms.CheckBox mCheckboxHA;
      private System.Windows.Forms.CheckBox mCheckboxFTLogging;
      private System.Windows.Forms.Panel mPanelSelectPort;
      private System.Windows.Forms.RadioButton mRadioPort;
      private System.Windows.Forms.RadioButton mRadioPG;
      private System.Windows.Forms.Label mLabelDvs;
      private System.Windows.Forms.TextBox mTextBoxPort;
      private System.Windows.Forms.GroupBox mGroupBoxNicSettings;
      private MTUConfig mMtuConfigControl;
      private System.Windows.Forms.CheckBox mCheckBoxiSCSI;
      private System.Windows.Forms.TableLayoutPanel mVnicLayoutPanel;
      private System.Windows.Forms.Panel mPanelVDS;
      private System.Windows.Forms.Panel mPanelPortID;
      private System.Windows.Forms.FlowLayoutPanel mTopLayoutPanel;
   }
}
