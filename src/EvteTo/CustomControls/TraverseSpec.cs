using System.Collections.Generic;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// How far an automatic walk through the views goes: which top-level views it skips, how many
   /// times it cycles the top level and the inventory tree (0 for none, below 0 for ever), and
   /// how fast it steps. Its public properties are saved and read back by name.
   /// </summary>
   public class TraverseSpec
   {
      private readonly List<ViewID> mDisabledTopViewIDs = new List<ViewID>();
      private readonly List<ViewID> mNoTraverseViewIDs = new List<ViewID>();

      public TraverseSpec()
      {
         TopLevelCycles = 1;
         InventoryCycles = 1;
         CycleInventoryPropViews = true;
         VisitPlugInShortcuts = true;
         WaitSlowPropViews = true;
         TickInterval = 1000;
      }

      /// <summary>
      /// Top-level views the walk skips while UseTopViewFilters is set.
      /// </summary>
      public List<ViewID> DisabledTopViewIDs
      {
         get { return mDisabledTopViewIDs; }
      }

      /// <summary>
      /// Views the walk does not enter while UseViewIDFilters is set.
      /// </summary>
      public List<ViewID> NoTraverseViewIDs
      {
         get { return mNoTraverseViewIDs; }
      }

      public bool UseTopViewFilters { get; set; }
      public bool UseViewIDFilters { get; set; }
      public int TopLevelCycles { get; set; }
      public int InventoryCycles { get; set; }
      public bool CycleInventoryPropViews { get; set; }
      public bool VisitPlugInShortcuts { get; set; }
      public bool WaitSlowPropViews { get; set; }
      public bool UseClassicSmash { get; set; }
      public bool StopOnExceptions { get; set; }

      /// <summary>
      /// Milliseconds between two steps of the walk.
      /// </summary>
      public int TickInterval { get; set; }
   }
}
