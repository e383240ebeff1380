// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile.Host {
   /// <summary>
   /// Adds no fields to ApplyProfile; it differs from ApplyProfile only by its type.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StaticRouteProfile : global::Vmomi.Profile.ApplyProfile {
      /// <summary>
      /// Hides the base NewInstance so the result comes back typed as StaticRouteProfile instead of
      /// the base type.
      /// </summary>
      public static new global::Vmomi.Profile.Host.StaticRouteProfile NewInstance() {
         return (global::Vmomi.Profile.Host.StaticRouteProfile)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.StaticRouteProfile));
      }
   }
   /// <summary>
   /// Typed ArrayObject wrapper. Unlike the managed-object arrays, it has no ICollection
   /// constructor; build it from a StaticRouteProfile[] or by appending.
   /// </summary>
   [System.Serializable]
   public class StaticRouteProfileArray : global::QuabeVia.ArrayObject {
      public StaticRouteProfileArray() {
      }
      public StaticRouteProfileArray(int capacity) : base(capacity) {
      }
      public StaticRouteProfileArray(global::Vmomi.Profile.Host.StaticRouteProfile[] c) : base(c) {
      }
      public static implicit operator StaticRouteProfileArray(global::Vmomi.Profile.Host.StaticRouteProfile[] rhs) {
         return new StaticRouteProfileArray(rhs);
      }
      /// <summary>
      /// The typed indexer casts GetElement's result, so a foreign element throws
      /// InvalidCastException on read.
      /// </summary>
      public new global::Vmomi.Profile.Host.StaticRouteProfile this[int index] {
         get { return (global::Vmomi.Profile.Host.StaticRouteProfile)GetElement(index); }
      }
      /// <summary>
      /// The (object) cast picks the base Append; without it this method would call itself.
      /// </summary>
      public void Append(global::Vmomi.Profile.Host.StaticRouteProfile item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.Host.StaticRouteProfile val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.Host.StaticRouteProfile item) {
         Remove((object)item);
      }
   }
}
