using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi.Host;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;

namespace VpxClient.DVS.ResourceManagement
{
   public class FormPopupPnicResAllocDisallowReasons : FormPopupProperties
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>Constructor to cater to visual studio. Not to be used by the code</summary>
      public FormPopupPnicResAllocDisallowReasons()
      {
         InitializeComponent();
      }


      /// <summary>
      /// Constructs the popup window with the right formatting for the passed in parameters
      /// </summary>
      /// <param name="invokedFromConrol">Control from which this popup was invoked.
      /// actually we need this to have the right positing of the popup to be shown.</param>
      /// <param name="disallowReasons">A string array where each string maps to a known or unknown disallow reason. This function actually massages some of the strings and shows the corresponding message in the popup.</param>
      public FormPopupPnicResAllocDisallowReasons(Control invokedFromConrol, StringArray disallowReasons) : base(invokedFromConrol)
      {
         InitializeComponent();
         HeaderText = Resource.
            GetString("DVS.ResourceManagement.FormPopupPnicResAllocDisallowReasons.Title");

         VpxDebug.Assert(disallowReasons != null && disallowReasons.Count > 0, "The popup shouldn't be available if no disallow reasons are provided");
         if (disallowReasons != null)
         {
            foreach (string curDisallowReason in disallowReasons)
            {
               if (TypeOps.ServerGivenEnumName(PhysicalNic.ResourcePoolSchedulerDisallowedReason.userOptOut) == curDisallowReason)
                  AddMessage(Resource.
                  GetString("DVS.ResourceManagement.FormPopupPnicResAllocDisallowReasons.UsrOptOut"));
               else if (TypeOps.ServerGivenEnumName(PhysicalNic.ResourcePoolSchedulerDisallowedReason.hardwareUnsupported) == curDisallowReason)
                  AddMessage(Resource.
                     GetString("DVS.ResourceManagement.FormPopupPnicResAllocDisallowReasons.HardwareUnsupported"));
               else
                  AddMessage(curDisallowReason);
            }
         }
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if(disposing && (components != null))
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
         System.ComponentModel.ComponentResourceManager resources
            = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.DVS.
               ResourceManagement.FormPopupPnicResAllocDisallowReasons));
         this.SuspendLayout();
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "FormPopupPnicResAllocDisallowReasons";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
