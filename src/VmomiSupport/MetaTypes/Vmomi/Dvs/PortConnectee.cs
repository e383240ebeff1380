// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Gives typed paths into a switch port connectee: connectedEntity continues into the
   /// ManagedEntity meta type, while nicKey and type are string leaves.
   /// </summary>
   public class PortConnectee : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.PortConnectee);
      public PortConnectee(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnectee PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnectee(MirroredType, ""); }
      }
      /// <summary>
      /// Returns the general ManagedEntity meta type, so only members declared on ManagedEntity can
      /// be reached from here.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity ConnectedEntity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "connectedEntity"); }
      }
      public global::QuabeVia.PropertyPath NicKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nicKey", typeof(string)); }
      }
      /// <summary>
      /// Inside this class the name Type now refers to this property, so type references here must
      /// stay written as System.Type.
      /// </summary>
      public global::QuabeVia.PropertyPath Type {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
      }
   }
   public class PortConnecteeArray : global::VmomiSupport.PropertyContainer {
      public PortConnecteeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
