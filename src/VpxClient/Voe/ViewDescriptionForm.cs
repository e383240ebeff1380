using System;
using System.Windows.Forms;

namespace VpxClient.Voe
{
   public partial class ViewDescriptionForm : Form
   {
      public ViewDescriptionForm(string description)
      {
         InitializeComponent();
         // Set after InitializeComponent so the designer resources do not overwrite it.
         mDescription.Text = description;
      }

      private void ViewDescriptionForm_Load(object sender, EventArgs e)
      {
         // Clear the text selection and move the focus to the Close button
         mDescription.Select(0, 0);
         mCloseButton.Focus();
      }
   }
}
