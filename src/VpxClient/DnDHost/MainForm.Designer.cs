namespace VpxClient.DnDHost
{
   partial class MainForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The form only keeps the host's message loop running while its services are offered, so it
      /// stays out of sight.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.SuspendLayout();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "MainForm";
         this.ShowInTaskbar = false;
         this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
         this.ResumeLayout(false);
      }
   }
}
