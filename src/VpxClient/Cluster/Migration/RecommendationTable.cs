/*
 * Shows a cluster's recommendations as a vertical list of rows, one row for each action, and keeps
 * their check state consistent with prerequisite links before sending the checked ones to be
 * applied. FillRecommendationTable drives the build. It indexes recommendations by key and actions
 * by a running ID, merges each recommendation with its transitive prerequisites into groups, and
 * records each one's dependents within its group. It then creates and places the rows. The three
 * lookup tables, mRecommendationInfo, mRecommendationItems and mAllGroups, are shared state that
 * FlushRecommendations tears down and the next fill rebuilds. Checking a recommendation also
 * checks its ancestors, unchecking it unchecks its descendants, and either raises
 * ItemCheckChanged. A separate retrieval callback turns per-host fairness values into tooltip
 * lines on the rows.
 */
namespace VpxClient.Cluster.Migration
{
   using System;
   using System.Collections;
   using System.Drawing;
   using System.Windows.Forms;
   using VpxClientCommon.Util;
   using Vmomi;
   using QuabeVia;
   using VmomiSupport;

   public class RecommendationTable : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Per-recommendation bookkeeping built during a fill. myAncestors is the transitive
      /// prerequisite set and includes the recommendation itself. myDescendants holds the members
      /// of the same group whose ancestor set contains this recommendation.
      /// </summary>
      public class RecInfo
      {
         public Vmomi.Cluster.Recommendation	Rec;
         /// <summary>
         /// A value of -1 means not yet grouped. GroupRecommendations replaces it with a key of
         /// mAllGroups.
         /// </summary>
         public int							GroupNumber;
         public Hashtable					myAncestors;
         public Hashtable					myDescendants;
         /// <summary>
         /// ActionInfo entries in the order of Rec.Action. The row of the first entry carries the
         /// checkbox that stands for the whole recommendation.
         /// </summary>
         public ArrayList					myActions;
         public RecInfo()
         {
            myAncestors   = null;
            myDescendants = null;
            GroupNumber = -1;
            myActions = new ArrayList();
         }
      }

      /// <summary>
      /// Scratch result of one FindAncestors walk. Ancestors is keyed by recommendation key. Groups
      /// collects each visited group number that differs from ChildGroupNumber, so it may hold
      /// repeats and -1.
      /// </summary>
      public class ParentGroupInfo
      {
         public Hashtable	Ancestors;
         public ArrayList	Groups;
         public int			ChildGroupNumber;
         public ParentGroupInfo()
         {
            Ancestors = new Hashtable();
            Groups = new ArrayList();
            ChildGroupNumber = -1;
         }
      }

      public class RecHostInfo
      {
         public HostSystem	Host;
         /// <summary>
         /// Both values stay -1 when the retrieved properties do not include them; otherwise they
         /// are capped at 100.
         /// </summary>
         public int			CPUFairness;
         public int			MemFairness;
         public RecHostInfo(HostSystem h)
         {
            Host = h;
            CPUFairness = -1;
            MemFairness = -1;
         }
      }

      public class ActionInfo
      {
         public Vmomi.Cluster.Action myAction;
         /// <summary>
         /// Running index across every action of every recommendation in one fill, used as the key
         /// into mRecommendationItems.
         /// </summary>
         public int actionID;
         public ActionInfo()
         {
            myAction = null;
            actionID = -1;
         }
      }

      /// <summary>
      /// Highest rating drawn. DrawRecommendationsToTable walks ratings from this value down to 1.
      /// </summary>
      private			const int MAXSTAR = 5;
      /// <summary>
      /// Action ID to the RecommendationItem row drawn for that action.
      /// </summary>
      private			Hashtable				mRecommendationItems;
      /// <summary>
      /// Recommendation key to RecInfo, for each recommendation whose action list is not null.
      /// </summary>
      private			Hashtable				mRecommendationInfo;
      /// <summary>
      /// Group number to an ArrayList of member RecInfo objects. Merged groups are removed, so the
      /// keys need not be contiguous.
      /// </summary>
      private			Hashtable				mAllGroups;
      /// <summary>
      /// Read when rows are drawn to enable their checkboxes, and pushed to existing rows by
      /// EnableOverrideMode.
      /// </summary>
      private			bool					mOverrideModeEnabled;
      /// <summary>
      /// Next group number to hand out; each flush and each fill resets it to 0.
      /// </summary>
      private			int						mGroupCounter;
      private			ItemCheckChangedEventHandler mItemCheckChanged;
      /// <summary>
      /// Read only during fill and draw, so a change takes effect on the next
      /// FillRecommendationTable call.
      /// </summary>
      private			bool					mSingleSelectOnly;

