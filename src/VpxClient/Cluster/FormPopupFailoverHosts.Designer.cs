namespace VpxClient.Cluster
{
   partial class FormPopupFailoverHosts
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupFailoverHosts));
         this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.SuspendLayout();
         // 
         // mTableLayoutPanel
         // 
         resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
         this.mTableLayoutPanel.Name = "mTableLayoutPanel";
         // 
         // FormPopupFailoverHosts
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mTableLayoutPanel);
         this.Name = "FormPopupFailoverHosts";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
   }
}
