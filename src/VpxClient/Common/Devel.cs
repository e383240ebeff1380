/*
 * Developer aids for the client: a Ctrl+Alt key handler that runs test actions against the object
 * selected in the navigation view, a GDI object count taken before and after a forced garbage
 * collection, and a lazily created selection-change repeater whose running state can be checked
 * without creating it.
 */
using System;

namespace VpxClient.Common {
   using System.Runtime.InteropServices;

   using Vmomi;
   using QuabeVia;
   using VM = Vmomi;
   using VCCommon = VpxClientCommon;

   public class Devel {
      /// <summary>
      /// An IntPtr of -1 is the Win32 pseudo-handle for the current process, the same value
      /// GetCurrentProcess returns.
      /// </summary>
      private static readonly System.IntPtr currentProcess = new System.IntPtr(-1);
      /// <summary>
      /// Flag 0 asks GetGuiResources for the count of GDI objects.
      /// </summary>
      private const uint GDI = 0;

      [DllImport("user32.dll")]
      static extern uint GetGuiResources(System.IntPtr hProcess, uint uiFlags);

      /// <summary>
      /// Used to shout to the user that a function isn't implemented.  Pops up a message box
      /// that stands out but doesn't disrupt execution.
      /// </summary>
      public static void NotImplemented() {
         VCCommon.Util.Dialogs.ShowError("NOT IMPLEMENTED", "Ouch");
      }

      public static void TakeDebugAction(object sender, System.Windows.Forms.KeyEventArgs e) {
         VCCommon.VimNavView view = Globals.TheNavView;
         // Only key presses with both Alt and Control held do anything; F is matched but takes no
         // action.
         if (e.Alt && e.Control) {
            switch (e.KeyCode) {
            case System.Windows.Forms.Keys.G:
               CallGCCollectAndTraceGDI();
               break;
            case System.Windows.Forms.Keys.C:
               // C and V cast the selection to ManagedEntity, so they need a managed entity
               // selected; the browser is disposed when Run returns.
               using (Controls.ManagedEntityBrowser emb = new Controls.ManagedEntityBrowser()) {
           emb.Run((VM.ManagedEntity) view.SelectedObject, 
             Controls.ManagedEntityBrowser.BrowseFilter.ComputeResourceFolder);
         }
               break;
            case System.Windows.Forms.Keys.V:
               using (Controls.ManagedEntityBrowser emb = new Controls.ManagedEntityBrowser()) {
           emb.Run((VM.ManagedEntity) view.SelectedObject, 
             Controls.ManagedEntityBrowser.BrowseFilter.VirtualMachineFolder);
         }
               break;
            case System.Windows.Forms.Keys.D:
               // D needs a datacenter selected or the cast throws; each datastore's Suid is shown
               // in its own dialog, one after another.
               VM.Datacenter dc = (VM.Datacenter) view.SelectedObject;
               VM.DatastoreArray dsqq = dc.GetDatastore();
               for (int i=0; i<dsqq.Count; i++) {
                  VCCommon.Util.Dialogs.ShowError("datastores", ((VM.Datastore) dsqq[i]).Suid);
               }
               break;
            case System.Windows.Forms.Keys.F:
               break;
            }
         }
      }

      private static void CallGCCollectAndTraceGDI() {
         int gdis1 = GetGdiCount();
         GC.Collect();
         // WaitForPendingFinalizers lets finalizers release handles before the second count is
         // read.
         GC.WaitForPendingFinalizers();
         int gdis2 = GetGdiCount();
      }

      private static VpxClient.DevTools.SelectionChangeRepeater msRepeatedSelectionChangeTest = null;

      internal static VpxClient.DevTools.SelectionChangeRepeater RepeatedSelectionChangeTest {
         get {
            // Created on first read from the current navigation view and inventory property view,
            // then reused by later reads.
            if (msRepeatedSelectionChangeTest == null) {
               msRepeatedSelectionChangeTest = new VpxClient.DevTools.SelectionChangeRepeater(
                  Globals.TheNavView as VCCommon.NavView,
                  Globals.TheApp.MainView.InventoryView.PropView as VpxClient.PropView);
            }
            return msRepeatedSelectionChangeTest;
         }
      }

      internal static bool IsSmashRunning {
         get {
            // Reads the field rather than the property, so checking never creates the repeater.
            return msRepeatedSelectionChangeTest != null && msRepeatedSelectionChangeTest.Running;
         }
      }

      private static Int32 GetGdiCount() {
         return (Int32) GetGuiResources(Devel.currentProcess, Devel.GDI);
      }
   }
}