      public event ItemCheckChangedEventHandler ItemCheckChanged

      {
         add    {
            this.mItemCheckChanged += value;
         }
         remove {
            this.mItemCheckChanged -= value;
         }
      }

      public bool SingleSelect
      {
         get
         {
            return mSingleSelectOnly;
         }
         set
         {
            mSingleSelectOnly = value;
         }
      }

      public RecommendationTable()
		{
         InitializeComponent();
         mOverrideModeEnabled = false;
		 // Double buffering with all painting done in WM_PAINT reduces flicker. ResizeRedraw
		 // repaints the whole control whenever its size changes.
		 this.SetStyle(ControlStyles.DoubleBuffer,true);
		 this.SetStyle(ControlStyles.ResizeRedraw,true);
		 this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
         mSingleSelectOnly = false;
      }

      /// <summary>
      /// Disposes every row and clears the relationship tables before dropping all three
      /// collections, so the next fill starts empty. Until then, the methods that test for null
      /// collections return early.
      /// </summary>
      public void FlushRecommendations()
      {
         if (mRecommendationItems != null)
         {
            foreach (RecommendationItem item in mRecommendationItems.Values)
            {
               item.Dispose();
            }
            mRecommendationItems.Clear();
            mRecommendationItems = null;
         }
         if (mRecommendationInfo != null)
         {
            foreach (RecInfo item in mRecommendationInfo.Values)
            {
               if (item.myDescendants != null)
               {
                  item.myDescendants.Clear();
               }
               if (item.myAncestors != null)
               {
                  item.myAncestors.Clear();
               }
               item.myActions.Clear();
               item.Rec = null;
            }
            mRecommendationInfo.Clear();
            mRecommendationInfo = null;
         }
         if (mAllGroups != null)
         {
            // Group members are the same RecInfo objects held in mRecommendationInfo, so this pass
            // repeats clearing already done above.
            foreach (ArrayList group in mAllGroups.Values)
            {
               foreach (RecInfo item in group)
               {
                  if (item.myAncestors != null)
                  {
                     item.myAncestors.Clear();
                  }
                  if (item.myDescendants != null)
                  {
                     item.myDescendants.Clear();
                  }
                  item.Rec = null;
               }
               group.Clear();
            }
            mAllGroups.Clear();
            mAllGroups = null;
         }
         mGroupCounter = 0;
      }

