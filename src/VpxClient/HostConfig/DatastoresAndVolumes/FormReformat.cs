using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   /// <summary>
   /// The reformat dialog of the datastore properties: it tells how a VMFS datastore is
   /// reformatted (by removing it and adding the disk again), and only closes.
   /// </summary>
   public class FormReformat : FormPropertiesBase
   {
      private readonly Label mMessage = new Label();

      public FormReformat()
      {
         FormCloseStyle = FormCloseStyles.Close;
         mHelpID = "IDH_DATASTORE_REFORMAT";
         mMessage.Location = new Point(12, 12);
         mMessage.Size = new Size(360, 80);
         Controls.Add(mMessage);
      }

      public void Init()
      {
         Text = Resource.GetString("DatastoresAndVolumes.FormReformat.Title");
         mMessage.Text = Resource.GetString("DatastoresAndVolumes.FormReformat.Message");
      }
   }
}
