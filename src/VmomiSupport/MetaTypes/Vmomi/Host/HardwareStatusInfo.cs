// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds paths into the host hardware status record. The record holds three lists: memory and
   /// CPU entries share one element type, and storage entries use a derived type with extra
   /// operational data. Nested meta types keep chaining the path string one segment per getter.
   /// </summary>
   public class HardwareStatusInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.HardwareStatusInfo);
      public HardwareStatusInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Each class overrides this to return its own private MirroredType. Virtual dispatch then
      /// makes base code that calls GetMyType see the most derived mirrored type.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo PropertyPath {
         // Root for paths into this record. For example,
         // HardwareStatusInfo.PropertyPath.CpuStatusInfo.Length first appends _Resolver +
         // "cpuStatusInfo". The array object it returns then appends its own _Resolver + "length".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.HardwareElementInfoArray MemoryStatusInfo {
         // Memory and CPU entries are both HardwareElementInfoArray objects; only the appended
         // name ("memoryStatusInfo" or "cpuStatusInfo") differs.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.HardwareElementInfoArray(this._Provider, this._Path + this._Resolver + "memoryStatusInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.HardwareElementInfoArray CpuStatusInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.HardwareElementInfoArray(this._Provider, this._Path + this._Resolver + "cpuStatusInfo"); }
      }
      /// <summary>
      /// The trailing underscore is needed because a C# type cannot have a member with the same
      /// name as one of its nested types, here the StorageStatusInfo class. The appended string is
      /// still "storageStatusInfo".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.StorageStatusInfoArray StorageStatusInfo_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.StorageStatusInfoArray(this._Provider, this._Path + this._Resolver + "storageStatusInfo"); }
      }
      /// <summary>
      /// Status entry for one hardware element: a string name plus a status record typed by the
      /// ElementDescription meta type. StorageStatusInfo derives from it.
      /// </summary>
      public class HardwareElementInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo);
         public HardwareElementInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.HardwareElementInfo PropertyPath {
            // Returns a HardwareElementInfo root, not a HardwareStatusInfo one, because the static
            // member declared here belongs to the nested class.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.HardwareElementInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            // Typed as string, so a value read through this path is expected to be text.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ElementDescription Status {
            // Status is a record rather than a scalar, so no value type is passed. The returned
            // ElementDescription object can extend the path with its own members.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(this._Provider, this._Path + this._Resolver + "status"); }
         }
      }
      /// <summary>
      /// List of element entries shared by the memory and CPU members. It offers only Length, so
      /// individual entries cannot be selected through it.
      /// </summary>
      public class HardwareElementInfoArray : global::VmomiSupport.PropertyContainer {
         public HardwareElementInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from HardwareElementInfo, so Name and Status are inherited and build the same
      /// paths under a storage entry. This class adds the operational info list.
      /// </summary>
      public class StorageStatusInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.HardwareElementInfo {
         /// <summary>
         /// A private static field, separate from the one in HardwareElementInfo; the override of
         /// GetMyType below returns this one.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo);
         public StorageStatusInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.StorageStatusInfo PropertyPath {
            // Declared again here so that StorageStatusInfo.PropertyPath yields a
            // StorageStatusInfo root with the storage-only members available.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.StorageStatusInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfoArray OperationalInfo_ {
            // Underscore for the same reason as StorageStatusInfo_: the nested OperationalInfo
            // class owns the plain name. The appended string is "operationalInfo".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfoArray(this._Provider, this._Path + this._Resolver + "operationalInfo"); }
         }
         /// <summary>
         /// One property/value pair attached to a storage entry; both members are typed as strings.
         /// </summary>
         public class OperationalInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo);
            public OperationalInfo(System.Type pt, string pp) : base(pt, pp) {
            }
            protected override System.Type GetMyType() {
               return MirroredType;
            }
            public static global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo PropertyPath {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo(MirroredType, ""); }
            }
            public global::QuabeVia.PropertyPath Property {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "property", typeof(string)); }
            }
            public global::QuabeVia.PropertyPath Value {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string)); }
            }
         }
         /// <summary>
         /// Operational info list; only its length is addressable.
         /// </summary>
         public class OperationalInfoArray : global::VmomiSupport.PropertyContainer {
            public OperationalInfoArray(System.Type pt, string pp) : base(pt, pp) {
            }
            public global::QuabeVia.PropertyPath Length {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
            }
         }
      }
      /// <summary>
      /// List type returned by StorageStatusInfo_. It has only Length and no way to pick a single
      /// storage entry.
      /// </summary>
      public class StorageStatusInfoArray : global::VmomiSupport.PropertyContainer {
         public StorageStatusInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Collection form of the whole status record; only Length is offered.
   /// </summary>
   public class HardwareStatusInfoArray : global::VmomiSupport.PropertyContainer {
      public HardwareStatusInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