      public void FillRecommendationTable(Vmomi.Cluster.RecommendationArray recArr)
      {
         // Any earlier fill is flushed first, so its rows are disposed before new ones are
         // created.
         if ( ( null != mRecommendationItems ) || ( null != mRecommendationInfo ) || ( null != mAllGroups ) )
         {
            FlushRecommendations();
         }
         mRecommendationItems = new Hashtable();
         mRecommendationInfo = new Hashtable();
         mAllGroups = new Hashtable();
         mGroupCounter = 0;
         // Action IDs run on across recommendations. A first recommendation with two actions takes
         // IDs 0 and 1, and the next recommendation starts at 2.
         int currActionID = 0;
         foreach (Vmomi.Cluster.Recommendation rec in recArr)
         {
            // Recommendations without an action list are left out of every table and never drawn.
            if ( rec.Action != null)
            {
               RecInfo recI = new RecInfo();
               recI.Rec = rec;
               foreach (Vmomi.Cluster.Action act in rec.Action)
               {
                  ActionInfo actI = new ActionInfo();
                  actI.actionID = currActionID;
                  actI.myAction = act;
                  recI.myActions.Add(actI);
                  currActionID++;
               }
               // Hashtable.Add throws ArgumentException if two recommendations share a key.
               mRecommendationInfo.Add(rec.Key, recI);
            }
         }
	  	 // Grouping must run first: FindDescendants reads each member's group and myAncestors, and
	  	 // drawing walks the finished groups.
	  	 GroupRecommendations();
         foreach (RecInfo recI in mRecommendationInfo.Values)
         {
            FindDescendants(recI);
         }
         DrawRecommendationsToTable();
         if (mRecommendationItems.Count > 0 && SingleSelect)
         {
            // checkall false first, let togglecheck to select
            CheckAll(false);

            // but have to auto select the highest priority item here
            RecInfo maxRec = null;
            // The comparison is strict, so on a rating tie the first recommendation met in
            // Hashtable order wins.
            foreach (RecInfo recI in mRecommendationInfo.Values)
            {
               if (maxRec == null || maxRec.Rec.Rating < recI.Rec.Rating)
               {
                  maxRec = recI;
               }
            }
            // The recommendation's checkbox is on the row of its first action.
            RecommendationItem maxItem = (RecommendationItem) mRecommendationItems[((ActionInfo) maxRec.myActions[0]).actionID];
            maxItem.CheckCheckbox(true);
            // Passing false for userInitiated checks the prerequisites of the chosen
            // recommendation without the hint dialog. ItemCheckChanged is still raised.
            FindAndCheckAction(maxRec, true, false);
         }
         else
         {
            // Outside single-select mode, every row starts checked.
            CheckAll(true);
         }
         // Forces an immediate repaint of regions invalidated by adding the rows.
         Update();
      }

      /// <summary>
      /// Given a list of recommendations, how can I separate them into groups?
      /// - Each recommendation has a predicate, which is a list of recommendations that must be fixed before
      ///   this recommendation can be fixed.
      /// Initialize rec info for each recommendation by:
      /// for each recommendation
      ///		create (if not created already) a group number and assign to this recommendation
      ///		for each predicate
      ///			if not assigned to a group
      ///				assign predicate to currRecommendation's group
      ///			else if the group is currRecommendation's group
      ///				move on
      ///			else if predicate's group is created
      ///				move all recs in predicate's group to currRecommendation's group
      ///				destroy predicate's group
      /// </summary>
      private void GroupRecommendations()
      {
         if (mRecommendationInfo == null)
         {
            return;
         }
         foreach (RecInfo currRecInfo in mRecommendationInfo.Values)
         {
            // ChildGroupNumber is the current recommendation's own group. The walk therefore
            // records only ancestors sitting in some other group, including -1 for ancestors not
            // yet grouped.
            ParentGroupInfo paG = new ParentGroupInfo();
            paG.ChildGroupNumber = currRecInfo.GroupNumber;

            FindAncestors(currRecInfo, paG);
            // myAncestors is set on every recommendation, grouped or not, and includes the
            // recommendation itself.
            currRecInfo.myAncestors = paG.Ancestors;
            // An already grouped recommendation got its group as an ancestor of an earlier one.
            // Its own ancestors were gathered in that same walk, so they are expected to share
            // that group.
            if (currRecInfo.GroupNumber != -1)
            {
               VpxDebug.Assert(paG.Groups.Count == 0, "There has been a problem discerning the recommendation's ancestors. " +
                                       "A recommendation has ancestors in different groups.");
            }
            else
            {
               // We have two cases: (1) Ancestors are already in groups of same rating (2) Ancestors not already in groups
               ArrayList group = new ArrayList();
               // Ancestors includes the current recommendation itself, so it joins the new group
               // here.
               foreach (RecInfo anc in paG.Ancestors.Values)
               {
                  group.Add(anc);
                  anc.GroupNumber = mGroupCounter;
               }
               // case 1: migrate all ancestor RecommendationItems to the new group we have just created
               // and destroy the old groups.
               if (paG.Groups.Count > 0)
               {
                  // Example: A was grouped alone as 0, and B then lists A as a prerequisite. B's
                  // walk records group 0, and B and A move to the new group 1. A is skipped in the
                  // merge because it already carries 1, and group 0 is removed.
                  foreach (int otherGroupID in paG.Groups)
                  {
                     // A group number of -1, and any group already merged earlier in this loop,
                     // find no entry and are skipped.
                     ArrayList otherGroup = mAllGroups[otherGroupID] as ArrayList;
                     if (otherGroup != null)
                     {
                        foreach (RecInfo other in otherGroup)
                        {
                           // Members that were also ancestors were relabelled above, so this test
                           // keeps them from being added twice.
                           if (other.GroupNumber != mGroupCounter)
                           {
                              group.Add(other);
                              other.GroupNumber = mGroupCounter;
                           }
                        }
                        mAllGroups.Remove(otherGroupID);
                     }
                  }
               }
               // Add the group to the grouplist.
               mAllGroups.Add(mGroupCounter, group);
               // Group numbers are never reused within one fill.
               mGroupCounter++;
            }
         }
      }

