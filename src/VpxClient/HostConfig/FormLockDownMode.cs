using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The lockdown mode dialog of the security profile page: whether the host's administrator
   /// access is disabled. The page reads the choice after OK and calls the host.
   /// </summary>
   public class FormLockDownMode : FormPropertiesBase
   {
      private readonly CheckBox mEnableCheckBox = new CheckBox();

      public FormLockDownMode()
      {
         Text = Resource.GetString("HostConfig.FormLockDownMode.Title");
         mHelpID = "IDH_HOST_LOCKDOWN";
         mEnableCheckBox.Text = Resource.GetString("HostConfig.FormLockDownMode.EnableLockDownMode");
         mEnableCheckBox.Location = new Point(12, 12);
         mEnableCheckBox.AutoSize = true;
         Controls.Add(mEnableCheckBox);
      }

      public bool EnableLockDownMode
      {
         get { return mEnableCheckBox.Checked; }
         set { mEnableCheckBox.Checked = value; }
      }
   }
}
