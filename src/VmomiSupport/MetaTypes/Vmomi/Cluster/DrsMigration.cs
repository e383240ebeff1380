// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.DrsMigration with its two host references. Both lead to HostSystem
   /// nodes, so a path can go on into either host.
   /// </summary>
   public class DrsMigration : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DrsMigration);
      public DrsMigration(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsMigration PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsMigration(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Source {
         // Source and Destination differ only in the server name they append. They share the same
         // _Provider and the same base path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "source"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Destination {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "destination"); }
      }
   }
   /// <summary>
   /// A list container whose only member is Length. Elements cannot be selected here.
   /// </summary>
   public class DrsMigrationArray : global::VmomiSupport.PropertyContainer {
      public DrsMigrationArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
