namespace VpxClient.DevTools {
   using System;
   using System.Windows.Forms;
   using System.Collections.Generic;
   using VpxClientCommon;
   using EvteTo.CustomControls;

   /// <summary>
   /// This class is used for selecting a sequence of collection views or inventory 
   /// leafs cyclically for various testing purposes.
   /// It mainly supports the following modes:
   /// 1. Constantly change selection between two collection views, such as from
   ///    Summary tab to Storage tab and back.
   /// 2. Constantly change inventory selection, such as from cluster to a datacenter
   ///    and back.
   /// 3. Constantly change inventory selection, and also toggle between tabs.
   /// One interesting use is to reproduce a particular bug with memory leak or race
   /// condition, or to do some stress or stability test.
   /// </summary>
   internal class SelectionChangeRepeater {
      public static class Settings {
         private const string SMASHTEST_INTERVAL_REG_KEY = "SMASHTEST_INTERVAL";
         private const string SMASHTEST_NUMCYCLES_REG_KEY = "SMASHTEST_NUMCYCLES";

         private const int DEFAULT_INTERVAL = 3000;
         /// <summary>
         /// -1 means no cycle limit, 0 disables Start, and N &gt; 0 stops after N returns to the
         /// starting node.
         /// </summary>
         private const int DEFAULT_CYCLES = -1;

         /// <summary>
         /// Read from preferences once per process and then cached. The setters update both the
         /// preference and the cache.
         /// </summary>
         private static int? mInterval = null;
         private static int? mNumMaxCycles = null;

         public static int Interval {
            get {
               if (!mInterval.HasValue) {
                  string intervalStr = null;
                  int interval = 0;
                  VpxClientCommon.Util.RegKey.GetPreferencesProp (SMASHTEST_INTERVAL_REG_KEY, ref intervalStr);
                  if (intervalStr != null) {
                     Int32.TryParse (intervalStr, out interval);
                  }
                  // A missing, unparsable, zero or negative value falls back to 3000 ms. The
                  // setter stores its value unchecked, and Start assigns it to the timer's
                  // Interval.
                  if (interval <= 0) {
                     interval = DEFAULT_INTERVAL;
                  }
                  mInterval = interval;
               }
               return mInterval.Value;
            }
            set {
               VpxClientCommon.Util.RegKey.SavePreferencesProp (SMASHTEST_INTERVAL_REG_KEY, value.ToString ());
               mInterval = value;
            }
         }
         public static int NumMaxCycles {
            get {
               if (!mNumMaxCycles.HasValue) {
                  string numMaxCyclesStr = null;
                  // -2 marks "not read". A missing preference keeps it, so the default of -1
                  // applies. An unparsable string makes TryParse write 0, and 0 makes Start return
                  // without running.
                  int numMaxCycles = -2;  // such value is unlikely used here and available as a flag for unintialized
                  VpxClientCommon.Util.RegKey.GetPreferencesProp (SMASHTEST_NUMCYCLES_REG_KEY, ref numMaxCyclesStr);
                  if (numMaxCyclesStr != null) {
                     Int32.TryParse (numMaxCyclesStr, out numMaxCycles);
                  }
                  if (numMaxCycles < -1) {
                     numMaxCycles = DEFAULT_CYCLES;
                  }
                  mNumMaxCycles = numMaxCycles;
               }
               return mNumMaxCycles.Value;
            }
            set {
               VpxClientCommon.Util.RegKey.SavePreferencesProp (SMASHTEST_NUMCYCLES_REG_KEY, value.ToString ());
               mNumMaxCycles = value;
            }
         }
      }

      private NavView mNavView;
      private NavTree mNavTree;

      private System.Windows.Forms.Timer mTimer;

      private EventHandler mTimerListener;

      private bool mRunning = false;

      private PropView mTabsOwnerContainer;

      public ulong NumInventorySelectionChanges;

      /// <summary>
      /// The node that's selected when repeation begins
      /// </summary>
      private TreeNode mStartingNode;

      /// <summary>
      /// The tab index that's selected when repetition begins
      /// </summary>
      private int mStartingTabIndex;

      private int mNumCycles;

      /// <summary>
      /// One level of a nested tab strip. FinalTabIndex is the tab just before the starting one, so
      /// every tab is visited once. Example: with 4 tabs starting at 2, final is (2+3)%4=1, so the
      /// visits are 3, 0, 1.
      /// </summary>
      private class ViewTraversal {
         public ViewEx ParentView;
         public ButtonExCollection TabButtons;
         public int CurrTabIndex;
         public int FinalTabIndex;
      }

