using System;
using System.Collections.Generic;
using VpxClient.Licensing;
using System.Collections;


namespace VpxClient.Licensing.InMemoryModel
{
    /// <param name="faultList">Field with error encountered while adding licenses.</param>
    public delegate void AddLicensesReturnHandler(LicenseData[] licenses
      , LicenseData[] existingKeys
      , LicenseData[] expiredKeys
      , LicenseData[] invalidKeys
      , IList<LicenseEditorFault> faultList);

   /// <summary>
   /// Tells related to the license editor if new licenses need to be committed or/and old licenses need to be
   /// updated.
   /// </summary>
   [Flags]
   public enum CommitOptions
   {
      /// <summary>
      /// Values are bit flags that can be combined with OR.
      /// </summary>
      CommitAssignments = 0x1,
      CommitNewLicenses = 0x2,
      CommitLicenseLabelUpdates = 0x4,
      CommitRemovedLicenses = 0x8,
      /// <summary>
      /// Equals the OR of the four flags: 0x1|0x2|0x4|0x8 = 0xF.
      /// </summary>
      CommitAll = 0xF
   }
}
