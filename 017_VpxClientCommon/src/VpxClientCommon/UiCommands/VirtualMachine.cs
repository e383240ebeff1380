using System;
using System.Collections;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClientCommon.Util;

namespace VpxClientCommon
{
   public partial class UiCommands
   {
      /// <summary>
      /// Removing virtual machines: from the inventory only (the server forgets them, their files
      /// stay), or from the disk as well (the server destroys them with their files).
      /// </summary>
      public static class VirtualMachine
      {
         /// <summary>
         /// Called for each VM, before its removal is asked of the server, to let go of what the
         /// client holds for it (its console, its charts).
         /// </summary>
         public delegate void CleanUpVmResourcesDelegate(Vmomi.VirtualMachine vm);

         private static readonly StringResourceRepository sStrings =
            new StringResourceRepository("VpxClient.vpxClientStrings", typeof(UiCommands).Assembly);

         /// <summary>
         /// Asks the user, then removes the VM (delete: with its files). False when the user
         /// declined or the server refused.
         /// </summary>
         public static bool Remove(Vmomi.VirtualMachine vm, bool delete, CleanUpVmResourcesDelegate cleanup)
         {
            if (vm == null)
            {
               return false;
            }
            ArrayList list = new ArrayList(1);
            list.Add(vm);
            return RemoveMulti(list, delete, cleanup);
         }

         /// <summary>
         /// Asks the user once, then removes each VM of vms (delete: with its files). A failure
         /// on one VM is shown and the others go on. False when the user declined or any removal
         /// failed.
         /// </summary>
         public static bool RemoveMulti(ArrayList vms, bool delete, CleanUpVmResourcesDelegate cleanup)
         {
            if (vms == null || vms.Count == 0)
            {
               return false;
            }
            string question = sStrings.GetString(delete ? "Common.UiCommands.ConfirmDelete" : "Common.UiCommands.ConfirmRemove");
            if (Dialogs.ShowYesNoQs(question, sStrings.GetString("Common.Util.ConfirmRemoval")) != DialogResult.Yes)
            {
               return false;
            }
            bool allDone = true;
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
                  allDone = false;
                  Dialogs.ShowException(e);
               }
            }
            return allDone;
         }
      }
   }
}
