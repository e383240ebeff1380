/*
 * Builds a warning row: InitializeComponent creates the picture box and label and applies their
 * resource settings, then the constructor loads the warning image into the picture box by name.
 */
using Vim = Vmomi;
using VmomiSupport;
using Vmomi;  

using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VpxClient.HostConfig.iSCSIInitiators;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   /// <summary>
   /// Shows a warning icon beside a label; the label text and the layout both come from the
   /// resource file.
   /// </summary>
   public class PortBindWarning : UserControl
   {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.PictureBox mIcnWarning;
      private System.Windows.Forms.Label staticWarning;

      public PortBindWarning()
      {
         InitializeComponent();
         // Must run after InitializeComponent, because the picture box does not exist before it.
         LoadIcon();
      }

      /// <summary>
      /// The image is looked up by its resource path each time a control is constructed.
      /// </summary>
      private void LoadIcon()
      {
         // Load image
         mIcnWarning.Image = VpxClient.Common.Localization.Resource.GetImage("icons/dialogBulletWarning");
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Layout stays suspended, and the picture box stays between BeginInit and EndInit, until
      /// both controls are added, so the resource positions are applied in one pass.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortBindWarning));
         this.mIcnWarning = new System.Windows.Forms.PictureBox();
         this.staticWarning = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(this.mIcnWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // mIcnWarning
         // 
         resources.ApplyResources(this.mIcnWarning, "mIcnWarning");
         this.mIcnWarning.Name = "mIcnWarning";
         this.mIcnWarning.TabStop = false;
         // 
         // staticWarning
         // 
         resources.ApplyResources(this.staticWarning, "staticWarning");
         this.staticWarning.Name = "staticWarning";
         // 
         // PortBindWarning
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.staticWarning);
         this.Controls.Add(this.mIcnWarning);
         this.Name = "PortBindWarning";
         ((System.ComponentModel.ISupportInitialize)(this.mIcnWarning)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
