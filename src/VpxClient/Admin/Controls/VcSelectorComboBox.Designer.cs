namespace VpxClient.Admin.Controls {
   partial class VcSelectorComboBox {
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

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VcSelectorComboBox));
         this.SuspendLayout();
         // 
         // $this
         // 
         this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
         this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this, "$this");
         this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.VcSelectorComboBox_DrawItem);
         this.SelectedIndexChanged += new System.EventHandler(this.VcSelectorComboBox_SelectedIndexChanged);
         this.ResumeLayout(false);
      }

      #endregion
   }
}
