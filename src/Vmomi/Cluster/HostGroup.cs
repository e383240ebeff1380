// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// A GroupInfo subtype that adds an optional list of hosts to whatever GroupInfo declares. It
   /// can therefore be stored in GroupSpec.Info.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostGroup : global::Vmomi.Cluster.GroupInfo {
      public static new global::Vmomi.Cluster.HostGroup NewInstance() {
         return (global::Vmomi.Cluster.HostGroup)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.HostGroup));
      }
      /// <summary>
      /// Starts null. Callers must check before indexing, because an unset list and an empty
      /// HostSystemArray are distinct values.
      /// </summary>
      protected global::Vmomi.HostSystemArray mHost;
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystemArray Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
   }
   /// <summary>
   /// The typed methods accept only HostGroup, and the indexer casts each element back to HostGroup
   /// on read.
   /// </summary>
   [System.Serializable]
   public class HostGroupArray : global::QuabeVia.ArrayObject {
      public HostGroupArray() {
      }
      public HostGroupArray(int capacity) : base(capacity) {
      }
      public HostGroupArray(global::Vmomi.Cluster.HostGroup[] c) : base(c) {
      }
      public static implicit operator HostGroupArray(global::Vmomi.Cluster.HostGroup[] rhs) {
         return new HostGroupArray(rhs);
      }
      public new global::Vmomi.Cluster.HostGroup this[int index] {
         get { return (global::Vmomi.Cluster.HostGroup)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.HostGroup item) {
         // The object cast sends the item to the inherited Append instead of back into this
         // overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.HostGroup val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.HostGroup item) {
         Remove((object)item);
      }
   }
}
