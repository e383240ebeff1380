#pragma warning disable 436
namespace VpxClient.Voe {
   partial class PropertyConfigurationForm {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing ) {
         if ( disposing && ( components != null ) ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyConfigurationForm));
         this.mOkButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.mTitleLabel = new System.Windows.Forms.Label();
         this.mPropertiesGroupBox = new System.Windows.Forms.GroupBox();
         this.btDelete = new System.Windows.Forms.Button();
         this.btEdit = new System.Windows.Forms.Button();
         this.btNew = new System.Windows.Forms.Button();
         this.mProperties = new System.Windows.Forms.ListView();
         this.chName = new System.Windows.Forms.ColumnHeader();
         this.chLabel = new System.Windows.Forms.ColumnHeader();
         this.chCategory = new System.Windows.Forms.ColumnHeader();
         this.chType = new System.Windows.Forms.ColumnHeader();
         this.chValue = new System.Windows.Forms.ColumnHeader();
         this.staticWarningLabel = new System.Windows.Forms.Label();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.mPropertiesGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mOkButton
         // 
         resources.ApplyResources(this.mOkButton, "mOkButton");
         this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.UseVisualStyleBackColor = true;
         this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
         // 
         // mCancelButton
         // 
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.UseVisualStyleBackColor = true;
         // 
         // mTitleLabel
         // 
         resources.ApplyResources(this.mTitleLabel, "mTitleLabel");
         this.mTitleLabel.Name = "mTitleLabel";
         // 
         // mPropertiesGroupBox
         // 
         resources.ApplyResources(this.mPropertiesGroupBox, "mPropertiesGroupBox");
         this.mPropertiesGroupBox.Controls.Add(this.btDelete);
         this.mPropertiesGroupBox.Controls.Add(this.btEdit);
         this.mPropertiesGroupBox.Controls.Add(this.btNew);
         this.mPropertiesGroupBox.Controls.Add(this.mProperties);
         this.mPropertiesGroupBox.Controls.Add(this.staticWarningLabel);
         this.mPropertiesGroupBox.Name = "mPropertiesGroupBox";
         this.mPropertiesGroupBox.TabStop = false;
         // 
         // btDelete
         // 
         resources.ApplyResources(this.btDelete, "btDelete");
         this.btDelete.Name = "btDelete";
         this.btDelete.UseVisualStyleBackColor = true;
         this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
         // 
         // btEdit
         // 
         resources.ApplyResources(this.btEdit, "btEdit");
         this.btEdit.Name = "btEdit";
         this.btEdit.UseVisualStyleBackColor = true;
         this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
         // 
         // btNew
         // 
         resources.ApplyResources(this.btNew, "btNew");
         this.btNew.Name = "btNew";
         this.btNew.UseVisualStyleBackColor = true;
         this.btNew.Click += new System.EventHandler(this.btNew_Click);
         // 
         // mProperties
         // 
         resources.ApplyResources(this.mProperties, "mProperties");
         this.mProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chLabel,
            this.chCategory,
            this.chType,
            this.chValue});
         this.mProperties.FullRowSelect = true;
         this.mProperties.HideSelection = false;
         this.mProperties.Name = "mProperties";
         this.mProperties.UseCompatibleStateImageBehavior = false;
         this.mProperties.View = System.Windows.Forms.View.Details;
         this.mProperties.SelectedIndexChanged += new System.EventHandler(this.mProperties_SelectedIndexChanged);
         this.mProperties.DoubleClick += new System.EventHandler(this.mProperties_DoubleClick);
         this.mProperties.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.mProperties_ColumnClick);
         // 
         // chName
         // 
         resources.ApplyResources(this.chName, "chName");
         // 
         // chLabel
         // 
         resources.ApplyResources(this.chLabel, "chLabel");
         // 
         // chCategory
         // 
         resources.ApplyResources(this.chCategory, "chCategory");
         // 
         // chType
         // 
         resources.ApplyResources(this.chType, "chType");
         // 
         // chValue
         // 
         resources.ApplyResources(this.chValue, "chValue");
         // 
         // staticWarningLabel
         // 
         resources.ApplyResources(this.staticWarningLabel, "staticWarningLabel");
         this.staticWarningLabel.AutoEllipsis = true;
         this.staticWarningLabel.ForeColor = System.Drawing.Color.Black;
         this.staticWarningLabel.Name = "staticWarningLabel";
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.UseVisualStyleBackColor = true;
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // PropertyConfigurationForm
         // 
         this.AcceptButton = this.mOkButton;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelButton;
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.mPropertiesGroupBox);
         this.Controls.Add(this.mTitleLabel);
         this.Controls.Add(this.mCancelButton);
         this.Controls.Add(this.mOkButton);
         this.Name = "PropertyConfigurationForm";
         this.Load += new System.EventHandler(this.PropertyConfigurationForm_Load);
         this.mPropertiesGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mCancelButton;
      private System.Windows.Forms.Label mTitleLabel;
      private System.Windows.Forms.GroupBox mPropertiesGroupBox;
      private System.Windows.Forms.ListView mProperties;
      private System.Windows.Forms.ColumnHeader chName;
      private System.Windows.Forms.Button mHelpButton;
      private System.Windows.Forms.Button btDelete;
      private System.Windows.Forms.Button btEdit;
      private System.Windows.Forms.Button btNew;
      private System.Windows.Forms.ColumnHeader chLabel;
      private System.Windows.Forms.ColumnHeader chCategory;
      private System.Windows.Forms.ColumnHeader chType;
      private System.Windows.Forms.ColumnHeader chValue;
      private System.Windows.Forms.Label staticWarningLabel;

      #region Member variables
      private global::Vmomi.VApp.PropertyInfoArray mPropertyArray;
      private global::Vmomi.NetworkArray mNetworks;
      private global::System.Collections.Generic.List<string> mNetworkNames;
      private global::System.Collections.Generic.List<string> mParentPropertyNames;
      private int mMaxPropertyKey;
      private bool mIsRunning;
      #endregion
   } // PropertyConfigurationForm class
} // VpxClient.Voe namespace
#pragma warning restore 436