      /// <summary>
      /// Given a recommendation R, find all its ancestors, assign each ancestor a new group number,
      /// and store all of the ancestors in paG.
      /// </summary>
      /// <param name="recI">The recommendation to be analyzed.</param>
      /// <param name="ancestorContainer">Container store for all of the ancestors of the given recommendation.</param>
      void FindAncestors(RecInfo recI, ParentGroupInfo ancestorContainer)
      {
         // Each visited recommendation is stored once by key, but the walk still descends into its
         // prerequisites every time it is reached.
         if (!ancestorContainer.Ancestors.Contains(recI.Rec.Key))
         {
            ancestorContainer.Ancestors.Add(recI.Rec.Key, recI);
         }
         // Example: with ChildGroupNumber -1, an ancestor already in group 3 adds 3 here, while
         // one still at -1 adds nothing.
         if (recI.GroupNumber != ancestorContainer.ChildGroupNumber)
         {
            // Apparently, some of our ancestors are in different groups! We'll have to
            // merge all of these different groups together.
            ancestorContainer.Groups.Add(recI.GroupNumber);
         }
         if (recI.Rec.Prerequisite != null)
         {
            foreach (string preReqID in recI.Rec.Prerequisite)
            {
               // Prerequisite keys with no entry are ignored, such as those of recommendations
               // without actions.
               RecInfo preRec = mRecommendationInfo[preReqID] as RecInfo;
               if (preRec != null)
               {
				  FindAncestors(preRec, ancestorContainer);
               }
            }
         }
      }

      /// <summary>
      /// Given a recommendation R, find the recommendations that
      /// target the same object AND are in the same group as R.
      /// </summary>
      private void FindDescendants(RecInfo recI)
      {
         // Called once for each recommendation after grouping. Because myAncestors is the full
         // transitive set, the result includes indirect dependents as well as direct ones.
         if (recI.myDescendants == null)
         {
            recI.myDescendants = new Hashtable();
         }
         // Every RecInfo should have a group by now. A missing entry asserts and leaves the
         // descendant table empty.
         ArrayList group = (ArrayList)mAllGroups[recI.GroupNumber];
         if (group == null)
         {
            VpxDebug.Assert(false, "I belong to a missing group");
            return;
         }
         foreach (RecInfo other in group)
         {
            string thisKey = recI.Rec.Key;
            string otherKey = other.Rec.Key;
            // Example: if B lists A as a prerequisite, B's myAncestors holds A's key, so B becomes
            // a descendant of A. The key test excludes the recommendation itself, which is in its
            // own ancestor set.
            if ((otherKey != thisKey) && other.myAncestors.Contains(thisKey))
            {
               recI.myDescendants.Add(otherKey, other);
            }
         }
      }

