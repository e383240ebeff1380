using System;
using System.Windows.Forms;

namespace VpxClient.PluginManager
{
   public partial class FormWebBrowser : Form
   {
      public Uri Url
      {
         set { mWebBrowser.Url = value; }
      }

      public FormWebBrowser()
      {
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         // Set this form as the reference for scripting.
         mWebBrowser.ObjectForScripting = this;
      }

      /// <summary>
      /// Page scripts can call this and SetTitle through window.external, since the form is the
      /// scripting object.
      /// </summary>
      public void CloseWindow()
      {
         this.Close();
      }

      /// <summary>
      /// Sets this form's title.
      /// </summary>
      public void SetTitle(string title)
      {
         Text = title;
      }
   }
}
