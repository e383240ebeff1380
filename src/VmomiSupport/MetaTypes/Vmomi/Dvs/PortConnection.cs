// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Gives typed paths to the three string leaves of a switch port connection: switchUuid,
   /// portgroupKey and portKey, each built from an empty-path root.
   /// </summary>
   public class PortConnection : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.PortConnection);
      public PortConnection(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnection PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnection(MirroredType, ""); }
      }
      /// <summary>
      /// All three leaves are tagged string; this class does no format check on the uuid or the
      /// keys.
      /// </summary>
      public global::QuabeVia.PropertyPath SwitchUuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchUuid", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PortgroupKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroupKey", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
      }
   }
   /// <summary>
   /// Offers only Length, so a path cannot pick out one connection from an array of them.
   /// </summary>
   public class PortConnectionArray : global::VmomiSupport.PropertyContainer {
      public PortConnectionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
