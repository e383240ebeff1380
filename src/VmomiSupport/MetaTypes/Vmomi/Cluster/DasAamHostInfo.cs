// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Path node for Vmomi.Cluster.DasAamHostInfo. One member nests into an array meta type and the
   /// other is a typed leaf.
   /// </summary>
   public class DasAamHostInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DasAamHostInfo);
      public DasAamHostInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAamHostInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAamHostInfo(MirroredType, ""); }
      }
      /// <summary>
      /// hostDasState returns DasAamNodeStateArray. That container offers only Length, so a node's
      /// host and name cannot be chained from here.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAamNodeStateArray HostDasState {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAamNodeStateArray(this._Provider, this._Path + this._Resolver + "hostDasState"); }
      }
      /// <summary>
      /// A leaf tagged with QuabeVia.StringArray rather than a meta-type container.
      /// </summary>
      public global::QuabeVia.PropertyPath PrimaryHosts {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "primaryHosts", typeof(global::QuabeVia.StringArray)); }
      }
   }
   /// <summary>
   /// Container with a length path only.
   /// </summary>
   public class DasAamHostInfoArray : global::VmomiSupport.PropertyContainer {
      public DasAamHostInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
