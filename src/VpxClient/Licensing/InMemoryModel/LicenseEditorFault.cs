/*
 * Fault record pairing an Exception with a LicenseFaultType, plus the license, entity and label
 * involved.
 */
#region Using Directives

using System;

#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   /// <summary>
   /// GeneralFault is first, so a default LicenseFaultType is GeneralFault.
   /// </summary>
   public enum LicenseFaultType
   {
      GeneralFault,
      DecodeLicense,
      AddLicense,
      RemoveLicense,
      UpdateLabel,
      RemoveLabel,
      UpdateLicenseAssignment,
      RemoveLicenseAssignment,
      VcConnectionFailure
   }

   public interface LicenseEditorFault
   {
      Exception Fault { get; }
      LicenseFaultType Type { get; }
      LicenseData License { get; }
      LicenseEntity LicenseEntity { get; }
      string Label { get; }
   }
}
