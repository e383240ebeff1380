namespace VpxClient.Ovf.OvfConsumer.vService.Ui
{
   partial class vServiceDependencyList
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #region Component Designer generated code

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vServiceDependencyList));
         this.mPanel = new System.Windows.Forms.Panel();
         this.SuspendLayout();
         // 
         // mPanel
         // 
         resources.ApplyResources(this.mPanel, "mPanel");
         this.mPanel.Name = "mPanel";
         this.mPanel.SizeChanged += new System.EventHandler(this.mPanel_SizeChanged);
         // 
         // vServiceDependencyList
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPanel);
         this.Name = "vServiceDependencyList";
         this.SizeChanged += new System.EventHandler(this.vServiceDependencyList_SizeChanged);
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Panel mPanel;
   }
}
