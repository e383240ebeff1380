// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Holds one GroupInfo in Info, on top of the fields inherited from ArrayUpdateSpec. Info is
   /// optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GroupSpec : global::Vmomi.Option.ArrayUpdateSpec {
      public static new global::Vmomi.Cluster.GroupSpec NewInstance() {
         return (global::Vmomi.Cluster.GroupSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.GroupSpec));
      }
      /// <summary>
      /// Typed as GroupInfo, so a HostGroup, which derives from it, can be stored here. Code that
      /// reads Info back must test or cast it to reach the Host list.
      /// </summary>
      protected global::Vmomi.Cluster.GroupInfo mInfo;
      [global::QuabeVia.FilteredAsAttribute("info")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.GroupInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
   }
   /// <summary>
   /// The indexer returns GroupSpec. An element added as another type through the base's
   /// object-taking methods throws InvalidCastException when it is read.
   /// </summary>
   [System.Serializable]
   public class GroupSpecArray : global::QuabeVia.ArrayObject {
      public GroupSpecArray() {
      }
      public GroupSpecArray(int capacity) : base(capacity) {
      }
      public GroupSpecArray(global::Vmomi.Cluster.GroupSpec[] c) : base(c) {
      }
      public static implicit operator GroupSpecArray(global::Vmomi.Cluster.GroupSpec[] rhs) {
         return new GroupSpecArray(rhs);
      }
      public new global::Vmomi.Cluster.GroupSpec this[int index] {
         get { return (global::Vmomi.Cluster.GroupSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.GroupSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.GroupSpec val) {
         // The cast picks the base overload that takes object. Calling Insert(index, val) without
         // it would recurse into this method.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.GroupSpec item) {
         Remove((object)item);
      }
   }
}
