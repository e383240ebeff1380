// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Builds typed paths into a switch network resource pool and into its allocation and
   /// config-spec types. The pool and its ConfigSpec share key, name, description, configVersion
   /// and allocationInfo, and both lead to the same AllocationInfo meta class. Unlike the other
   /// array wrappers in this namespace, NetworkResourcePoolArray and ConfigSpecArray have an
   /// indexer: it takes a real Vmomi object and turns that object's Key into a path step through
   /// QK. Every getter returns a new object and keeps no state beyond the static MirroredType
   /// fields.
   /// </summary>
   public class NetworkResourcePool : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.NetworkResourcePool);
      public NetworkResourcePool(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Empty path, with the mirrored type as the first argument. For example,
      /// PropertyPath.AllocationInfo_.Limit yields "" + R + "allocationInfo" + R + "limit", where R
      /// is the _Resolver value.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool(MirroredType, ""); }
      }
      /// <summary>
      /// Both indexers below read the Key member of a real pool object, so this is the value that
      /// picks out an element in an array path.
      /// </summary>
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Description {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ConfigVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configVersion", typeof(string)); }
      }
      /// <summary>
      /// Named AllocationInfo_ because C# forbids a member sharing its name with the nested
      /// AllocationInfo class in the same type. ConfigSpec.AllocationInfo needs no underscore,
      /// since that nested class is not declared inside ConfigSpec.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.AllocationInfo AllocationInfo_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.AllocationInfo(this._Provider, this._Path + this._Resolver + "allocationInfo"); }
      }
      public class AllocationInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.NetworkResourcePool.AllocationInfo);
         public AllocationInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.AllocationInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.AllocationInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Tagged long? rather than int?, so the limit may be null and holds 64-bit values.
         /// </summary>
         public global::QuabeVia.PropertyPath Limit {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "limit", typeof(long?)); }
         }
         /// <summary>
         /// Returns the SharesInfo meta type, whose members continue the path from shares.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.SharesInfo Shares {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.SharesInfo(this._Provider, this._Path + this._Resolver + "shares"); }
         }
         public global::QuabeVia.PropertyPath PriorityTag {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "priorityTag", typeof(int?)); }
         }
      }
      public class AllocationInfoArray : global::VmomiSupport.PropertyContainer {
         public AllocationInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mirrors the pool's spec type. It repeats the pool's key, name, description and
      /// configVersion leaves and reuses the same AllocationInfo meta class.
      /// </summary>
      public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec);
         public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.ConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.ConfigSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ConfigVersion {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configVersion", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.AllocationInfo AllocationInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.AllocationInfo(this._Provider, this._Path + this._Resolver + "allocationInfo"); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
      }
      /// <summary>
      /// The only nested array here with an indexer as well as Length.
      /// </summary>
      public class ConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public ConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Takes a real Vmomi ConfigSpec rather than a meta object and reads only its Key. A null
         /// key throws NullReferenceException on key.Key before any path is built.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.ConfigSpec this[global::Vmomi.Dvs.NetworkResourcePool.ConfigSpec key] {
            // QK's result is appended straight to _Path with no _Resolver in between, so an
            // element step joins the path differently from a member step.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool.ConfigSpec(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of pools. Besides ConfigSpecArray, it is the only array class in this namespace with an
   /// indexer.
   /// </summary>
   public class NetworkResourcePoolArray : global::VmomiSupport.PropertyContainer {
      public NetworkResourcePoolArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool this[global::Vmomi.Dvs.NetworkResourcePool key] {
         // Follows the ConfigSpecArray rule: the pool's Key goes through QK and is joined to _Path
         // without _Resolver. The result is a pool meta object that can continue into Name,
         // AllocationInfo_ and the rest, and two pools with equal Key values give the same path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.NetworkResourcePool(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
