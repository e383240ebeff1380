using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using System.Resources;
using EvteTo.CustomControls;

namespace VpxClient.Home
{
   /// <summary>
   /// Summary description for SampleHomeViewForm.
   /// </summary>
   public class SampleHomeViewForm : System.Windows.Forms.Form
   {
      ChromeView mChromeView;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Parameterless constructor for designer support. It hosts no view.
      /// </summary>
      public SampleHomeViewForm()
      {
         //
         // Required for Windows Form Designer support
         //
         this.InitializeComponent();
      }

      /// <summary>
      /// Hosts a ChromeView bound to the given context.
      /// </summary>
      public SampleHomeViewForm(VimContext vctx)
      {
         this.InitializeComponent();

         this.mChromeView = new ChromeView();
         this.mChromeView.VimContext = vctx;
         this.mChromeView.Dock = DockStyle.Fill;
         // Docked to fill the form. As a child control, it is disposed together with the form.
         this.Controls.Add(this.mChromeView);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Components is never created by the designer code, so the null check is the normal path.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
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
         this.SuspendLayout();
         // 
         // SampleHomeViewForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(607, 340);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Name = "SampleHomeViewForm";
         this.Text = "Home View Sample Form";
         this.ResumeLayout(false);

      }
      #endregion
   }
}
