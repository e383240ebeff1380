/*
 * Read-only dialog that shows the given OVF environment XML in an XML panel and copies the raw
 * text to the clipboard on request.
 */
using System;
using System.Windows.Forms;

namespace VpxClient.Voe
{
   public partial class ViewEnvironmentForm : Form
   {
      private string mOvfEnvironment;

      public ViewEnvironmentForm(string ovfEnvironment)
      {
         InitializeComponent();

         mOvfEnvironment = ovfEnvironment;
         mXmlPanel.SetXml(mOvfEnvironment);
      }

      private void btCopyToClipboard_Click(object sender, EventArgs e)
      {
         // Null or empty text leaves the clipboard as it was.
         if (String.IsNullOrEmpty(mOvfEnvironment))
         {
            return;
         }

         Clipboard.SetText(mOvfEnvironment, TextDataFormat.Text);
      }
   }
}
