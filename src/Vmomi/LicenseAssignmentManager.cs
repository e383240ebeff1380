// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LicenseAssignmentManager : global::QuabeVia.ManagedObject {
      protected internal LicenseAssignmentManager() {
      }
      /// <summary>
      /// entityId is optional but has no C# default, so callers pass null to leave it unset. The
      /// reply is cast to LicenseAssignmentArray, and a null reply passes through as null.
      /// </summary>
      public global::Vmomi.LicenseAssignmentManager.LicenseAssignmentArray QueryAssignedLicenses([global::QuabeVia.OptionalAttribute()]string entityId) {
         object[] args = new object[] {entityId};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.QueryAssignedLicenses, args);
         return (global::Vmomi.LicenseAssignmentManager.LicenseAssignmentArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryAssignedLicenses([global::QuabeVia.OptionalAttribute()]string entityId, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entityId};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.QueryAssignedLicenses, args);
      }
      /// <summary>
      /// Argument order in args is entity, licenseKey, entityDisplayName. The reply is cast to
      /// LicenseManager.LicenseInfo, the same type that LicenseAssignment.AssignedLicense holds.
      /// </summary>
      public global::Vmomi.LicenseManager.LicenseInfo UpdateAssignedLicense(string entity, string licenseKey, [global::QuabeVia.OptionalAttribute()]string entityDisplayName) {
         object[] args = new object[] {entity, licenseKey, entityDisplayName};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.UpdateAssignedLicense, args);
         return (global::Vmomi.LicenseManager.LicenseInfo)rv;
      }
      /// <summary>
      /// Takes the same three arguments as the blocking form plus the handler h, and returns the
      /// MethodInvocation instead of the LicenseInfo.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateAssignedLicense(string entity, string licenseKey, [global::QuabeVia.OptionalAttribute()]string entityDisplayName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, licenseKey, entityDisplayName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.UpdateAssignedLicense, args);
      }
      /// <summary>
      /// Sends only entityId and returns nothing; InvokeMethod's value is dropped.
      /// </summary>
      public void RemoveAssignedLicense(string entityId) {
         object[] args = new object[] {entityId};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.RemoveAssignedLicense, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveAssignedLicense(string entityId, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entityId};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.RemoveAssignedLicense, args);
      }
      /// <summary>
      /// Takes an array of EntityFeaturePair and returns a FeatureLicenseAvailabilityArray. Each
      /// availability record carries an EntityFeaturePair, so a result can be matched to a
      /// requested pair by its EntityId and Feature.
      /// </summary>
      public global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailabilityArray IsFeatureAvailable(global::Vmomi.LicenseAssignmentManager.EntityFeaturePairArray entityFeaturePair) {
         object[] args = new object[] {entityFeaturePair};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.IsFeatureAvailable, args);
         return (global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailabilityArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation IsFeatureAvailable(global::Vmomi.LicenseAssignmentManager.EntityFeaturePairArray entityFeaturePair, global::QuabeVia.MethodInvocationReturnHandler h) {
         // The whole EntityFeaturePairArray goes into a single slot of args rather than being
         // spread out.
         object[] args = new object[] {entityFeaturePair};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseAssignmentManager.IsFeatureAvailable, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LicenseAssignment : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseAssignmentManager.LicenseAssignment NewInstance() {
            return (global::Vmomi.LicenseAssignmentManager.LicenseAssignment)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseAssignmentManager.LicenseAssignment));
         }
         /// <summary>
         /// Only mEntityId gets an initializer. mAssignedLicense has a required property but still
         /// starts null until it is set.
         /// </summary>
         protected string mEntityId = "";
         protected string mScope;
         protected string mEntityDisplayName;
         protected global::Vmomi.LicenseManager.LicenseInfo mAssignedLicense;
         /// <summary>
         /// A KeyAnyValueArray, so each property value is an untyped object that readers must cast.
         /// </summary>
         protected global::Vmomi.KeyAnyValueArray mProperties;
         [global::QuabeVia.FilteredAsAttribute("entityId")]
         public string EntityId {
            get { return this.mEntityId; }
            set { this.mEntityId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("scope")]
         [global::QuabeVia.OptionalAttribute()]
         public string Scope {
            get { return this.mScope; }
            set { this.mScope = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("entityDisplayName")]
         [global::QuabeVia.OptionalAttribute()]
         public string EntityDisplayName {
            get { return this.mEntityDisplayName; }
            set { this.mEntityDisplayName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("assignedLicense")]
         public global::Vmomi.LicenseManager.LicenseInfo AssignedLicense {
            get { return this.mAssignedLicense; }
            set { this.mAssignedLicense = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("properties")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyAnyValueArray Properties {
            get { return this.mProperties; }
            set { this.mProperties = value; }
         }
      }
      [System.Serializable]
      public class LicenseAssignmentArray : global::QuabeVia.ArrayObject {
         public LicenseAssignmentArray() {
         }
         public LicenseAssignmentArray(int capacity) : base(capacity) {
         }
         public LicenseAssignmentArray(global::Vmomi.LicenseAssignmentManager.LicenseAssignment[] c) : base(c) {
         }
         /// <summary>
         /// Wraps a plain LicenseAssignment[] through the array constructor, so such an array can
         /// be used where this type is expected.
         /// </summary>
         public static implicit operator LicenseAssignmentArray(global::Vmomi.LicenseAssignmentManager.LicenseAssignment[] rhs) {
            return new LicenseAssignmentArray(rhs);
         }
         public new global::Vmomi.LicenseAssignmentManager.LicenseAssignment this[int index] {
            // Read-only typed indexer. The cast throws InvalidCastException if an element of
            // another type was stored through the base.
            get { return (global::Vmomi.LicenseAssignmentManager.LicenseAssignment)GetElement(index); }
         }
         public void Append(global::Vmomi.LicenseAssignmentManager.LicenseAssignment item) {
            // Forwarded as object so the base Append runs; without the cast this method would call
            // itself.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.LicenseAssignmentManager.LicenseAssignment val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.LicenseAssignmentManager.LicenseAssignment item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EntityFeaturePair : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseAssignmentManager.EntityFeaturePair NewInstance() {
            return (global::Vmomi.LicenseAssignmentManager.EntityFeaturePair)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseAssignmentManager.EntityFeaturePair));
         }
         protected string mEntityId = "";
         protected string mFeature = "";
         [global::QuabeVia.FilteredAsAttribute("entityId")]
         public string EntityId {
            get { return this.mEntityId; }
            set { this.mEntityId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("feature")]
         public string Feature {
            get { return this.mFeature; }
            set { this.mFeature = value; }
         }
      }
      [System.Serializable]
      public class EntityFeaturePairArray : global::QuabeVia.ArrayObject {
         public EntityFeaturePairArray() {
         }
         public EntityFeaturePairArray(int capacity) : base(capacity) {
         }
         public EntityFeaturePairArray(global::Vmomi.LicenseAssignmentManager.EntityFeaturePair[] c) : base(c) {
         }
         /// <summary>
         /// Lets a plain EntityFeaturePair[] be passed straight to IsFeatureAvailable.
         /// </summary>
         public static implicit operator EntityFeaturePairArray(global::Vmomi.LicenseAssignmentManager.EntityFeaturePair[] rhs) {
            return new EntityFeaturePairArray(rhs);
         }
         public new global::Vmomi.LicenseAssignmentManager.EntityFeaturePair this[int index] {
            get { return (global::Vmomi.LicenseAssignmentManager.EntityFeaturePair)GetElement(index); }
         }
         public void Append(global::Vmomi.LicenseAssignmentManager.EntityFeaturePair item) {
            // The object cast reaches the base Append instead of recursing into this overload.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.LicenseAssignmentManager.EntityFeaturePair val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.LicenseAssignmentManager.EntityFeaturePair item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FeatureLicenseAvailability : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability NewInstance() {
            return (global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability));
         }
         /// <summary>
         /// Starts null, so a freshly made record is not tied to any pair until EntityFeature is
         /// set.
         /// </summary>
         protected global::Vmomi.LicenseAssignmentManager.EntityFeaturePair mEntityFeature;
         /// <summary>
         /// A bool field defaults to false, so a new record reports Licensed as false until it is
         /// set explicitly.
         /// </summary>
         protected bool mLicensed;
         [global::QuabeVia.FilteredAsAttribute("entityFeature")]
         public global::Vmomi.LicenseAssignmentManager.EntityFeaturePair EntityFeature {
            get { return this.mEntityFeature; }
            set { this.mEntityFeature = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("licensed")]
         public bool Licensed {
            get { return this.mLicensed; }
            set { this.mLicensed = value; }
         }
      }
      [System.Serializable]
      public class FeatureLicenseAvailabilityArray : global::QuabeVia.ArrayObject {
         public FeatureLicenseAvailabilityArray() {
         }
         public FeatureLicenseAvailabilityArray(int capacity) : base(capacity) {
         }
         public FeatureLicenseAvailabilityArray(global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability[] c) : base(c) {
         }
         public static implicit operator FeatureLicenseAvailabilityArray(global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability[] rhs) {
            // Wraps a plain FeatureLicenseAvailability[] via the array constructor.
            return new FeatureLicenseAvailabilityArray(rhs);
         }
         public new global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability this[int index] {
            get { return (global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability)GetElement(index); }
         }
         public void Append(global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability item) {
            // Cast to object so the call binds to the base Append rather than to itself.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.LicenseAssignmentManager.FeatureLicenseAvailability item) {
            Remove((object)item);
         }
      }
   }
   [System.Serializable]
   public class LicenseAssignmentManagerArray : global::QuabeVia.ManagedObjectArray {
      public LicenseAssignmentManagerArray() {
      }
      public LicenseAssignmentManagerArray(int capacity) : base(capacity) {
      }
      public LicenseAssignmentManagerArray(global::Vmomi.LicenseAssignmentManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection first and throws ArgumentNullException on null.
      /// Elements typed only as ManagedObject are checked only when the indexer casts them.
      /// </summary>
      public LicenseAssignmentManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator LicenseAssignmentManagerArray(global::Vmomi.LicenseAssignmentManager[] rhs) {
         return new LicenseAssignmentManagerArray(rhs);
      }
      public new global::Vmomi.LicenseAssignmentManager this[int index] {
         // The getter's cast throws InvalidCastException for a stored element that is not a
         // LicenseAssignmentManager.
         get { return (global::Vmomi.LicenseAssignmentManager)GetElement(index); }
      }
      public void Append(global::Vmomi.LicenseAssignmentManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.LicenseAssignmentManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.LicenseAssignmentManager item) {
         // Forwarded as object so the base Remove is chosen instead of this overload recursing.
         Remove((object)item);
      }
   }
}
