// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile.Cluster {
   /// <summary>
   /// Adds no members: a cluster profile is a Vmomi.Profile.Profile told apart only by its type,
   /// which the array indexer below relies on when it casts.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ClusterProfile : global::Vmomi.Profile.Profile {
      /// <summary>
      /// The protected internal constructor limits construction to this assembly and to subclasses;
      /// unlike the data types, there is no NewInstance factory.
      /// </summary>
      protected internal ClusterProfile() {
      }
   }
   [System.Serializable]
   public class ClusterProfileArray : global::QuabeVia.ManagedObjectArray {
      public ClusterProfileArray() {
      }
      public ClusterProfileArray(int capacity) : base(capacity) {
      }
      public ClusterProfileArray(global::Vmomi.Profile.Cluster.ClusterProfile[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies the collection into a new ManagedObject array before the base constructor
      /// sees it, and a null c throws ArgumentNullException from ToArray.
      /// </summary>
      public ClusterProfileArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ClusterProfileArray(global::Vmomi.Profile.Cluster.ClusterProfile[] rhs) {
         return new ClusterProfileArray(rhs);
      }
      /// <summary>
      /// An element that is not a ClusterProfile throws InvalidCastException when read through this
      /// indexer.
      /// </summary>
      public new global::Vmomi.Profile.Cluster.ClusterProfile this[int index] {
         get { return (global::Vmomi.Profile.Cluster.ClusterProfile)GetElement(index); }
      }
      public void Append(global::Vmomi.Profile.Cluster.ClusterProfile item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.Cluster.ClusterProfile val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.Cluster.ClusterProfile item) {
         Remove((object)item);
      }
   }
}