      /// <summary>
      /// Master function for the client and server to dump their recommendations
      /// into the RecommendationTable.
      /// </summary>
      private void DrawRecommendationsToTable()
      {
         // Rows are stacked top to bottom, and newHeight is the y coordinate of the next row.
         // Three rows of height 25 land at 0, 25 and 50.
         int newHeight = 0;
         RecommendationItem lastDrawn = null;

         // Iterate through the groups; within each group, draw by rating from highest to lowest
         foreach ( ArrayList singleGroup in mAllGroups.Values )
         {
            // Runs only at a boundary between groups, which follow Hashtable order, so the final
            // row drawn never receives this call.
            if ( null != lastDrawn )
            {
               lastDrawn.SetTopAndBottomLines(false,true);
            }
            // Ratings outside 1 to MAXSTAR never match, so such recommendations get no rows.
            for ( int currRating = MAXSTAR; currRating > 0; currRating-- )
            {
               foreach ( RecInfo recI in singleGroup )
               {
                  if ( recI.Rec.Rating == currRating )
                  {
                     foreach ( ActionInfo actI in recI.myActions)
                     {
                        Vmomi.Cluster.Action action = actI.myAction;
                        RecommendationItem item = new RecommendationItem(
                           action, recI.Rec.Rating, recI.Rec.ReasonText, (recI.Rec.Action.Count > 1), recI);

                        // TabIndex is the count before this row is stored, giving 0, 1, 2 in
                        // drawing order.
                        item.TabIndex = mRecommendationItems.Count;

                        if (mRecommendationItems.Contains(actI.actionID) == false)
                        {
                           mRecommendationItems.Add(actI.actionID, item);
                        }
                        item.Font = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                        item.Location = new System.Drawing.Point(0, newHeight);
                        // Width follows the client area, and the anchor keeps the row stretched on
                        // resize. Height is fixed at 25, which is what newHeight advances by.
                        item.Size = new System.Drawing.Size( ClientRectangle.Width, 25);
                        newHeight += item.Height;
                        item.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                        Controls.Add(item);
                        lastDrawn = item;
                     }
                     // In multi-select mode, only the first action's row shows a checkbox,
                     // standing for the whole recommendation, and it is clickable only in override
                     // mode. In single-select mode this block does not run.
                     if (SingleSelect == false)
                     {
                        RecommendationItem ri = (RecommendationItem) mRecommendationItems[((ActionInfo) recI.myActions[0]).actionID];
                        ri.ShowCheckbox(true);
                        ri.EnableCheckbox(mOverrideModeEnabled);
                     }
                  }
               }
            }
         }
      }

      // add a Hostsystem to the audit:
      // this is done to get the HostFairnessMetrics for each
      // host affected by a recommendation.
      private void AddHostToSystem(Vmomi.Core.PropertyCollector.FilterSpec filterSpec, Vmomi.HostSystem host)
      {
         // A null host adds nothing. Otherwise one ObjectSpec for the host is appended to the
         // filter's ObjectSet.
         if (host != null)
         {
            Vmomi.Core.PropertyCollector.ObjectSpec propSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            propSpec.Obj = host;
            filterSpec.ObjectSet.Append(propSpec);
        }
      }

      private void LookupHostAndWriteToRecommendationItem(Hashtable hosts, Vmomi.HostSystem host, RecommendationItem recItem)
      {
         // The table is keyed by host Suid, as built in OnRetrieveFairnessFilter. A host missing
         // from it gets no tooltip lines.
         RecHostInfo recHostInfo = (RecHostInfo)hosts[host.Suid];
         if (recHostInfo != null)
         {
            string memFairness = string.Format(global::VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationsView.HostMemFairness"),
               host.Service.Inventory.GetName(host), recHostInfo.MemFairness.ToString());
            string cpuFairness = string.Format(global::VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationsView.HostCPUFairness"), 
               host.Service.Inventory.GetName(host), recHostInfo.CPUFairness.ToString());
            // The CPU line is added before the memory line. A value of -1 appears when the
            // property was not retrieved.
            recItem.AddToTooltip(cpuFairness);
            recItem.AddToTooltip(memFairness);
         }
      }

      private void LoadHostInformation(Hashtable hosts)
      {
         // these hostID's are of different kinds of host references..
         // one is from rec.action.source the other from rec.action.target
         foreach (RecommendationItem recItem in mRecommendationItems.Values)
         {
            VpxDebug.Assert(recItem != null, "Error! The recommendation item has no action attached!");
            // Only migration, host power and initial placement actions yield hosts here; other
            // action types get no fairness lines. A migration row gets lines for both its source
            // and its destination.
            if (recItem.ItemAction is Vmomi.Cluster.MigrationAction)
            {
               Vmomi.HostSystem srcHostID = ((Vmomi.Cluster.MigrationAction)recItem.ItemAction).DrsMigration.Source;
               Vmomi.HostSystem destHostID = ((Vmomi.Cluster.MigrationAction)recItem.ItemAction).DrsMigration.Destination;
               LookupHostAndWriteToRecommendationItem(hosts, srcHostID, recItem);
               LookupHostAndWriteToRecommendationItem(hosts, destHostID, recItem);
            }
            else if (recItem.ItemAction is Vmomi.Cluster.HostPowerAction)
            {
               Vmomi.HostSystem hostID = (Vmomi.HostSystem) recItem.ItemAction.Target;
               LookupHostAndWriteToRecommendationItem(hosts, hostID, recItem);
            }
            else if (recItem.ItemAction is Vmomi.Cluster.InitialPlacementAction)
            {
               Vmomi.HostSystem hostID = ((Vmomi.Cluster.InitialPlacementAction)recItem.ItemAction).TargetHost;
               LookupHostAndWriteToRecommendationItem(hosts, hostID, recItem);
            }
         }
      }

