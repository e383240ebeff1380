// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds paths into a host proxy switch: two string identifiers, the physical NIC list and a
   /// spec. A separate Config record reuses the same Specification meta type, so spec paths have
   /// the same shape in both.
   /// </summary>
   public class HostProxySwitch : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.HostProxySwitch);
      public HostProxySwitch(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DvsUuid {
         // A string-typed member, like DvsName below.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dvsUuid", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DvsName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dvsName", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNicArray Pnic {
         // Returns a PhysicalNicArray container for the "pnic" list; this getter only supplies the
         // combined path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNicArray(this._Provider, this._Path + this._Resolver + "pnic"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.Specification Spec {
         // The property is named Spec and the nested class Specification, so no underscore is
         // needed here, unlike StorageStatusInfo_ in HardwareStatusInfo.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
      }
      /// <summary>
      /// Configuration record for a proxy switch: a change operation string, a uuid string and a
      /// spec. No getter on HostProxySwitch returns this type, so paths into it begin at
      /// Config.PropertyPath.
      /// </summary>
      public class Config : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.HostProxySwitch.Config);
         public Config(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.Config PropertyPath {
            // Returns a Config root, distinct from HostProxySwitch.PropertyPath, because the
            // static member belongs to the nested class.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.Config(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ChangeOperation {
            // Typed as string, so reads through this path yield text rather than an enum.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "changeOperation", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Uuid {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uuid", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.Specification Spec {
            // Same Specification meta type as HostProxySwitch.Spec; the two spec paths differ only
            // in the prefix carried in _Path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
         }
      }
      /// <summary>
      /// Config list with only Length.
      /// </summary>
      public class ConfigArray : global::VmomiSupport.PropertyContainer {
         public ConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Spec record with one nested member, Backing, typed by the Dvs.HostMember.Backing meta
      /// type. Its getters extend the "backing" path.
      /// </summary>
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.HostProxySwitch.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostProxySwitch.Specification(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.Backing Backing {
            // No value type is passed because Backing is a record and not a scalar.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostMember.Backing(this._Provider, this._Path + this._Resolver + "backing"); }
         }
      }
      /// <summary>
      /// Specification list; only Length is addressable.
      /// </summary>
      public class SpecificationArray : global::VmomiSupport.PropertyContainer {
         public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Collection form of HostProxySwitch; only Length, with no indexer.
   /// </summary>
   public class HostProxySwitchArray : global::VmomiSupport.PropertyContainer {
      public HostProxySwitchArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
