/*
 * Wraps one server-supplied EVC mode record in a comparable client object that holds a mode enum,
 * vendor, tier, label and description. The constructor copies the record through
 * PopulateMemberVariables, which turns the server key and vendor strings into enums via
 * StringToEVCMode and StringToEVCVendor. ToServerString runs the key mapping the other way.
 * Instances order by tier through CompareTo, and static helpers scan arrays for a mode or vendor.
 * ToString and Description choose the display text, with the disabled mode using a localized
 * resource string instead of server text.
 */
using System;

using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.EVC
{
    public class EVCMode : IComparable<EVCMode>
    {
        // In a nutshell, VPXD uses the following hardcoded values:
        // 1.) tier number (for comparison)
        // 2.) server key (sent back to the servers)
        // VC client uses (for labels and description):
        // 1.) label from VPXD
        // 2.) summary (or description) from VPXD
        public enum Mode
        {
            disabled,
            intel_merom,
            intel_penryn,
            intel_nehalem,
            intel_westmere,
            intel_sandybridge,
            amd_rev_e_no3dnow,
            amd_rev_e,
            amd_rev_f_no3dnow,
            amd_rev_f,
            amd_greyhound_no3dnow,
            amd_greyhound,
            amd_bulldozer
        }

        public enum Vendor
        {
            intel,
            amd,
            unknown
        }

        /// <summary>
        /// Left unset, this is Mode.disabled, the first member with value 0.
        /// </summary>
        private Mode mMode;
        private Vendor mVendor = Vendor.unknown;
        /// <summary>
        /// Defaults to the number of Mode members, 13, one past the highest enum index; it stays 13
        /// only when the constructor gets a null record.
        /// </summary>
        private int mTier = Enum.GetValues(typeof(EVCMode.Mode)).GetLength(0);
        private string mLabel = string.Empty;
        private string mDescription = string.Empty;

        public Mode ConfiguredMode
        {
           get
           {
              return this.mMode;
           }
        }
      
        public Vendor ConfiguredVendor
        {
           get
           {
              return this.mVendor;
           }
        }
      
        public string Description
        {
           get
           {
              // A disabled mode always yields an empty description, even if the server sent a
              // summary.
              return this.mMode != Mode.disabled ? this.mDescription : string.Empty;
           }
        }

        public EVCMode(Vmomi.EVCMode evcMode)
        {
            this.PopulateMemberVariables(evcMode);
        }

        /// <summary>
        /// Orders by tier alone, so two modes with equal tiers compare as 0 whatever their vendor;
        /// a null argument throws.
        /// </summary>
        public int CompareTo(EVCMode otherMode)
        {
            return this.mTier.CompareTo(otherMode.mTier);
        }

        /// <summary>
        /// Linear scan that returns at the first match; an empty array gives false, while a null
        /// array or null element throws.
        /// </summary>
        public static bool Contains(EVCMode[] modeArr, EVCMode.Mode modeParam)
        {
           foreach (EVCMode element in modeArr)
           {
              if (element.mMode == modeParam)
              {
                 return true;
              }
           }

           return false;
        }

        /// <summary>
        /// Same scan as the mode overload but keyed on vendor, so Vendor.unknown matches any entry
        /// whose vendor string was unrecognised.
        /// </summary>
        public static bool Contains(EVCMode[] modeArr, EVCMode.Vendor vendor)
        {
           foreach (EVCMode element in modeArr)
           {
              if (element.mVendor == vendor)
              {
                 return true;
              }
           }

           return false;
        }

        /// <summary>
        /// Returns the first element with the given mode, or null when none matches.
        /// </summary>
        public static EVCMode GetMode(EVCMode[] modeArr, EVCMode.Mode modeParam)
        {
           foreach (EVCMode element in modeArr)
           {
              if (element.mMode == modeParam)
              {
                 return element;
              }
           }

           return null;
        }

        /// <summary>
        /// Matches on mode only, so a different instance with the same mode counts as contained.
        /// </summary>
        public bool ContainedIn(EVCMode[] modeArr)
        {
           foreach (EVCMode element in modeArr)
           {
              if (element.mMode == this.mMode)
              {
                 return true;
              }
           }

           return false;
        }

        /// <summary>
        /// For disabled this gives "Disabled", which StringToEVCMode maps back to disabled only
        /// through its final else branch.
        /// </summary>
        public string ToServerString()
        {
            return EVCMode.EVCModeToString(this.mMode);
        }

        /// <summary>
        /// Prints the display (label) value for the mode
        /// </summary>
        public override string ToString()
        {
            // The disabled check comes before the label check, so any server label for a disabled
            // mode is ignored.
            if (this.mMode == Mode.disabled)
            {
               return Resource.GetString("ClusterProperties.EVC.SpoofingDisabled");
            }
            else if (!string.IsNullOrEmpty(this.mLabel))
            {
               return this.mLabel;
            }
            else
            {
               // If we don't have a label from the server, we'll default to the mode
               return this.mMode.ToString();
            }
        }

        private void PopulateMemberVariables(Vmomi.EVCMode evcMode)
        {
            // With a null record every field keeps its default: mode disabled, vendor unknown,
            // tier 13, and empty label and description.
            if (null != evcMode)
            {
                // A key this class does not recognise becomes disabled, so such a mode displays
                // and compares as disabled by key while keeping the server's tier.
                this.mMode = EVCMode.StringToEVCMode(evcMode.Key);
                this.mVendor = EVCMode.StringToEVCVendor(evcMode.Vendor);
                // The server tier replaces the default and is the only value CompareTo uses.
                this.mTier = evcMode.VendorTier;
                // A null label is handled by ToString's IsNullOrEmpty test, but a null summary
                // would pass through Description as null.
                this.mLabel = evcMode.Label;
                this.mDescription = evcMode.Summary;
            }
        }
      
        /// <summary>
        /// Converts the server key for EVC mode to its corresponding
        /// enum type
        /// </summary>
        /// <param name="evcMode">Server string for the mode</param>
        /// <returns>Enum-type for the given mode</returns>
        public static EVCMode.Mode StringToEVCMode(String evcMode)
        {
           // A missing key means no EVC baseline, so it maps to disabled.
           if (String.IsNullOrEmpty(evcMode))
           {
              return Mode.disabled;
           }
           else if (evcMode.Equals("intel-merom"))
           {
              return Mode.intel_merom;
           }
           else if (evcMode.Equals("intel-penryn"))
           {
              return Mode.intel_penryn;
           }
           else if (evcMode.Equals("intel-nehalem"))
           {
              return Mode.intel_nehalem;
           }
           else if (evcMode.Equals("intel-westmere"))
           {
              return Mode.intel_westmere;
           }
           else if (evcMode.Equals("intel-sandybridge"))
           {
              return Mode.intel_sandybridge;
           }
           else if (evcMode.Equals("amd-rev-e-no3dnow"))
           {
              return Mode.amd_rev_e_no3dnow;
           }
           else if (evcMode.Equals("amd-rev-e"))
           {
              return Mode.amd_rev_e;
           }
           else if (evcMode.Equals("amd-rev-f-no3dnow"))
           {
              return Mode.amd_rev_f_no3dnow;
           }
           else if (evcMode.Equals("amd-rev-f"))
           {
              return Mode.amd_rev_f;
           }
           else if (evcMode.Equals("amd-greyhound-no3dnow"))
           {
              return Mode.amd_greyhound_no3dnow;
           }
           else if (evcMode.Equals("amd-greyhound"))
           {
              return Mode.amd_greyhound;
           }
           else if (evcMode.Equals("amd-bulldozer"))
           {
              return Mode.amd_bulldozer;
           }
           else
           {
              return Mode.disabled;
           }
        }

        /// <summary>
        /// Converts an EVC mode into the corresponding server-side
        /// key used to identify the mode
        /// </summary>
        /// <param name="evcMode">Enum-type for the mode</param>
        /// <returns>Server key for the given mode</returns>
        public static string EVCModeToString(Mode evcMode)
        {
           // The default branch is reached only by integer values cast to Mode that are outside
           // the declared members.
           switch (evcMode)
           {
              case Mode.amd_rev_e_no3dnow:
                  return "amd-rev-e-no3dnow";
              case Mode.amd_rev_e:
                  return "amd-rev-e";
              case Mode.amd_rev_f_no3dnow:
                  return "amd-rev-f-no3dnow";
              case Mode.amd_rev_f:
                  return "amd-rev-f";
              case Mode.amd_greyhound_no3dnow:
                  return "amd-greyhound-no3dnow";
              case Mode.amd_greyhound:
                  return "amd-greyhound";
              case Mode.amd_bulldozer:
                  return "amd-bulldozer";
              case Mode.intel_merom:
                  return "intel-merom";
              case Mode.intel_penryn:
                  return "intel-penryn";
              case Mode.intel_nehalem:
                  return "intel-nehalem";
              case Mode.intel_westmere:
                  return "intel-westmere";
              case Mode.intel_sandybridge:
                 return "intel-sandybridge";
              case Mode.disabled:
                  return "Disabled";
              default:
                  return string.Empty;
           }
        }

        public static Vendor StringToEVCVendor(string vendor)
        {
           // Comparison is case-sensitive, so "AMD" or "Intel" yield Vendor.unknown.
           if (!string.IsNullOrEmpty(vendor))
           {
              if (vendor.Equals("amd"))
              {
                 return Vendor.amd;
              }
              else if (vendor.Equals("intel"))
              {
                 return Vendor.intel;
              }
           }

           return Vendor.unknown;
        }
    }
}
