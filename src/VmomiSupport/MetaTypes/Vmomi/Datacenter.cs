// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Extends the ManagedEntity meta type, so a datacenter path also reaches its inherited members.
   /// It adds two method names and six child paths.
   /// </summary>
   public class Datacenter : global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity {
      /// <summary>
      /// Private, so it is separate from any field of the same name in ManagedEntity; GetMyType and
      /// PropertyPath return this one.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Datacenter);
      public static readonly global::QuabeVia.MethodName PowerOnVm = null;
      public static readonly global::QuabeVia.MethodName QueryConnectionInfo = null;
      public Datacenter(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Datacenter PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datacenter(MirroredType, ""); }
      }
      static Datacenter() {
         // Runs once before the type is first used; MirroredType is already set by its initializer
         // at this point.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         PowerOnVm = mnp["PowerOnVm", "PowerOnVm"];
         QueryConnectionInfo = mnp["QueryConnectionInfo", "QueryConnectionInfo"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Folder VmFolder {
         // The four folder getters differ only in their path segment, and each returns a Folder
         // meta type so chains can continue. For example, PropertyPath.VmFolder yields "" +
         // _Resolver + "vmFolder".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "vmFolder"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Folder HostFolder {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "hostFolder"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Folder DatastoreFolder {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "datastoreFolder"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Folder NetworkFolder {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "networkFolder"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray Datastore {
         // Datastore and Network return array containers rather than leaf paths, so an element or
         // a length can follow.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.NetworkArray Network {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.NetworkArray(this._Provider, this._Path + this._Resolver + "network"); }
      }
   }
   public class DatacenterArray : global::VmomiSupport.PropertyContainer {
      public DatacenterArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datacenter this[global::Vmomi.Datacenter key] {
         // The datacenter object itself goes to QK, and nothing separates the result from _Path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datacenter(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Passes no value type, like the other Length paths.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