      /// <summary>
      /// Used as a stack from the outermost tab container to the innermost. Last is the innermost
      /// level.
      /// </summary>
      private class ViewTraversalList : List<SelectionChangeRepeater.ViewTraversal> {
         public ViewTraversalList () : base () {}
         public ViewTraversalList (int capacity) : base (capacity) {}
         public ViewTraversal First {
            get {
               if (Count <= 0) {
                  return null;
               } else {
                  return this [0];
               }
            }
         }
         public ViewTraversal Last {
            get {
               if (Count <= 0) {
                  return null;
               } else {
                  return this [Count - 1];
               }
            }
         }
         public ViewTraversal RemoveLast () {
            if (Count == 0) {
               return null;
            }

            ViewTraversal obj = this [Count - 1];
            RemoveAt (Count - 1);
            return obj;
         }
      }

      private ViewTraversalList mViewTravs = new ViewTraversalList (1);

      public bool Running {
         get {
            return mRunning;
         }
      }

      public bool VisitTabViews = true;

      /// <summary>
      /// constructor
      /// </summary>
      /// <param name="navView">navigation view</param>
      /// <param name="rhsView">right hand side view, used for tab views</param>
      public SelectionChangeRepeater (NavView navView, PropView rhsView) {
         mNavView = navView;
         mNavTree = (NavTree)navView.NavTree;
         mTabsOwnerContainer = rhsView;
         // Disposal of the nav view stops the timer, detaches its tick handler and removes it from
         // the registry that was added to at construction.
         mNavView.Disposed += new EventHandler (OnNavViewDisposed);

         mTimerListener = new EventHandler (OnTimeTick);

         mTimer = new System.Windows.Forms.Timer();
         mTimer.Tick += mTimerListener;
         mTimer.Interval = Settings.Interval;
         VpxClient.Common.InterruptionCausingObjectRegistry.Add (mTimer);
      }

      public void Start () {
         // make sure single thread process at one time, in case user hammers the hot-keys
         lock (this) {
            if (SelectionChangeRepeater.Settings.NumMaxCycles == 0) {
               return;
            }
            
            mTimer.Interval = SelectionChangeRepeater.Settings.Interval;

            // enumerate tab views if they exist
            PrepareForTabVisitations ();

            mNumCycles = 0;
            mStartingNode = mNavTree.SelectedNode;
            ViewTraversal traversal = mViewTravs.First;
            // The outermost level's tab, or 0 when there are no tab strips.
            mStartingTabIndex = traversal != null ? traversal.CurrTabIndex : 0;

            // all things set right. start it!  Since the timer may not 
            // schedule first tick soon enough, which causes delay in the   
            // beginning, let's call OnTimeTick directly first
            OnTimeTick (mTimer, System.EventArgs.Empty);
            mTimer.Start ();
            mRunning = true;
            mNavView.SelectionChanged += new SelectionChangedEventHandler(OnInventorySelectionChanged);
         }
      }
      public void Stop () {
         lock (this) {
            mNavView.SelectionChanged -= new SelectionChangedEventHandler(OnInventorySelectionChanged);
            mTimer.Stop ();
            mRunning = false;
            mViewTravs.Clear ();
         }
      }

