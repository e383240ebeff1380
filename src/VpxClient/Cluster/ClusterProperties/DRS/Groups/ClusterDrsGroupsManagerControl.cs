/*
 * Shows the cluster's VM groups and host groups side by side in two group views, and passes on
 * their group-added notices as this control's own GroupAdded event. The constructor hooks
 * OnGroupAdded to each view's DrsGroupsList once InitializeComponent has built the views, and
 * Dispose unhooks it. Attach hands the same rules and groups editors to both views, tagging one Vm
 * and one Host. OnLoad then has both views populate. AllowRomeveItems pushes one flag down to both
 * lists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Localization;

using VpxClientGraphics;

namespace VpxClient.Cluster.ClusterProperties.DRS.Groups
{
   public partial class ClusterDrsGroupsManagerControl : UserControl
   {
      /// <summary>
      /// Holds the value last pushed to both lists; the getter returns this field and does not read
      /// the lists back.
      /// </summary>
      private bool mAllowRomeveItems = true;

      private DrsGroupAddedDelegate mGroupAdded;

      private IClusterGroupsEditor mGroupsEditor;

      public delegate void DrsGroupAddedDelegate(Vmomi.Cluster.GroupInfo group);

      /// <summary>
      /// Add and remove take a lock on this control so that changes to the subscriber list are made
      /// one at a time.
      /// </summary>
      public event DrsGroupAddedDelegate GroupAdded
      {
         add
         {
            lock (this)
            {
               mGroupAdded += value;
            }
         }
         remove
         {
            lock (this)
            {
               mGroupAdded -= value;
            }
         }
      }


      public ClusterDrsGroupsManagerControl()
      {
         InitializeComponent();
         // The views exist only after InitializeComponent has run, so the subscriptions must come
         // after it.
         DrsGroupsList groupsList = mDrsVmGroupsVewData.GetGroupsListView();
         
         if (groupsList != null)
         {
            groupsList.GroupAdded += OnGroupAdded;
         }

         groupsList = mDrsHostGroupsVewData.GetGroupsListView();

         if (groupsList != null)
         {
            groupsList.GroupAdded += OnGroupAdded;
         }
         
      }

      /// <summary>
      /// Meant to be called once: the second assert expects no groups editor yet. Both views share
      /// the two editors and differ only in the GroupType they get.
      /// </summary>
      public void Attach(VpxClient.Cluster.ClusterProperties.DRS.Rules.IClusterRulesEditor rulesEditor, IClusterGroupsEditor groupsEditor)
      {
         VpxDebug.Assert(null != groupsEditor);
         VpxDebug.Assert(null == mGroupsEditor);

         mGroupsEditor = groupsEditor;

         mDrsVmGroupsVewData.Attach(rulesEditor, groupsEditor, GroupType.Vm);
         mDrsHostGroupsVewData.Attach(rulesEditor, groupsEditor, GroupType.Host);
      }

      [Description("Allow removing groups via the manager")]
      [Category("Appearance")]
      public bool AllowRomeveItems
      {
         get { return mAllowRomeveItems; }
         set
         {
            mAllowRomeveItems = value;
            // Each list uses this flag to enable its Remove menu item and to gate DoDelete.
            mDrsVmGroupsVewData.GetGroupsListView().AllowRomeveItems = value;
            mDrsHostGroupsVewData.GetGroupsListView().AllowRomeveItems = value;
         }
      }


      /// <summary>
      /// Handles GroupAdded from both lists and passes the group on unchanged, so subscribers can't
      /// tell which list raised it.
      /// </summary>
      public void OnGroupAdded(Vmomi.Cluster.GroupInfo group)
      {
         FireGroupAdded(group);
      }

      /// <summary>
      /// Both views are filled when the control loads, from editors they receive in Attach, so
      /// Attach has to come before the control is shown.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         if (mDrsVmGroupsVewData != null)
         {
            mDrsVmGroupsVewData.Populate();
         }

         if (mDrsHostGroupsVewData != null)
         {
            mDrsHostGroupsVewData.Populate();
         }
      }

      private void FireGroupAdded(Vmomi.Cluster.GroupInfo group)
      {
         // Raises only when someone has subscribed; invoking a null delegate would throw.
         if (mGroupAdded != null)
         {
            mGroupAdded(group);
         }
      }

      protected override void Dispose(bool disposing)
      {

         // Unhooks before base.Dispose tears down the child controls, so the lists no longer hold
         // this control's handler.
         DrsGroupsList groupsList = mDrsVmGroupsVewData.GetGroupsListView();

         if (groupsList != null)
         {
            groupsList.GroupAdded -= OnGroupAdded;
         }

         groupsList = mDrsHostGroupsVewData.GetGroupsListView();

         if (groupsList != null)
         {
            groupsList.GroupAdded -= OnGroupAdded;
         }

         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }
   }
}
