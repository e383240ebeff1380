using EvteTo.CustomControls;
using VpxClient.Common.Controls;
using VpxClient.HostConfig;
using VpxClientCommon;
using VpxClientCommon.Util;
namespace VpxClient.DVS
{
   partial class Summary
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
         if (disposing && components != null)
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Summary));
         this.mParentPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mNotesPanel = new EvteTo.CustomControls.SlidePanel();
         this.mTextNotes = new System.Windows.Forms.TextBox();
         this.mPictureBoxEdit = new System.Windows.Forms.PictureBox();
         this.mLabelNotes = new EvteTo.CustomControls.LabelEx();
         this.mButtonEdit = new VpxClient.HostConfig.LinkButton();
         this.mCommandsPanel = new EvteTo.CustomControls.SlidePanel();
         this.mCommandList = new EvteTo.CustomControls.CommandList();
         this.mGeneralPanel = new EvteTo.CustomControls.SlidePanel();
         this.mGeneralPlaceHolderPanel = new System.Windows.Forms.Panel();
         this.mGeneralDVSInfoPanel = new System.Windows.Forms.TableLayoutPanel();
         this.staticNPT = new System.Windows.Forms.Label();
         this.staticAvailablePortsNumber = new System.Windows.Forms.Label();
         this.staticManufacturer = new System.Windows.Forms.Label();
         this.staticTotalPortsNumber = new System.Windows.Forms.Label();
         this.mVersionStaticLbl = new System.Windows.Forms.Label();
         this.staticNetworksNumber = new System.Windows.Forms.Label();
         this.staticHostNumber = new System.Windows.Forms.Label();
         this.staticVMNumber = new System.Windows.Forms.Label();
         this.staticAlarmActions = new System.Windows.Forms.Label();
         this.mNPTTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mNPTLabel = new System.Windows.Forms.Label();
         this.mNumHostsLbl = new EvteTo.CustomControls.LabelEx();
         this.mNumVMLbl = new EvteTo.CustomControls.LabelEx();
         this.mNumNetworksLbl = new EvteTo.CustomControls.LabelEx();
         this.mNumTotalPortsLbl = new EvteTo.CustomControls.LabelEx();
         this.mAvailablePortsLbl = new EvteTo.CustomControls.LabelEx();
         this.staticDisabled = new EvteTo.CustomControls.LabelEx();
         this.mUpgradeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mVersionLbl = new EvteTo.CustomControls.LabelEx();
         this.mUpgradePictureBox = new System.Windows.Forms.PictureBox();
         this.mUpradeLinkLbl = new EvteTo.CustomControls.LinkLabelEx();
         this.mManufacturerLbl = new EvteTo.CustomControls.LabelEx();
         this.mPnlConfigIssue = new System.Windows.Forms.Panel();
         this.mParentPanel.SuspendLayout();
         this.mNotesPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxEdit)).BeginInit();
         this.mCommandsPanel.SuspendLayout();
         this.mGeneralPanel.SuspendLayout();
         this.mGeneralPlaceHolderPanel.SuspendLayout();
         this.mGeneralDVSInfoPanel.SuspendLayout();
         this.mNPTTableLayoutPanel.SuspendLayout();
         this.mUpgradeFlowLayoutPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mUpgradePictureBox)).BeginInit();
         this.SuspendLayout();
         // 
         // mParentPanel
         // 
         resources.ApplyResources(this.mParentPanel, "mParentPanel");
         this.mParentPanel.Controls.Add(this.mNotesPanel, 0, 2);
         this.mParentPanel.Controls.Add(this.mCommandsPanel, 0, 1);
         this.mParentPanel.Controls.Add(this.mGeneralPanel, 0, 0);
         this.mParentPanel.Name = "mParentPanel";
         // 
         // mNotesPanel
         // 
         resources.ApplyResources(this.mNotesPanel, "mNotesPanel");
         this.mNotesPanel.BackColor = System.Drawing.Color.White;
         this.mNotesPanel.Controls.Add(this.mTextNotes);
         this.mNotesPanel.Controls.Add(this.mPictureBoxEdit);
         this.mNotesPanel.Controls.Add(this.mLabelNotes);
         this.mNotesPanel.Controls.Add(this.mButtonEdit);
         this.mNotesPanel.HeaderLink = null;
         this.mNotesPanel.HeaderText = "Annotations";
         this.mNotesPanel.Loading = false;
         this.mNotesPanel.MaximumSize = new System.Drawing.Size(352, 0);
         this.mNotesPanel.MinimumSize = new System.Drawing.Size(352, 121);
         this.mNotesPanel.Name = "mNotesPanel";
         this.mNotesPanel.SlideDownOnCollapse = false;
         // 
         // mTextNotes
         // 
         this.mTextNotes.BackColor = System.Drawing.SystemColors.Window;
         this.mTextNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(this.mTextNotes, "mTextNotes");
         this.mTextNotes.Name = "mTextNotes";
         this.mTextNotes.ReadOnly = true;
         // 
         // mPictureBoxEdit
         // 
         resources.ApplyResources(this.mPictureBoxEdit, "mPictureBoxEdit");
         this.mPictureBoxEdit.Name = "mPictureBoxEdit";
         this.mPictureBoxEdit.TabStop = false;
         // 
         // mLabelNotes
         // 
         this.mLabelNotes.AntiAliasedText = false;
         this.mLabelNotes.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.mLabelNotes, "mLabelNotes");
         this.mLabelNotes.Name = "mLabelNotes";
         // 
         // mButtonEdit
         // 
         resources.ApplyResources(this.mButtonEdit, "mButtonEdit");
         this.mButtonEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mButtonEdit.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mButtonEdit.Name = "mButtonEdit";
         this.mButtonEdit.TabStop = true;
         this.mButtonEdit.UseCompatibleTextRendering = true;
         this.mButtonEdit.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mButtonEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mButtonEdit_LinkClicked);
         // 
         // mCommandsPanel
         // 
         this.mCommandsPanel.AllowDrop = true;
         resources.ApplyResources(this.mCommandsPanel, "mCommandsPanel");
         this.mCommandsPanel.BackColor = System.Drawing.Color.White;
         this.mCommandsPanel.Controls.Add(this.mCommandList);
         this.mCommandsPanel.HeaderLink = null;
         this.mCommandsPanel.HeaderText = "Commands";
         this.mCommandsPanel.Loading = false;
         this.mCommandsPanel.MaximumSize = new System.Drawing.Size(352, 0);
         this.mCommandsPanel.MinimumSize = new System.Drawing.Size(352, 32);
         this.mCommandsPanel.Name = "mCommandsPanel";
         this.mCommandsPanel.SlideDownOnCollapse = false;
         // 
         // mCommandList
         // 
         this.mCommandList.BackColor = System.Drawing.Color.White;
         this.mCommandList.ImageList = null;
         resources.ApplyResources(this.mCommandList, "mCommandList");
         this.mCommandList.Name = "mCommandList";
         // 
         // mGeneralPanel
         // 
         resources.ApplyResources(this.mGeneralPanel, "mGeneralPanel");
         this.mGeneralPanel.BackColor = System.Drawing.Color.White;
         this.mGeneralPanel.Controls.Add(this.mGeneralPlaceHolderPanel);
         this.mGeneralPanel.HeaderLink = null;
         this.mGeneralPanel.HeaderText = "General";
         this.mGeneralPanel.Loading = false;
         this.mGeneralPanel.MaximumSize = new System.Drawing.Size(352, 0);
         this.mGeneralPanel.MinimumSize = new System.Drawing.Size(352, 179);
         this.mGeneralPanel.Name = "mGeneralPanel";
         this.mGeneralPanel.SlideDownOnCollapse = false;
         // 
         // mGeneralPlaceHolderPanel
         // 
         resources.ApplyResources(this.mGeneralPlaceHolderPanel, "mGeneralPlaceHolderPanel");
         this.mGeneralPlaceHolderPanel.Controls.Add(this.mGeneralDVSInfoPanel);
         this.mGeneralPlaceHolderPanel.Name = "mGeneralPlaceHolderPanel";
         // 
         // mGeneralDVSInfoPanel
         // 
         resources.ApplyResources(this.mGeneralDVSInfoPanel, "mGeneralDVSInfoPanel");
         this.mGeneralDVSInfoPanel.Controls.Add(this.staticNPT, 0, 8);
         this.mGeneralDVSInfoPanel.Controls.Add(this.staticAvailablePortsNumber, 0, 7);
         this.mGeneralDVSInfoPanel.Controls.Add(this.staticManufacturer, 0, 0);
         this.mGeneralDVSInfoPanel.Controls.Add(this.staticTotalPortsNumber, 0, 6);
         this.mGeneralDVSInfoPanel.Controls.Add(this.mVersionStaticLbl, 0, 1);
         this.mGeneralDVSInfoPanel.Controls.Add(this.staticNetworksNumber, 0, 5);
         this.mGeneralDVSInfoPanel.Controls.Add(this.staticHostNumber, 0, 3);
         this.mGeneralDVSInfoPanel.Controls.Add(this.staticVMNumber, 0, 4);
         this.mGeneralDVSInfoPanel.Controls.Add(this.staticAlarmActions, 0, 9);
         this.mGeneralDVSInfoPanel.Controls.Add(this.mNPTTableLayoutPanel, 1, 8);
         this.mGeneralDVSInfoPanel.Controls.Add(this.mNumHostsLbl, 1, 3);
         this.mGeneralDVSInfoPanel.Controls.Add(this.mNumVMLbl, 1, 4);
         this.mGeneralDVSInfoPanel.Controls.Add(this.mNumNetworksLbl, 1, 5);
         this.mGeneralDVSInfoPanel.Controls.Add(this.mNumTotalPortsLbl, 1, 6);
         this.mGeneralDVSInfoPanel.Controls.Add(this.mAvailablePortsLbl, 1, 7);
         this.mGeneralDVSInfoPanel.Controls.Add(this.staticDisabled, 1, 9);
         this.mGeneralDVSInfoPanel.Controls.Add(this.mUpgradeFlowLayoutPanel, 1, 1);
         this.mGeneralDVSInfoPanel.Controls.Add(this.mManufacturerLbl, 1, 0);
         this.mGeneralDVSInfoPanel.Name = "mGeneralDVSInfoPanel";
         // 
         // staticNPT
         // 
         resources.ApplyResources(this.staticNPT, "staticNPT");
         this.staticNPT.Name = "staticNPT";
         // 
         // staticAvailablePortsNumber
         // 
         resources.ApplyResources(this.staticAvailablePortsNumber, "staticAvailablePortsNumber");
         this.staticAvailablePortsNumber.Name = "staticAvailablePortsNumber";
         // 
         // staticManufacturer
         // 
         resources.ApplyResources(this.staticManufacturer, "staticManufacturer");
         this.staticManufacturer.Name = "staticManufacturer";
         // 
         // staticTotalPortsNumber
         // 
         resources.ApplyResources(this.staticTotalPortsNumber, "staticTotalPortsNumber");
         this.staticTotalPortsNumber.Name = "staticTotalPortsNumber";
         // 
         // mVersionStaticLbl
         // 
         resources.ApplyResources(this.mVersionStaticLbl, "mVersionStaticLbl");
         this.mVersionStaticLbl.Name = "mVersionStaticLbl";
         // 
         // staticNetworksNumber
         // 
         resources.ApplyResources(this.staticNetworksNumber, "staticNetworksNumber");
         this.staticNetworksNumber.Name = "staticNetworksNumber";
         // 
         // staticHostNumber
         // 
         resources.ApplyResources(this.staticHostNumber, "staticHostNumber");
         this.staticHostNumber.Name = "staticHostNumber";
         // 
         // staticVMNumber
         // 
         resources.ApplyResources(this.staticVMNumber, "staticVMNumber");
         this.staticVMNumber.Name = "staticVMNumber";
         // 
         // staticAlarmActions
         // 
         resources.ApplyResources(this.staticAlarmActions, "staticAlarmActions");
         this.staticAlarmActions.Name = "staticAlarmActions";
         // 
         // mNPTTableLayoutPanel
         // 
         resources.ApplyResources(this.mNPTTableLayoutPanel, "mNPTTableLayoutPanel");
         this.mNPTTableLayoutPanel.Controls.Add(this.mNPTLabel, 0, 0);
         this.mNPTTableLayoutPanel.MaximumSize = new System.Drawing.Size(0, 18);
         this.mNPTTableLayoutPanel.Name = "mNPTTableLayoutPanel";
         // 
         // mNPTLabel
         // 
         this.mNPTLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mNPTLabel, "mNPTLabel");
         this.mNPTLabel.Name = "mNPTLabel";
         // 
         // mNumHostsLbl
         // 
         this.mNumHostsLbl.AntiAliasedText = false;
         resources.ApplyResources(this.mNumHostsLbl, "mNumHostsLbl");
         this.mNumHostsLbl.Name = "mNumHostsLbl";
         // 
         // mNumVMLbl
         // 
         this.mNumVMLbl.AntiAliasedText = false;
         resources.ApplyResources(this.mNumVMLbl, "mNumVMLbl");
         this.mNumVMLbl.Name = "mNumVMLbl";
         // 
         // mNumNetworksLbl
         // 
         this.mNumNetworksLbl.AntiAliasedText = false;
         resources.ApplyResources(this.mNumNetworksLbl, "mNumNetworksLbl");
         this.mNumNetworksLbl.Name = "mNumNetworksLbl";
         // 
         // mNumTotalPortsLbl
         // 
         this.mNumTotalPortsLbl.AntiAliasedText = false;
         resources.ApplyResources(this.mNumTotalPortsLbl, "mNumTotalPortsLbl");
         this.mNumTotalPortsLbl.Name = "mNumTotalPortsLbl";
         // 
         // mAvailablePortsLbl
         // 
         this.mAvailablePortsLbl.AntiAliasedText = false;
         resources.ApplyResources(this.mAvailablePortsLbl, "mAvailablePortsLbl");
         this.mAvailablePortsLbl.Name = "mAvailablePortsLbl";
         // 
         // staticDisabled
         // 
         this.staticDisabled.AntiAliasedText = false;
         resources.ApplyResources(this.staticDisabled, "staticDisabled");
         this.staticDisabled.Name = "staticDisabled";
         // 
         // mUpgradeFlowLayoutPanel
         // 
         resources.ApplyResources(this.mUpgradeFlowLayoutPanel, "mUpgradeFlowLayoutPanel");
         this.mUpgradeFlowLayoutPanel.Controls.Add(this.mVersionLbl);
         this.mUpgradeFlowLayoutPanel.Controls.Add(this.mUpgradePictureBox);
         this.mUpgradeFlowLayoutPanel.Controls.Add(this.mUpradeLinkLbl);
         this.mUpgradeFlowLayoutPanel.Name = "mUpgradeFlowLayoutPanel";
         // 
         // mVersionLbl
         // 
         this.mVersionLbl.AntiAliasedText = false;
         resources.ApplyResources(this.mVersionLbl, "mVersionLbl");
         this.mVersionLbl.Name = "mVersionLbl";
         // 
         // mUpgradePictureBox
         // 
         resources.ApplyResources(this.mUpgradePictureBox, "mUpgradePictureBox");
         this.mUpgradePictureBox.Name = "mUpgradePictureBox";
         this.mUpgradePictureBox.TabStop = false;
         // 
         // mUpradeLinkLbl
         // 
         resources.ApplyResources(this.mUpradeLinkLbl, "mUpradeLinkLbl");
         this.mUpradeLinkLbl.MinimumSize = new System.Drawing.Size(0, 16);
         this.mUpradeLinkLbl.Name = "mUpradeLinkLbl";
         this.mUpradeLinkLbl.TabStop = true;
         this.mUpradeLinkLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mUpradeLinkLbl_LinkClicked);
         // 
         // mManufacturerLbl
         // 
         this.mManufacturerLbl.AntiAliasedText = false;
         resources.ApplyResources(this.mManufacturerLbl, "mManufacturerLbl");
         this.mManufacturerLbl.Name = "mManufacturerLbl";
         // 
         // mPnlConfigIssue
         // 
         resources.ApplyResources(this.mPnlConfigIssue, "mPnlConfigIssue");
         this.mPnlConfigIssue.MinimumSize = new System.Drawing.Size(714, 0);
         this.mPnlConfigIssue.Name = "mPnlConfigIssue";
         // 
         // Summary
         // 
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.mParentPanel);
         this.Controls.Add(this.mPnlConfigIssue);
         this.Name = "Summary";
         this.mParentPanel.ResumeLayout(false);
         this.mParentPanel.PerformLayout();
         this.mNotesPanel.ResumeLayout(false);
         this.mNotesPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxEdit)).EndInit();
         this.mCommandsPanel.ResumeLayout(false);
         this.mGeneralPanel.ResumeLayout(false);
         this.mGeneralPanel.PerformLayout();
         this.mGeneralPlaceHolderPanel.ResumeLayout(false);
         this.mGeneralPlaceHolderPanel.PerformLayout();
         this.mGeneralDVSInfoPanel.ResumeLayout(false);
         this.mGeneralDVSInfoPanel.PerformLayout();
         this.mNPTTableLayoutPanel.ResumeLayout(false);
         this.mNPTTableLayoutPanel.PerformLayout();
         this.mUpgradeFlowLayoutPanel.ResumeLayout(false);
         this.mUpgradeFlowLayoutPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mUpgradePictureBox)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion Component Designer generated code

      #region General Panel Controls

      private System.Windows.Forms.PictureBox mPictureBoxEdit;
      private LabelEx mLabelNotes;
      private LinkButton mButtonEdit;

      private SlidePanel mGeneralPanel;
      private System.Windows.Forms.TableLayoutPanel mParentPanel;
      private SlidePanel mCommandsPanel;
      private EvteTo.CustomControls.SlidePanel mNotesPanel;
      private CommandList mCommandList;
      private System.Windows.Forms.Panel mGeneralPlaceHolderPanel;
      private System.Windows.Forms.TableLayoutPanel mGeneralDVSInfoPanel;
      private LabelEx staticDisabled;
      private System.Windows.Forms.Label staticAlarmActions;
      private LabelEx mNumTotalPortsLbl;
      private LabelEx mNumNetworksLbl;
      private LabelEx mNumVMLbl;
      private LabelEx mAvailablePortsLbl;
      private LabelEx mNumHostsLbl;
      private LabelEx mVersionLbl;
      private LabelEx mManufacturerLbl;
      private System.Windows.Forms.Label staticAvailablePortsNumber;
      private System.Windows.Forms.Label staticTotalPortsNumber;
      private System.Windows.Forms.Label staticNetworksNumber;
      private System.Windows.Forms.Label staticVMNumber;
      private System.Windows.Forms.Label staticHostNumber;
      private System.Windows.Forms.Label mVersionStaticLbl;
      private System.Windows.Forms.Label staticManufacturer;

      private System.Windows.Forms.Panel mPnlConfigIssue;
      private System.Windows.Forms.TextBox mTextNotes;

      private System.Windows.Forms.Label staticNPT;
      private System.Windows.Forms.Label mNPTLabel;
      private System.Windows.Forms.TableLayoutPanel mNPTTableLayoutPanel;
      private LinkLabelEx mUpradeLinkLbl;
      private System.Windows.Forms.FlowLayoutPanel mUpgradeFlowLayoutPanel;
      private System.Windows.Forms.PictureBox mUpgradePictureBox;
      #endregion General Panel Controls
   }
}
