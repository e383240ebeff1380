/*
 * The three wizard operations: create a switch, add hosts or manage hosts.
 */
using Vim = Vmomi;

namespace VpxClient.DVS.DVSWizard
{
   public enum OperationType
   {
      CreateDVS,
      AddHostToDVS,
      ManageHosts
   }
}
