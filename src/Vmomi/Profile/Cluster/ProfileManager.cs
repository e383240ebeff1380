// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile.Cluster {
   /// <summary>
   /// The base is written out in full because inside this namespace the bare name ProfileManager
   /// would resolve to this class itself.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProfileManager : global::Vmomi.Profile.ProfileManager {
      /// <summary>
      /// Only this assembly and subclasses can construct it, so there is no public factory.
      /// </summary>
      protected internal ProfileManager() {
      }
   }
   [System.Serializable]
   public class ProfileManagerArray : global::QuabeVia.ManagedObjectArray {
      public ProfileManagerArray() {
      }
      public ProfileManagerArray(int capacity) : base(capacity) {
      }
      public ProfileManagerArray(global::Vmomi.Profile.Cluster.ProfileManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies c with ToArray before handing it to the base; a null collection throws
      /// ArgumentNullException there.
      /// </summary>
      public ProfileManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ProfileManagerArray(global::Vmomi.Profile.Cluster.ProfileManager[] rhs) {
         return new ProfileManagerArray(rhs);
      }
      /// <summary>
      /// A plain Vmomi.Profile.ProfileManager that is not this subclass fails this cast with
      /// InvalidCastException.
      /// </summary>
      public new global::Vmomi.Profile.Cluster.ProfileManager this[int index] {
         get { return (global::Vmomi.Profile.Cluster.ProfileManager)GetElement(index); }
      }
      /// <summary>
      /// Casting to object calls the inherited untyped Append rather than recursing into this
      /// overload.
      /// </summary>
      public void Append(global::Vmomi.Profile.Cluster.ProfileManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.Cluster.ProfileManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.Cluster.ProfileManager item) {
         Remove((object)item);
      }
   }
}
