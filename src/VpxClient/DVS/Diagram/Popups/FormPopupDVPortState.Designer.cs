using Vmomi.Dvs;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.DVS.Diagram.Popups
{
   partial class FormPopupDVPortState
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupDVPortState));
         this.SuspendLayout();
         // 
         // mFormPopupDVPortState
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "FormPopupDVPortState";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
   }
}
