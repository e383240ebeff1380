namespace VpxClient.Voe.NewVApp
{
   partial class ResourceAllocationPg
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceAllocationPg));
         this.mResourceControl = new ResourceControl();
         this.SuspendLayout();
         // 
         // mResourceControl
         // 
         resources.ApplyResources(this.mResourceControl, "mResourceControl");
         this.mResourceControl.Name = "mResourceControl";
         this.Controls.Add(this.mResourceControl);
         // 
         // ResourceAllocationPg
         // 
         this.Name = "ResourceAllocationPg";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);

      }
      #endregion

      private ResourceControl mResourceControl;
   }
}
