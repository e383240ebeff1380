using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Vmomi;

using VpxClient.Common.Localization;

using QuabeVia.Utils;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
   /// <summary>
   /// Implementation of the LicenseData interface.
   /// </summary>
   internal class LicenseDataImpl : LicenseData
   {
      #region Static Runtime Information

      private const string EVAL_EDITION_KEY = "eval";
      private const string CPU_PACKAGE_CORE_PREFIX = "cpuPackage:";
      private const string CPU_PACKAGE_CORE_SUFFIX = "core";
      private const string CPU_PACKAGE_UNLIMITED_CORE = "cpuPackage";
      private const string CPU_CORE = "cpuCore";
      private const string CPU_LOGIC = "cpuLogic";
      private const string VM = "vm";
      private const string HOST = "host";
      private const string SERVER = "server";
      private const string VRAM = "vram";
      private const char GB_SUFFIX = 'g';
      private const char TB_SUFFIX = 't';
      private const int GB_IN_TB = 1024;
      private const int NONASSIGNABLE = 1;
      
      #endregion

      #region Fields

      private readonly CostUnit mCostUnit;
      private readonly string mName;
      private readonly string mEditionKey;
      private double mUsed;
      private readonly int mTotal;
      
      private string mLicenseKey;
      private readonly Vmomi.KeyAnyValueArray mProperties;

      private string mLabel;
      private DateTime? mExpirationDate;
      List<LicenseData> mLicenseVersions;
      List<LicenseData> mSecondarySuiteLicenses;

      #endregion

      #region Instance Fundamentals

      /// <summary>
      /// Preferred constructor that constructs a LicenseData object that represents the EVALUATION license.
      /// </summary>
      /// <returns>EVALUATION license.</returns>
      public static LicenseDataImpl NewEvaluation()
      {
         // The evaluation license has no properties, so it has no expiry date and Unknown cost
         // unit.
         return new LicenseDataImpl();
      }

      /// <summary>
      /// Creates a LicenseData object that represents the EVALUATION license.
      /// </summary>
      private LicenseDataImpl()
      {
         mName = Resource.GetString("Licensing.EvaluationMode");
         mEditionKey = EVAL_EDITION_KEY;
         // The key is stored without upper-casing, unlike keys passed to the other constructors.
         mLicenseKey = Util.EVALUATION_LICENSE;
         mUsed = 0;
         mTotal = 0;
         mLabel = string.Empty;
         mCostUnit = CostUnit.Unknown;
         mExpirationDate = null;
         mProperties = new KeyAnyValueArray();
         mLicenseVersions = new List<LicenseData>();
      }

      /// <summary>
      /// Creates a LicenseData object from given license key.
      /// </summary>
      /// <param name="licenseKey"></param>
      public LicenseDataImpl(string licenseKey)
      {
         mName = string.Empty;
         mEditionKey = string.Empty;
         // Keys are upper-cased so that equality and dictionary lookups ignore case.
         mLicenseKey = licenseKey != null ? licenseKey.ToUpper() : null;
         mUsed = 0;
         mTotal = 0;
         mLabel = string.Empty;
         mCostUnit = CostUnit.Unknown;
         mExpirationDate = null;
         mProperties = new KeyAnyValueArray();
         // This path does not create mSecondarySuiteLicenses, so SecondarySuiteLicenses returns
         // null for it.
         mLicenseVersions = new List<LicenseData>();
      }

      /// <summary>
      /// Creates a LicenseDataImpl object by wrapping a VMOMI LicenseInfo object.
      /// </summary>
      /// <param name="licenseInfo">VMOMI LicenseInfo object</param>
      public LicenseDataImpl(LicenseManager.LicenseInfo licenseInfo)
      {
         mLicenseKey = licenseInfo.LicenseKey.ToUpper();
         // For an evaluation key, the server's name is replaced by the localized evaluation label,
         // and the cost unit is forced to Unknown.
         mName = Util.IsEvaluationLicenseKey(mLicenseKey) ? Resource.GetString("Licensing.EvaluationMode") : licenseInfo.Name;
         mEditionKey = licenseInfo.EditionKey;
         mCostUnit = Util.IsEvaluationLicenseKey(mLicenseKey) ? CostUnit.Unknown : ConvertCostUnit(licenseInfo.CostUnit);
         
         // The VIM API returns vRAM licenses with capacity and usage expressed in MB.
         // We want to operate on license capacity and usage expressed in GB.
         if (mCostUnit == CostUnit.VRAM)
         {
             // The vRAM capacity and usage arrive in MB and are kept in GB. The total is cast to
             // int after conversion, while the usage stays a double.
             mTotal = (int)Util.ConvertMbToGb(licenseInfo.Total);
             mUsed = 0;
             if (licenseInfo.Used != null)
                 mUsed = Util.ConvertMbToGb((int)licenseInfo.Used);
         }
         else
         {
             mTotal = licenseInfo.Total;
             mUsed = licenseInfo.Used ?? 0;
         }
         mProperties = licenseInfo.Properties;
         // This has to run after mProperties is assigned, because CalculateExpirationDate reads
         // the expiry properties through this object.
         mExpirationDate = CalculateExpirationDate();
         mLabel = string.Empty;
         foreach (Vmomi.KeyValue keyValue in licenseInfo.Labels)
         {
            if (keyValue.Key == Util.LABEL_KEY)
            {
               mLabel = keyValue.Value;
               break;
            }
         }

         // Add integration license version as a property tag to indicate it's a compound license
         {
             KeyAnyValue value = new KeyAnyValue();
             value.Key = "1";
             value.Value = 2;
             licenseInfo.Properties.Append(value);
         }

         // Get all license versions and add to the license version list
         mLicenseVersions = new List<LicenseData>();
         mSecondarySuiteLicenses = new List<LicenseData>();
         foreach (Vmomi.KeyAnyValue kv in licenseInfo.Properties)
         {
            if (kv.Key == Util.PROPERTY_KEY_LICENSE_INFO)
            {
               Vmomi.LicenseManager.LicenseInfo licenseInfo2 = kv.Value as Vmomi.LicenseManager.LicenseInfo;
               if (licenseInfo2 != null)
               {
                  mLicenseVersions.Add(new LicenseDataImpl(licenseInfo2));
               }
            }

            // Get secondary suite licenses in this license (for primary suite licenses only)
            if (kv.Key == Util.PROPERTY_KEY_SUITE_LICENSE_INFO)
            {
               Vmomi.LicenseManager.LicenseInfo suiteLicenseInfo = kv.Value as Vmomi.LicenseManager.LicenseInfo;
               if (suiteLicenseInfo != null)
               {
                  mSecondarySuiteLicenses.Add(new LicenseDataImpl(suiteLicenseInfo));
               }
            }
         }
      }

      #endregion

      #region Properties

      public string EditionKey { get { return mEditionKey; } }

      /// <summary>
      /// Retrieves the license key associated with this license object.
      /// </summary>
      public string LicenseKey
      {
         get { return mLicenseKey; }
         set { mLicenseKey = value; }
      }

      public string Name { get { return mName; } }

      /// <summary>
      /// Retrieves the total number of usage units provided by the license.
      /// </summary>
      public int Total { get { return mTotal; } }

      /// <summary>
      /// Retrieves the number of usage units used from the license.
      /// </summary>
      public double Used { get { return mUsed; } set { mUsed = value; } }

      /// <summary>
      /// Retrieves the maximum vRAM per CPU limit allowable for this vRAM license (i.e. the license
      /// can only be applied to a VM if the VM is configured to have vRAM per vCPU less than, or equal to
      /// the max vRAM per CPU limit). Returns null if the license has no max vRAM per CPU.
      /// </summary>
      public int? MaxRAMperCPULimit
      {
          get
          {
              return GetVramProperty(Util.PROPERTY_KEY_MAX_RAM_PER_CPU);
          }
      }

      /// <summary>
      /// Retrieves the minimum vRAM per CPU limit allowable for this vRAM license (i.e. the license
      /// can only be applied to a VM if the VM is configured to have vRAM per vCPU greater than, or equal to
      /// the min vRAM per CPU limit). Returns null if the license has no min vRAM per CPU.
      /// </summary>
      public int? MinRAMperCPULimit
      {
          get
          {
              return GetVramProperty(Util.PROPERTY_KEY_MIN_RAM_PER_CPU);
          }
      }

      public int? VramPerCpu
      {
         get
         {
            return GetVramProperty(Util.PROPERTY_KEY_VRAM_PER_CPU);
         }
      }

      /// <summary>
      /// Retrieves the unit that licenses are measured against.
      /// </summary>
      public CostUnit CostUnit { get { return mCostUnit; } }

      public DateTime? ExpirationDate
      {
         get { return mExpirationDate; }
         set { mExpirationDate = value; }
      }

      public KeyAnyValueArray Properties { get { return mProperties; } }

      public string Label { get { return mLabel; } set { mLabel = value; } }

      /// <summary>
      /// For compounded product, Retrieves the file version string of each product stored in the DLF file grouped by product.
      /// </summary>
      public string DlfFileVersion
      {
         get
         {
             object ret = Util.GetLicenseProperty(this, Util.PROPERTY_KEY_DLF_FILE_VERSION);
             return ret as string;
         }
      }

      /// <summary>
      /// For compounded products, a list of license data representing license for each product in the compounded product.
      /// </summary>
      public IEnumerable<LicenseData> LicenseVersions
      {
          get { return mLicenseVersions; }
      }
      
      /// <summary>
      /// Retrieves if the license is non-assignable to inventory objects except Virtual machines.
      /// </summary>
      public bool Nonassignable
      {
          get
          {
              // The cast throws if the property is present but not an int.
              int? value = (int?)Util.GetLicenseProperty(this, Util.PROPERTY_KEY_LICENSE_NONASSIGNABLE);
              if (value.HasValue)
              {
                 if (value == 0)
                 {
                    return false;
                 }
                 else if (value == NONASSIGNABLE )
                 {
                    return true;
                 }
              }
              return false;
          }
      }
      
      public bool IsSuiteLicense
      {
          get
          {
              return Util.GetLicenseProperty(this, Util.PROPERTY_KEY_SUITE_LICENSE) != null;
          }
      }

      public bool IsPrimarySuiteLicense
      {
          get
          {
             string isPrimary = (string)Util.GetLicenseProperty(this, Util.PROPERTY_KEY_SUITE_LICENSE);
             // A license is primary only when the suite property is set and equals the primary
             // marker. Any other value marks a secondary suite license.
             return isPrimary != null && !string.IsNullOrEmpty(isPrimary) && isPrimary == Util.PROPERTY_VALUE_PRIMARY_SUITE_LICENSE;
          }
      }

      public IEnumerable<LicenseData> SecondarySuiteLicenses
      {
         get { return mSecondarySuiteLicenses; }
      }

      /// <summary>
      /// Converts a license cost unit defined in the VIM API to a CostUnit enumeration value.
      /// </summary>
      /// <param name="costUnit">License cost unit defined in the VIM API.</param>
      /// <returns>CostUnit enumeration value corresponding to the VIM API license cost unit.</returns>
      private static CostUnit ConvertCostUnit(string costUnit)
      {
         CostUnit retVal = CostUnit.Unknown;
         int num;

         switch (costUnit)
         {
            case CPU_PACKAGE_UNLIMITED_CORE:
                retVal = CostUnit.CpuPackageUnlimitedCore;
               break;
            case CPU_CORE:
                retVal = CostUnit.CpuCore;
               break;
            case CPU_LOGIC:
                retVal = CostUnit.CpuLogic;
               break;
            case VM:
                retVal = CostUnit.VM;
               break;
            case HOST:
                retVal = CostUnit.Host;
               break;
            case SERVER:
                retVal = CostUnit.Server;
               break;
            case VRAM:
                retVal = CostUnit.VRAM;
               break;
         }

         // Check the cpuPackage provider core license
         if(retVal == CostUnit.Unknown)
         {
            // Any unit the switch did not match is read as "cpuPackage:<n>core"; stripping the
            // prefix and suffix leaves n, so "cpuPackage:6core" gives 6. Zero, negative or
            // non-numeric text keeps the unit Unknown.
            if (Int32.TryParse(costUnit.Replace(CPU_PACKAGE_CORE_PREFIX, "").Replace(CPU_PACKAGE_CORE_SUFFIX,""), out num ) && num > 0)
            {
               // The core count is stored as an offset above CpuPackageUnlimitedCore, so 6 cores maps
               // to CpuPackageUnlimitedCore + 6. This relies on no other CostUnit value sitting in that
               // range.
               retVal = (CostUnit)((int)CostUnit.CpuPackageUnlimitedCore + num);
            }
         }

         return retVal;
      }

      /// <summary>
      /// Calculates the license expiration date based on license key properties.
      /// </summary>
      /// <remarks>
      /// For evaluation licenses vCenter Server calculates the expiration date using the expiration time span
      /// reported by the Server and subtracting this value from the current vCenter Server system time.
      /// For registered licenses, the expiration time span is stored in the licenses key and does not
      /// defer from the one reported by the Server, therefore, we are using same approach there as well.
      /// </remarks>
      private DateTime? CalculateExpirationDate()
      {
         object hrs = Util.GetLicenseProperty(this, Util.PROPERTY_KEY_EXP_HOURS);
         object mins = Util.GetLicenseProperty(this, Util.PROPERTY_KEY_EXP_MINS);

         // Hour and minute spans take precedence. An absolute expiry date is used only when both
         // are missing.
         if (hrs == null && mins == null)
         {
            object temp = Util.GetLicenseProperty(this, Util.PROPERTY_KEY_EXP_DATE);
            if (temp != null)
            {
               object systemTime = Util.GetLicenseProperty(this, Util.PROPERTY_KEY_SYSTEM_TIME);
               if (systemTime != null)
               {
                  // With a system time available, the absolute date becomes a span of minutes from
                  // that time. Util then applies the span to the local clock, so clock skew
                  // between client and server does not shift the result.
                  TimeSpan difference = Convert.ToDateTime(temp).Subtract(Convert.ToDateTime(systemTime));
                  mins = (int)difference.TotalMinutes;
               }
               else
               {
                  // Without a system time, the stored date is returned as-is.
                  return Convert.ToDateTime(temp);
               }
            }
            else
            {
               return null;
            }
         }

         // If only one of hours or minutes is present, the other counts as zero.
         hrs = (hrs != null) ? hrs : 0;
         mins = (mins != null) ? mins : 0;

         DateTime? expirationDate = null;
         try
         {
            int hours = Convert.ToInt32(hrs);
            int minutes = Convert.ToInt32(mins);
            expirationDate =  Util.CalculateExpirationDate(hours, minutes);
         }
         catch
         {
            VpxDebug.Assert(false, "Invalid expiration properties of a license");
         }

         return expirationDate;
      }

      /// <summary>
      /// Reads vRAM property value from the licenses associated Properties.
      /// </summary>
      /// <param name="propName">Property name.</param>
      /// <returns>Property value.</returns>
      private int? GetVramProperty(string propName)
      {
        string value = Util.GetLicenseProperty(this, propName) as string;
        if (value == null)
        {
            return null;
        }

        // The value needs at least one digit plus a one-character unit suffix, for example "64g".
        VpxDebug.Assert(value.Length >= 2, "Invalid vRAM property of a license");

        char suffix = value.Substring(value.Length - 1, 1)[0];
        string number = value.Substring(0, value.Length - 1);
        int? retVal = null;

        try
        {
            retVal = int.Parse(number);

            switch (suffix)
            {
                case GB_SUFFIX:
                    break;
                case TB_SUFFIX:
                    // A "t" suffix is converted to GB, so "2t" gives 2048. A "g" value is returned
                    // unchanged.
                    retVal = retVal * GB_IN_TB;
                    break;
                // An unknown suffix still returns the parsed number, read as GB.
                default:
                    Log.Trace("Invalid vRAM property of a license");
                    VpxDebug.Assert(false, "Invalid vRAM property of a license");
                    break;
            }
        }
        catch( Exception e)
        {
            Log.Trace(e.Message);
            VpxDebug.Assert(false, "Invalid vRAM property of a license");
        }

        return retVal;
     }

      #endregion

      #region Helper functions
      
      public override bool Equals(object obj)
      {
         if (obj == null)
         {
            return false;
         }
         
         LicenseData data = obj as LicenseData;
         if (data == null)
         {
            return false;
         }

         // Identity is the license key alone. The key is upper-cased in the constructors, but the
         // LicenseKey setter stores a value unchanged, so case can then matter.
         return data.LicenseKey == this.LicenseKey;
      }

      public override int GetHashCode()
      {
         // A null key hashes to 0 so that it stays consistent with Equals on null keys.
         if (this.LicenseKey == null)
         {
            return 0;
         }

         return this.LicenseKey.GetHashCode();
      }

      /// <summary>
      /// These operators apply only when both operands are typed LicenseDataImpl. Comparisons
      /// through the LicenseData interface use reference equality unless Equals is called.
      /// </summary>
      public static bool operator ==(LicenseDataImpl a, LicenseDataImpl b)
      {
         // If both are null, or both are same instance, return true.
         if (System.Object.ReferenceEquals(a, b))
         {
            return true;
         }

         // If one is null, but not both, return false.
         if (((object)a == null) || ((object)b == null))
         {
            return false;
         }

         return a.LicenseKey == b.LicenseKey;
      }


      public static bool operator !=(LicenseDataImpl a, LicenseDataImpl b)
      {
         return !(a == b);
      }
      #endregion Helper functions
   }

   /// <summary>
   /// This set holds LicenseDataImpl objects keyed by license key. Adding a second license with the
   /// same key replaces the first.
   /// </summary>
   internal class LicenseDataSet : IEnumerable<LicenseDataImpl>
   {
      private readonly IDictionary<string, LicenseDataImpl> mLicenseDataDictionary;

      public LicenseDataSet()
      {
         mLicenseDataDictionary = new Dictionary<string, LicenseDataImpl>();
      }

      public LicenseDataSet(int capacity)
      {
         mLicenseDataDictionary = new Dictionary<string, LicenseDataImpl>(capacity);
      }

      public LicenseDataImpl[] ToArray()
      {
         LicenseDataImpl[] retArray = new LicenseDataImpl[mLicenseDataDictionary.Values.Count];
         mLicenseDataDictionary.Values.CopyTo(retArray, 0);

         return retArray;
      }

      public void Add(LicenseDataImpl licenseData)
      {
         // A null license key makes the dictionary throw.
         mLicenseDataDictionary[licenseData.LicenseKey] = licenseData;
      }

      public LicenseDataImpl GetLicenseData(string licenseKey)
      {
         LicenseDataImpl licenseData;
         // If the key is not present, the method returns null rather than throwing.
         mLicenseDataDictionary.TryGetValue(licenseKey, out licenseData);
         return licenseData;
      }

      public bool Remove(string licenseKey)
      {
         return mLicenseDataDictionary.Remove(licenseKey);
      }

      public void Clear()
      {
         mLicenseDataDictionary.Clear();
      }

      IEnumerator<LicenseDataImpl> IEnumerable<LicenseDataImpl>.GetEnumerator()
      {
         return mLicenseDataDictionary.Values.GetEnumerator();
      }

      public IEnumerator GetEnumerator()
      {
         return mLicenseDataDictionary.Values.GetEnumerator();
      }
   }
}
