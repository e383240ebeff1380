using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The IPMI/iLO settings dialog of the IPMI page: the BMC's user name, password, IP and MAC
   /// addresses in an IPMISettingsControl. Blank fields reset the settings; otherwise they are
   /// checked, and OK sends them to the host when they differ from the host's.
   /// </summary>
   public class FormIPMISettings : FormPropertiesBase
   {
      private readonly IPMISettingsControl mSettings = new IPMISettingsControl();
      private Vmomi.HostSystem mHost;
      private Vmomi.Host.IpmiInfo mIpmiInfo;

      public FormIPMISettings()
      {
         Text = Resource.GetString("HostConfig.FormIPMISettings.Title");
         mHelpID = "IDH_HOST_IPMI";
         mSettings.Dock = DockStyle.Top;
         Controls.Add(mSettings);
      }

      /// <summary>
      /// ipmiInfo is the host's current settings, null when none are known.
      /// </summary>
      public void Init(Vmomi.HostSystem host, Vmomi.Host.IpmiInfo ipmiInfo)
      {
         mHost = host;
         mIpmiInfo = ipmiInfo;
         if (ipmiInfo != null)
         {
            mSettings.Username = ipmiInfo.Login;
            mSettings.Password = ipmiInfo.Password;
            mSettings.IPAddress = ipmiInfo.BmcIpAddress;
            mSettings.MACAddress = ipmiInfo.BmcMacAddress;
         }
      }

      protected override bool ValidateForm()
      {
         return mSettings.CheckForIPMISettingsReset() || mSettings.ValidateControls();
      }

      protected override void ApplyChanges()
      {
         if (!mSettings.Dirty(mIpmiInfo))
         {
            return;
         }
         Vmomi.Host.IpmiInfo info = Vmomi.Host.IpmiInfo.NewInstance();
         if (!mSettings.CheckForIPMISettingsReset())
         {
            info.Login = mSettings.Username;
            info.Password = mSettings.Password;
            info.BmcIpAddress = mSettings.IPAddress;
            info.BmcMacAddress = mSettings.MACAddress;
         }
         mHost.UpdateIpmi(info);
      }
   }
}
