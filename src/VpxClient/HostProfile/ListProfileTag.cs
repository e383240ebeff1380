/*
 * Holds one host profile's data as a plain record of settable properties: the profile object, its
 * configuration, its associated entities, identifiers, reference host, description, compliance
 * status and timestamps. ValueClone makes a new record carrying the same values. ProfileEntityView
 * reads the tag from the view context and replaces its AssociatedEntities whenever the server
 * reports a change.
 */
using System;

namespace VpxClient.HostProfile
{
   public class ListProfileTag
   {
      private Vmomi.Profile.Host.HostProfile mHostProfile;
      private Vmomi.Profile.Host.HostProfile.ConfigInfo mHostProfileConfig;
      /// <summary>
      /// ProfileEntityView.OnUpdate replaces this whenever the profile's Entity property changes.
      /// It becomes null if the reported value is not a ManagedEntityArray.
      /// </summary>
      private Vmomi.ManagedEntityArray mAssociatedEntities;
      private string mProfileId;
      private string mName;
      private Vmomi.HostSystem mReferenceHost;
      private Vmomi.Profile.Profile.Description mDescription;
      private string mComplianceStatus;
      /// <summary>
      /// The constructor assigns nothing, so both timestamps stay at DateTime.MinValue until they
      /// are set.
      /// </summary>
      private DateTime mCreatedTime;
      private DateTime mModifiedTime;

      public ListProfileTag()
      {
      }

      public Vmomi.Profile.Host.HostProfile HostProfile
      {
         get
         {
            return mHostProfile;
         }

         set
         {
            mHostProfile = value;
         }
      }

      public Vmomi.Profile.Host.HostProfile.ConfigInfo HostProfileConfig
      {
         get
         {
            return mHostProfileConfig;
         }

         set
         {
            mHostProfileConfig = value;
         }
      }

      public Vmomi.ManagedEntityArray AssociatedEntities
      {
         get
         {
            return mAssociatedEntities;
         }

         set
         {
            mAssociatedEntities = value;
         }
      }

      public string Name
      {
         get
         {
            return mName;
         }

         set
         {
            mName = value;
         }
      }

      public string ProfileId
      {
         get
         {
            return mProfileId;
         }

         set
         {
            mProfileId = value;
         }
      }

      public Vmomi.HostSystem ReferenceHost
      {
         get
         {
            return mReferenceHost;
         }

         set
         {
            mReferenceHost = value;
         }
      }

      public Vmomi.Profile.Profile.Description Description
      {
         get
         {
            return mDescription;
         }

         set
         {
            mDescription = value;
         }
      }

      public string ComplianceStatus
      {
         get
         {
            return mComplianceStatus;
         }

         set
         {
            mComplianceStatus = value;
         }
      }

      public DateTime CreatedTime
      {
         get
         {
            return mCreatedTime;
         }

         set
         {
            mCreatedTime = value;
         }
      }

      public DateTime ModifiedTime
      {
         get
         {
            return mModifiedTime;
         }

         set
         {
            mModifiedTime = value;
         }
      }
      /// <summary>
      /// Create a copy
      /// </summary>
      /// <returns>A cloned value</returns>
      public ListProfileTag ValueClone()
      {
         // This is a shallow copy. Reference-typed properties such as HostProfile,
         // HostProfileConfig and AssociatedEntities end up shared by both tags, so a change made
         // through one tag's object shows through the other. Only the DateTime values are
         // independent copies. The clone is still a distinct instance, so reference comparisons
         // like the one in ProfileEntityView treat it as a different tag.
         ListProfileTag lpTag = new ListProfileTag();
         lpTag.HostProfile = this.HostProfile;
         lpTag.HostProfileConfig = HostProfileConfig;
         lpTag.AssociatedEntities = AssociatedEntities;
         lpTag.ProfileId = ProfileId;
         lpTag.Name = Name;
         lpTag.ReferenceHost = ReferenceHost;
         lpTag.Description = Description;
         lpTag.ComplianceStatus = ComplianceStatus;
         lpTag.CreatedTime = CreatedTime;
         lpTag.ModifiedTime = ModifiedTime;
         return lpTag;
      }
   }
}
