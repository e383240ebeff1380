// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Property-path node for the power system. A root made by PropertyPath starts with an empty
   /// path. Every navigation getter returns a new node whose path is this node's path plus
   /// _Resolver plus the field name, so existing nodes are never changed and can be reused by any
   /// number of chained calls.
   /// </summary>
   public class PowerSystem : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// The server type this node mirrors. GetMyType hands it to the base class, and PropertyPath
      /// passes it as the provider of a fresh root. Each nested class declares its own private
      /// copy, so each one reports its own type rather than this one.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.PowerSystem);
      /// <summary>
      /// Set to null here and assigned once in the static constructor. Field initializers run in
      /// textual order before the static constructor body, so MirroredType is already set when the
      /// provider below is built from it.
      /// </summary>
      public static readonly global::QuabeVia.MethodName ConfigurePolicy = null;
      public PowerSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read builds a new root with an empty path. Child getters pass this._Provider along
      /// unchanged, so every path built from this root keeps PowerSystem's type as its provider.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem(MirroredType, ""); }
      }
      static PowerSystem() {
         // The provider is built once, when the type is first used. Both index arguments below are
         // the same method name, and the result is kept in the static field so all callers share
         // that one instance.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         ConfigurePolicy = mnp["ConfigurePolicy", "ConfigurePolicy"];
      }
      /// <summary>
      /// Named with a trailing underscore because a property cannot share the name of the nested
      /// Capability class in the same scope; the path segment is still "capability". For example,
      /// PropertyPath.Capability_ has the path "" + _Resolver + "capability".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.Capability Capability_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.Capability(this._Provider, this._Path + this._Resolver + "capability"); }
      }
      /// <summary>
      /// For example, chaining Info_.CurrentPolicy.Name appends "info", "currentPolicy" and "name",
      /// each preceded by _Resolver, to the root path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.Info Info_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.Info(this._Provider, this._Path + this._Resolver + "info"); }
      }
      public class Capability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PowerSystem.Capability);
         public Capability(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.Capability PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.Capability(MirroredType, ""); }
         }
         /// <summary>
         /// Returns the array wrapper, not a single policy. Select an element through its indexer,
         /// or read Length.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PowerPolicyArray AvailablePolicy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PowerPolicyArray(this._Provider, this._Path + this._Resolver + "availablePolicy"); }
         }
      }
      /// <summary>
      /// This wrapper exposes only a length path and has no indexer, so single Capability elements
      /// cannot be addressed through it.
      /// </summary>
      public class CapabilityArray : global::VmomiSupport.PropertyContainer {
         public CapabilityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Built without a value type, unlike the typed leaves, so no type is recorded for this
         /// length path.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Info : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PowerSystem.Info);
         public Info(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.Info PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.Info(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PowerPolicy CurrentPolicy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PowerPolicy(this._Provider, this._Path + this._Resolver + "currentPolicy"); }
         }
      }
      public class InfoArray : global::VmomiSupport.PropertyContainer {
         public InfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class PowerPolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.PowerSystem.PowerPolicy);
         public PowerPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PowerPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PowerPolicy(MirroredType, ""); }
         }
         /// <summary>
         /// Typed int. The PowerPolicyArray indexer reads this same Key from the element it is
         /// given.
         /// </summary>
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
      }
      public class PowerPolicyArray : global::VmomiSupport.PropertyContainer {
         public PowerPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Appends QK(key.Key) straight to the path with no _Resolver between, so any separator
         /// must come from QK. A null key throws NullReferenceException before QK runs. Only the
         /// key's Key is read, so two policies with equal keys give the same path.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PowerPolicy this[global::Vmomi.Host.PowerSystem.PowerPolicy key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PowerPolicy(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array wrapper for whole power systems, declared beside PowerSystem rather than nested inside
   /// it.
   /// </summary>
   public class PowerSystemArray : global::VmomiSupport.PropertyContainer {
      public PowerSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Unlike the other indexers in these files, this one passes the whole key object to QK
      /// instead of key.Key. How an element is identified therefore depends entirely on what QK
      /// does with that object.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem this[global::Vmomi.Host.PowerSystem key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
