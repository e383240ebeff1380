namespace VpxClient.DVS.DVMirror.DVMirrorControls
{
   partial class DVMirrorAdvancedPropertiesControl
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVMirrorAdvancedPropertiesControl));
         this.mGroupBoxAdvancedProperties = new System.Windows.Forms.GroupBox();
         this.mLayoutPanelProperties = new System.Windows.Forms.TableLayoutPanel();
         this.mCheckBoxPromiscuous = new System.Windows.Forms.CheckBox();
         this.mCheckBoxAllowIO = new System.Windows.Forms.CheckBox();
         this.mCheckBoxMirroredPacketLength = new System.Windows.Forms.CheckBox();
         this.mLabelPromiscuousInfo = new System.Windows.Forms.Label();
         this.mCheckBoxEncapsulationVLAN = new System.Windows.Forms.CheckBox();
         this.mNumEncapsulationVLAN = new EvteTo.CustomControls.NumericUpdownEx();
         this.mNumMirroredPacketLength = new EvteTo.CustomControls.NumericUpdownEx();
         this.mCheckBoxPreserveVLAN = new System.Windows.Forms.CheckBox();
         this.mGroupBoxAdvancedProperties.SuspendLayout();
         this.mLayoutPanelProperties.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNumEncapsulationVLAN)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mNumMirroredPacketLength)).BeginInit();
         this.SuspendLayout();
         // 
         // mGroupBoxAdvancedProperties
         // 
         resources.ApplyResources(this.mGroupBoxAdvancedProperties, "mGroupBoxAdvancedProperties");
         this.mGroupBoxAdvancedProperties.Controls.Add(this.mLayoutPanelProperties);
         this.mGroupBoxAdvancedProperties.MaximumSize = new System.Drawing.Size(607, 0);
         this.mGroupBoxAdvancedProperties.MinimumSize = new System.Drawing.Size(607, 0);
         this.mGroupBoxAdvancedProperties.Name = "mGroupBoxAdvancedProperties";
         this.mGroupBoxAdvancedProperties.TabStop = false;
         // 
         // mLayoutPanelProperties
         // 
         resources.ApplyResources(this.mLayoutPanelProperties, "mLayoutPanelProperties");
         this.mLayoutPanelProperties.Controls.Add(this.mCheckBoxPromiscuous, 0, 0);
         this.mLayoutPanelProperties.Controls.Add(this.mCheckBoxAllowIO, 0, 2);
         this.mLayoutPanelProperties.Controls.Add(this.mCheckBoxMirroredPacketLength, 0, 6);
         this.mLayoutPanelProperties.Controls.Add(this.mLabelPromiscuousInfo, 0, 1);
         this.mLayoutPanelProperties.Controls.Add(this.mCheckBoxEncapsulationVLAN, 0, 3);
         this.mLayoutPanelProperties.Controls.Add(this.mNumEncapsulationVLAN, 0, 4);
         this.mLayoutPanelProperties.Controls.Add(this.mNumMirroredPacketLength, 0, 7);
         this.mLayoutPanelProperties.Controls.Add(this.mCheckBoxPreserveVLAN, 0, 5);
         this.mLayoutPanelProperties.Name = "mLayoutPanelProperties";
         // 
         // mCheckBoxPromiscuous
         // 
         resources.ApplyResources(this.mCheckBoxPromiscuous, "mCheckBoxPromiscuous");
         this.mCheckBoxPromiscuous.Name = "mCheckBoxPromiscuous";
         this.mCheckBoxPromiscuous.UseVisualStyleBackColor = true;
         this.mCheckBoxPromiscuous.CheckedChanged += new System.EventHandler(this.mCheckBoxPromiscuous_CheckedChanged);
         // 
         // mCheckBoxAllowIO
         // 
         resources.ApplyResources(this.mCheckBoxAllowIO, "mCheckBoxAllowIO");
         this.mCheckBoxAllowIO.Name = "mCheckBoxAllowIO";
         this.mCheckBoxAllowIO.UseVisualStyleBackColor = true;
         this.mCheckBoxAllowIO.CheckedChanged += new System.EventHandler(this.CheckboxCheckedChanged);
         // 
         // mCheckBoxMirroredPacketLength
         // 
         resources.ApplyResources(this.mCheckBoxMirroredPacketLength, "mCheckBoxMirroredPacketLength");
         this.mCheckBoxMirroredPacketLength.Name = "mCheckBoxMirroredPacketLength";
         this.mCheckBoxMirroredPacketLength.UseVisualStyleBackColor = true;
         this.mCheckBoxMirroredPacketLength.CheckedChanged += new System.EventHandler(this.CheckboxCheckedChanged);
         // 
         // mLabelPromiscuousInfo
         // 
         this.mLabelPromiscuousInfo.AutoEllipsis = true;
         resources.ApplyResources(this.mLabelPromiscuousInfo, "mLabelPromiscuousInfo");
         this.mLabelPromiscuousInfo.Name = "mLabelPromiscuousInfo";
         // 
         // mCheckBoxEncapsulationVLAN
         // 
         resources.ApplyResources(this.mCheckBoxEncapsulationVLAN, "mCheckBoxEncapsulationVLAN");
         this.mCheckBoxEncapsulationVLAN.Name = "mCheckBoxEncapsulationVLAN";
         this.mCheckBoxEncapsulationVLAN.UseVisualStyleBackColor = true;
         this.mCheckBoxEncapsulationVLAN.CheckedChanged += new System.EventHandler(this.mCheckBoxEncapsulationVLAN_CheckedChanged);
         // 
         // mNumEncapsulationVLAN
         // 
         resources.ApplyResources(this.mNumEncapsulationVLAN, "mNumEncapsulationVLAN");
         this.mNumEncapsulationVLAN.Maximum = new decimal(new int[] {
            4094,
            0,
            0,
            0});
         this.mNumEncapsulationVLAN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.mNumEncapsulationVLAN.Name = "mNumEncapsulationVLAN";
         this.mNumEncapsulationVLAN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.mNumEncapsulationVLAN.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
         // 
         // mNumMirroredPacketLength
         // 
         resources.ApplyResources(this.mNumMirroredPacketLength, "mNumMirroredPacketLength");
         this.mNumMirroredPacketLength.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
         this.mNumMirroredPacketLength.Name = "mNumMirroredPacketLength";
         this.mNumMirroredPacketLength.ValueChanged += new System.EventHandler(this.NumericUpDownValueChanged);
         this.mNumMirroredPacketLength.Validating += new System.ComponentModel.CancelEventHandler(this.mNumMirroredPacketLength_Validating);
         // 
         // mCheckBoxPreserveVLAN
         // 
         resources.ApplyResources(this.mCheckBoxPreserveVLAN, "mCheckBoxPreserveVLAN");
         this.mCheckBoxPreserveVLAN.Checked = true;
         this.mCheckBoxPreserveVLAN.CheckState = System.Windows.Forms.CheckState.Checked;
         this.mCheckBoxPreserveVLAN.Name = "mCheckBoxPreserveVLAN";
         this.mCheckBoxPreserveVLAN.UseVisualStyleBackColor = true;
         this.mCheckBoxPreserveVLAN.CheckedChanged += new System.EventHandler(this.CheckboxCheckedChanged);
         // 
         // DVMirrorAdvancedPropertiesControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mGroupBoxAdvancedProperties);
         this.Name = "DVMirrorAdvancedPropertiesControl";
         this.mGroupBoxAdvancedProperties.ResumeLayout(false);
         this.mGroupBoxAdvancedProperties.PerformLayout();
         this.mLayoutPanelProperties.ResumeLayout(false);
         this.mLayoutPanelProperties.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNumEncapsulationVLAN)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mNumMirroredPacketLength)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

      private System.Windows.Forms.GroupBox mGroupBoxAdvancedProperties;
      private System.Windows.Forms.CheckBox mCheckBoxAllowIO;
      private System.Windows.Forms.CheckBox mCheckBoxMirroredPacketLength;
      private System.Windows.Forms.CheckBox mCheckBoxEncapsulationVLAN;
      private System.Windows.Forms.CheckBox mCheckBoxPreserveVLAN;
      private System.Windows.Forms.TableLayoutPanel mLayoutPanelProperties;
      private System.Windows.Forms.CheckBox mCheckBoxPromiscuous;
      private System.Windows.Forms.Label mLabelPromiscuousInfo;
      private EvteTo.CustomControls.NumericUpdownEx mNumEncapsulationVLAN;
      private EvteTo.CustomControls.NumericUpdownEx mNumMirroredPacketLength;
   }
}