      /// <summary>
      /// Completion handler for a property retrieval. On error, the error is only traced and no
      /// tooltip changes.
      /// </summary>
      private void OnRetrieveFairnessFilter(QuabeVia.MethodInvocation method)
      {
         // check for method error
         if (method.Error != null)
         {
            QuabeVia.Utils.Log.Trace(method.Error);
         }
         else
         {
            Vmomi.Core.PropertyCollector.ObjectContentArray ary = method.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
            if (ary != null)
            {
               // Host info keyed by Suid. A host that appears twice in the result makes
               // Hashtable.Add throw.
               Hashtable id2hostInfo = new Hashtable();
               foreach (Vmomi.Core.PropertyCollector.ObjectContent objc in ary)
               {
                  RecHostInfo recHostInfo = new RecHostInfo((HostSystem) objc.Obj);
                  id2hostInfo.Add(((QuabeVia.ManagedObject) objc.Obj).Suid, recHostInfo);
                  Vmomi.DynamicPropertyArray dpa = objc.PropSet;
                  foreach (Vmomi.DynamicProperty dp in dpa)
                  {
                     if (dp.Val != null)
                     {
                        if (dp.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.DistributedCpuFairness)
                        {
                           // Values above 100 are capped, so a reported 130 is stored as 100. A
                           // property that is absent or null leaves -1.
                           if ((int) dp.Val > 100)
                              recHostInfo.CPUFairness = 100;
                           else
                              recHostInfo.CPUFairness = (int) dp.Val;
                        }
                        else if (dp.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.QuickStats_.DistributedMemoryFairness)
                        {
                           if ((int) dp.Val > 100)
                              recHostInfo.MemFairness = 100;
                           else
                              recHostInfo.MemFairness = (int) dp.Val;
                        }
                     }
                  }
               }

               // Tooltips are written only after every returned host has been collected.
               LoadHostInformation(id2hostInfo);
            }
         }
      }

      /// <summary>
      /// Checks or unchecks every action row of rec, then propagates. Checking also checks all its
      /// ancestors, and unchecking also unchecks all its descendants, so every checked
      /// recommendation keeps its prerequisites checked. A null rec returns without raising the
      /// event.
      /// </summary>
      public void FindAndCheckAction(RecInfo rec, bool check, bool userInitiated)
      {
         if (rec == null)
         {
            return;
         }
         foreach (ActionInfo actI in rec.myActions)
         {
            RecommendationItem item = (RecommendationItem) mRecommendationItems[actI.actionID];
            if (item != null)
            {
               item.CheckCheckbox(check);
            }
         }
         if (check)
         {
            FindAndCheckAncestors(rec.Rec, userInitiated);
         }
         else
         {
            FindAndUncheckDescendants(rec.Rec, userInitiated);
         }

         // Raised once per call, after all propagation is done.
         if (mItemCheckChanged !=  null)
         {
            mItemCheckChanged(this, EventArgs.Empty);
         }
      }

