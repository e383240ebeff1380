/*
 * Lists the server's host profiles under a single folder item and shows, beside the list, either
 * the folder panel or the panel of the selected profile. Setting VimContext clears the list and
 * registers a property filter whose updates arrive in OnUpdate. OnUpdate keeps two maps keyed by
 * profile in step: one of tags holding the reported properties, one of list items. It then calls
 * ShowSelection, which builds a fresh context for whichever panel the selection calls for and
 * gives the selected tag to the toolbar. The filter is removed again when the server changes or
 * the view is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClient.Toolbars;
using VpxClientCommon;
using VpxClientCommon.Util;
using static Vmomi.Core.PropertyCollector;

namespace VpxClient.HostProfile
{
   /// <summary>
   /// The host profiles view of the home page: the server's host profiles listed under a "Host
   /// Profiles" folder item, with the profile toolbar. The folder shows HostProfilesFolderPropView
   /// (its context data holds the map of every profile to its ListProfileTag); a profile shows
   /// HostProfilePropView (its context data holds that profile's ListProfileTag). The list follows
   /// the profile manager's profiles through an updates filter.
   /// </summary>
   public class HostProfileView : VpxClientCommon.ViewData
   {
      private System.ComponentModel.IContainer components = null;
      private HostProfileToolbar mToolbar;
      private System.Windows.Forms.Panel mPanel;
      private SplitterEx mSplitter;
      private ListViewEx mProfilesList;
      private ColumnHeaderEx mNameColumn;
      private HostProfilePropView mHostProfilePropView;
      private HostProfilesFolderPropView mHostProfilesFolderPropView;

      /// <summary>
      /// Always the first item and never given an item tag, so selecting it leads ShowSelection to
      /// the folder panel; every ResetList creates it anew.
      /// </summary>
      private ListViewItem mFolderItem;
      /// <summary>
      /// Holds one tag per profile seen in an update; GetTag creates it on first sight and a leave
      /// update drops it. A shallow copy of this map is what the folder panel receives.
      /// </summary>
      private readonly Dictionary<Vmomi.Profile.Host.HostProfile, ListProfileTag> mProfileTags =
         new Dictionary<Vmomi.Profile.Host.HostProfile, ListProfileTag>();
      /// <summary>
      /// Holds the list item of each profile, kept in step with mProfileTags; RemoveProfile deletes
      /// from both, so neither map outlives the other.
      /// </summary>
      private readonly Dictionary<Vmomi.Profile.Host.HostProfile, ListViewItem> mProfileItems =
         new Dictionary<Vmomi.Profile.Host.HostProfile, ListViewItem>();

      /// <summary>
      /// Both panels are registered as child views, and ResetList puts the folder item in place
      /// before any server is known; ShowSelection returns early until a context with a service is
      /// set.
      /// </summary>
      public HostProfileView()
      {
         InitializeComponent();
         this.Views.Add(mHostProfilePropView);
         this.Views.Add(mHostProfilesFolderPropView);
         ResetList();
      }

      public override VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            // The same server again keeps the list as it is.
            if (value != null && value.Service != null && VimContext != null && value.Service.Equals(VimContext.Service))
            {
               return;
            }
            // The old filter is removed before base.VimContext changes, since afterwards
            // VimContext refers to the new server and its updates manager.
            if (VimContext != null && VimContext.Service != null)
            {
               VimContext.Service.UpdatesManager.RemoveAssociatedFilters(new UpdatesHandler(OnUpdate));
            }
            base.VimContext = value;
            // The list is emptied even when the new context is null, so a view without a server
            // shows only the folder item.
            ResetList();
            if (value == null || value.Service == null)
            {
               return;
            }
            // The toolbar gets the context and the filter starts before ShowSelection builds the
            // panel for the current selection.
            mToolbar.VimContext = value;
            CreateFilter();
            ShowSelection();
         }
      }

      /// <summary>
      /// Follows the profile manager's host profiles, with the properties the tags hold.
      /// </summary>
      private void CreateFilter()
      {
         // Without a host profile manager nothing is watched, and the list keeps only its folder
         // item.
         Vmomi.Profile.ProfileManager profileManager = VimContext.Service.ServiceInstanceContent.HostProfileManager;
         if (profileManager == null)
         {
            return;
         }
         FilterSpec filterSpec = FilterSpec.NewInstance();
         ObjectSpec objSpec = ObjectSpec.NewInstance();
         objSpec.Obj = profileManager;
         // Skip keeps the manager itself out of the updates. The traversal along its Profile
         // property reaches each host profile, and only those objects report the properties listed
         // below.
         objSpec.Skip = true;
         filterSpec.ObjectSet.Append(objSpec);

         TraversalSpec tSpec = TraversalSpec.NewInstance();
         tSpec.Type = typeof(Vmomi.Profile.Host.ProfileManager);
         tSpec.Path = Vmomi.Profile.Host.ProfileManager.PropertyPath.Profile;
         objSpec.SelectSet.Append(tSpec);

         PropertySpec pSpec = PropertySpec.NewInstance();
         pSpec.Type = typeof(Vmomi.Profile.Host.HostProfile);
         // Each path added here needs a branch in OnUpdate; a path without one is received but
         // never stored in the tag.
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.Config);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.Description_);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.ComplianceStatus);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.CreatedTime);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.ModifiedTime);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.ReferenceHost);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.Entity);
         filterSpec.PropSet.Append(pSpec);
         try
         {
            // A failure is shown and swallowed, and the view gets no updates until a different
            // server is set, since the same server returns early in the setter.
            VimContext.Service.UpdatesManager.CreateFilter(null, filterSpec, false, new UpdatesHandler(OnUpdate));
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Adds, changes and removes the profiles' items and tags as the server reports them.
      /// </summary>
      private void OnUpdate(FilterUpdateArray fUpdates)
      {
         foreach (FilterUpdate update in fUpdates)
         {
            foreach (ObjectUpdate ou in update.ObjectSet)
            {
               // Objects other than host profiles are skipped, which keeps both maps keyed only by
               // profiles.
               Vmomi.Profile.Host.HostProfile profile = ou.Obj as Vmomi.Profile.Host.HostProfile;
               if (profile == null)
               {
                  continue;
               }
               // A profile that leaves the filter loses both its item and its tag.
               if (ou.Kind_ == ObjectUpdate.Kind.leave)
               {
                  RemoveProfile(profile);
                  continue;
               }
               // Enter and modify updates are handled alike: the tag is created on first sight,
               // and each change overwrites one field.
               ListProfileTag tag = GetTag(profile);
               foreach (Change chg in ou.ChangeSet)
               {
                  // ReferenceHost and Entity are checked before the null test, so a null value
                  // clears them; for the other properties a null value keeps the last known value.
                  if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.ReferenceHost)
                  {
                     tag.ReferenceHost = chg.Val as Vmomi.HostSystem;
                  }
                  else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.Entity)
                  {
                     // The entities the profile is attached to (none is an empty list), which the
                     // attach/detach form starts from.
                     tag.AssociatedEntities = chg.Val as Vmomi.ManagedEntityArray ?? new Vmomi.ManagedEntityArray();
                  }
                  else if (chg.Val == null)
                  {
                     continue;
                  }
                  else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.Config)
                  {
                     tag.HostProfileConfig = chg.Val as Vmomi.Profile.Host.HostProfile.ConfigInfo;
                     // The name only changes when the config carries one, so a config without a
                     // name keeps the previous name.
                     if (tag.HostProfileConfig != null && tag.HostProfileConfig.Name != null)
                     {
                        tag.Name = tag.HostProfileConfig.Name;
                     }
                  }
                  else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.Description_)
                  {
                     tag.Description = chg.Val as Vmomi.Profile.Profile.Description;
                  }
                  else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.ComplianceStatus)
                  {
                     tag.ComplianceStatus = chg.Val.ToString();
                  }
                  else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.CreatedTime)
                  {
                     tag.CreatedTime = (DateTime)chg.Val;
                  }
                  else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.ModifiedTime)
                  {
                     tag.ModifiedTime = (DateTime)chg.Val;
                  }
               }
               // The item is fetched after the changes are read, so a profile's first update
               // already sets its name. For example, an enter update whose config name is Gold
               // adds an item reading Gold below the folder item.
               ListViewItem item = GetItem(profile);
               // A profile whose config has not yet given a name shows as an empty row.
               item.Text = tag.Name ?? string.Empty;
            }
         }
         // Called once per batch, so the shown panel reflects all its changes. If the selected
         // profile was removed, no item is selected and the folder panel is shown.
         ShowSelection();
      }

      /// <summary>
      /// Returns the profile's tag, creating and registering an empty one on first request; it
      /// never returns null.
      /// </summary>
      private ListProfileTag GetTag(Vmomi.Profile.Host.HostProfile profile)
      {
         ListProfileTag tag;
         if (!mProfileTags.TryGetValue(profile, out tag))
         {
            tag = new ListProfileTag();
            tag.HostProfile = profile;
            mProfileTags.Add(profile, tag);
         }
         return tag;
      }

      /// <summary>
      /// Returns the profile's list item, appending a new one with empty text whose item tag is the
      /// profile; ShowSelection reads that tag back to find the profile.
      /// </summary>
      private ListViewItem GetItem(Vmomi.Profile.Host.HostProfile profile)
      {
         ListViewItem item;
         if (!mProfileItems.TryGetValue(profile, out item))
         {
            item = new ListViewItem(string.Empty);
            mProfilesList.SetItemTag(item, profile);
            mProfilesList.Items.Add(item);
            mProfileItems.Add(profile, item);
         }
         return item;
      }

      /// <summary>
      /// A profile with no item or tag passes through without error, since TryGetValue and Remove
      /// only act on keys that are present.
      /// </summary>
      private void RemoveProfile(Vmomi.Profile.Host.HostProfile profile)
      {
         ListViewItem item;
         if (mProfileItems.TryGetValue(profile, out item))
         {
            mProfilesList.Items.Remove(item);
            mProfileItems.Remove(profile);
         }
         mProfileTags.Remove(profile);
      }

      /// <summary>
      /// Only the folder item is left, selected.
      /// </summary>
      private void ResetList()
      {
         // Clears the items and both maps together, so no tag or item from the previous server
         // remains.
         mProfilesList.Items.Clear();
         mProfileItems.Clear();
         mProfileTags.Clear();
         mFolderItem = new ListViewItem(Resource.GetString("HostProfileView.HostProfiles"));
         mProfilesList.Items.Add(mFolderItem);
         mFolderItem.Selected = true;
      }

      private void mProfilesList_SelectedIndexChanged(object sender, EventArgs e)
      {
         ShowSelection();
      }

      /// <summary>
      /// Shows the panel of the selected item, and hands its profile to the toolbar.
      /// </summary>
      private void ShowSelection()
      {
         if (VimContext == null || VimContext.Service == null)
         {
            return;
         }
         Vmomi.Profile.Host.HostProfile profile = null;
         // MultiSelect is off, so at most one item is selected; with none selected, or with the
         // folder item, profile stays null.
         if (mProfilesList.SelectedItems.Count == 1)
         {
            profile = mProfilesList.GetItemTag(mProfilesList.SelectedItems[0]) as Vmomi.Profile.Host.HostProfile;
         }
         ListProfileTag tag = null;
         if (profile != null)
         {
            mProfileTags.TryGetValue(profile, out tag);
         }

         // Each call builds a new context with this view's service and manager; only its Data
         // differs between the two panels.
         VimContextImpl context = new VimContextImpl();
         context.Service = VimContext.Service;
         context.Manager = VimContext.Manager;
         DynamicPropertySetImpl data = new DynamicPropertySetImpl();
         if (tag != null)
         {
            // A profile shown already keeps its tabs, which follow it themselves.
            if (mHostProfilePropView.ManagedObject != profile)
            {
               // The profile is the object its tabs show; they read its tag and the managers.
               data.AddProperty(profile);
               data.AddProperty(tag);
               data.AddProperty(VimContext.Service.ServiceInstanceContent.HostProfileManager);
               data.AddProperty(VimContext.Service.ServiceInstanceContent.ComplianceManager);
               context.Data = data;
               mHostProfilePropView.VimContext = context;
            }
            // Set on every call, so a rename reported by OnUpdate reaches the header even when the
            // panel keeps its context.
            mHostProfilePropView.HeaderText = tag.Name;
            mHostProfilePropView.Visible = true;
            mHostProfilesFolderPropView.Visible = false;
         }
         else
         {
            // A copy, so later additions and removals in OnUpdate do not change the map the folder
            // panel already holds; the tags inside are the same objects.
            data.AddProperty(new Dictionary<Vmomi.Profile.Host.HostProfile, ListProfileTag>(mProfileTags));
            context.Data = data;
            mHostProfilesFolderPropView.VimContext = context;
            mHostProfilesFolderPropView.Visible = true;
            mHostProfilePropView.Visible = false;
         }
         // Null when the folder is shown, so the toolbar then has no profile to act on.
         mToolbar.LpTag = tag;
         mToolbar.DisableNoPrivilegeButtons();
      }

      public override bool ToolbarVisible()
      {
         return mToolbar.Visible;
      }

      public override void ShowToolbar()
      {
         // Each call flips the visibility rather than only showing the toolbar; ToolbarVisible
         // reports the result.
         mToolbar.Visible = !mToolbar.Visible;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Stops the server's updates from reaching OnUpdate after disposal; a new delegate for
            // OnUpdate on this instance compares equal to the one given to CreateFilter.
            if (VimContext != null && VimContext.Service != null)
            {
               VimContext.Service.UpdatesManager.RemoveAssociatedFilters(new UpdatesHandler(OnUpdate));
            }
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Docking follows the order in which controls were added. The toolbar, added last, docks to
      /// the top first and mPanel fills the rest. Inside mPanel the list docks left, the splitter
      /// sits beside it, and both panels fill the remainder with only one visible at a time.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.mToolbar = new HostProfileToolbar();
         this.mPanel = new System.Windows.Forms.Panel();
         this.mHostProfilePropView = new HostProfilePropView();
         this.mHostProfilesFolderPropView = new HostProfilesFolderPropView();
         this.mSplitter = new SplitterEx();
         this.mProfilesList = new ListViewEx();
         this.mNameColumn = new ColumnHeaderEx();
         this.mPanel.SuspendLayout();
         this.SuspendLayout();
         //
         // mToolbar
         //
         this.mToolbar.Dock = System.Windows.Forms.DockStyle.Top;
         this.mToolbar.Name = "mToolbar";
         //
         // mNameColumn
         //
         this.mNameColumn.Text = Resource.GetString("HostProfileView.Name");
         this.mNameColumn.Width = 220;
         //
         // mProfilesList
         //
         this.mProfilesList.Columns.Add(this.mNameColumn);
         this.mProfilesList.Dock = System.Windows.Forms.DockStyle.Left;
         this.mProfilesList.Width = 240;
         this.mProfilesList.FullRowSelect = true;
         this.mProfilesList.HideSelection = false;
         this.mProfilesList.MultiSelect = false;
         this.mProfilesList.View = System.Windows.Forms.View.Details;
         this.mProfilesList.Name = "mProfilesList";
         this.mProfilesList.SelectedIndexChanged += new System.EventHandler(this.mProfilesList_SelectedIndexChanged);
         //
         // mSplitter
         //
         this.mSplitter.Dock = System.Windows.Forms.DockStyle.Left;
         this.mSplitter.Name = "mSplitter";
         this.mSplitter.TabStop = false;
         //
         // mHostProfilePropView
         //
         this.mHostProfilePropView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mHostProfilePropView.Name = "mHostProfilePropView";
         this.mHostProfilePropView.Visible = false;
         //
         // mHostProfilesFolderPropView
         //
         this.mHostProfilesFolderPropView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mHostProfilesFolderPropView.Name = "mHostProfilesFolderPropView";
         //
         // mPanel
         //
         this.mPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mPanel.Controls.Add(this.mHostProfilePropView);
         this.mPanel.Controls.Add(this.mHostProfilesFolderPropView);
         this.mPanel.Controls.Add(this.mSplitter);
         this.mPanel.Controls.Add(this.mProfilesList);
         this.mPanel.Name = "mPanel";
         //
         // HostProfileView
         //
         this.Controls.Add(this.mPanel);
         this.Controls.Add(this.mToolbar);
         this.Name = "HostProfileView";
         this.mPanel.ResumeLayout(false);
         this.ResumeLayout(false);
      }
   }
}
