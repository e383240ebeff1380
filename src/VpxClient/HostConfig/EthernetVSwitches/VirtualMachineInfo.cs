/*
 * Holds a virtual machine's name, networks, power state and fault tolerance role and state; the
 * role is nullable.
 */
using System;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public class VirtualMachineInfo
   {
      public String Name;
      public Vmomi.NetworkArray Networks;
      public Vmomi.VirtualMachine.PowerState PowerState;
      public int? FaultToleranceRole;
      public Vmomi.VirtualMachine.FaultToleranceState FaultToleranceState;
   }
}
