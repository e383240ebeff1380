namespace VpxClient.HostProfile {

   /// <summary>
   /// The tag of each row of the entity compliance list: the host or cluster of the row and the
   /// profile its last compliance result named (null until a result arrives).
   /// </summary>
   public class EntityComplianceItemInfo {
      private Vmomi.ManagedEntity mEntity;
      private Vmomi.Profile.Profile mAttachedProfile;

      public EntityComplianceItemInfo(Vmomi.ManagedEntity entity, Vmomi.Profile.Profile attachedProfile) {
         mEntity = entity;
         mAttachedProfile = attachedProfile;
      }

      public Vmomi.ManagedEntity Entity {
         get { return mEntity; }
      }

      public Vmomi.Profile.Profile AttachedProfile {
         get { return mAttachedProfile; }
         set { mAttachedProfile = value; }
      }
   }
}
