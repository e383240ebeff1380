/*
 * Read-only description of a license: keys, name, an integer Total against a fractional Used,
 * nullable RAM-per-CPU limits, cost unit, expiration, DLF version, properties and label. It also
 * links to other LicenseData through LicenseVersions and SecondarySuiteLicenses.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public interface LicenseData
   {
      string EditionKey { get; }
      string LicenseKey { get; }
      string Name { get; }
      int Total { get; }
      double Used { get; }
      int? MaxRAMperCPULimit { get; }
      int? MinRAMperCPULimit { get; }
      int? VramPerCpu { get; }
	  CostUnit CostUnit { get; }
      DateTime? ExpirationDate { get; }
	  String DlfFileVersion { get; }
      IEnumerable<LicenseData> LicenseVersions { get; }
      Vmomi.KeyAnyValueArray Properties { get; }
      string Label { get; }
      bool Nonassignable { get; }
      bool IsSuiteLicense { get; }
      bool IsPrimarySuiteLicense { get; }
      IEnumerable<LicenseData> SecondarySuiteLicenses { get; }
   }
}
