/*
 * Unique id, managed IP and name as bindable fields, plus a flag telling whether the name was
 * modified.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface IRuntimeSettings
   {
      INumericalField VirtualCenterUniqueID { get; }
      ITextField VirtualCenterManagedIp { get; }
      ITextField VirtualCenterName { get; }
      bool VirtualCenterNameModified { get; }
   }
}
