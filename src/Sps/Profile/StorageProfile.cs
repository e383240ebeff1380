// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Profile {
   /// <summary>
   /// The class is a proxy for one storage profile object. Each server operation appears twice: a
   /// blocking overload that casts InvokeMethod's result, and an async overload that passes a
   /// MethodInvocationReturnHandler and returns the MethodInvocation. The nested ConfigInfo and
   /// LabelConfigSpec data types describe a profile's stored settings and the input used to create
   /// or update one.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageProfile : global::Vmomi.Profile.Profile {
      /// <summary>
      /// Because the constructor is protected internal, code outside this assembly cannot create a
      /// StorageProfile with new unless it subclasses it.
      /// </summary>
      protected internal StorageProfile() {
      }
      public global::Sps.Profile.StorageProfile.ConfigInfo QueryConfigInfo() {
         object[] args = new object[] {};
         // The result is cast to the nested ConfigInfo type, not to the inherited
         // Vmomi.Profile.Profile.ConfigInfo, which it contains as its Profile member.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryConfigInfo, args);
         return (global::Sps.Profile.StorageProfile.ConfigInfo)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryConfigInfo(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryConfigInfo, args);
      }
      /// <summary>
      /// QueryName casts the result to string, so a null reply comes back as null.
      /// </summary>
      public string QueryName() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryName, args);
         return (string)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryName(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryName, args);
      }
      /// <summary>
      /// The result is a ManagedEntityArray of entity references, cast from InvokeMethod's object.
      /// </summary>
      public global::Vmomi.ManagedEntityArray QueryEntity() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryEntity, args);
         return (global::Vmomi.ManagedEntityArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryEntity(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryEntity, args);
      }
      /// <summary>
      /// QueryAssociatedDisk returns VirtualMachineDisk entries, each a VM reference plus an int
      /// disk key.
      /// </summary>
      public global::Sps.Profile.VirtualMachineDiskArray QueryAssociatedDisk() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryAssociatedDisk, args);
         return (global::Sps.Profile.VirtualMachineDiskArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryAssociatedDisk(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryAssociatedDisk, args);
      }
      /// <summary>
      /// Datastore is optional, and a null still occupies the single slot of args. The result is
      /// cast to DatastoreArray.
      /// </summary>
      public global::Vmomi.DatastoreArray QueryMatchingDatastore([global::QuabeVia.OptionalAttribute()]global::Vmomi.DatastoreArray datastore) {
         object[] args = new object[] {datastore};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryMatchingDatastore, args);
         return (global::Vmomi.DatastoreArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryMatchingDatastore([global::QuabeVia.OptionalAttribute()]global::Vmomi.DatastoreArray datastore, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryMatchingDatastore, args);
      }
      /// <summary>
      /// QueryMatchingStoragePod mirrors QueryMatchingDatastore for StoragePod references, with the
      /// same optional-argument handling.
      /// </summary>
      public global::Vmomi.StoragePodArray QueryMatchingStoragePod([global::QuabeVia.OptionalAttribute()]global::Vmomi.StoragePodArray pod) {
         object[] args = new object[] {pod};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryMatchingStoragePod, args);
         return (global::Vmomi.StoragePodArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryMatchingStoragePod([global::QuabeVia.OptionalAttribute()]global::Vmomi.StoragePodArray pod, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pod};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.QueryMatchingStoragePod, args);
      }
      /// <summary>
      /// The operation is void, so nothing is read from InvokeMethod.
      /// </summary>
      public void DestroyStorageProfile() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.DestroyStorageProfile, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DestroyStorageProfile(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.StorageProfile.DestroyStorageProfile, args);
      }
      /// <summary>
      /// ConfigInfo is nested, so its full name is Sps.Profile.StorageProfile.ConfigInfo.
      /// SoapNameMapSpsObjects registers it under the flattened name StorageProfileConfigInfo.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.DynamicData {
         public static new global::Sps.Profile.StorageProfile.ConfigInfo NewInstance() {
            return (global::Sps.Profile.StorageProfile.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Sps.Profile.StorageProfile.ConfigInfo));
         }
         /// <summary>
         /// This field refers back to the profile this ConfigInfo describes.
         /// </summary>
         protected global::Sps.Profile.StorageProfile mStorageProfile;
         protected string mName = "";
         protected string mAnnotation;
         /// <summary>
         /// Its type is the inherited base ConfigInfo, a different class with the same simple name.
         /// The full global:: path is what keeps the two apart.
         /// </summary>
         protected global::Vmomi.Profile.Profile.ConfigInfo mProfile;
         /// <summary>
         /// The property is named StorageProfile, like the enclosing class. Inside this type a bare
         /// StorageProfile would mean the property, which is why type references here are written
         /// with global::.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("storageProfile")]
         public global::Sps.Profile.StorageProfile StorageProfile {
            get { return this.mStorageProfile; }
            set { this.mStorageProfile = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         /// <summary>
         /// Annotation is marked optional and its field starts out null; Name is not marked
         /// optional.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("annotation")]
         [global::QuabeVia.OptionalAttribute()]
         public string Annotation {
            get { return this.mAnnotation; }
            set { this.mAnnotation = value; }
         }
         /// <summary>
         /// This property likewise shares its name Profile with a type, so its declared type is
         /// written in full.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("profile")]
         public global::Vmomi.Profile.Profile.ConfigInfo Profile {
            get { return this.mProfile; }
            set { this.mProfile = value; }
         }
      }
      [System.Serializable]
      public class ConfigInfoArray : global::QuabeVia.ArrayObject {
         public ConfigInfoArray() {
         }
         public ConfigInfoArray(int capacity) : base(capacity) {
         }
         public ConfigInfoArray(global::Sps.Profile.StorageProfile.ConfigInfo[] c) : base(c) {
         }
         public static implicit operator ConfigInfoArray(global::Sps.Profile.StorageProfile.ConfigInfo[] rhs) {
            return new ConfigInfoArray(rhs);
         }
         public new global::Sps.Profile.StorageProfile.ConfigInfo this[int index] {
            // The indexer throws InvalidCastException when the stored element is not a ConfigInfo.
            get { return (global::Sps.Profile.StorageProfile.ConfigInfo)GetElement(index); }
         }
         public void Append(global::Sps.Profile.StorageProfile.ConfigInfo item) {
            // The object cast reaches the base Append instead of recursing into this overload.
            Append((object)item);
         }
         public void Insert(int index, global::Sps.Profile.StorageProfile.ConfigInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Sps.Profile.StorageProfile.ConfigInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// LabelConfigSpec is the input to ProfileManager.CreateStorageProfile and
      /// UpdateStorageProfile. Only the name is not marked optional; the annotation and both label
      /// lists may be left unset.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LabelConfigSpec : global::Vmomi.DynamicData {
         public static new global::Sps.Profile.StorageProfile.LabelConfigSpec NewInstance() {
            return (global::Sps.Profile.StorageProfile.LabelConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Sps.Profile.StorageProfile.LabelConfigSpec));
         }
         protected string mName = "";
         protected string mAnnotation;
         /// <summary>
         /// Both label lists are StringArray fields that start out null. Callers must assign an
         /// array before appending to them.
         /// </summary>
         protected global::QuabeVia.StringArray mSystemLabel;
         protected global::QuabeVia.StringArray mCustomLabel;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("annotation")]
         [global::QuabeVia.OptionalAttribute()]
         public string Annotation {
            get { return this.mAnnotation; }
            set { this.mAnnotation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("systemLabel")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray SystemLabel {
            get { return this.mSystemLabel; }
            set { this.mSystemLabel = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("customLabel")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray CustomLabel {
            get { return this.mCustomLabel; }
            set { this.mCustomLabel = value; }
         }
      }
   }
   /// <summary>
   /// This wrapper is used as the optional input of QueryProfileConfigInfo and as the result of
   /// QueryProfile and both FindAssociated methods.
   /// </summary>
   [System.Serializable]
   public class StorageProfileArray : global::QuabeVia.ManagedObjectArray {
      public StorageProfileArray() {
      }
      public StorageProfileArray(int capacity) : base(capacity) {
      }
      public StorageProfileArray(global::Sps.Profile.StorageProfile[] c) : base(c) {
      }
      /// <summary>
      /// The collection is copied with Enumerable.ToArray, which throws ArgumentNullException on a
      /// null collection.
      /// </summary>
      public StorageProfileArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator StorageProfileArray(global::Sps.Profile.StorageProfile[] rhs) {
         return new StorageProfileArray(rhs);
      }
      public new global::Sps.Profile.StorageProfile this[int index] {
         // The indexer casts each element read to StorageProfile and throws InvalidCastException
         // on a mismatch.
         get { return (global::Sps.Profile.StorageProfile)GetElement(index); }
      }
      public void Append(global::Sps.Profile.StorageProfile item) {
         // Casting to object makes the call bind to the base Append(object) rather than recurse.
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Profile.StorageProfile val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Profile.StorageProfile item) {
         Remove((object)item);
      }
   }
}
