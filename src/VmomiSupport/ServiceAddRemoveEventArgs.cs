namespace VmomiSupport {
   /// <summary>
   /// Services that joined (AreServicesAdded) or left a group.
   /// </summary>
   public class ServiceAddRemoveEventArgs {
      private readonly Service[] mServices;
      private readonly bool mAdded;

      internal ServiceAddRemoveEventArgs(Service[] services, bool added) {
         mServices = services;
         mAdded = added;
      }

      public Service[] Services {
         get { return mServices; }
      }

      public bool AreServicesAdded {
         get { return mAdded; }
      }
   }
}
