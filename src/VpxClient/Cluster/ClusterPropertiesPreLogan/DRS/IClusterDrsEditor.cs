/*
 * Declares the DRS and DPM editor contracts. Service switch, licensing check, automation and rate
 * choices are bound enums, beside the advanced options. A per-host DPM list also offers a lookup
 * of standby info by host.
 */
using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
   public interface IClusterDPMEditor
   {
      IEnum Automation { get; }
      IEnum DPMRate { get; }
   }

   public interface IClusterDpmHostsEditor
   {
      DPMHostInfo[] Hosts { get; }
      DPMHostInfo.StandbyHostInfo GetStandbyInfoForHost(Vmomi.HostSystem host);
   }

   internal interface IClusterDrsEditor
   {
      /// <summary>
      /// Only AdvancedOptions below is settable; the other members are read or queried.
      /// </summary>
      IBoolean EnableService { get; }
      bool IsServiceLicensed();
      IEnum Automation { get; }
      IEnum MigrationRate { get; }
      Vmomi.Option.OptionValueArray AdvancedOptions { get; set; }
   }

   /// <summary>
   /// VirtualMachine is 0, so the next two take 1 and 2.
   /// </summary>
   public enum VMImageIndex
   {
      VirtualMachine = 0,
      VirtualMachinePrimary,
      VirtualMachineSecondary
   }
}
