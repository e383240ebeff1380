// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProfileManager : global::Vmomi.Profile.ProfileManager {
      protected internal ProfileManager() {
      }
      /// <summary>
      /// Profile is optional, but a null still becomes the single element of args, so InvokeMethod
      /// always receives a one-element array for this call.
      /// </summary>
      public global::Sps.Profile.StorageProfile.ConfigInfoArray QueryProfileConfigInfo([global::QuabeVia.OptionalAttribute()]global::Sps.Profile.StorageProfileArray profile) {
         object[] args = new object[] {profile};
         // The descriptor path Sps.Profile.ProfileManager.QueryProfileConfigInfo is the same
         // dotted string that SoapNameMapSpsObjects.FillMethodMap pairs with the SOAP name
         // QueryProfileConfigInfo.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.QueryProfileConfigInfo, args);
         // Casting the object returned by InvokeMethod lets a null result pass through as null; a
         // value of any other type throws InvalidCastException here.
         return (global::Sps.Profile.StorageProfile.ConfigInfoArray)rv;
      }
      /// <summary>
      /// Each async overload takes the same arguments plus a MethodInvocationReturnHandler. It
      /// passes h to InvokeMethod and returns the MethodInvocation, doing no cast because this
      /// overload never reads a typed result.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryProfileConfigInfo([global::QuabeVia.OptionalAttribute()]global::Sps.Profile.StorageProfileArray profile, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {profile};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.QueryProfileConfigInfo, args);
      }
      /// <summary>
      /// The createSpec type is the LabelConfigSpec nested in StorageProfile. In it, only the name
      /// is not marked optional.
      /// </summary>
      public global::Sps.Profile.StorageProfile CreateStorageProfile(global::Sps.Profile.StorageProfile.LabelConfigSpec createSpec) {
         object[] args = new object[] {createSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.CreateStorageProfile, args);
         return (global::Sps.Profile.StorageProfile)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateStorageProfile(global::Sps.Profile.StorageProfile.LabelConfigSpec createSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {createSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.CreateStorageProfile, args);
      }
      /// <summary>
      /// QueryProfile returns a StorageProfileArray. That array type is also what
      /// QueryProfileConfigInfo accepts, so its result can be fed straight back as the optional
      /// filter.
      /// </summary>
      public global::Sps.Profile.StorageProfileArray QueryProfile() {
         // A method with no parameters still passes a zero-length array, never null, so every call
         // site hands InvokeMethod a real array.
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.QueryProfile, args);
         return (global::Sps.Profile.StorageProfileArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryProfile(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.QueryProfile, args);
      }
      /// <summary>
      /// The VM is passed as a managed object reference. The result is an array, so one VM may map
      /// to several profiles or to none.
      /// </summary>
      public global::Sps.Profile.StorageProfileArray FindAssociatedStorageProfile(global::Vmomi.VirtualMachine vm) {
         object[] args = new object[] {vm};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.FindAssociatedStorageProfile, args);
         return (global::Sps.Profile.StorageProfileArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation FindAssociatedStorageProfile(global::Vmomi.VirtualMachine vm, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.FindAssociatedStorageProfile, args);
      }
      /// <summary>
      /// The disk is identified by a VirtualMachineDisk data object holding a VM reference and an
      /// int key, not by a key alone.
      /// </summary>
      public global::Sps.Profile.StorageProfileArray FindAssociatedProfileForDisk(global::Sps.Profile.VirtualMachineDisk vmDisk) {
         object[] args = new object[] {vmDisk};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.FindAssociatedProfileForDisk, args);
         return (global::Sps.Profile.StorageProfileArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation FindAssociatedProfileForDisk(global::Sps.Profile.VirtualMachineDisk vmDisk, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vmDisk};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.FindAssociatedProfileForDisk, args);
      }
      public void UpdateStorageProfile(global::Sps.Profile.StorageProfile profile, global::Sps.Profile.StorageProfile.LabelConfigSpec updateSpec) {
         // Arguments are positional: profile first, then updateSpec, in the parameter order.
         // Swapping them would send the spec where the profile is expected.
         object[] args = new object[] {profile, updateSpec};
         // The operation is void, so the object InvokeMethod returns is discarded.
         InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.UpdateStorageProfile, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateStorageProfile(global::Sps.Profile.StorageProfile profile, global::Sps.Profile.StorageProfile.LabelConfigSpec updateSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {profile, updateSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager.UpdateStorageProfile, args);
      }
   }
   /// <summary>
   /// The class is a typed wrapper over ManagedObjectArray. Its members cast to and from
   /// ProfileManager so callers avoid object-typed access.
   /// </summary>
   [System.Serializable]
   public class ProfileManagerArray : global::QuabeVia.ManagedObjectArray {
      public ProfileManagerArray() {
      }
      public ProfileManagerArray(int capacity) : base(capacity) {
      }
      public ProfileManagerArray(global::Sps.Profile.ProfileManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into an array before the base constructor sees
      /// it. A null collection makes ToArray throw ArgumentNullException.
      /// </summary>
      public ProfileManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// The implicit conversion lets a plain ProfileManager[] be passed wherever a
      /// ProfileManagerArray is expected, by building a new wrapper around it.
      /// </summary>
      public static implicit operator ProfileManagerArray(global::Sps.Profile.ProfileManager[] rhs) {
         return new ProfileManagerArray(rhs);
      }
      /// <summary>
      /// The indexer is declared with new and hides the base one. It casts the element from
      /// GetElement, so an element of another type throws InvalidCastException when read.
      /// </summary>
      public new global::Sps.Profile.ProfileManager this[int index] {
         get { return (global::Sps.Profile.ProfileManager)GetElement(index); }
      }
      public void Append(global::Sps.Profile.ProfileManager item) {
         // The (object) cast routes the call to the base Append(object) overload. Without it,
         // overload resolution would pick this same method and recurse without end; Insert and
         // Remove below rely on the same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Profile.ProfileManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Profile.ProfileManager item) {
         Remove((object)item);
      }
   }
}
