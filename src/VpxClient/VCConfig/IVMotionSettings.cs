/*
 * vMotion encryption options as one single-selection field.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface IVMotionSettings
   {
      ISingleSelection EncryptionOptions { get; }
   }
}
