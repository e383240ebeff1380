/*
 * Shows the entities associated with a host profile in an embedded compliance control and keeps
 * that list current. On refresh it takes the profile tag, profile manager and compliance manager
 * from the view context. When the tag is new, it registers a property filter on the profile's
 * Entity property, and each update writes the new entity list into the tag and repopulates the
 * control. Cleanup removes the filter and forgets the tag, so the next refresh registers it again.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon;
using QuabeVia;
using static Vmomi.Core.PropertyCollector;
using Vmomi.Profile.Host;
using Vmomi.Profile;
using ProfileManager = Vmomi.Profile.Host.ProfileManager;
using VpxClient.HostProfile;

namespace VpxClient.HostProfile
{
   public class ProfileEntityView : ViewData
   {
      private ListProfileTag mLpTag;
      private ProfileManager mProfileManager;
      private Vmomi.Profile.ComplianceManager mComplianceManager;
      private System.ComponentModel.IContainer components;
      private EntityComplianceControl mEntityComplianceControl;

      public ProfileEntityView()
      {
         // InitializeComponent must run first because it creates mEntityComplianceControl, which
         // InitUI is then called on.
         InitializeComponent();
         mEntityComplianceControl.InitUI(false);
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         foreach( object data in VimContext.Data.Values)
         {
            if( data is ListProfileTag)
            {
                   ListProfileTag lpTag = data as ListProfileTag;

               // This compares references. Seeing the same tag again creates no second filter, but
               // any other instance does, including a ValueClone copy.
               if (lpTag != mLpTag)
               {
                  mLpTag = lpTag;
                   if (mLpTag != null)
                   {
                       CreateFilter();
                   }
               }
            }
            else if(data is ProfileManager)
            {
               mProfileManager = data as ProfileManager;
            }
            else if (data is Vmomi.Profile.ComplianceManager)
            {
               mComplianceManager = data as Vmomi.Profile.ComplianceManager;
            }
         }
         base.RefreshManagedObjectRelatedData();
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         mEntityComplianceControl.InitEntityData();

         VimContext.Service.UpdatesManager.RemoveAssociatedFilters(new UpdatesHandler(OnUpdate));
         // Clearing the tag makes the next refresh treat whatever tag it finds as new and call
         // CreateFilter again.
         mLpTag = null;
         mEntityComplianceControl.RemoveDataChangeListeners();
         base.CleanupManagedObjectRelatedData();
      }

      private void CreateFilter()
      {
         Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();


         Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         // Only the Entity property of this one profile object is watched, and its changes arrive
         // in OnUpdate.
         objectSpec.Obj = mLpTag.HostProfile;
         filterSpec.ObjectSet.Append(objectSpec);

         Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(Vmomi.Profile.Host.HostProfile);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.PropertyPath.Entity);
         filterSpec.PropSet.Append(propSpec);

         VimContext.Service.UpdatesManager.CreateFilter(null, filterSpec, false, new UpdatesHandler(OnUpdate));
      }

      private void OnUpdate(FilterUpdateArray fUpdates)
      {
         foreach (FilterUpdate filterUpdate in fUpdates)
         {
            foreach (ObjectUpdate objUpdate in filterUpdate.ObjectSet)
            {
               foreach (Change change in objUpdate.ChangeSet)
               {
                  // This update is for the profile
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.PropertyPath.Entity)
                  {
                     // This writes into the tag shared through the view context, so anything else
                     // holding the same instance sees the new list. The as cast leaves null if the
                     // value has another type.
                     mLpTag.AssociatedEntities = change.Val as Vmomi.ManagedEntityArray;
                     mEntityComplianceControl.PopulateEntityData(mLpTag, mProfileManager);
                  }
               }
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates the single child control with its check-compliance option shown and adds it,
      /// applying resources while layout is suspended.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileEntityView));
         mEntityComplianceControl = new EntityComplianceControl();
         SuspendLayout();
         resources.ApplyResources(mEntityComplianceControl, "mEntityComplianceControl");
         mEntityComplianceControl.Name = "mEntityComplianceControl";
         mEntityComplianceControl.ShowCheckCompliance = true;
         Controls.Add(mEntityComplianceControl);
         resources.ApplyResources(this, "$this");
         Name = "ProfileEntityView";
         ResumeLayout(false);
         PerformLayout();
      }

   }
}
