// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Datastore {
   /// <summary>
   /// Adds a label read and an information query on top of StorageCapability's datastore
   /// association. It nests Information, the data type carrying a capability with its label,
   /// description and datastores, and InformationArray, the type StorageCapabilityService returns
   /// in bulk.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageLabelCapability : global::Sps.Datastore.StorageCapability {
      protected internal StorageLabelCapability() {
      }
      /// <summary>
      /// Reads a property rather than calling a method: InvokePropertyGet takes the Label property
      /// path, needs no argument array, and its result is cast to string.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("label")]
      public string GetLabel() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability.PropertyPath.Label);
         return (string)rv;
      }
      /// <summary>
      /// Async property reads take a PropertyInvocationReturnHandler and return a
      /// PropertyInvocation, not the MethodInvocation types the method calls use.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("label")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetLabel(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability.PropertyPath.Label);
      }
      /// <summary>
      /// Invokes QueryInformation with empty arguments and casts the result to the nested
      /// Information type. A null result stays null.
      /// </summary>
      public global::Sps.Datastore.StorageLabelCapability.Information QueryInformation() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability.QueryInformation, args);
         return (global::Sps.Datastore.StorageLabelCapability.Information)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryInformation(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Datastore.StorageLabelCapability.QueryInformation, args);
      }
      /// <summary>
      /// Plain data object on DynamicData, holding values rather than server handles. Build new
      /// ones through NewInstance.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Information : global::Vmomi.DynamicData {
         /// <summary>
         /// Declared new to hide the base NewInstance. It creates the object through DataObject.New
         /// with this exact type and casts it, so callers get a typed Information without casting.
         /// </summary>
         public static new global::Sps.Datastore.StorageLabelCapability.Information NewInstance() {
            return (global::Sps.Datastore.StorageLabelCapability.Information)global::QuabeVia.DataObject.New(typeof(global::Sps.Datastore.StorageLabelCapability.Information));
         }
         /// <summary>
         /// The fields are protected, so subclasses can reach them without going through the
         /// properties.
         /// </summary>
         protected global::Sps.Datastore.StorageCapability mCapability;
         /// <summary>
         /// Only mLabel has an initializer. The other three fields start at the default of null, so
         /// a fresh instance reads null from Capability, Description and Datastore.
         /// </summary>
         protected string mLabel = "";
         protected string mDescription;
         protected global::Vmomi.DatastoreArray mDatastore;
         /// <summary>
         /// Typed as the base StorageCapability, so reaching GetLabel through it needs a cast to
         /// StorageLabelCapability.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("capability")]
         public global::Sps.Datastore.StorageCapability Capability {
            get { return this.mCapability; }
            set { this.mCapability = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("label")]
         public string Label {
            get { return this.mLabel; }
            set { this.mLabel = value; }
         }
         /// <summary>
         /// Description and Datastore carry OptionalAttribute, while Capability and Label do not.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("datastore")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.DatastoreArray Datastore {
            get { return this.mDatastore; }
            set { this.mDatastore = value; }
         }
      }
      /// <summary>
      /// Derives from ArrayObject, not ManagedObjectArray, because it holds data objects. Unlike
      /// the managed arrays, it has no ICollection constructor.
      /// </summary>
      [System.Serializable]
      public class InformationArray : global::QuabeVia.ArrayObject {
         public InformationArray() {
         }
         public InformationArray(int capacity) : base(capacity) {
         }
         public InformationArray(global::Sps.Datastore.StorageLabelCapability.Information[] c) : base(c) {
         }
         public static implicit operator InformationArray(global::Sps.Datastore.StorageLabelCapability.Information[] rhs) {
            return new InformationArray(rhs);
         }
         public new global::Sps.Datastore.StorageLabelCapability.Information this[int index] {
            get { return (global::Sps.Datastore.StorageLabelCapability.Information)GetElement(index); }
         }
         public void Append(global::Sps.Datastore.StorageLabelCapability.Information item) {
            Append((object)item);
         }
         public void Insert(int index, global::Sps.Datastore.StorageLabelCapability.Information val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Sps.Datastore.StorageLabelCapability.Information item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// The argument type of QueryLabelCapabilityInfo. The custom and system label arrays do not
   /// derive from it, so their elements must be copied into one of these before being passed.
   /// </summary>
   [System.Serializable]
   public class StorageLabelCapabilityArray : global::QuabeVia.ManagedObjectArray {
      public StorageLabelCapabilityArray() {
      }
      public StorageLabelCapabilityArray(int capacity) : base(capacity) {
      }
      public StorageLabelCapabilityArray(global::Sps.Datastore.StorageLabelCapability[] c) : base(c) {
      }
      public StorageLabelCapabilityArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator StorageLabelCapabilityArray(global::Sps.Datastore.StorageLabelCapability[] rhs) {
         return new StorageLabelCapabilityArray(rhs);
      }
      public new global::Sps.Datastore.StorageLabelCapability this[int index] {
         get { return (global::Sps.Datastore.StorageLabelCapability)GetElement(index); }
      }
      public void Append(global::Sps.Datastore.StorageLabelCapability item) {
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Datastore.StorageLabelCapability val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Datastore.StorageLabelCapability item) {
         Remove((object)item);
      }
   }
}
