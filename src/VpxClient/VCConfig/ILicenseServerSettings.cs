/*
 * License server settings: remote host text, override toggle, permission and change flags, a
 * settable VC license state and LicenseEditor, the VC license entity, and a LicenseSettingsLoaded
 * event.
 */
#region Using Directives

using System;
using VpxClient.Licensing.InMemoryModel;
using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface ILicenseServerSettings
   {
      ITextField RemoteHostString { get; }
      IBoolean OverrideHostBoolSwitch { get; }
      bool NoPermission { get; }
      IEnum VCLicenseState { get; set; }
      bool LicenseSettingsChanged { get; }
      LicenseEditor LicenseEditor { get; set; }
      VcLicenseEntity VCLicenseEntity { get; }
      event EventHandler<EventArgs> LicenseSettingsLoaded;
   }
}
