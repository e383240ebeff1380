namespace VpxClient.Ovf.OvfConsumer.vService.UI
{
   partial class VsmNotAvailable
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VsmNotAvailable));
         this.staticLinkLabel = new System.Windows.Forms.LinkLabel();
         this.SuspendLayout();
         // 
         // staticLinkLabel
         // 
         resources.ApplyResources(this.staticLinkLabel, "staticLinkLabel");
         this.staticLinkLabel.Name = "staticLinkLabel";
         this.staticLinkLabel.TabStop = true;
         this.staticLinkLabel.UseCompatibleTextRendering = true;
         this.staticLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.staticLinkLabel_LinkClicked);
         // 
         // VsmNotAvailable
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.staticLinkLabel);
         this.Name = "VsmNotAvailable";
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.LinkLabel staticLinkLabel;
   }
}
