// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Path node for Vmomi.Cluster.DasAamNodeState. It is reached through its static root, since
   /// DasAamNodeStateArray exposes no element access.
   /// </summary>
   public class DasAamNodeState : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DasAamNodeState);
      public DasAamNodeState(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAamNodeState PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAamNodeState(MirroredType, ""); }
      }
      /// <summary>
      /// host continues into the HostSystem meta type, so HostSystem members extend from "" +
      /// _Resolver + "host" when starting at the root.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
      }
      /// <summary>
      /// A leaf passed typeof(string). Like every getter here, it builds a new path object on each
      /// read.
      /// </summary>
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
   }
   /// <summary>
   /// Array container with a length path only.
   /// </summary>
   public class DasAamNodeStateArray : global::VmomiSupport.PropertyContainer {
      public DasAamNodeStateArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
