// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProfileManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal, so code outside this assembly can only reach it
      /// from a derived type.
      /// </summary>
      protected internal ProfileManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("profile")]
      public global::Vmomi.Profile.ProfileArray GetProfile() {
         // Reads the server property through its VmomiSupport.MetaTypes path and gets it back as
         // object; the cast below turns a null result into null and throws InvalidCastException
         // for any other type.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager.PropertyPath.Profile);
         return (global::Vmomi.Profile.ProfileArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("profile")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetProfile(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // This overload uses the same property path as the blocking getter but returns the
         // pending PropertyInvocation instead of the value, so a change to that path has to be
         // made in both.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager.PropertyPath.Profile);
      }
      public global::Vmomi.Profile.ProfileArray FindAssociatedProfile(global::Vmomi.ManagedEntity entity) {
         // Arguments are packed by position, so their order must match the order the
         // FindAssociatedProfile metadata expects, in this overload and in the callback overload.
         object[] args = new object[] {entity};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager.FindAssociatedProfile, args);
         return (global::Vmomi.Profile.ProfileArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation FindAssociatedProfile(global::Vmomi.ManagedEntity entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager.FindAssociatedProfile, args);
      }
      /// <summary>
      /// Both parameters carry the optional marker, and args always has two slots, policyName then
      /// profile, even when the caller passes null for either one.
      /// </summary>
      public global::Vmomi.Profile.PolicyMetadataArray QueryPolicyMetadata([global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray policyName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.Profile profile) {
         object[] args = new object[] {policyName, profile};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager.QueryPolicyMetadata, args);
         return (global::Vmomi.Profile.PolicyMetadataArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryPolicyMetadata([global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray policyName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.Profile profile, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {policyName, profile};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager.QueryPolicyMetadata, args);
      }
   }
   [System.Serializable]
   public class ProfileManagerArray : global::QuabeVia.ManagedObjectArray {
      public ProfileManagerArray() {
      }
      public ProfileManagerArray(int capacity) : base(capacity) {
      }
      public ProfileManagerArray(global::Vmomi.Profile.ProfileManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a new array and throws ArgumentNullException
      /// when c is null; elements may be any ManagedObject, so a wrong type only fails later, when
      /// the indexer casts it.
      /// </summary>
      public ProfileManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ProfileManagerArray(global::Vmomi.Profile.ProfileManager[] rhs) {
         return new ProfileManagerArray(rhs);
      }
      public new global::Vmomi.Profile.ProfileManager this[int index] {
         get { return (global::Vmomi.Profile.ProfileManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Profile.ProfileManager item) {
         // The cast to object binds the call to the base Append; without it, overload resolution
         // would pick this same method and recurse until the stack overflows.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.ProfileManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.ProfileManager item) {
         Remove((object)item);
      }
   }
}
