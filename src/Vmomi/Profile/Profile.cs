// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   /// <summary>
   /// Client proxy for a server-side Profile object. Properties are read through InvokePropertyGet
   /// with a descriptor from the meta-type's PropertyPath, and operations go through InvokeMethod
   /// with a method descriptor. Every member has a blocking form that casts the result and an Async
   /// form that takes a handler and returns the pending invocation. ConfigInfo and Description are
   /// the nested data types these getters return.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Profile : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Forwards to the meta-type's PropertyPath. Its members, such as Name, Config, Description_
      /// and Entity, pick which property each getter below reads.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath; }
      }
      /// <summary>
      /// Protected internal, so only this assembly or a derived class can construct a Profile
      /// proxy.
      /// </summary>
      protected internal Profile() {
      }
      /// <summary>
      /// Each call goes through InvokePropertyGet afresh, because nothing is cached here. A null
      /// result comes back as a null string.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("name")]
      public string GetName() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Name);
         return (string)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("name")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetName(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Name);
      }
      /// <summary>
      /// Casts to the nested ConfigInfo type. A result of another type throws InvalidCastException
      /// here.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      public global::Vmomi.Profile.Profile.ConfigInfo GetConfig() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Config);
         return (global::Vmomi.Profile.Profile.ConfigInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Config);
      }
      /// <summary>
      /// The descriptor member is Description_ while the attribute says description. The trailing
      /// underscore avoids clashing with the nested Description type that this getter returns.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      public global::Vmomi.Profile.Profile.Description GetDescription() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Description_);
         return (global::Vmomi.Profile.Profile.Description)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDescription(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Description_);
      }
      /// <summary>
      /// Returns the entity list as a ManagedEntityArray. AssociateEntities and DissociateEntities
      /// below change this same property's value.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("entity")]
      public global::Vmomi.ManagedEntityArray GetEntity() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Entity);
         return (global::Vmomi.ManagedEntityArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("entity")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetEntity(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Entity);
      }
      /// <summary>
      /// Comes back as a plain string, not as an enum.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("complianceStatus")]
      public string GetComplianceStatus() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.ComplianceStatus);
         return (string)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("complianceStatus")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetComplianceStatus(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.ComplianceStatus);
      }
      /// <summary>
      /// DateTime is a value type, so this cast unboxes. A null result throws
      /// NullReferenceException, and a boxed value of any other type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("createdTime")]
      public System.DateTime GetCreatedTime() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.CreatedTime);
         return (System.DateTime)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("createdTime")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCreatedTime(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.CreatedTime);
      }
      /// <summary>
      /// Same unboxing rule as GetCreatedTime: null or a non-DateTime result throws instead of
      /// yielding a default.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("modifiedTime")]
      public System.DateTime GetModifiedTime() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.ModifiedTime);
         return (System.DateTime)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("modifiedTime")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetModifiedTime(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.ModifiedTime);
      }
      /// <summary>
      /// An operation, not a property read. It sends an empty argument array through InvokeMethod,
      /// yet returns the same Description type as GetDescription.
      /// </summary>
      public global::Vmomi.Profile.Profile.Description RetrieveDescription() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.RetrieveDescription, args);
         return (global::Vmomi.Profile.Profile.Description)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveDescription(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.RetrieveDescription, args);
      }
      /// <summary>
      /// The result of InvokeMethod is discarded. entity is required here, while DissociateEntities
      /// marks the same parameter Optional.
      /// </summary>
      public void AssociateEntities(global::Vmomi.ManagedEntityArray entity) {
         object[] args = new object[] {entity};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.AssociateEntities, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AssociateEntities(global::Vmomi.ManagedEntityArray entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.AssociateEntities, args);
      }
      /// <summary>
      /// Even a null entity occupies the single argument slot, so args always has length 1.
      /// </summary>
      public void DissociateEntities([global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity) {
         object[] args = new object[] {entity};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.DissociateEntities, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DissociateEntities([global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.DissociateEntities, args);
      }
      /// <summary>
      /// Returns a Task object; nothing in this method waits on it. A null entity is still sent as
      /// one argument.
      /// </summary>
      public global::Vmomi.Task CheckCompliance([global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity) {
         object[] args = new object[] {entity};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.CheckCompliance, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckCompliance([global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.CheckCompliance, args);
      }
      /// <summary>
      /// Sends an empty argument array, and the result is discarded.
      /// </summary>
      public void Destroy() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Destroy, args);
      }
      /// <summary>
      /// The Async form passes h and returns the MethodInvocation instead of discarding it.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Destroy(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Destroy, args);
      }
      /// <summary>
      /// Profile configuration data. Name is required, while Annotation and Policy are Optional and
      /// start null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Profile.Profile.ConfigInfo NewInstance() {
            return (global::Vmomi.Profile.Profile.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Profile.ConfigInfo));
         }
         /// <summary>
         /// Name starts as an empty string rather than null; the other two fields start null.
         /// </summary>
         protected string mName = "";
         protected string mAnnotation;
         protected global::Vmomi.Profile.PolicyArray mPolicy;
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
         /// <summary>
         /// This property is named Policy and has the type PolicyArray. The fully qualified type
         /// name keeps the reference from resolving to a member of this class.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("policy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Profile.PolicyArray Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
         }
      }
      /// <summary>
      /// Description data: a list of sections, each with a description and Optional messages.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Description : global::Vmomi.DynamicData {
         public static new global::Vmomi.Profile.Profile.Description NewInstance() {
            return (global::Vmomi.Profile.Profile.Description)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Profile.Description));
         }
         /// <summary>
         /// The field and property end in an underscore because C# forbids a member named like the
         /// nested type Section declared in the same class. The attribute keeps the name section.
         /// </summary>
         protected global::Vmomi.Profile.Profile.Description.SectionArray mSection_;
         [global::QuabeVia.FilteredAsAttribute("section")]
         public global::Vmomi.Profile.Profile.Description.SectionArray Section_ {
            get { return this.mSection_; }
            set { this.mSection_ = value; }
         }
         /// <summary>
         /// A property named Description is allowed in Section because C# forbids only a member
         /// named like its own enclosing type, which here is Section.
         /// </summary>
         [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
         [System.Serializable]
         public class Section : global::Vmomi.DynamicData {
            public static new global::Vmomi.Profile.Profile.Description.Section NewInstance() {
               return (global::Vmomi.Profile.Profile.Description.Section)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Profile.Description.Section));
            }
            /// <summary>
            /// mDescription is required and starts null. mMessage is Optional and also starts null.
            /// </summary>
            protected global::Vmomi.ExtendedElementDescription mDescription;
            protected global::Vmomi.LocalizableMessageArray mMessage;
            [global::QuabeVia.FilteredAsAttribute("description")]
            public global::Vmomi.ExtendedElementDescription Description {
               get { return this.mDescription; }
               set { this.mDescription = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("message")]
            [global::QuabeVia.OptionalAttribute()]
            public global::Vmomi.LocalizableMessageArray Message {
               get { return this.mMessage; }
               set { this.mMessage = value; }
            }
         }
         /// <summary>
         /// Typed array of sections, nested so its full name is Profile.Description.SectionArray;
         /// it is the type of Section_.
         /// </summary>
         [System.Serializable]
         public class SectionArray : global::QuabeVia.ArrayObject {
            public SectionArray() {
            }
            public SectionArray(int capacity) : base(capacity) {
            }
            public SectionArray(global::Vmomi.Profile.Profile.Description.Section[] c) : base(c) {
            }
            public static implicit operator SectionArray(global::Vmomi.Profile.Profile.Description.Section[] rhs) {
               return new SectionArray(rhs);
            }
            /// <summary>
            /// Casts each element to Section on read; a foreign element throws
            /// InvalidCastException.
            /// </summary>
            public new global::Vmomi.Profile.Profile.Description.Section this[int index] {
               get { return (global::Vmomi.Profile.Profile.Description.Section)GetElement(index); }
            }
            /// <summary>
            /// The (object) casts in these three methods reach the base overloads instead of
            /// recursing.
            /// </summary>
            public void Append(global::Vmomi.Profile.Profile.Description.Section item) {
               Append((object)item);
            }
            public void Insert(int index, global::Vmomi.Profile.Profile.Description.Section val) {
               Insert(index, (object)val);
            }
            public void Remove(global::Vmomi.Profile.Profile.Description.Section item) {
               Remove((object)item);
            }
         }
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for Profile proxies; only casts are added.
   /// </summary>
   [System.Serializable]
   public class ProfileArray : global::QuabeVia.ManagedObjectArray {
      public ProfileArray() {
      }
      public ProfileArray(int capacity) : base(capacity) {
      }
      public ProfileArray(global::Vmomi.Profile.Profile[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies c before the base constructor runs, so later edits to c do not affect this
      /// array. A null c throws ArgumentNullException, and element types are checked only when read
      /// through the indexer.
      /// </summary>
      public ProfileArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a Profile[] be used where a ProfileArray is expected, through the array constructor.
      /// </summary>
      public static implicit operator ProfileArray(global::Vmomi.Profile.Profile[] rhs) {
         return new ProfileArray(rhs);
      }
      /// <summary>
      /// A read-only typed indexer that hides the base one; a non-Profile element throws
      /// InvalidCastException.
      /// </summary>
      public new global::Vmomi.Profile.Profile this[int index] {
         get { return (global::Vmomi.Profile.Profile)GetElement(index); }
      }
      /// <summary>
      /// The (object) cast binds to the base Append; without it this method would call itself
      /// forever. Insert and Remove follow the same rule.
      /// </summary>
      public void Append(global::Vmomi.Profile.Profile item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.Profile val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.Profile item) {
         Remove((object)item);
      }
   }
}
