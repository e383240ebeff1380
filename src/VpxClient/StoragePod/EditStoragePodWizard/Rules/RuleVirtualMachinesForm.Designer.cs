namespace VpxClient.StoragePod.EditStoragePodWizard.Rules {
   partial class RuleVirtualMachinesForm {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleVirtualMachinesForm));
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.mOKButtton = new System.Windows.Forms.Button();
         this.mButtonsPanel = new System.Windows.Forms.Panel();
         this.mVMGridViewEx = new EvteTo.CustomControls.GridViewEx.GridViewEx();
         this.mSelectedCheckBoxColumn = new EvteTo.CustomControls.GridViewEx.Columns.GridViewExCheckBoxColumn();
         this.mSelectedRadioButtonColumn = new EvteTo.CustomControls.GridViewEx.Columns.GridViewExRadioButtonColumn();
         this.mVMNameColumn = new EvteTo.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn();
         this.mFilterControl = new EvteTo.CustomControls.GridViewEx.Controls.GridViewExPropertyFilterControl();
         this.mSelectStoragePodPanel = new System.Windows.Forms.Panel();
         this.mStoragePodComboBox = new System.Windows.Forms.ComboBox();
         this.mSelectStoragePodLabel = new System.Windows.Forms.Label();
         this.mButtonsPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mVMGridViewEx)).BeginInit();
         this.mSelectStoragePodPanel.SuspendLayout();
         this.SuspendLayout();
         //
         // mCancelButton
         //
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.UseVisualStyleBackColor = true;
         //
         // mOKButtton
         //
         this.mOKButtton.DialogResult = System.Windows.Forms.DialogResult.OK;
         resources.ApplyResources(this.mOKButtton, "mOKButtton");
         this.mOKButtton.Name = "mOKButtton";
         this.mOKButtton.UseVisualStyleBackColor = true;
         //
         // mButtonsPanel
         //
         this.mButtonsPanel.Controls.Add(this.mOKButtton);
         this.mButtonsPanel.Controls.Add(this.mCancelButton);
         resources.ApplyResources(this.mButtonsPanel, "mButtonsPanel");
         this.mButtonsPanel.Name = "mButtonsPanel";
         //
         // mVMGridViewEx
         //
         this.mVMGridViewEx.AllowUserToAddRows = false;
         this.mVMGridViewEx.AllowUserToDeleteRows = false;
         this.mVMGridViewEx.AllowUserToResizeRows = false;
         this.mVMGridViewEx.BackgroundColor = System.Drawing.Color.White;
         this.mVMGridViewEx.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mVMGridViewEx.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.mVMGridViewEx.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         resources.ApplyResources(this.mVMGridViewEx, "mVMGridViewEx");
         this.mVMGridViewEx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mSelectedCheckBoxColumn,
            this.mSelectedRadioButtonColumn,
            this.mVMNameColumn});
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8F);
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
         this.mVMGridViewEx.DefaultCellStyle = dataGridViewCellStyle2;
         this.mVMGridViewEx.Name = "mVMGridViewEx";
         this.mVMGridViewEx.RowBackgroundColorActive = System.Drawing.SystemColors.Window;
         this.mVMGridViewEx.RowBackgroundColorDisabled = System.Drawing.SystemColors.Control;
         this.mVMGridViewEx.RowBackgroundColorInactive = System.Drawing.SystemColors.Window;
         this.mVMGridViewEx.RowHeadersVisible = false;
         this.mVMGridViewEx.RowSelectedBorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
         this.mVMGridViewEx.RowSelectedBorderColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(134)))), ((int)(((byte)(183)))));
         this.mVMGridViewEx.RowTemplate.Height = 17;
         this.mVMGridViewEx.SelectedCellBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
         this.mVMGridViewEx.SelectedRowBackgroundColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
         this.mVMGridViewEx.SelectedRowBackgroundColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(247)))));
         this.mVMGridViewEx.SortColumnBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
         this.mVMGridViewEx.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnCellFormatting);
         //
         // mSelectedCheckBoxColumn
         //
         this.mSelectedCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
         this.mSelectedCheckBoxColumn.DataPropertyName = "Selected";
         dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle3.NullValue = false;
         this.mSelectedCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
         resources.ApplyResources(this.mSelectedCheckBoxColumn, "mSelectedCheckBoxColumn");
         this.mSelectedCheckBoxColumn.Name = "mSelectedCheckBoxColumn";
         this.mSelectedCheckBoxColumn.Sortable = false;
         //
         // mSelectedRadioButtonColumn
         //
         this.mSelectedRadioButtonColumn.DataPropertyName = "Selected";
         resources.ApplyResources(this.mSelectedRadioButtonColumn, "mSelectedRadioButtonColumn");
         this.mSelectedRadioButtonColumn.Name = "mSelectedRadioButtonColumn";
         //
         // mVMNameColumn
         //
         this.mVMNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this.mVMNameColumn.DataPropertyName = "Name";
         resources.ApplyResources(this.mVMNameColumn, "mVMNameColumn");
         this.mVMNameColumn.ImagePosition = default(EvteTo.CustomControls.GridViewEx.Painters.PaintPosition);
         this.mVMNameColumn.Name = "mVMNameColumn";
         this.mVMNameColumn.ReadOnly = true;
         this.mVMNameColumn.TextPosition = default(EvteTo.CustomControls.GridViewEx.Painters.PaintPosition);
         //
         // mFilterControl
         //
         resources.ApplyResources(this.mFilterControl, "mFilterControl");
         this.mFilterControl.GridViewEx = this.mVMGridViewEx;
         this.mFilterControl.Name = "mFilterControl";
         //
         // mSelectStoragePodPanel
         //
         this.mSelectStoragePodPanel.Controls.Add(this.mStoragePodComboBox);
         this.mSelectStoragePodPanel.Controls.Add(this.mSelectStoragePodLabel);
         resources.ApplyResources(this.mSelectStoragePodPanel, "mSelectStoragePodPanel");
         this.mSelectStoragePodPanel.Name = "mSelectStoragePodPanel";
         //
         // mStoragePodComboBox
         //
         this.mStoragePodComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mStoragePodComboBox, "mStoragePodComboBox");
         this.mStoragePodComboBox.Name = "mStoragePodComboBox";
         this.mStoragePodComboBox.SelectedIndexChanged += new System.EventHandler(this.OnStoragePodComboBoxSelectedIndexChanged);
         //
         // mSelectStoragePodLabel
         //
         resources.ApplyResources(this.mSelectStoragePodLabel, "mSelectStoragePodLabel");
         this.mSelectStoragePodLabel.Name = "mSelectStoragePodLabel";
         //
         // RuleVirtualMachinesForm
         //
         this.AcceptButton = this.mOKButtton;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelButton;
         this.Controls.Add(this.mVMGridViewEx);
         this.Controls.Add(this.mFilterControl);
         this.Controls.Add(this.mSelectStoragePodPanel);
         this.Controls.Add(this.mButtonsPanel);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "RuleVirtualMachinesForm";
         this.mButtonsPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mVMGridViewEx)).EndInit();
         this.mSelectStoragePodPanel.ResumeLayout(false);
         this.mSelectStoragePodPanel.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      System.Windows.Forms.Button mCancelButton;
      System.Windows.Forms.Button mOKButtton;
      EvteTo.CustomControls.GridViewEx.GridViewEx mVMGridViewEx;
      System.Windows.Forms.Panel mButtonsPanel;
      EvteTo.CustomControls.GridViewEx.Controls.GridViewExPropertyFilterControl mFilterControl;
      EvteTo.CustomControls.GridViewEx.Columns.GridViewExCheckBoxColumn mSelectedCheckBoxColumn;
      EvteTo.CustomControls.GridViewEx.Columns.GridViewExRadioButtonColumn mSelectedRadioButtonColumn;
      EvteTo.CustomControls.GridViewEx.Columns.GridViewExTextImageColumn mVMNameColumn;
      System.Windows.Forms.Panel mSelectStoragePodPanel;
      System.Windows.Forms.ComboBox mStoragePodComboBox;
      System.Windows.Forms.Label mSelectStoragePodLabel;
   }
}
