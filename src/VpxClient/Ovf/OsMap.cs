/*
 * Converts guest OS identifiers between ESX guest id strings and OVF numeric OS ids with an
 * optional version, using two dictionaries filled once by the static constructor. ESX ids are
 * matched case-insensitively by lowering them, and versions are lowered when keys are built.
 * Unknown ESX ids become OVF id 1. OVF ids that are unknown, or whose ESX id the target
 * ConfigOption does not list, become otherGuest.
 */
using System;
using System.Collections.Generic;
using Vmomi.Vm;

namespace VpxClient.Ovf
{
   public class OsMap
   {
      /// <summary>
      /// A dictionary key made of the numeric id and the lowered version; a null version matches
      /// only another null version.
      /// </summary>
      internal class OvfOsId
      {
         internal int Id;
         internal string Version;

         internal OvfOsId(int osId, string osVersion)
         {
            Id = osId;
            Version = osVersion;
            if (Version != null)
            {
               Version = Version.ToLower();
            }
         }

         public override bool Equals(object obj)
         {
            OvfOsId ovfOsId = obj as OvfOsId;
            // For example, (88, "4") equals (88, "4") but not (88, null) or (89, "4").
            if (Version == null && ovfOsId.Version == null)
            {
               return this.Id.Equals(ovfOsId.Id);
            }
            else if (Version == null || ovfOsId.Version == null)
            {
               return false;
            }
            return this.Id.Equals(ovfOsId.Id) && this.Version.Equals(ovfOsId.Version);
         }

         /// <summary>
         /// The hash is consistent with Equals, because equal ids and equal lowered versions always
         /// give the same sum.
         /// </summary>
         public override int GetHashCode()
         {
            if (Version == null)
            {
               return Id;
            }
            return (Id) + (Version.GetHashCode());
         }
      }

      /// <summary>
      /// Keys are lowered ESX ids, while OvfToExs keeps the ESX ids in their listed casing as
      /// values.
      /// </summary>
      private static Dictionary<string, OvfOsId> EsxToOvf;
      private static Dictionary<OvfOsId, string> OvfToExs;

      static OsMap()
      {
         EsxToOvf = new Dictionary<string, OvfOsId>();
         OvfToExs = new Dictionary<OvfOsId, string>();

         NewMapping("otherGuest", 1);
         NewMapping("winNTGuest", 18);
         NewMapping("netware5Guest", 21, "5");
         NewMapping("netware6Guest", 21, "6");
         NewMapping("solaris10Guest", 29);
         // An ESX id listed more than once keeps only its first OVF id for ESX-to-OVF lookups, so
         // otherLinuxGuest gives 36, but each listed OVF id still maps back to it.
         NewMapping("otherLinuxGuest", 36);
         NewMapping("otherLinuxGuest", 91);
         NewMapping("otherLinuxGuest", 96);
         NewMapping("otherLinuxGuest", 97);
         NewMapping("otherLinuxGuest", 98);
         NewMapping("otherLinuxGuest", 100);
         NewMapping("otherLinuxGuest", 103);
         NewMapping("otherLinuxGuest", 105);
         NewMapping("win2000ServGuest", 58);

         NewMapping("win2000AdvServGuest", 73);

         NewMapping("winXPProGuest", 75);
         NewMapping("winXPPro64Guest", 76);
         NewMapping("winNetWebGuest", 77);
         NewMapping("winNetStandardGuest", 78);
         NewMapping("winNetEnterpriseGuest", 79);
         NewMapping("winNetBusinessGuest", 80);
         NewMapping("winNetStandard64Guest", 81);
         NewMapping("winNetEnterprise64Guest", 82);
         NewMapping("winVistaGuest", 85); 
         NewMapping("winVista64Guest", 86); 

         // The RHEL entries share OVF ids 88 and 89 and are told apart only by version, so
         // rhel4_64Guest pairs with (89, "4").
         NewMapping("rhel2Guest", 88, "2");
         NewMapping("rhel3Guest", 88, "3");
         NewMapping("rhel4Guest", 88, "4");
         NewMapping("rhel5Guest", 88, "5");
         NewMapping("rhel3_64Guest", 89, "3");
         NewMapping("rhel4_64Guest", 89, "4");
         NewMapping("rhel5_64Guest", 89, "5");
         NewMapping("slesGuest", 93);
         NewMapping("sles64Guest", 94);
         NewMapping("oesGuest", 95);
         NewMapping("ubuntuGuest", 101);
         NewMapping("ubuntu64Guest", 102);
         NewMapping("otherLinux64Guest", 107);
         NewMapping("otherLinux64Guest", 92);
         NewMapping("otherLinux64Guest", 99);
         NewMapping("otherLinux64Guest", 104);
         NewMapping("otherLinux64Guest", 106);
         NewMapping("otherGuest64", 108); 
      }

      private static void NewMapping(string esxId, int ovfId)
      {
         NewMapping(esxId, ovfId, null);
      }

      private static void NewMapping(string esxId, int ovfId, string ovfVersion)
      {
         OvfOsId id = new OvfOsId(ovfId, ovfVersion);
         // A repeated ESX id is skipped here, but Add on OvfToExs throws for a repeated id and
         // version pair, so each pair may appear only once.
         if (!EsxToOvf.ContainsKey(esxId.ToLower()))
         {
            EsxToOvf.Add(esxId.ToLower(), id);
         }
         OvfToExs.Add(id, esxId);
      }

      public static void EsxIdToOvfId(string esxGuestId, out int ovfGuestId, out string ovfGuestVersion)
      {
         esxGuestId = esxGuestId.ToLower();
         if (EsxToOvf.ContainsKey(esxGuestId))
         {
            OvfOsId id = EsxToOvf[esxGuestId];
            ovfGuestId = id.Id;
            ovfGuestVersion = id.Version;
         }
         else
         {
            // The fallback id 1 is the same id that otherGuest maps to.
            ovfGuestId = 1;
            ovfGuestVersion = null;
         }
      }


      public static void OvfIdToEsxId(int ovfGuestId, string ovfGuestVersion, ConfigOption targetOptions, out string esxGuestId)
      {
         // The lookup needs an exact version match: id 88 with a null version finds nothing,
         // because every 88 entry has a version, so the result is otherGuest.
         OvfOsId ovfOsId = new OvfOsId(ovfGuestId, ovfGuestVersion);
         if (OvfToExs.ContainsKey(ovfOsId))
         {
            esxGuestId = OvfToExs[ovfOsId];
         }
         else
         {
            esxGuestId = "otherGuest";
         }

         // The mapped id is kept only if the target's guest OS descriptors list it, compared
         // case-insensitively; otherGuest is returned without this check.
         GuestOsDescriptorArray guestOsDescriptors = targetOptions.GuestOSDescriptor;
         foreach (GuestOsDescriptor guestOsDesc in guestOsDescriptors)
         {
            if (guestOsDesc.Id.ToLower() == esxGuestId.ToLower())
            {
               return;
            }
         }

         esxGuestId = "otherGuest";
      }
   }
}
