/*
 * Pairs a name with an array of virtual machines as plain public fields.
 */
using System;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public class NameVMsPair
   {
      public String Name;
      public Vmomi.VirtualMachineArray VMs;
   }
}