      private void FindAndCheckAncestors(Vmomi.Cluster.Recommendation ancestorRec, bool userInitiated)
      {
         bool ancestorsChecked = false;
         // myAncestors is already transitive, so one pass reaches prerequisites of prerequisites
         // without recursion.
         RecInfo recI = (RecInfo)mRecommendationInfo[ancestorRec.Key];
         if (recI != null)
         {
            foreach (RecInfo currRec in recI.myAncestors.Values)
            {
               // The recommendation appears in its own ancestor set and is skipped here, because
               // the caller already set its rows.
               if (currRec.Rec.Key != recI.Rec.Key)
               {
                  foreach (ActionInfo actI in currRec.myActions)
                  {
                     RecommendationItem descend = (RecommendationItem) mRecommendationItems[actI.actionID];
                     if (descend != null && descend.IsChecked == false)
                     {
                        descend.CheckCheckbox(true);
                        ancestorsChecked = true;
                     }
                  }
               }
            }
            // The hint appears only when a row was actually changed and the user caused the
            // change.
            if (ancestorsChecked)
            {
               if (userInitiated)
               {
                  string dependentRecsSelected = "Cluster.Migration.RecommendationTable.DependentRecsSelected";
                  string message = global::VpxClient.Common.Localization.Resource.GetString(dependentRecsSelected);
                  string title = global::VpxClient.Common.Localization.Resource.GetString(dependentRecsSelected + ".Caption");
                  DialogBox.ShowHintDialog (MessageBoxIcon.Asterisk, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, message, title, dependentRecsSelected, DialogResult.OK);
               }
            }
         }
      }

      private void FindAndUncheckDescendants(Vmomi.Cluster.Recommendation descendantRec, bool userInitiated)
      {
         bool descendantsChecked = false;
         RecInfo recI = (RecInfo)mRecommendationInfo[descendantRec.Key];
         if (recI != null)
         {
            // myDescendants holds transitive dependents within the group, so one pass clears the
            // whole chain. Every action row of each dependent is unchecked, not only its checkbox
            // row.
            foreach (RecInfo descendRec in recI.myDescendants.Values)
            {
               foreach (ActionInfo actI in descendRec.myActions)
               {

                  RecommendationItem descend = (RecommendationItem) mRecommendationItems[actI.actionID];
                  if (descend != null && descend.IsChecked)
                  {
                     descend.CheckCheckbox(false);
                     descendantsChecked = true;
                  }
               }
            }
            if (descendantsChecked)
            {
               if (userInitiated)
               {
                  string dependentRecsUnselected = "Cluster.Migration.RecommendationTable.DependentRecsUnselected";
                  string message = global::VpxClient.Common.Localization.Resource.GetString(dependentRecsUnselected);
                  string title = global::VpxClient.Common.Localization.Resource.GetString(dependentRecsUnselected + ".Caption");
                  DialogBox.ShowHintDialog (MessageBoxIcon.Asterisk, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, message, title, dependentRecsUnselected, DialogResult.OK);
               }
            }
         }
      }

      public int ReturnClientRectangleWidth()
      {
         return ClientRectangle.Width;
      }


      /// <summary>
      /// Turning override mode off discards manual choices by checking every row again and raising
      /// ItemCheckChanged. Turning it on only enables the checkboxes.
      /// </summary>
      public void EnableOverrideMode(bool overrideModeEnabled)
      {
         mOverrideModeEnabled = overrideModeEnabled;
         if (mRecommendationItems != null)
         {
            foreach (RecommendationItem recItem in mRecommendationItems.Values)
            {
               recItem.EnableCheckbox(overrideModeEnabled);
            }
         }
         if (mOverrideModeEnabled == false)
         {
            CheckAll(true);
            if (mItemCheckChanged !=  null)
            {
               mItemCheckChanged(this, EventArgs.Empty);
            }
         }
      }

      /// <summary>
      /// Sets every row, including rows of second and later actions, and raises no ItemCheckChanged
      /// itself.
      /// </summary>
      public void CheckAll(bool checkAll)
      {
         if (mRecommendationItems != null)
         {
            foreach (RecommendationItem recItem in mRecommendationItems.Values)
            {
               recItem.CheckCheckbox(checkAll);
            }
         }
      }

      /// <summary>
      /// Each recommendation's state is read from its first action's row. The loop stops at the
      /// first checked one, and the result is false when none is checked.
      /// </summary>
      public bool IsAnyRecommendationChecked()
      {
         bool recommendationChecked = false;
         foreach (RecInfo recI in mRecommendationInfo.Values)
         {
            if (((RecommendationItem) mRecommendationItems[((ActionInfo) recI.myActions[0]).actionID]).IsChecked)
            {
               recommendationChecked = true;
               break;
            }
         }
         return recommendationChecked;
      }

