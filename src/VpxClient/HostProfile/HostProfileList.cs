/*
 * User control that lists host profiles fetched by a single property collector retrieval, leaving
 * out the profile passed to Initialize. Initialize stores the manager and that profile, then
 * builds the rows; each row is tagged with its profile so the selection handler can hand it back
 * through OnProfileSelectionChanged and the SelectedProfile fields. OnProfilesRetrieveCompleted
 * fires only when retrieval leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VpxClientCommon.Util;
using VpxClient.Common.Util;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi.Core;

using Vmomi.Profile;

namespace VpxClient.HostProfile
{
   public partial class HostProfileList : System.Windows.Forms.UserControl
   {
      public delegate void ProfileSelectionChanged(Vmomi.Profile.Profile profile);
      public event ProfileSelectionChanged OnProfileSelectionChanged = null;
      public delegate void ProfilesRetrieved(int numActualProfiles, int numTargetProfiles);
      public event ProfilesRetrieved OnProfilesRetrieveCompleted = null;

      private Vmomi.Profile.ProfileManager mProfileManager;
      public Vmomi.Profile.Profile SelectedProfile { get { return mSelectedProfile; } }
      private Vmomi.Profile.Profile mSelectedProfile;
      public String SelectedProfileName { get { return mSelectedProfileName; } }
      private string mSelectedProfileName = "";
      private Dictionary<Vmomi.Profile.Profile, ListViewItem> mProfileToItemMap;
      /// <summary>
      /// Profile excluded from the rows; null means every retrieved profile is shown.
      /// </summary>
      private Vmomi.Profile.Profile mCurrentProfile;

      public HostProfileList()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Sets the profile manager and the current profile
      /// </summary>
      /// <param name="profileManager"></param>
      /// <param name="profile"></param>
      public void Initialize(Vmomi.Profile.ProfileManager profileManager, Vmomi.Profile.Profile profile)
      {
         mProfileManager = profileManager;
         mCurrentProfile = profile;
         // With a null manager nothing is retrieved and any existing rows stay as they were.
         if (mProfileManager != null)
         {
           InitialiseProfileList();
         }
      }


      private void InitialiseProfileList()
      {
         // Any failure during retrieval is shown in an exception dialog, so the list may be left
         // empty or partly filled.
         try
         {
            // Rows and the lookup map are reset before each rebuild.
            mProfileToItemMap = new Dictionary<Vmomi.Profile.Profile, ListViewItem>();
            mProfileList.Items.Clear();

            Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArr = new Vmomi.Core.PropertyCollector.FilterSpecArray();
            filterSpecArr.Append(CreateFilterSpec());

            Vmomi.Core.PropertyCollector.ObjectContentArray ocArr = this.mProfileManager.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArr);
            HandleRetrieveData(ocArr);
         }
         catch (Exception ex)
         {
            // show exception dialog
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Starts at the profile manager, follows its Profile property to reach each profile, and
      /// requests only the Config property on HostProfile objects.
      /// </summary>
      Vmomi.Core.PropertyCollector.FilterSpec CreateFilterSpec()
      {
         Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = this.mProfileManager;

         filterSpec.ObjectSet.Append(objSpec);

         Vmomi.Core.PropertyCollector.TraversalSpec tSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         tSpec.Type = typeof(Vmomi.Profile.Host.ProfileManager);
         tSpec.Path = Vmomi.Profile.Host.ProfileManager.PropertyPath.Profile;
         objSpec.SelectSet.Append(tSpec);

         Vmomi.Core.PropertyCollector.PropertySpec pSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         pSpec.Type = typeof(Vmomi.Profile.Host.HostProfile);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.Config);

         filterSpec.PropSet.Append(pSpec);
         return filterSpec;
      }

      private void HandleRetrieveData(Vmomi.Core.PropertyCollector.ObjectContentArray ocArr)
      {
         // Counts every change, including the excluded current profile, so it can exceed the
         // number of rows.
         int numProfileRetrieved = 0;
         Vmomi.Core.PropertyCollector.ObjectUpdateArray objUpdateArr = PropertyCollectorOps.ToObjectUpdates(ocArr);
         foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate in objUpdateArr)
         {
            foreach (Vmomi.Core.PropertyCollector.Change tPropChg in objUpdate.ChangeSet)
            {
               Vmomi.Profile.Profile currHostProfile = objUpdate.Obj as Vmomi.Profile.Profile;
               numProfileRetrieved++;
               // Skips the current profile: with three profiles retrieved and one of them current,
               // two rows are added while the count reaches three.
               if (mCurrentProfile == null || mCurrentProfile != currHostProfile)
               {
                  ListViewItem listItem = null;
                  // Reuses an existing row when the same profile is seen again instead of adding a
                  // duplicate.
                  if (mProfileToItemMap.ContainsKey(currHostProfile))
                     listItem = mProfileToItemMap[currHostProfile];

                  if (listItem == null)
                  {
                     // A new row gets two blank cells, column 0 for the name and column 1 for the
                     // annotation, filled in below when Config data arrives.
                     listItem = new ListViewItem();
                     this.mProfileList.AddTextSubItem(listItem, "", 0, "");
                     this.mProfileList.AddTextSubItem(listItem, "", 1, "");
                     this.mProfileList.SetItemTag(listItem, currHostProfile);
                     mProfileList.Items.Add(listItem);
                  }

                  // Only a non-null Config value fills the cells; a null Name or Annotation leaves
                  // that cell blank.
                  if (tPropChg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.Config &&
                      tPropChg.Val != null)
                  {
                     if ((tPropChg.Val as Vmomi.Profile.Host.HostProfile.ConfigInfo).Name != null)
                        mProfileList.UpdateTextSubitem(listItem, 0,
                        (tPropChg.Val as Vmomi.Profile.Host.HostProfile.ConfigInfo).Name);
                     if ((tPropChg.Val as Vmomi.Profile.Host.HostProfile.ConfigInfo).Annotation != null)
                        mProfileList.UpdateTextSubitem(listItem, 1,
                        (tPropChg.Val as Vmomi.Profile.Host.HostProfile.ConfigInfo).Annotation);
                  }
               }
            }
         }
         // Fires only when no rows were added, so the second argument is always 0, for example (1,
         // 0) when the only profile is the current one.
         if (mProfileList.Items.Count == 0 && OnProfilesRetrieveCompleted != null)
         {
            OnProfilesRetrieveCompleted(numProfileRetrieved, mProfileList.Items.Count);
         }
      }

      private void mProfileList_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The selection fields are updated only when a handler is attached; without one
         // SelectedProfile and SelectedProfileName keep their previous values.
         if (OnProfileSelectionChanged != null)
         {
            if (mProfileList.SelectedItems.Count > 0)
            {
               // Uses the first selected item; the name is the item's Text, its first column.
               ListViewItem cItem = mProfileList.SelectedItems[0];
               mSelectedProfile = mProfileList.GetItemTag(cItem) as Vmomi.Profile.Profile;
               mSelectedProfileName = cItem.Text;
               this.OnProfileSelectionChanged(mSelectedProfile);
            }
            else
            {
               // With nothing selected the fields are cleared and handlers receive null.
               mSelectedProfile = null;
               mSelectedProfileName = "";
               OnProfileSelectionChanged(null);
            }
         }
      }
   }
}
