// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// Most getters return further builders (Datastore, Folder, arrays, ResourceConfigSpec), so a
   /// path can keep going. Provisioning is the only leaf.
   /// </summary>
   public class CloneSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.CloneSpec);
      public CloneSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore Location {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "location"); }
      }
      /// <summary>
      /// Returns the nested CloneSpec.NetworkMappingPairArray, so its path is _Path + _Resolver +
      /// "networkMapping". From the static root that is "" + _Resolver + "networkMapping".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec.NetworkMappingPairArray NetworkMapping {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec.NetworkMappingPairArray(this._Provider, this._Path + this._Resolver + "networkMapping"); }
      }
      /// <summary>
      /// Returns a KeyValueArray builder rather than a leaf, so any further members come from that
      /// type.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray Property {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray(this._Provider, this._Path + this._Resolver + "property"); }
      }
      /// <summary>
      /// The only leaf on CloneSpec, typed string.
      /// </summary>
      public global::QuabeVia.PropertyPath Provisioning {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "provisioning", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec.ResourceMapArray ResourceMapping {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec.ResourceMapArray(this._Provider, this._Path + this._Resolver + "resourceMapping"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec ResourceSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec(this._Provider, this._Path + this._Resolver + "resourceSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Folder VmFolder {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "vmFolder"); }
      }
      /// <summary>
      /// Nested inside CloneSpec but derived from DynamicData, not CloneSpec, so it inherits none
      /// of CloneSpec's getters.
      /// </summary>
      public class NetworkMappingPair : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Hides CloneSpec's private MirroredType. Nested classes can read the outer class's
         /// private statics, so without this field GetMyType here would return the CloneSpec type
         /// instead.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.VApp.CloneSpec.NetworkMappingPair);
         public NetworkMappingPair(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec.NetworkMappingPair PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec.NetworkMappingPair(MirroredType, ""); }
         }
         /// <summary>
         /// Destination and Source both return Network builders and differ only in segment name.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Network Destination {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "destination"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Network Source {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "source"); }
         }
      }
      /// <summary>
      /// Exposes only Length, so NetworkMapping elements can't be addressed by key through this
      /// class.
      /// </summary>
      public class NetworkMappingPairArray : global::VmomiSupport.PropertyContainer {
         public NetworkMappingPairArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Follows the same pattern as NetworkMappingPair: its own MirroredType, a DynamicData base,
      /// and two builder getters.
      /// </summary>
      public class ResourceMap : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field must stay for the same reason as NetworkMappingPair's: it shadows the outer
         /// CloneSpec field that GetMyType would otherwise read.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.VApp.CloneSpec.ResourceMap);
         public ResourceMap(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec.ResourceMap PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.CloneSpec.ResourceMap(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Location {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "location"); }
         }
         /// <summary>
         /// Source is a ManagedEntity builder, while Location is a Datastore builder. Both extend
         /// this ResourceMap's path.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Source {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "source"); }
         }
      }
      public class ResourceMapArray : global::VmomiSupport.PropertyContainer {
         public ResourceMapArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// The array of the outer CloneSpec, not a nested type. Like the nested arrays, it has only
   /// Length.
   /// </summary>
   public class CloneSpecArray : global::VmomiSupport.PropertyContainer {
      public CloneSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
