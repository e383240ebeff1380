/*
 * Lets the user pick an XML file. The file's text becomes a Vmomi.Extension through the connected
 * service's type converter, and that object is registered with the service's extension manager.
 * Browse only fills the path box and OK does all the work. Cancel closes the form through its
 * CancelButton with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

namespace VpxClient.PluginManager
{
   /// <summary>
   /// Registers an extension with the server from an XML file that describes it (as the server
   /// gives an extension): the file is read as the API's extension type and handed to the
   /// server's extension manager. The dialog closes with OK once the server has taken it.
   /// </summary>
   public class FormRegisterExtensionFromXml : Form
   {
      private Label mLabelFile;
      private TextBox mTextFile;
      private Button mButtonBrowse;
      private Button mButtonOk;
      private Button mButtonCancel;

      public FormRegisterExtensionFromXml()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         Text = Resource.GetString("PluginManager.FormRegisterExtensionFromXml.Title");
         mLabelFile.Text = Resource.GetString("PluginManager.FormRegisterExtensionFromXml.File");
         mButtonBrowse.Text = Resource.GetString("PluginManager.FormRegisterExtensionFromXml.Browse");
         mButtonOk.Text = Resource.GetString("Common.OK");
         mButtonCancel.Text = Resource.GetString("Common.Cancel");
      }

      private void OnBrowseClick(object sender, EventArgs e)
      {
         using (OpenFileDialog dialog = new OpenFileDialog())
         {
            // The second filter entry lets the user pick files with any extension as well.
            dialog.Filter = "XML (*.xml)|*.xml|* (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
               mTextFile.Text = dialog.FileName;
            }
         }
      }

      /// <summary>
      /// Reads the file as an extension and registers it; on any failure the user is told why
      /// and the dialog stays open.
      /// </summary>
      private void OnOkClick(object sender, EventArgs e)
      {
         try
         {
            VmomiSupport.VcService service = Globals.Vmomi.Service;
            // An empty or missing path throws here, and the catch below reports it while the
            // dialog stays open.
            string xml = File.ReadAllText(mTextFile.Text);
            bool converted;
            Vmomi.Extension extension =
               service.TypeDomainConverter.FromXmlToObject(xml, typeof(Vmomi.Extension), out converted) as Vmomi.Extension;
            // Both checks are needed. The converter can report failure through converted, and the
            // as-cast gives null when the XML holds some other type.
            if (!converted || extension == null)
            {
               Dialogs.ShowError(string.Format(
                  Resource.GetString("PluginManager.FormRegisterExtensionFromXml.NotAnExtension"), mTextFile.Text));
               return;
            }
            service.ServiceInstanceContent.ExtensionManager.RegisterExtension(extension);
            // Setting DialogResult before Close means a caller that used ShowDialog sees OK only
            // after registration has succeeded.
            DialogResult = DialogResult.OK;
            Close();
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      private void InitializeComponent()
      {
         mLabelFile = new Label();
         mTextFile = new TextBox();
         mButtonBrowse = new Button();
         mButtonOk = new Button();
         mButtonCancel = new Button();
         SuspendLayout();

         mLabelFile.AutoSize = true;
         mLabelFile.Location = new Point(12, 15);
         mLabelFile.Name = "mLabelFile";

         mTextFile.Location = new Point(12, 35);
         mTextFile.Size = new Size(330, 20);
         mTextFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         mTextFile.Name = "mTextFile";

         mButtonBrowse.Location = new Point(350, 33);
         mButtonBrowse.Size = new Size(75, 23);
         mButtonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         mButtonBrowse.Name = "mButtonBrowse";
         mButtonBrowse.Click += new EventHandler(OnBrowseClick);

         mButtonOk.Location = new Point(269, 75);
         mButtonOk.Size = new Size(75, 23);
         mButtonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         mButtonOk.Name = "mButtonOk";
         mButtonOk.Click += new EventHandler(OnOkClick);

         mButtonCancel.DialogResult = DialogResult.Cancel;
         mButtonCancel.Location = new Point(350, 75);
         mButtonCancel.Size = new Size(75, 23);
         mButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         mButtonCancel.Name = "mButtonCancel";

         AcceptButton = mButtonOk;
         CancelButton = mButtonCancel;
         ClientSize = new Size(437, 110);
         Controls.Add(mLabelFile);
         Controls.Add(mTextFile);
         Controls.Add(mButtonBrowse);
         Controls.Add(mButtonOk);
         Controls.Add(mButtonCancel);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "FormRegisterExtensionFromXml";
         ShowInTaskbar = false;
         ResumeLayout(false);
         PerformLayout();
      }
   }
}
