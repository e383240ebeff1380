/*
 * Bit flags: Nothing is 0, while Server, Agents and ManagedBy combine with OR.
 */
using System;

namespace VpxClient.SolutionManager.VmList
{
   [Flags]
   public enum Showing
   {
      Nothing = 0,
      Server = 0x1,
      Agents = 0x2,
      ManagedBy = 0x4,
   }
}
