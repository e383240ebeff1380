namespace VpxClient.Voe
{
   partial class PropertyTypeForm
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

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyTypeForm));
         this.btOk = new System.Windows.Forms.Button();
         this.btCancel = new System.Windows.Forms.Button();
         this.rbStatic = new System.Windows.Forms.RadioButton();
         this.rbDynamic = new System.Windows.Forms.RadioButton();
         this.lbStaticDescription = new System.Windows.Forms.Label();
         this.lbDynamicDescription = new System.Windows.Forms.Label();
         this.cbStaticType = new System.Windows.Forms.ComboBox();
         this.lbType = new System.Windows.Forms.Label();
         this.cbDynamicMacro = new System.Windows.Forms.ComboBox();
         this.lbDynamicMacro = new System.Windows.Forms.Label();
         this.lbDynamicArgument = new System.Windows.Forms.Label();
         this.cbDynamicArgument = new System.Windows.Forms.ComboBox();
         this.lbStaticArgument = new System.Windows.Forms.Label();
         this.cbStaticArgument = new System.Windows.Forms.ComboBox();
         this.tbStaticArgument = new System.Windows.Forms.TextBox();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.lbDelimiter = new System.Windows.Forms.Label();
         this.tbMin = new System.Windows.Forms.TextBox();
         this.tbMax = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // btOk
         // 
         resources.ApplyResources(this.btOk, "btOk");
         this.btOk.Name = "btOk";
         this.btOk.UseVisualStyleBackColor = true;
         this.btOk.Click += new System.EventHandler(this.btOk_Click);
         // 
         // btCancel
         // 
         resources.ApplyResources(this.btCancel, "btCancel");
         this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btCancel.Name = "btCancel";
         this.btCancel.UseVisualStyleBackColor = true;
         // 
         // rbStatic
         // 
         resources.ApplyResources(this.rbStatic, "rbStatic");
         this.rbStatic.Name = "rbStatic";
         this.rbStatic.TabStop = true;
         this.rbStatic.UseVisualStyleBackColor = true;
         this.rbStatic.CheckedChanged += new System.EventHandler(this.rbStaticDynamic_CheckedChanged);
         // 
         // rbDynamic
         // 
         resources.ApplyResources(this.rbDynamic, "rbDynamic");
         this.rbDynamic.Name = "rbDynamic";
         this.rbDynamic.TabStop = true;
         this.rbDynamic.UseVisualStyleBackColor = true;
         this.rbDynamic.CheckedChanged += new System.EventHandler(this.rbStaticDynamic_CheckedChanged);
         // 
         // lbStaticDescription
         // 
         resources.ApplyResources(this.lbStaticDescription, "lbStaticDescription");
         this.lbStaticDescription.Name = "lbStaticDescription";
         // 
         // lbDynamicDescription
         // 
         resources.ApplyResources(this.lbDynamicDescription, "lbDynamicDescription");
         this.lbDynamicDescription.Name = "lbDynamicDescription";
         // 
         // cbStaticType
         // 
         resources.ApplyResources(this.cbStaticType, "cbStaticType");
         this.cbStaticType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbStaticType.FormattingEnabled = true;
         this.cbStaticType.Name = "cbStaticType";
         this.cbStaticType.SelectedIndexChanged += new System.EventHandler(this.cbStaticType_SelectedIndexChanged);
         // 
         // lbType
         // 
         resources.ApplyResources(this.lbType, "lbType");
         this.lbType.Name = "lbType";
         // 
         // cbDynamicMacro
         // 
         resources.ApplyResources(this.cbDynamicMacro, "cbDynamicMacro");
         this.cbDynamicMacro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbDynamicMacro.FormattingEnabled = true;
         this.cbDynamicMacro.Name = "cbDynamicMacro";
         this.cbDynamicMacro.SelectedIndexChanged += new System.EventHandler(this.cbDynamicMacro_SelectedIndexChanged);
         // 
         // lbDynamicMacro
         // 
         resources.ApplyResources(this.lbDynamicMacro, "lbDynamicMacro");
         this.lbDynamicMacro.Name = "lbDynamicMacro";
         // 
         // lbDynamicArgument
         // 
         resources.ApplyResources(this.lbDynamicArgument, "lbDynamicArgument");
         this.lbDynamicArgument.Name = "lbDynamicArgument";
         // 
         // cbDynamicArgument
         // 
         resources.ApplyResources(this.cbDynamicArgument, "cbDynamicArgument");
         this.cbDynamicArgument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbDynamicArgument.FormattingEnabled = true;
         this.cbDynamicArgument.Name = "cbDynamicArgument";
         // 
         // lbStaticArgument
         // 
         resources.ApplyResources(this.lbStaticArgument, "lbStaticArgument");
         this.lbStaticArgument.Name = "lbStaticArgument";
         // 
         // cbStaticArgument
         // 
         resources.ApplyResources(this.cbStaticArgument, "cbStaticArgument");
         this.cbStaticArgument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbStaticArgument.FormattingEnabled = true;
         this.cbStaticArgument.Name = "cbStaticArgument";
         // 
         // tbStaticArgument
         // 
         resources.ApplyResources(this.tbStaticArgument, "tbStaticArgument");
         this.tbStaticArgument.Name = "tbStaticArgument";
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.UseVisualStyleBackColor = true;
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // lbDelimiter
         // 
         resources.ApplyResources(this.lbDelimiter, "lbDelimiter");
         this.lbDelimiter.Name = "lbDelimiter";
         // 
         // tbMin
         // 
         resources.ApplyResources(this.tbMin, "tbMin");
         this.tbMin.Name = "tbMin";
         // 
         // tbMax
         // 
         resources.ApplyResources(this.tbMax, "tbMax");
         this.tbMax.Name = "tbMax";
         // 
         // PropertyTypeForm
         // 
         this.AcceptButton = this.btOk;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btCancel;
         this.Controls.Add(this.tbMax);
         this.Controls.Add(this.tbMin);
         this.Controls.Add(this.lbDelimiter);
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.cbStaticArgument);
         this.Controls.Add(this.tbStaticArgument);
         this.Controls.Add(this.lbStaticArgument);
         this.Controls.Add(this.lbDynamicArgument);
         this.Controls.Add(this.cbDynamicArgument);
         this.Controls.Add(this.lbDynamicMacro);
         this.Controls.Add(this.cbDynamicMacro);
         this.Controls.Add(this.lbType);
         this.Controls.Add(this.cbStaticType);
         this.Controls.Add(this.lbDynamicDescription);
         this.Controls.Add(this.lbStaticDescription);
         this.Controls.Add(this.rbDynamic);
         this.Controls.Add(this.rbStatic);
         this.Controls.Add(this.btCancel);
         this.Controls.Add(this.btOk);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "PropertyTypeForm";
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.Load += new System.EventHandler(this.EditPropertyType_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.Windows.Forms.Button btOk;
      private System.Windows.Forms.Button btCancel;
      private System.Windows.Forms.RadioButton rbStatic;
      private System.Windows.Forms.RadioButton rbDynamic;
      private System.Windows.Forms.Label lbStaticDescription;
      private System.Windows.Forms.Label lbDynamicDescription;
      private System.Windows.Forms.ComboBox cbStaticType;
      private System.Windows.Forms.Label lbType;
      private System.Windows.Forms.ComboBox cbDynamicMacro;
      private System.Windows.Forms.Label lbDynamicMacro;
      private System.Windows.Forms.Label lbDynamicArgument;
      private System.Windows.Forms.ComboBox cbDynamicArgument;
      private System.Windows.Forms.Label lbStaticArgument;
      private System.Windows.Forms.ComboBox cbStaticArgument;
      private System.Windows.Forms.TextBox tbStaticArgument;
      private System.Windows.Forms.Button mHelpButton;
      private System.Windows.Forms.Label lbDelimiter;
      private System.Windows.Forms.TextBox tbMin;
      private System.Windows.Forms.TextBox tbMax;
   }
}
