using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The restart warning icon that RebootWarning shows beside its label: a picture of the
   /// restart warning image, sized to it.
   /// </summary>
   public class RestartWarningIcon : PictureBox
   {
      public RestartWarningIcon()
      {
         Image = Resource.GetImage("icons/restartWarning");
         SizeMode = PictureBoxSizeMode.AutoSize;
         TabStop = false;
      }
   }
}
