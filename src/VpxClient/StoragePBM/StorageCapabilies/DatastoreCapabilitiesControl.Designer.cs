using System;
using System.Windows.Forms;

using VpxClient.Common.Localization;

using Vmomi;
using Sps.Datastore;

using QuabeVia;

namespace VpxClient.StoragePBM.StorageCapabilies
{
   partial class DatastoreCapabilitiesControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DatastoreCapabilitiesControl) );
         this.mStorageCapabilitiesPanel = new System.Windows.Forms.Panel();
         this.staticCustomCapabilityFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mCustomCapabilityLabel = new EvteTo.CustomControls.LabelEx();
         this.mCustomCapabilityInfoButton = new InfoButton();
         this.staticSystemCapabilityFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mSystemCapabilityLabel = new EvteTo.CustomControls.LabelEx();
         this.mSystemCapabilityInfoButton = new InfoButton();
         this.staticCustomCapabilityLabel = new System.Windows.Forms.Label();
         this.staticSystemCapabilityLabel = new System.Windows.Forms.Label();
         this.mStorageCapabilitiesPanel.SuspendLayout();
         this.staticCustomCapabilityFlowPanel.SuspendLayout();
         this.staticSystemCapabilityFlowPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mStorageCapabilitiesPanel
         // 
         this.mStorageCapabilitiesPanel.Controls.Add( this.staticCustomCapabilityFlowPanel );
         this.mStorageCapabilitiesPanel.Controls.Add( this.staticSystemCapabilityFlowPanel );
         this.mStorageCapabilitiesPanel.Controls.Add( this.staticCustomCapabilityLabel);
         this.mStorageCapabilitiesPanel.Controls.Add(this.staticSystemCapabilityLabel);
         resources.ApplyResources(this.mStorageCapabilitiesPanel, "mStorageCapabilitiesPanel");
         this.mStorageCapabilitiesPanel.Name = "mStorageCapabilitiesPanel";
         // 
         // staticCustomCapabilityFlowPanel
         // 
         resources.ApplyResources(this.staticCustomCapabilityFlowPanel, "staticCustomCapabilityFlowPanel");
         this.staticCustomCapabilityFlowPanel.Controls.Add(this.mCustomCapabilityLabel);
         this.staticCustomCapabilityFlowPanel.Controls.Add(this.mCustomCapabilityInfoButton);
         this.staticCustomCapabilityFlowPanel.MaximumSize = new System.Drawing.Size(0, 14);
         this.staticCustomCapabilityFlowPanel.Name = "staticCustomCapabilityFlowPanel";
         // 
         // mCustomCapabilityLabel
         // 
         this.mCustomCapabilityLabel.AntiAliasedText = false;
         resources.ApplyResources(this.mCustomCapabilityLabel, "mCustomCapabilityLabel");
         this.mCustomCapabilityLabel.MaximumSize = new System.Drawing.Size(113, 0);
         this.mCustomCapabilityLabel.Name = "mCustomCapabilityLabel";
         // 
         // mCustomCapabilityInfoButton
         // 
         this.mCustomCapabilityInfoButton.AcceptButton = true;
         this.mCustomCapabilityInfoButton.AntiAliasedText = false;
         this.mCustomCapabilityInfoButton.AutoArrange = true;
         resources.ApplyResources(this.mCustomCapabilityInfoButton, "mCustomCapabilityInfoButton");
         this.mCustomCapabilityInfoButton.BackgroundImageEx = ((System.Drawing.Bitmap)(resources.GetObject("mCustomCapabilityInfoButton.BackgroundImageEx")));
         this.mCustomCapabilityInfoButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mCustomCapabilityInfoButton.ButtonTextOptions = global::EvteTo.CustomControls.ButtonTextOptions.Stretched;
         this.mCustomCapabilityInfoButton.DownArrowImage = null;
         this.mCustomCapabilityInfoButton.DownStateColor = System.Drawing.Color.White;
         this.mCustomCapabilityInfoButton.DropDownHitTestAll = false;
         this.mCustomCapabilityInfoButton.DXRgn = 0;
         this.mCustomCapabilityInfoButton.GapBorder = 4;
         this.mCustomCapabilityInfoButton.GapEx = 0;
         this.mCustomCapabilityInfoButton.GapParent = 0;
         this.mCustomCapabilityInfoButton.GroupID = 0;
         this.mCustomCapabilityInfoButton.HasBorder = false;
         this.mCustomCapabilityInfoButton.HasRaisedBorder = false;
         this.mCustomCapabilityInfoButton.HasSeparator = false;
         this.mCustomCapabilityInfoButton.HasText = true;
         this.mCustomCapabilityInfoButton.ID = "";
         this.mCustomCapabilityInfoButton.ImageCount = 4;
         this.mCustomCapabilityInfoButton.ImageResid = null;
         this.mCustomCapabilityInfoButton.MaximumSize = new System.Drawing.Size(24, 14);
         this.mCustomCapabilityInfoButton.Name = "mCustomCapabilityInfoButton";
         this.mCustomCapabilityInfoButton.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.mCustomCapabilityInfoButton.RgnStyle = global::EvteTo.CustomControls.ButtonRgnStyle.None;
         this.mCustomCapabilityInfoButton.State = global::EvteTo.CustomControls.ButtonState.None;
         this.mCustomCapabilityInfoButton.Style = global::EvteTo.CustomControls.ButtonStyle.Normal;
         this.mCustomCapabilityInfoButton.StyleEx = 0;
         this.mCustomCapabilityInfoButton.TabStyleButton = false;
         this.mCustomCapabilityInfoButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.mCustomCapabilityInfoButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.mCustomCapabilityInfoButton.TextOnRight = false;
         this.mCustomCapabilityInfoButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.mCustomCapabilityInfoButton.Tooltip = "";
         this.mCustomCapabilityInfoButton.TransparentColor = System.Drawing.Color.Empty;
         this.mCustomCapabilityInfoButton.UseAlphaOnMouseOver = false;
         this.mCustomCapabilityInfoButton.UseVisualStyleBackColor = true;
         this.mCustomCapabilityInfoButton.Click += new System.EventHandler(this.mCapabilityInfoButton_Click);
         // 
         // staticSystemCapabilityFlowPanel
         // 
         resources.ApplyResources(this.staticSystemCapabilityFlowPanel, "staticSystemCapabilityFlowPanel");
         this.staticSystemCapabilityFlowPanel.Controls.Add(this.mSystemCapabilityLabel);
         this.staticSystemCapabilityFlowPanel.Controls.Add(this.mSystemCapabilityInfoButton);
         this.staticSystemCapabilityFlowPanel.MaximumSize = new System.Drawing.Size(0, 14);
         this.staticSystemCapabilityFlowPanel.Name = "staticSystemCapabilityFlowPanel";
         // 
         // mSystemCapabilityLabel
         // 
         this.mSystemCapabilityLabel.AntiAliasedText = false;
         resources.ApplyResources(this.mSystemCapabilityLabel, "mSystemCapabilityLabel");
         this.mSystemCapabilityLabel.MaximumSize = new System.Drawing.Size(113, 0);
         this.mSystemCapabilityLabel.Name = "mSystemCapabilityLabel";
         // 
         // mSystemCapabilityInfoButton
         // 
         this.mSystemCapabilityInfoButton.AcceptButton = true;
         this.mSystemCapabilityInfoButton.AntiAliasedText = false;
         this.mSystemCapabilityInfoButton.AutoArrange = true;
         resources.ApplyResources(this.mSystemCapabilityInfoButton, "mSystemCapabilityInfoButton");
         this.mSystemCapabilityInfoButton.BackgroundImageEx = ((System.Drawing.Bitmap)(resources.GetObject("mSystemCapabilityInfoButton.BackgroundImageEx")));
         this.mSystemCapabilityInfoButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mSystemCapabilityInfoButton.ButtonTextOptions = global::EvteTo.CustomControls.ButtonTextOptions.Stretched;
         this.mSystemCapabilityInfoButton.DownArrowImage = null;
         this.mSystemCapabilityInfoButton.DownStateColor = System.Drawing.Color.White;
         this.mSystemCapabilityInfoButton.DropDownHitTestAll = false;
         this.mSystemCapabilityInfoButton.DXRgn = 0;
         this.mSystemCapabilityInfoButton.GapBorder = 4;
         this.mSystemCapabilityInfoButton.GapEx = 0;
         this.mSystemCapabilityInfoButton.GapParent = 0;
         this.mSystemCapabilityInfoButton.GroupID = 0;
         this.mSystemCapabilityInfoButton.HasBorder = false;
         this.mSystemCapabilityInfoButton.HasRaisedBorder = false;
         this.mSystemCapabilityInfoButton.HasSeparator = false;
         this.mSystemCapabilityInfoButton.HasText = true;
         this.mSystemCapabilityInfoButton.ID = "";
         this.mSystemCapabilityInfoButton.ImageCount = 4;
         this.mSystemCapabilityInfoButton.ImageResid = null;
         this.mSystemCapabilityInfoButton.MaximumSize = new System.Drawing.Size(24, 14);
         this.mSystemCapabilityInfoButton.Name = "mSystemCapabilityInfoButton";
         this.mSystemCapabilityInfoButton.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.mSystemCapabilityInfoButton.RgnStyle = global::EvteTo.CustomControls.ButtonRgnStyle.None;
         this.mSystemCapabilityInfoButton.State = global::EvteTo.CustomControls.ButtonState.None;
         this.mSystemCapabilityInfoButton.Style = global::EvteTo.CustomControls.ButtonStyle.Normal;
         this.mSystemCapabilityInfoButton.StyleEx = 0;
         this.mSystemCapabilityInfoButton.TabStyleButton = false;
         this.mSystemCapabilityInfoButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.mSystemCapabilityInfoButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.mSystemCapabilityInfoButton.TextOnRight = false;
         this.mSystemCapabilityInfoButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.mSystemCapabilityInfoButton.Tooltip = "";
         this.mSystemCapabilityInfoButton.TransparentColor = System.Drawing.Color.Empty;
         this.mSystemCapabilityInfoButton.UseAlphaOnMouseOver = false;
         this.mSystemCapabilityInfoButton.UseVisualStyleBackColor = true;
         this.mSystemCapabilityInfoButton.Click += new System.EventHandler( this.mCapabilityInfoButton_Click );
         // 
         // staticCustomCapabilityLabel
         // 
         resources.ApplyResources(this.staticCustomCapabilityLabel, "staticCustomCapabilityLabel");
         this.staticCustomCapabilityLabel.Name = "staticCustomCapabilityLabel";
         // 
         // staticSystemCapabilityLabel
         // 
         resources.ApplyResources(this.staticSystemCapabilityLabel, "staticSystemCapabilityLabel");
         this.staticSystemCapabilityLabel.Name = "staticSystemCapabilityLabel";
         // 
         // DatastoreCapabilitiesControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.mStorageCapabilitiesPanel );
         this.Name = "DatastoreCapabilitiesControl";
         this.mStorageCapabilitiesPanel.ResumeLayout(false);
         this.mStorageCapabilitiesPanel.PerformLayout();
         this.staticCustomCapabilityFlowPanel.ResumeLayout( false );
         this.staticCustomCapabilityFlowPanel.PerformLayout();
         this.staticSystemCapabilityFlowPanel.ResumeLayout(false);
         this.staticSystemCapabilityFlowPanel.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      void mCapabilityInfoButton_Click(Object sender, EventArgs e) {
         InfoButton infoButton = (InfoButton)sender;
         StorageCapabilityFormPopup popup = new StorageCapabilityFormPopup(infoButton, infoButton.Tag as StorageLabelCapability.Information);
         if (popup != null) {
            popup.Show(infoButton); // the returned DialogResult is not reliable, so it is not tested
         }

         return;
      }

      #region private variables
      private System.Windows.Forms.Panel mStorageCapabilitiesPanel;
      private System.Windows.Forms.FlowLayoutPanel staticCustomCapabilityFlowPanel;
      private EvteTo.CustomControls.LabelEx mCustomCapabilityLabel;
      private InfoButton mCustomCapabilityInfoButton;
      private System.Windows.Forms.FlowLayoutPanel staticSystemCapabilityFlowPanel;
      private EvteTo.CustomControls.LabelEx mSystemCapabilityLabel;
      private InfoButton mSystemCapabilityInfoButton;
      private System.Windows.Forms.Label staticCustomCapabilityLabel;
      private System.Windows.Forms.Label staticSystemCapabilityLabel;

      #endregion
   }
}
