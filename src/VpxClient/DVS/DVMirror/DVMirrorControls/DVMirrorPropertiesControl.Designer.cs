namespace VpxClient.DVS.DVMirror.DVMirrorControls
{
   partial class DVMirrorPropertiesControl
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVMirrorPropertiesControl));
         this.mGroupBoxProperties = new System.Windows.Forms.GroupBox();
         this.mLayoutPanelProperties = new System.Windows.Forms.TableLayoutPanel();
         this.mLabelName = new System.Windows.Forms.Label();
         this.mTextBoxSessionName = new System.Windows.Forms.TextBox();
         this.mLabelDescription = new System.Windows.Forms.Label();
         this.mLabelStatus = new System.Windows.Forms.Label();
         this.mPanelStatus = new System.Windows.Forms.Panel();
         this.mRadioBtnEnabled = new System.Windows.Forms.RadioButton();
         this.mRadioBtnDisabled = new System.Windows.Forms.RadioButton();
         this.mTextBoxDescription = new System.Windows.Forms.RichTextBox();
         this.mGroupBoxProperties.SuspendLayout();
         this.mLayoutPanelProperties.SuspendLayout();
         this.mPanelStatus.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGroupBoxProperties
         // 
         resources.ApplyResources(this.mGroupBoxProperties, "mGroupBoxProperties");
         this.mGroupBoxProperties.Controls.Add(this.mLayoutPanelProperties);
         this.mGroupBoxProperties.Name = "mGroupBoxProperties";
         this.mGroupBoxProperties.TabStop = false;
         // 
         // mLayoutPanelProperties
         // 
         resources.ApplyResources(this.mLayoutPanelProperties, "mLayoutPanelProperties");
         this.mLayoutPanelProperties.Controls.Add(this.mLabelName, 0, 0);
         this.mLayoutPanelProperties.Controls.Add(this.mTextBoxSessionName, 1, 0);
         this.mLayoutPanelProperties.Controls.Add(this.mLabelDescription, 0, 1);
         this.mLayoutPanelProperties.Controls.Add(this.mLabelStatus, 0, 2);
         this.mLayoutPanelProperties.Controls.Add(this.mPanelStatus, 1, 2);
         this.mLayoutPanelProperties.Controls.Add(this.mTextBoxDescription, 1, 1);
         this.mLayoutPanelProperties.Name = "mLayoutPanelProperties";
         // 
         // mLabelName
         // 
         this.mLabelName.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelName, "mLabelName");
         this.mLabelName.Name = "mLabelName";
         // 
         // mTextBoxSessionName
         // 
         resources.ApplyResources(this.mTextBoxSessionName, "mTextBoxSessionName");
         this.mTextBoxSessionName.Name = "mTextBoxSessionName";
         this.mTextBoxSessionName.TextChanged += new System.EventHandler(this.mTextBoxSessionName_TextChanged);
         // 
         // mLabelDescription
         // 
         this.mLabelDescription.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelDescription, "mLabelDescription");
         this.mLabelDescription.Name = "mLabelDescription";
         // 
         // mLabelStatus
         // 
         this.mLabelStatus.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelStatus, "mLabelStatus");
         this.mLabelStatus.Name = "mLabelStatus";
         // 
         // mPanelStatus
         // 
         resources.ApplyResources(this.mPanelStatus, "mPanelStatus");
         this.mPanelStatus.Controls.Add(this.mRadioBtnEnabled);
         this.mPanelStatus.Controls.Add(this.mRadioBtnDisabled);
         this.mPanelStatus.Name = "mPanelStatus";
         // 
         // mRadioBtnEnabled
         // 
         resources.ApplyResources(this.mRadioBtnEnabled, "mRadioBtnEnabled");
         this.mRadioBtnEnabled.Name = "mRadioBtnEnabled";
         this.mRadioBtnEnabled.TabStop = true;
         this.mRadioBtnEnabled.UseVisualStyleBackColor = true;
         this.mRadioBtnEnabled.CheckedChanged += new System.EventHandler(this.mRadioBtnEnabled_CheckedChanged);
         // 
         // mRadioBtnDisabled
         // 
         resources.ApplyResources(this.mRadioBtnDisabled, "mRadioBtnDisabled");
         this.mRadioBtnDisabled.Checked = true;
         this.mRadioBtnDisabled.Name = "mRadioBtnDisabled";
         this.mRadioBtnDisabled.TabStop = true;
         this.mRadioBtnDisabled.UseVisualStyleBackColor = true;
         // 
         // mTextBoxDescription
         // 
         resources.ApplyResources(this.mTextBoxDescription, "mTextBoxDescription");
         this.mTextBoxDescription.Name = "mTextBoxDescription";
         this.mTextBoxDescription.TextChanged += new System.EventHandler(this.mTextBoxDescription_TextChanged);
         // 
         // DVMirrorPropertiesControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mGroupBoxProperties);
         this.Name = "DVMirrorPropertiesControl";
         this.mGroupBoxProperties.ResumeLayout(false);
         this.mGroupBoxProperties.PerformLayout();
         this.mLayoutPanelProperties.ResumeLayout(false);
         this.mLayoutPanelProperties.PerformLayout();
         this.mPanelStatus.ResumeLayout(false);
         this.mPanelStatus.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

      private System.Windows.Forms.GroupBox mGroupBoxProperties;
      private System.Windows.Forms.TableLayoutPanel mLayoutPanelProperties;
      private System.Windows.Forms.Label mLabelName;
      private System.Windows.Forms.TextBox mTextBoxSessionName;
      private System.Windows.Forms.Label mLabelDescription;
      private System.Windows.Forms.Label mLabelStatus;
      private System.Windows.Forms.Panel mPanelStatus;
      private System.Windows.Forms.RadioButton mRadioBtnEnabled;
      private System.Windows.Forms.RadioButton mRadioBtnDisabled;
      private System.Windows.Forms.RichTextBox mTextBoxDescription;
   }
}
