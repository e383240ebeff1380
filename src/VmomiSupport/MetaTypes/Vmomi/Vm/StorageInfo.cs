// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for a VM's storage info. Its one member leads to an array of per-datastore usage
   /// builders, which are nested in this class.
   /// </summary>
   public class StorageInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// GetMyType returns this type; the nested UsageOnDatastore class declares its own.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.StorageInfo);
      public StorageInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path; PerDatastoreUsage appends _Resolver + "perDatastoreUsage" to it.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.StorageInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.StorageInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The array builder type is nested here, so it is named StorageInfo.UsageOnDatastoreArray.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.StorageInfo.UsageOnDatastoreArray PerDatastoreUsage {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.StorageInfo.UsageOnDatastoreArray(this._Provider, this._Path + this._Resolver + "perDatastoreUsage"); }
      }
      /// <summary>
      /// Builder for one datastore's usage entry. Two of its members are long leaves and one leads
      /// on into the Datastore builder.
      /// </summary>
      public class UsageOnDatastore : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Within this nested class, this field hides the outer MirroredType, so GetMyType here
         /// returns the nested Vmomi type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.StorageInfo.UsageOnDatastore);
         public UsageOnDatastore(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Root for paths that start at a usage entry rather than at StorageInfo.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.StorageInfo.UsageOnDatastore PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.StorageInfo.UsageOnDatastore(MirroredType, ""); }
         }
         /// <summary>
         /// The value type is non-nullable long, so this leaf is always present.
         /// </summary>
         public global::QuabeVia.PropertyPath Committed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "committed", typeof(long)); }
         }
         /// <summary>
         /// Datastore returns the Datastore builder, so a path can continue into that object's
         /// members.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
         }
         /// <summary>
         /// The value type is non-nullable long, the same as Committed.
         /// </summary>
         public global::QuabeVia.PropertyPath Uncommitted {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uncommitted", typeof(long)); }
         }
      }
      /// <summary>
      /// Nested array form, with only Length, which passes no value type.
      /// </summary>
      public class UsageOnDatastoreArray : global::VmomiSupport.PropertyContainer {
         public UsageOnDatastoreArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// The path is this array's path + _Resolver + "length".
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array form of StorageInfo itself, kept outside the class unlike the nested usage array.
   /// </summary>
   public class StorageInfoArray : global::VmomiSupport.PropertyContainer {
      public StorageInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
