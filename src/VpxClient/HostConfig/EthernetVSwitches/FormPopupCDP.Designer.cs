namespace VpxClient.HostConfig.EthernetVSwitches
{
   partial class FormPopupCDP
   {
      #region member vars

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #endregion

      #region Dispose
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
      #endregion

      #region Windows Form Designer generated code
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupCDP));
         this.SuspendLayout();
         // 
         // FormPopupCDP
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "FormPopupCDP";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
