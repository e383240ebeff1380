using System;
using System.Collections;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClientCommon.Util;

namespace VpxClientCommon.UiCommands
{
   /// <summary>
   /// Removing virtual machines, shared by the client's commands: after the user agrees, each
   /// machine is taken out of the inventory (its files stay) or, with delete, destroyed with its
   /// files; what the client holds for it is let go of first.
   /// </summary>
   public static class VirtualMachine
   {
      private static readonly StringResourceRepository sStrings =
         new StringResourceRepository("VpxClient.vpxClientStrings", typeof(VirtualMachine).Assembly);

      public delegate void CleanUpVmResourcesDelegate(Vmomi.VirtualMachine vm);

      /// <summary>
      /// Removes the machine; false when the user declined.
      /// </summary>
      public static bool Remove(Vmomi.VirtualMachine vm, bool delete, CleanUpVmResourcesDelegate cleanup)
      {
         return RemoveMulti(new ArrayList(new object[] { vm }), delete, cleanup);
      }

      /// <summary>
      /// Removes the machines of the list (other entries are passed over); false when the user
      /// declined or there was none.
      /// </summary>
      public static bool RemoveMulti(ArrayList vms, bool delete, CleanUpVmResourcesDelegate cleanup)
      {
         if (vms == null || vms.Count == 0)
         {
            return false;
         }
         if (Dialogs.ShowYesNoQs(sStrings.GetString("Common.UiCommands.ConfirmRemove"),
                                 sStrings.GetString("Common.Util.ConfirmRemoval")) != DialogResult.Yes)
         {
            return false;
         }
         foreach (object item in vms)
         {
            Vmomi.VirtualMachine vm = item as Vmomi.VirtualMachine;
            if (vm == null)
            {
               continue;
            }
            try
            {
               if (cleanup != null)
               {
                  cleanup(vm);
               }
               if (delete)
               {
                  TaskMonitor.Watch(vm.Destroy());
               }
               else
               {
                  vm.Unregister();
               }
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }
         return true;
      }
   }
}
