/*
 * Bit flags naming object kinds that combine with |; for example, Datacenters | VirtualMachines is
 * 0x11.
 */
using System;

namespace VpxClientCommon {

   [Flags]
   public enum TreeFilters {
      /// <summary>
      /// All is -1, so every bit is set, including bits that no member names; a test of (All &amp;
      /// x) != 0 holds for any nonzero x.
      /// </summary>
      All                         =    -1,
      None                        = 0x00000000,
      Datacenters                 = 0x00000001,
      VirtualMachineFolders       = 0x00000002,
      ComputeResourceFolders      = 0x00000004,
      HostSystems                 = 0x00000008,
      VirtualMachines             = 0x00000010,
      ComputeResources            = 0x00000020,
      ResourcePools               = 0x00000040,
      VirtualApps                 = 0x00000080,
      Datastores                  = 0x00000100,
      Networks                    = 0x00000200,
      Templates                   = 0x00000400,
      DatacenterFolders           = 0x00000800,
      DistributedVirtualSwitches  = 0x00001000,
      DVPortGroup                 = 0x00002000,
      DatastoreFolders            = 0x00004000,
      NetworkFolders              = 0x00008000,
      StoragePods                 = 0x00010000,
      Searches                    = 0x00020000,
      /// <summary>
      /// Default has the same value as All, -1.
      /// </summary>
      Default                     = All,
      /// <summary>
      /// Hosts is an alias of HostSystems, 0x8; both names parse to that value, and ToString may
      /// print either name.
      /// </summary>
      Hosts                       = HostSystems,
   }
}
