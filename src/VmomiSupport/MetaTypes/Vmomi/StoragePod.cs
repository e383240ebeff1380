// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wraps StoragePod paths on top of the Folder wrapper, adding navigation into the pod summary
   /// and its storage DRS entry.
   /// </summary>
   public class StoragePod : global::VmomiSupport.MetaTypes.Vmomi.Folder {
      private static System.Type MirroredType = typeof(global::Vmomi.StoragePod);
      public StoragePod(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StoragePod PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StoragePod(MirroredType, ""); }
      }
      /// <summary>
      /// The trailing underscore is needed because the nested class Summary below already uses that
      /// name in this class. C# does not allow a property and a nested type with the same name.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.StoragePod.Summary Summary_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StoragePod.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.PodStorageDrsEntry PodStorageDrsEntry {
         // This crosses into the nested StorageResourceManager wrapper while the path keeps
         // growing from this pod. For example, it can continue with R + "storageDrsConfig" after
         // "podStorageDrsEntry".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.PodStorageDrsEntry(this._Provider, this._Path + this._Resolver + "podStorageDrsEntry"); }
      }
      public class Summary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides the outer StoragePod MirroredType inside Summary, so GetMyType and
         /// PropertyPath here refer to StoragePod.Summary.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.StoragePod.Summary);
         public Summary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.StoragePod.Summary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StoragePod.Summary(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Capacity {
            // Capacity and FreeSpace are both plain long leaves. For example,
            // StoragePod.PropertyPath.Summary_.FreeSpace builds "" + R + "summary" + R +
            // "freeSpace".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "capacity", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath FreeSpace {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "freeSpace", typeof(long)); }
         }
      }
      /// <summary>
      /// SummaryArray offers only Length and has no indexer for single summaries.
      /// </summary>
      public class SummaryArray : global::VmomiSupport.PropertyContainer {
         public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class StoragePodArray : global::VmomiSupport.PropertyContainer {
      public StoragePodArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StoragePod this[global::Vmomi.StoragePod key] {
         // Unlike the arrays keyed on a Key member, this passes the whole key object to QK. The
         // result is appended with no _Resolver in between.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StoragePod(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