      /// <summary>
      /// OnDisposed
      /// </summary>
      private void OnNavViewDisposed (object sender, EventArgs e) {
         mTimer.Stop ();
         mTimer.Tick -= mTimerListener;
         VpxClient.Common.InterruptionCausingObjectRegistry.Remove (mTimer);
      }
      private void OnTimeTick (object sender, EventArgs e) {
         // The timer is re-enabled only while mRunning is set, so a Stop inside a tick takes
         // effect. Start calls this before setting mRunning, which is why it calls mTimer.Start
         // afterwards.
         mTimer.Enabled = false;
         if (this.VisitTabViews) {
            MoveToNextTab ();
         }
         else {
            ChangeInventorySelection ();
         }
         mTimer.Enabled = mRunning;
      }
      private void MoveToNextTab () {
         ViewTraversal current = mViewTravs.Last;
         // Levels whose tabs are all visited are popped, so the enclosing level advances next.
         // When the stack is empty, the inventory selection moves on.
         while (current != null && current.CurrTabIndex == current.FinalTabIndex) {
            mViewTravs.RemoveLast ();
            current = mViewTravs.Last;
         }
         // if no more to change in inventory selection or contained view.
         if (current == null) {
            ChangeInventorySelection ();
            return;
         }

         // visit the next tab
         current.CurrTabIndex = (current.CurrTabIndex + 1) % (current.TabButtons.Count);
         ButtonEx tabEx = current.TabButtons [current.CurrTabIndex];

         ViewEx tabView = current.ParentView.SetActiveView (tabEx.ViewIDs [0].ViewID);

         // SetActiveView may ignore certain views is not visible, which may cause 
         // hangs, since they will continue to be ignored later in determining 
         // next view(since visitation used an ordered container).
         // Therefore we need to check visibility of the tabview and skip it if 
         // is not actually visible.
         if (!tabView.Visible) {
            QuabeVia.Utils.Log.Trace ("Skipping tab: " + tabView.ViewID, "SMASH");
            // Skipping recurses, so an invisible tab never ends the visit without a visible tab
            // being shown.
            MoveToNextTab ();
         }
         else {
            QuabeVia.Utils.Log.Trace ("Visiting tab: " + tabView.ViewID, "SMASH");
            // Pushes levels for tab strips nested inside the newly shown tab.
            PrepareForTabVisitations (tabView);
         }

         // if we come back to the original tab view, treat this visit like the last tab visit
         // Finish the last tab visit
         // make sure this works only when selection hasn't changed
         if (current.CurrTabIndex == current.FinalTabIndex &&
            current == mViewTravs.First &&
            current.CurrTabIndex != mStartingTabIndex &&
            SelectionChangeRepeater.Settings.NumMaxCycles > 0 &&
            mNavTree.SelectedNode == mStartingNode) {
            current.FinalTabIndex = mStartingTabIndex;
         }
      }

      #region Navigation tree node change

      /// <summary>
      /// ChangeInventorySelection
      /// </summary>
      private void ChangeInventorySelection () {
         TreeNode curNode = mNavTree.SelectedNode;
         if (curNode == null) {
            return;
         }

         TreeNode nextNode;
         // Pre-order walk: first child, else next sibling, else an ancestor's next sibling. After
         // the last node it wraps to the first root node.
         if (curNode.Nodes == null || curNode.Nodes.Count == 0) {
            nextNode = curNode.NextNode;
         } else {
            nextNode = curNode.Nodes [0];
         }
         while (nextNode == null && curNode.Parent != null) {
            curNode = curNode.Parent;
            nextNode = curNode.NextNode;
         }
         if (nextNode == null) {
            nextNode = mNavTree.Nodes [0];
         }

         // a cycle is complete each time the starting node comes around again
         if (nextNode == mStartingNode) {
            mNumCycles++;
         }

         // decide if we want to stop for a certain number of cycles
         if (SelectionChangeRepeater.Settings.NumMaxCycles > 0 && mNumCycles >= SelectionChangeRepeater.Settings.NumMaxCycles) {
            Stop ();
         }

         QuabeVia.Utils.Log.Trace ("Selecting Node: " + nextNode.Text, "SMASH");
         mNavTree.SelectedNode = nextNode;

         ++NumInventorySelectionChanges;
      }

      void OnInventorySelectionChanged (object sender) {
         // always reset traversal for new selection
         PrepareForTabVisitations ();
      }

      #endregion Navigation tree node change

      private void PrepareForTabVisitations () {
         TreeNode selectedNode = mNavTree.SelectedNode;
         // Dereferences SelectedNode, so a node must be selected when Start runs. Expansion
         // happens even when tab visits are off.
         if (!selectedNode.IsExpanded && selectedNode.Nodes.Count > 0) {
            selectedNode.Expand();
         }

         if (!VisitTabViews) {
            return;
         }

         mViewTravs.Clear ();

         // keep getting the lowest-level views with tabs
         VimView contView = mTabsOwnerContainer.ContainedView;
         ViewEx viewEx = contView as ViewEx;
         PrepareForTabVisitations (viewEx);
      }

      private void PrepareForTabVisitations (ViewEx parentView) {
         // Only containers with two or more tabs are pushed. Each pass descends into the active
         // subview.
         while (parentView != null && parentView.Buttons != null && parentView.Buttons.Count > 1) {
            ViewEx subView = parentView.GetActiveVimView () as ViewEx;
            if (subView == null) {
               break;
            }
            ViewTraversal viewTrav = new ViewTraversal ();
            viewTrav.ParentView = parentView;
            viewTrav.TabButtons = parentView.Buttons;
            viewTrav.CurrTabIndex = VpxClient.Common.Util.Helper.TabButtonIndex (parentView, subView.ViewID);
            viewTrav.FinalTabIndex = (viewTrav.CurrTabIndex + viewTrav.TabButtons.Count - 1) % viewTrav.TabButtons.Count;
            mViewTravs.Add (viewTrav);
            parentView = subView;
         }
      }
   }
}
