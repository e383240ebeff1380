// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.DpmHostConfigInfo, the per-host entry whose Key property also drives
   /// the indexer of DpmHostConfigInfoArray below.
   /// </summary>
   public class DpmHostConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DpmHostConfigInfo);
      public DpmHostConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Key {
         // Key returns a HostSystem node rather than a leaf, so a path can continue into the
         // host's own members.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "key"); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Behavior {
         // Uses the DpmBehavior enum declared on DpmConfigInfo, the same type as
         // DefaultDpmBehavior there.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "behavior", typeof(global::Vmomi.Cluster.DpmConfigInfo.DpmBehavior?)); }
      }
   }
   public class DpmHostConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public DpmHostConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Picks an element by its key object rather than by position. It reads key.Key and appends
      /// QK's result straight onto _Path, without _Resolver in between. A null key throws
      /// NullReferenceException before QK runs.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigInfo this[global::Vmomi.Cluster.DpmHostConfigInfo key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length is built the usual way, with _Resolver before "length", unlike the indexer
         // above.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
