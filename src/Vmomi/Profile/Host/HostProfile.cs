// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile.Host {
   /// <summary>
   /// Derives from Profile. Every read and call below passes a descriptor from the
   /// VmomiSupport.MetaTypes HostProfile type to the inherited InvokePropertyGet or InvokeMethod.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostProfile : global::Vmomi.Profile.Profile {
      /// <summary>
      /// Static shortcut that returns the same metadata object whose ReferenceHost member
      /// GetReferenceHost uses, so callers can name that property without an instance.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.PropertyPath; }
      }
      /// <summary>
      /// Protected internal: outside this assembly only subclasses can call it, so other code
      /// cannot create a HostProfile with new.
      /// </summary>
      protected internal HostProfile() {
      }
      /// <summary>
      /// Reads referenceHost through InvokePropertyGet with the ReferenceHost descriptor and casts
      /// the result. A null result stays null, and any result that is not a HostSystem throws
      /// InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("referenceHost")]
      public global::Vmomi.HostSystem GetReferenceHost() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.PropertyPath.ReferenceHost);
         return (global::Vmomi.HostSystem)rv;
      }
      /// <summary>
      /// Same property read, with handler h passed first. The PropertyInvocation comes back uncast,
      /// so this overload produces no HostSystem.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("referenceHost")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetReferenceHost(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.PropertyPath.ReferenceHost);
      }
      /// <summary>
      /// host has no Optional attribute, while deferredParam does. Both go into the array in
      /// parameter order, and the reply is cast to ExecuteResult, so null stays null.
      /// </summary>
      public global::Vmomi.Profile.Host.ExecuteResult Execute(global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.DeferredPolicyOptionParameterArray deferredParam) {
         object[] args = new object[] {host, deferredParam};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.Execute, args);
         return (global::Vmomi.Profile.Host.ExecuteResult)rv;
      }
      /// <summary>
      /// Asynchronous Execute packs the same host and deferredParam pair but returns InvokeMethod's
      /// MethodInvocation, leaving the ExecuteResult uncast.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Execute(global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.DeferredPolicyOptionParameterArray deferredParam, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, deferredParam};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.Execute, args);
      }
      /// <summary>
      /// Accepts the base ConfigSpec, so a CompleteConfigSpec, HostBasedConfigSpec or
      /// SerializedHostProfileSpec can be passed, since all three derive from it.
      /// </summary>
      public void Update(global::Vmomi.Profile.Host.HostProfile.ConfigSpec config) {
         object[] args = new object[] {config};
         // Unlike Execute, nothing is cast or returned here, so InvokeMethod's result is
         // discarded.
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.Update, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Update(global::Vmomi.Profile.Host.HostProfile.ConfigSpec config, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {config};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.Update, args);
      }
      /// <summary>
      /// host is optional, so a null host is packed into the one-element array as is; nothing here
      /// rejects it.
      /// </summary>
      public void UpdateReferenceHost([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {host};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.UpdateReferenceHost, args);
      }
      /// <summary>
      /// The optional, possibly null host goes out in the same one-element array, with h placed
      /// ahead of the descriptor.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateReferenceHost([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.UpdateReferenceHost, args);
      }
      /// <summary>
      /// Takes no arguments, yet still passes an empty array rather than null to InvokeMethod. The
      /// reply is cast to string, so null stays null.
      /// </summary>
      public string ExportProfile() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.ExportProfile, args);
         return (string)rv;
      }
      /// <summary>
      /// Handler-only overload: the same empty argument array goes out with h, and the
      /// MethodInvocation is returned as is.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExportProfile(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.ExportProfile, args);
      }
      /// <summary>
      /// Extends Profile.ConfigInfo with host-profile fields. Declaring a nested ConfigInfo hides
      /// the inherited Profile.ConfigInfo, so the name HostProfile.ConfigInfo resolves to this
      /// type.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigInfo : global::Vmomi.Profile.Profile.ConfigInfo {
         public static new global::Vmomi.Profile.Host.HostProfile.ConfigInfo NewInstance() {
            return (global::Vmomi.Profile.Host.HostProfile.ConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.HostProfile.ConfigInfo));
         }
         /// <summary>
         /// Every field here is optional and has no initializer, so a fresh ConfigInfo has all five
         /// members null.
         /// </summary>
         protected global::Vmomi.Profile.Host.HostApplyProfile mApplyProfile;
         protected global::Vmomi.Profile.ComplianceProfile mDefaultComplyProfile;
         protected global::Vmomi.Profile.ComplianceLocatorArray mDefaultComplyLocator;
         protected global::Vmomi.Profile.ComplianceProfile mCustomComplyProfile;
         /// <summary>
         /// Disabled expressions are kept as a StringArray of names, not as Expression objects.
         /// </summary>
         protected global::QuabeVia.StringArray mDisabledExpressionList;
         [global::QuabeVia.FilteredAsAttribute("applyProfile")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Profile.Host.HostApplyProfile ApplyProfile {
            get { return this.mApplyProfile; }
            set { this.mApplyProfile = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("defaultComplyProfile")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Profile.ComplianceProfile DefaultComplyProfile {
            get { return this.mDefaultComplyProfile; }
            set { this.mDefaultComplyProfile = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("defaultComplyLocator")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Profile.ComplianceLocatorArray DefaultComplyLocator {
            get { return this.mDefaultComplyLocator; }
            set { this.mDefaultComplyLocator = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("customComplyProfile")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Profile.ComplianceProfile CustomComplyProfile {
            get { return this.mCustomComplyProfile; }
            set { this.mCustomComplyProfile = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("disabledExpressionList")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray DisabledExpressionList {
            get { return this.mDisabledExpressionList; }
            set { this.mDisabledExpressionList = value; }
         }
      }
      /// <summary>
      /// Base spec that Update accepts. The three subclasses below each add fields on top of Name,
      /// Annotation and Enabled.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Profile.Host.HostProfile.ConfigSpec NewInstance() {
            return (global::Vmomi.Profile.Host.HostProfile.ConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.HostProfile.ConfigSpec));
         }
         /// <summary>
         /// No initializers, so Name and Annotation start null, unlike the "" defaults in the
         /// result types. An unset name can therefore be told apart from an empty one.
         /// </summary>
         protected string mName;
         protected string mAnnotation;
         /// <summary>
         /// bool? gives three states: true, false and unset null. A plain bool could not leave
         /// Enabled unset.
         /// </summary>
         protected bool? mEnabled;
         [global::QuabeVia.FilteredAsAttribute("name")]
         [global::QuabeVia.OptionalAttribute()]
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
         [global::QuabeVia.FilteredAsAttribute("enabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Enabled {
            get { return this.mEnabled; }
            set { this.mEnabled = value; }
         }
      }
      /// <summary>
      /// Adds fields on top of ConfigSpec. ApplyProfile, DisabledExpressionList and
      /// CustomComplyProfile use the same types ConfigInfo holds, so the spec can carry the values
      /// ConfigInfo reports.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CompleteConfigSpec : global::Vmomi.Profile.Host.HostProfile.ConfigSpec {
         public static new global::Vmomi.Profile.Host.HostProfile.CompleteConfigSpec NewInstance() {
            return (global::Vmomi.Profile.Host.HostProfile.CompleteConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.HostProfile.CompleteConfigSpec));
         }
         protected global::Vmomi.Profile.Host.HostApplyProfile mApplyProfile;
         /// <summary>
         /// A plain bool that defaults to false and is not Optional. Setting DisabledExpressionList
         /// does not touch it, so a caller must set this flag separately when the list changes.
         /// </summary>
         protected bool mDisabledExpressionListChanged;
         protected global::QuabeVia.StringArray mDisabledExpressionList;
         protected global::Vmomi.Profile.ComplianceProfile mCustomComplyProfile;
         /// <summary>
         /// An optional HostSystem reference. SerializedHostProfileSpec declares its own, since the
         /// two are sibling subclasses with no shared field.
         /// </summary>
         protected global::Vmomi.HostSystem mValidatorHost;
         [global::QuabeVia.FilteredAsAttribute("applyProfile")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Profile.Host.HostApplyProfile ApplyProfile {
            get { return this.mApplyProfile; }
            set { this.mApplyProfile = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("disabledExpressionListChanged")]
         public bool DisabledExpressionListChanged {
            get { return this.mDisabledExpressionListChanged; }
            set { this.mDisabledExpressionListChanged = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("disabledExpressionList")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray DisabledExpressionList {
            get { return this.mDisabledExpressionList; }
            set { this.mDisabledExpressionList = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("customComplyProfile")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Profile.ComplianceProfile CustomComplyProfile {
            get { return this.mCustomComplyProfile; }
            set { this.mCustomComplyProfile = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("validatorHost")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.HostSystem ValidatorHost {
            get { return this.mValidatorHost; }
            set { this.mValidatorHost = value; }
         }
      }
      /// <summary>
      /// Host has no Optional attribute, unlike the inherited ConfigSpec members.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HostBasedConfigSpec : global::Vmomi.Profile.Host.HostProfile.ConfigSpec {
         public static new global::Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec NewInstance() {
            return (global::Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec));
         }
         protected global::Vmomi.HostSystem mHost;
         /// <summary>
         /// Nullable, so leaving UseHostProfileEngine unset differs from setting it to false.
         /// </summary>
         protected bool? mUseHostProfileEngine;
         [global::QuabeVia.FilteredAsAttribute("host")]
         public global::Vmomi.HostSystem Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("useHostProfileEngine")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? UseHostProfileEngine {
            get { return this.mUseHostProfileEngine; }
            set { this.mUseHostProfileEngine = value; }
         }
      }
      /// <summary>
      /// Carries an optional ProfileConfigString and its own ValidatorHost; both start null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SerializedHostProfileSpec : global::Vmomi.Profile.Host.HostProfile.ConfigSpec {
         public static new global::Vmomi.Profile.Host.HostProfile.SerializedHostProfileSpec NewInstance() {
            return (global::Vmomi.Profile.Host.HostProfile.SerializedHostProfileSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.HostProfile.SerializedHostProfileSpec));
         }
         protected global::Vmomi.HostSystem mValidatorHost;
         protected string mProfileConfigString;
         [global::QuabeVia.FilteredAsAttribute("validatorHost")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.HostSystem ValidatorHost {
            get { return this.mValidatorHost; }
            set { this.mValidatorHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("profileConfigString")]
         [global::QuabeVia.OptionalAttribute()]
         public string ProfileConfigString {
            get { return this.mProfileConfigString; }
            set { this.mProfileConfigString = value; }
         }
      }
   }
   /// <summary>
   /// Derives from ManagedObjectArray, so unlike the data arrays it has a constructor that takes an
   /// ICollection&lt;ManagedObject&gt; and copies it with Enumerable.ToArray.
   /// </summary>
   [System.Serializable]
   public class HostProfileArray : global::QuabeVia.ManagedObjectArray {
      public HostProfileArray() {
      }
      public HostProfileArray(int capacity) : base(capacity) {
      }
      public HostProfileArray(global::Vmomi.Profile.Host.HostProfile[] c) : base(c) {
      }
      /// <summary>
      /// A null c throws ArgumentNullException from ToArray. Elements are not checked to be
      /// HostProfile, so a wrong type fails only in the indexer's cast.
      /// </summary>
      public HostProfileArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator HostProfileArray(global::Vmomi.Profile.Host.HostProfile[] rhs) {
         return new HostProfileArray(rhs);
      }
      /// <summary>
      /// Typed get-only indexer over GetElement; there is no typed setter here.
      /// </summary>
      public new global::Vmomi.Profile.Host.HostProfile this[int index] {
         get { return (global::Vmomi.Profile.Host.HostProfile)GetElement(index); }
      }
      /// <summary>
      /// The object cast binds the call to the base Append(object), avoiding recursion into this
      /// overload; Insert and Remove below follow the same rule.
      /// </summary>
      public void Append(global::Vmomi.Profile.Host.HostProfile item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.Host.HostProfile val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.Host.HostProfile item) {
         Remove((object)item);
      }
   }
}
