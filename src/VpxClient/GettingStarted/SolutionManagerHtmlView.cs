using System.ComponentModel;
using System.Windows.Forms;

using QuabeVia;

using VpxClient.Common;
using VpxClient.GettingStarted;

using VpxClientCommon;

using EvteTo.Vim.Ui.Framework;

namespace VpxClient.GettingStarted
{
   /// <summary>
   /// Help page shown as the getting started tab of the solutions manager. The page offers no
   /// commands, so nothing is disabled on it.
   /// </summary>
   public class SolutionManagerHtmlView : HtmlViewBase
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      public SolutionManagerHtmlView()
      {
         InitializeComponent();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         LoadHtml();
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_what_is_solutionmanager.html");
      }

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

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }
   }
}
