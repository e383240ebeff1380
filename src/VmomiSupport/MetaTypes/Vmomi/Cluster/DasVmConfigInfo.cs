// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirror of Vmomi.Cluster.DasVmConfigInfo, the element type of ConfigInfoEx.DasVmConfig.
   /// </summary>
   public class DasVmConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DasVmConfigInfo);
      public DasVmConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmConfigInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The key member is a VirtualMachine meta node, so VirtualMachine members chain from it. It
      /// is separate from the key.Key read by the indexer below.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Key {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "key"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmSettings DasSettings {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmSettings(this._Provider, this._Path + this._Resolver + "dasSettings"); }
      }
   }
   public class DasVmConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public DasVmConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Picks one element by the Key of a live Vmomi.Cluster.DasVmConfigInfo, building the path as
      /// _Path + QK(key.Key) with no _Resolver inserted. Reading key.Key throws
      /// NullReferenceException for a null key. The result is a DasVmConfigInfo node, so
      /// DasSettings can be chained after it.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmConfigInfo this[global::Vmomi.Cluster.DasVmConfigInfo key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmConfigInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
