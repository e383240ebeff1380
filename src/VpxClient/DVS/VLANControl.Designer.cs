using VpxClient.DVS.Localization;
namespace VpxClient.DVS
{
   partial class VLANControl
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VLANControl));
         this.mComboVLANType = new System.Windows.Forms.ComboBox();
         this.mLabelVLAN = new System.Windows.Forms.Label();
         this.mComboPVLANID = new System.Windows.Forms.ComboBox();
         this.mTextVLANTrunkRange = new EvteTo.CustomControls.ValidatingTextBox();
         this.mNumVLANId = new EvteTo.CustomControls.NumericUpdownEx();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         ((System.ComponentModel.ISupportInitialize)(this.mNumVLANId)).BeginInit();
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mComboVLANType
         // 
         resources.ApplyResources(this.mComboVLANType, "mComboVLANType");
         this.mComboVLANType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboVLANType.FormattingEnabled = true;
         this.mComboVLANType.Name = "mComboVLANType";
         // 
         // mLabelVLAN
         // 
         resources.ApplyResources(this.mLabelVLAN, "mLabelVLAN");
         this.mLabelVLAN.Name = "mLabelVLAN";
         // 
         // mComboPVLANID
         // 
         resources.ApplyResources(this.mComboPVLANID, "mComboPVLANID");
         this.mComboPVLANID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboPVLANID.FormattingEnabled = true;
         this.mComboPVLANID.Name = "mComboPVLANID";
         // 
         // mTextVLANTrunkRange
         // 
         resources.ApplyResources(this.mTextVLANTrunkRange, "mTextVLANTrunkRange");
         this.mTextVLANTrunkRange.FinalFormat = "";
         this.mTextVLANTrunkRange.InputFormat = "";
         this.mTextVLANTrunkRange.Name = "mTextVLANTrunkRange";
         // 
         // mNumVLANId
         // 
         resources.ApplyResources(this.mNumVLANId, "mNumVLANId");
         this.mNumVLANId.Maximum = new decimal(new int[] {
            4094,
            0,
            0,
            0});
         this.mNumVLANId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.mNumVLANId.Name = "mNumVLANId";
         this.mNumVLANId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.mNumVLANId.ValueAutocorrected += new EvteTo.CustomControls.StringEventHandler(this.mNumVLANId_ValueAutocorrected);
         // 
         // tableLayoutPanel1
         // 
         resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
         this.tableLayoutPanel1.Controls.Add(this.mComboVLANType, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.mNumVLANId, 0, 2);
         this.tableLayoutPanel1.Controls.Add(this.mTextVLANTrunkRange, 0, 4);
         this.tableLayoutPanel1.Controls.Add(this.mLabelVLAN, 0, 1);
         this.tableLayoutPanel1.Controls.Add(this.mComboPVLANID, 0, 3);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         // 
         // VLANControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.tableLayoutPanel1);
         this.Name = "VLANControl";
         ((System.ComponentModel.ISupportInitialize)(this.mNumVLANId)).EndInit();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      #region Private Data
      private System.Windows.Forms.ComboBox mComboVLANType;
      private System.Windows.Forms.Label mLabelVLAN;
      private EvteTo.CustomControls.ValidatingTextBox mTextVLANTrunkRange;
      private System.Windows.Forms.ComboBox mComboPVLANID;
      private EvteTo.CustomControls.NumericUpdownEx mNumVLANId;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      #endregion
   }
}