      /// <summary>
      /// Checked recommendations are sent one by one to the cluster found for each. A
      /// recommendation is skipped if no cluster is found or if one of its descendants is also
      /// checked. The table is not flushed afterwards.
      /// </summary>
      public void ApplyCheckedRecommendations()
      {
         if (mRecommendationInfo == null)
         {
            return;
         }
         foreach (RecInfo recI in mRecommendationInfo.Values)
         {
            int actionID = ((ActionInfo) recI.myActions[0]).actionID;
            if (((RecommendationItem)mRecommendationItems[actionID]).IsChecked)
            {
               Vmomi.ClusterComputeResource cluster = FindApplicableCluster(recI);
               // Example: if B depends on A and both are checked, only B is sent. If B is
               // unchecked, A is sent.
               if (cluster != null && IsLeafRecommendation(recI))
               {
                  VpxClient.Common.UiCommands.Cluster.ApplyRecommendation(cluster, recI.Rec);
               }
            }
         }
      }

      static Vmomi.ClusterComputeResource FindApplicableCluster(RecInfo recI)
      {
         // Find the cluster of the recommendation by using the target property if it has one (if the recommendation
         // concerns the cluster as a whole, such as for initial placement), or by asking one of the actions within
         // to provide that information.
         if (recI.Rec.Target is Vmomi.ClusterComputeResource)
         {
            return (Vmomi.ClusterComputeResource) recI.Rec.Target;
         }

         // Only the first action's target is consulted, so all actions of a recommendation are
         // taken to belong to one cluster.
         QuabeVia.ManagedObject recTarget = recI.Rec.Action[0].Target;
         if (recTarget is Vmomi.HostSystem)
         {
            return VpxClient.Common.Util.Helper.GetClusterFor(recTarget as Vmomi.HostSystem);
         }
         else if (recTarget is Vmomi.VirtualMachine)
         {
            return VpxClient.Common.Util.Helper.GetClusterFor(recTarget as Vmomi.VirtualMachine);
         }
         else
         {
            // Any other target type asserts and returns null, so the caller skips that
            // recommendation.
            VpxDebug.Assert(false, "Tried to apply a recommendation with a target that was not a host or a virtual machine");
            return null;
         }
      }

      /// <summary> 
      /// Applies the recommendations to the specified cluster.
      /// </summary> 
      public void ApplyCheckedRecommendations(Vmomi.ClusterComputeResource cluster)
      {
         // Unlike the parameterless overload, every checked leaf goes to the given cluster without
         // looking at targets. The table is flushed at the end, which disposes all rows.
         if (mRecommendationInfo == null)
         {
            return;
         }
         foreach (RecInfo recI in mRecommendationInfo.Values)
         {
            int actionID = ((ActionInfo) recI.myActions[0]).actionID;
            if (((RecommendationItem)mRecommendationItems[actionID]).IsChecked)
            {
               if (IsLeafRecommendation(recI))
               {
                  VpxClient.Common.UiCommands.Cluster.ApplyRecommendation(cluster, recI.Rec);
               }
            }
         }
         this.FlushRecommendations();
      }

      /// <summary>
      /// Here a leaf is a recommendation none of whose dependents is checked. Each descendant's
      /// state is read from its first action's row.
      /// </summary>
      private bool IsLeafRecommendation(RecInfo recI)
      {
         bool isLeaf = true;
         if (recI.myDescendants != null && recI.myDescendants.Count > 0)
         {
            foreach (RecInfo descrec in recI.myDescendants.Values)
            {
               if (descrec != recI)
               {
                  if (((RecommendationItem) mRecommendationItems[((ActionInfo) descrec.myActions[0]).actionID]).IsChecked == true)
                  {
                     isLeaf = false;
                     break;
                  }
               }
            }
         }
         return isLeaf;
      }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecommendationTable));
            this.SuspendLayout();
            // 
            // RecommendationTable
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MinimumSize = new System.Drawing.Size(583, 100);
            this.Name = "RecommendationTable";
            this.ResumeLayout(false);
		}
		#endregion
   }
}
