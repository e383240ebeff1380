// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// HardwareStatusInfo groups status lists for memory, CPU and storage, all optional and starting
   /// null. Memory and CPU share HardwareElementInfoArray, while storage uses
   /// StorageStatusInfoArray, whose elements also carry operational info.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HardwareStatusInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.HardwareStatusInfo NewInstance() {
         return (global::Vmomi.Host.HardwareStatusInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HardwareStatusInfo));
      }
      /// <summary>
      /// These two fields share one array type, so a HardwareElementInfoArray may be assigned to
      /// either. Nothing here stops the same instance from being set on both.
      /// </summary>
      protected global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfoArray mMemoryStatusInfo;
      protected global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfoArray mCpuStatusInfo;
      protected global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfoArray mStorageStatusInfo_;
      [global::QuabeVia.FilteredAsAttribute("memoryStatusInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfoArray MemoryStatusInfo {
         get { return this.mMemoryStatusInfo; }
         set { this.mMemoryStatusInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuStatusInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfoArray CpuStatusInfo {
         get { return this.mCpuStatusInfo; }
         set { this.mCpuStatusInfo = value; }
      }
      /// <summary>
      /// The underscore in StorageStatusInfo_ avoids a clash with the nested StorageStatusInfo
      /// class, which C# does not allow. The attribute keeps the plain name storageStatusInfo.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("storageStatusInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfoArray StorageStatusInfo_ {
         get { return this.mStorageStatusInfo_; }
         set { this.mStorageStatusInfo_ = value; }
      }
      /// <summary>
      /// HardwareElementInfo is one named element with a status; Name starts as an empty string and
      /// Status starts null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HardwareElementInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo NewInstance() {
            return (global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo));
         }
         protected string mName = "";
         /// <summary>
         /// Status holds an ElementDescription object rather than a plain string, so reading it
         /// needs a null check before its members are used.
         /// </summary>
         protected global::Vmomi.ElementDescription mStatus;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("status")]
         public global::Vmomi.ElementDescription Status {
            get { return this.mStatus; }
            set { this.mStatus = value; }
         }
      }
      /// <summary>
      /// This array type backs both MemoryStatusInfo and CpuStatusInfo.
      /// </summary>
      [System.Serializable]
      public class HardwareElementInfoArray : global::QuabeVia.ArrayObject {
         public HardwareElementInfoArray() {
         }
         public HardwareElementInfoArray(int capacity) : base(capacity) {
         }
         public HardwareElementInfoArray(global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo[] c) : base(c) {
         }
         public static implicit operator HardwareElementInfoArray(global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo[] rhs) {
            return new HardwareElementInfoArray(rhs);
         }
         /// <summary>
         /// Every read is cast, so an element that is not a HardwareElementInfo throws
         /// InvalidCastException here. A StorageStatusInfo passes, since it derives from
         /// HardwareElementInfo.
         /// </summary>
         public new global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo this[int index] {
            get { return (global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo)GetElement(index); }
         }
         /// <summary>
         /// Without the (object) cast, this call would resolve to the same typed Append and
         /// recurse; the cast selects the base method instead.
         /// </summary>
         public void Append(global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// StorageStatusInfo derives from HardwareElementInfo, so it inherits Name and Status and
      /// adds only the optional OperationalInfo_ list.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class StorageStatusInfo : global::Vmomi.Host.HardwareStatusInfo.HardwareElementInfo {
         /// <summary>
         /// This NewInstance hides the one inherited from HardwareElementInfo. Calling NewInstance
         /// through the base type would instead create a plain HardwareElementInfo.
         /// </summary>
         public static new global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo NewInstance() {
            return (global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo));
         }
         protected global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfoArray mOperationalInfo_;
         /// <summary>
         /// OperationalInfo_ has an underscore because the nested class is named OperationalInfo,
         /// and C# forbids that name clash.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("operationalInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfoArray OperationalInfo_ {
            get { return this.mOperationalInfo_; }
            set { this.mOperationalInfo_ = value; }
         }
         /// <summary>
         /// Each OperationalInfo entry is a property and value pair of strings. Both start as empty
         /// strings, so neither is null on a new instance.
         /// </summary>
         [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
         [System.Serializable]
         public class OperationalInfo : global::Vmomi.DynamicData {
            public static new global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo NewInstance() {
               return (global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo));
            }
            protected string mProperty = "";
            protected string mValue = "";
            [global::QuabeVia.FilteredAsAttribute("property")]
            public string Property {
               get { return this.mProperty; }
               set { this.mProperty = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("value")]
            public string Value {
               get { return this.mValue; }
               set { this.mValue = value; }
            }
         }
         /// <summary>
         /// Because it is nested inside StorageStatusInfo, this type is named
         /// Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfoArray.
         /// </summary>
         [System.Serializable]
         public class OperationalInfoArray : global::QuabeVia.ArrayObject {
            public OperationalInfoArray() {
            }
            public OperationalInfoArray(int capacity) : base(capacity) {
            }
            public OperationalInfoArray(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo[] c) : base(c) {
            }
            /// <summary>
            /// The implicit conversion from OperationalInfo[] wraps the array, so an array can be
            /// assigned to OperationalInfo_ directly.
            /// </summary>
            public static implicit operator OperationalInfoArray(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo[] rhs) {
               return new OperationalInfoArray(rhs);
            }
            public new global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo this[int index] {
               get { return (global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo)GetElement(index); }
            }
            public void Append(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo item) {
               Append((object)item);
            }
            public void Insert(int index, global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo val) {
               Insert(index, (object)val);
            }
            public void Remove(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo.OperationalInfo item) {
               Remove((object)item);
            }
         }
      }
      /// <summary>
      /// This type is kept separate from HardwareElementInfoArray so its indexer returns
      /// StorageStatusInfo. Both arrays can hold the same StorageStatusInfo objects, but only this
      /// one reads them back as the derived type.
      /// </summary>
      [System.Serializable]
      public class StorageStatusInfoArray : global::QuabeVia.ArrayObject {
         public StorageStatusInfoArray() {
         }
         public StorageStatusInfoArray(int capacity) : base(capacity) {
         }
         public StorageStatusInfoArray(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo[] c) : base(c) {
         }
         public static implicit operator StorageStatusInfoArray(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo[] rhs) {
            return new StorageStatusInfoArray(rhs);
         }
         public new global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo this[int index] {
            get { return (global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo val) {
            Insert(index, (object)val);
         }
         /// <summary>
         /// Remove passes the item as object to the base method, which decides what counts as a
         /// match.
         /// </summary>
         public void Remove(global::Vmomi.Host.HardwareStatusInfo.StorageStatusInfo item) {
            Remove((object)item);
         }
      }
   }
}
