// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Pairs a HostSystem reference with a name string; neither property is marked Optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasAamNodeState : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DasAamNodeState NewInstance() {
         return (global::Vmomi.Cluster.DasAamNodeState)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasAamNodeState));
      }
      protected global::Vmomi.HostSystem mHost;
      /// <summary>
      /// Initialized to "", so Name reads empty rather than null until assigned; mHost has no
      /// initializer and starts null.
      /// </summary>
      protected string mName = "";
      [global::QuabeVia.FilteredAsAttribute("host")]
      public global::Vmomi.HostSystem Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
   }
   [System.Serializable]
   public class DasAamNodeStateArray : global::QuabeVia.ArrayObject {
      public DasAamNodeStateArray() {
      }
      public DasAamNodeStateArray(int capacity) : base(capacity) {
      }
      public DasAamNodeStateArray(global::Vmomi.Cluster.DasAamNodeState[] c) : base(c) {
      }
      public static implicit operator DasAamNodeStateArray(global::Vmomi.Cluster.DasAamNodeState[] rhs) {
         return new DasAamNodeStateArray(rhs);
      }
      /// <summary>
      /// The indexer is read-only here and casts what GetElement returns, so an element that is not
      /// a DasAamNodeState throws InvalidCastException.
      /// </summary>
      public new global::Vmomi.Cluster.DasAamNodeState this[int index] {
         get { return (global::Vmomi.Cluster.DasAamNodeState)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.DasAamNodeState item) {
         // The object cast selects the base Append; passing item uncast would call this method
         // again without end.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.DasAamNodeState val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.DasAamNodeState item) {
         Remove((object)item);
      }
   }
}
