using System.Collections;
using System.Windows.Forms;
using VmomiSupport;
using EvteTo.CustomControls;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient
{
   /// <summary>
   /// Linear back/forward list of (view, object) pairs. mHistoryMarker indexes the current entry;
   /// moving back or forward only moves the marker.
   /// </summary>
   public class InventoryHistory
   {
      public const int MIN_HISTORY_SIZE_LIMIT = 1;
      public const int MAX_HISTORY_SIZE_LIMIT = 1200;
      private const int DEFAULT_HISTORY_SIZE_LIMIT = 64;
      private int mMaxHistorySize = DEFAULT_HISTORY_SIZE_LIMIT;

      public InventoryHistory(InventoryView inventory)
      {
         mNavigating = false;
         mHistory = new ArrayList(128);
         mInventoryView = inventory;
      }

      public int MaxHistorySize
      {
         get
         {
            return mMaxHistorySize;
         }
         set
         {
            // Clamps to the range [1, 1200], so 0 becomes 1 and 5000 becomes 1200. Lowering the
            // limit does not trim existing entries. Only the next add removes one entry.
            if (value < MIN_HISTORY_SIZE_LIMIT)
               mMaxHistorySize = MIN_HISTORY_SIZE_LIMIT;
            else if (value > MAX_HISTORY_SIZE_LIMIT)
               mMaxHistorySize = MAX_HISTORY_SIZE_LIMIT;
            else
               mMaxHistorySize = value;
         }
      }

      public class HistoryEntry
      {
         public ViewID ViewID;
         public ManagedObject ManagedObject;
      }

      /// <summary>
      /// A view of the main view with no object, such as the home page.
      /// </summary>
      public void AddToHistory(ViewID viewId)
      {
         AddToHistory(viewId, null);
      }

      public void AddToHistory(ViewID viewId, ManagedObject obj)
      {
         // Navigating from history switches the view and selects an object, which report back
         // here. While it navigates they add nothing, so the revisited entry is not re-added and
         // forward entries survive.
         if (mNavigating)
         {
            return;
         }

         // The object selected on entering a view completes the view's entry.
         HistoryEntry current = mHistory.Count == 0 ? null : (HistoryEntry)mHistory[mHistoryMarker];
         if (current != null && current.ManagedObject == null && obj != null && current.ViewID == viewId)
         {
            mHistory.RemoveRange(mHistoryMarker + 1, mHistory.Count - 1 - mHistoryMarker);
            current.ManagedObject = obj;
            return;
         }

         // Revisiting the same object in the same view as the current entry adds nothing, so
         // repeats don't pile up.
         if (mHistory.Count == 0
            || obj != ((HistoryEntry) mHistory[mHistoryMarker]).ManagedObject
            || viewId != ((HistoryEntry)mHistory[mHistoryMarker]).ViewID)
         {
            // A new visit drops every entry after the marker. For example, with 5 entries and the
            // marker at 2, indices 3 and 4 are removed.
            if (mHistory.Count > 0)
               mHistory.RemoveRange(mHistoryMarker+1, mHistory.Count-1 - mHistoryMarker);
            // When full, the oldest entry is dropped, one per add.
            if (mHistory.Count >= mMaxHistorySize)
               mHistory.RemoveAt(0);
            HistoryEntry entry = new HistoryEntry();
            entry.ViewID = viewId;
            entry.ManagedObject = obj;

            mHistory.Add(entry);
            mHistoryMarker = mHistory.Count - 1;
         }
      }

      public bool CanNavigateBack
      {
         get
         {
            return mHistoryMarker > 0;
         }
      }

      public bool CanNavigateForward
      {
         get
         {
            return mHistoryMarker < mHistory.Count-1;
         }
      }

      public void NavigateBack()
      {
         bool found = false;
         VpxDebug.Assert(CanNavigateBack);
         // Walks back past entries whose object no longer has an inventory node, removing each
         // one.
         while (!found && CanNavigateBack)
         {
            ManagedObject obj = ((HistoryEntry) mHistory[mHistoryMarker-1]).ManagedObject;
            // An entry with no object (a view such as the home page) is always there.
            found = obj == null || obj.Service.Inventory.GetNode(obj) != null;
            if (!found)
               mHistory.RemoveAt(mHistoryMarker-1);
            mHistoryMarker--;
         }

         if (found)
         {
            mNavigating = true;
            NavigateTo((HistoryEntry) mHistory[mHistoryMarker]);
         }
      }

      public void NavigateForward()
      {
         bool found = false;
         VpxDebug.Assert(CanNavigateForward);
         // A removal shifts the next entry into marker+1, so the marker advances only once a live
         // node is found.
         while (!found && CanNavigateForward)
         {
            ManagedObject obj = ((HistoryEntry) mHistory[mHistoryMarker+1]).ManagedObject;
            found = obj == null || obj.Service.Inventory.GetNode(obj) != null;
            if (!found)
               mHistory.RemoveAt(mHistoryMarker+1);
            else
               mHistoryMarker++;
         }

         if (found)
         {
            mNavigating = true;
            NavigateTo((HistoryEntry) mHistory[mHistoryMarker]);
         }
      }

      private void NavigateTo(HistoryEntry place)
      {
         // Switches the main view only when the entry's view differs from the current one, then
         // selects the object. Without an inventory view of its own the history uses the main
         // view's, which is current only while it is shown.
         VimInventoryView inventory = mInventoryView ?? Common.Globals.TheApp.MainView.InventoryView;
         if (inventory == null || inventory.InventoryViewType != place.ViewID || place.ManagedObject == null ||
             Common.Globals.TheApp.GetActiveView() != inventory)
            Common.Globals.TheApp.MainView.SetActiveView(place.ViewID);

         if (place.ManagedObject != null)
            (mInventoryView ?? Common.Globals.TheApp.MainView.InventoryView).NavView.SelectedObject = place.ManagedObject;
         mNavigating = false;
      }

      // Private variables
      private ArrayList mHistory;
      private int mHistoryMarker;
      private bool mNavigating;
      InventoryView mInventoryView;
   }
}
