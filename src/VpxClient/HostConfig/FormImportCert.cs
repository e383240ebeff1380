using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The import certificate dialog of the authentication services page: the path of the
   /// certificate on the host and the server (the authentication proxy) it is for.
   /// </summary>
   public class FormImportCert : FormPropertiesBase
   {
      private readonly TextBox mCertPathText = new TextBox();
      private readonly TextBox mServerText = new TextBox();

      public FormImportCert()
      {
         Text = Resource.GetString("HostConfig.FormImportCert.Title");
         mHelpID = "IDH_HOST_IMPORT_CERT";
         AddRow("HostConfig.FormImportCert.CertPath", mCertPathText, 12);
         AddRow("HostConfig.FormImportCert.Server", mServerText, 40);
      }

      public string CertPath
      {
         get { return mCertPathText.Text.Trim(); }
      }

      public string Server
      {
         get { return mServerText.Text.Trim(); }
      }

      private void AddRow(string labelId, TextBox box, int top)
      {
         Label label = new Label();
         label.Text = Resource.GetString(labelId);
         label.Location = new Point(12, top + 3);
         label.Size = new Size(120, 16);
         box.Location = new Point(136, top);
         box.Width = 240;
         Controls.Add(label);
         Controls.Add(box);
      }
   }
}
