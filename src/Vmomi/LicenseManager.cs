// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LicenseManager : global::QuabeVia.ManagedObject {
      protected internal LicenseManager() {
      }
      /// <summary>
      /// Blocking read of the "source" property. The PropertyPath.Source descriptor goes to
      /// InvokePropertyGet, and the returned object is cast to LicenseSource. A null result passes
      /// through the reference cast as null, while a result of an unrelated type throws
      /// InvalidCastException at this cast. The value can be any LicenseSource subclass, such as
      /// LicenseServer, LocalLicense or EvaluationLicense, so callers test the runtime type before
      /// reading subclass fields.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("source")]
      public global::Vmomi.LicenseManager.LicenseSource GetSource() {
         // The property path is a shared static descriptor. The async GetSource below passes the
         // same one, so a change here must be made in both overloads.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Source);
         return (global::Vmomi.LicenseManager.LicenseSource)rv;
      }
      /// <summary>
      /// Async form of GetSource. It hands h and the same path to the base and returns the
      /// PropertyInvocation handle untouched. The LicenseSource cast of the blocking form is not
      /// applied here.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("source")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSource(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Source);
      }
      /// <summary>
      /// Reads "licenses" as one LicenseInfoArray. Element access on the result goes through that
      /// array's typed indexer, which casts each element to LicenseInfo.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("licenses")]
      public global::Vmomi.LicenseManager.LicenseInfoArray GetLicenses() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Licenses);
         return (global::Vmomi.LicenseManager.LicenseInfoArray)rv;
      }
      /// <summary>
      /// Async counterpart of GetLicenses. The caller gets the invocation handle, not the array.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("licenses")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetLicenses(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Licenses);
      }
      /// <summary>
      /// This property holds another managed-object proxy rather than a data object, so the cast
      /// targets LicenseAssignmentManager.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("licenseAssignmentManager")]
      public global::Vmomi.LicenseAssignmentManager GetLicenseAssignmentManager() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.LicenseAssignmentManager);
         return (global::Vmomi.LicenseAssignmentManager)rv;
      }
      /// <summary>
      /// Async form. It shares PropertyPath.LicenseAssignmentManager with its blocking twin.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("licenseAssignmentManager")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetLicenseAssignmentManager(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.LicenseAssignmentManager);
      }
      /// <summary>
      /// host is optional. A null host goes into the argument array as a null element, with no
      /// check here. The array is positional, so its order must follow the parameter list. The
      /// reply is cast to AvailabilityInfoArray, and a null reply stays null.
      /// </summary>
      public global::Vmomi.LicenseManager.AvailabilityInfoArray QuerySourceAvailability([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.QuerySourceAvailability, args);
         return (global::Vmomi.LicenseManager.AvailabilityInfoArray)rv;
      }
      /// <summary>
      /// Builds the same one-element array as the blocking form before handing it to InvokeMethod
      /// with h, so both overloads send identical arguments for identical inputs.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QuerySourceAvailability([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.QuerySourceAvailability, args);
      }
      /// <summary>
      /// Takes the same single optional host argument as QuerySourceAvailability, but the reply is
      /// cast to one LicenseUsageInfo rather than an array.
      /// </summary>
      public global::Vmomi.LicenseManager.LicenseUsageInfo QueryUsage([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.QueryUsage, args);
         return (global::Vmomi.LicenseManager.LicenseUsageInfo)rv;
      }
      /// <summary>
      /// Async QueryUsage. Only the MethodInvocation handle is returned.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryUsage([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.QueryUsage, args);
      }
      /// <summary>
      /// Both arguments are optional, so either slot of {host, featureKey} may hold null. Whatever
      /// InvokeMethod returns is dropped, because the method is void.
      /// </summary>
      public void SetEdition([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]string featureKey) {
         object[] args = new object[] {host, featureKey};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.SetEdition, args);
      }
      /// <summary>
      /// Async SetEdition. Unlike the void form, it returns the MethodInvocation handle.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SetEdition([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]string featureKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, featureKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.SetEdition, args);
      }
      /// <summary>
      /// The reply is unboxed with (bool)rv, which is stricter than the reference casts elsewhere.
      /// A null reply throws NullReferenceException, and a boxed value of any other type, even int,
      /// throws InvalidCastException. featureKey has no OptionalAttribute, unlike host, though
      /// nothing here rejects null.
      /// </summary>
      public bool CheckFeature([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, string featureKey) {
         object[] args = new object[] {host, featureKey};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.CheckFeature, args);
         return (bool)rv;
      }
      /// <summary>
      /// Async CheckFeature. The bool unboxing of the blocking form is not applied here.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckFeature([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, string featureKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, featureKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.CheckFeature, args);
      }
      /// <summary>
      /// Uses the same {host, featureKey} array and the same unboxing rule as CheckFeature. For
      /// example, a null reply throws instead of yielding false.
      /// </summary>
      public bool Enable([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, string featureKey) {
         object[] args = new object[] {host, featureKey};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.Enable, args);
         return (bool)rv;
      }
      /// <summary>
      /// Async Enable. It returns the handle.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Enable([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, string featureKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, featureKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.Enable, args);
      }
      /// <summary>
      /// Has the same signature as Enable, so the MetaTypes descriptor is the only thing that tells
      /// the two calls apart. The compiler would not catch a mix-up between them.
      /// </summary>
      public bool Disable([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, string featureKey) {
         object[] args = new object[] {host, featureKey};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.Disable, args);
         return (bool)rv;
      }
      /// <summary>
      /// Async Disable.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Disable([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, string featureKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, featureKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.Disable, args);
      }
      /// <summary>
      /// licenseSource is typed as the base LicenseSource, so a LicenseServer, LocalLicense or
      /// EvaluationLicense instance can be passed. It goes into the array as is, after host.
      /// </summary>
      public void ConfigureSource([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::Vmomi.LicenseManager.LicenseSource licenseSource) {
         object[] args = new object[] {host, licenseSource};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.ConfigureSource, args);
      }
      /// <summary>
      /// Async ConfigureSource. Its argument order is the same as the blocking form.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ConfigureSource([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::Vmomi.LicenseManager.LicenseSource licenseSource, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, licenseSource};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.ConfigureSource, args);
      }
      /// <summary>
      /// licenseKey is required and labels is optional. A null labels still occupies the second
      /// slot, so licenseKey stays first. The reply is cast to LicenseInfo.
      /// </summary>
      public global::Vmomi.LicenseManager.LicenseInfo AddLicense(string licenseKey, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray labels) {
         object[] args = new object[] {licenseKey, labels};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.AddLicense, args);
         return (global::Vmomi.LicenseManager.LicenseInfo)rv;
      }
      /// <summary>
      /// Async AddLicense.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddLicense(string licenseKey, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray labels, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {licenseKey, labels};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.AddLicense, args);
      }
      /// <summary>
      /// Sends only the key, in a one-element array. Nothing is returned, and no local list of
      /// licenses is kept that would need updating.
      /// </summary>
      public void RemoveLicense(string licenseKey) {
         object[] args = new object[] {licenseKey};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.RemoveLicense, args);
      }
      /// <summary>
      /// Async RemoveLicense.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveLicense(string licenseKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {licenseKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.RemoveLicense, args);
      }
      /// <summary>
      /// Has the same argument shape as RemoveLicense, {licenseKey}, but the reply is cast to
      /// LicenseInfo.
      /// </summary>
      public global::Vmomi.LicenseManager.LicenseInfo DecodeLicense(string licenseKey) {
         object[] args = new object[] {licenseKey};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.DecodeLicense, args);
         return (global::Vmomi.LicenseManager.LicenseInfo)rv;
      }
      /// <summary>
      /// Async DecodeLicense.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DecodeLicense(string licenseKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {licenseKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.DecodeLicense, args);
      }
      /// <summary>
      /// The three strings go in the order licenseKey, labelKey, labelValue. All three are plain
      /// strings, so swapping two at a call site still compiles, and only this array's order fixes
      /// which is which.
      /// </summary>
      public void UpdateLabel(string licenseKey, string labelKey, string labelValue) {
         object[] args = new object[] {licenseKey, labelKey, labelValue};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.UpdateLabel, args);
      }
      /// <summary>
      /// Async UpdateLabel. It uses the same three-slot order.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateLabel(string licenseKey, string labelKey, string labelValue, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {licenseKey, labelKey, labelValue};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.UpdateLabel, args);
      }
      /// <summary>
      /// Two-element form: the key of the license and of the label, with no value.
      /// </summary>
      public void RemoveLabel(string licenseKey, string labelKey) {
         object[] args = new object[] {licenseKey, labelKey};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.RemoveLabel, args);
      }
      /// <summary>
      /// Async RemoveLabel.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveLabel(string licenseKey, string labelKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {licenseKey, labelKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.RemoveLabel, args);
      }
      /// <summary>
      /// Blocking read of "evaluation", cast to EvaluationInfo.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("evaluation")]
      public global::Vmomi.LicenseManager.EvaluationInfo GetEvaluation() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Evaluation);
         return (global::Vmomi.LicenseManager.EvaluationInfo)rv;
      }
      /// <summary>
      /// Async read of "evaluation".
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("evaluation")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetEvaluation(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Evaluation);
      }
      /// <summary>
      /// Has the same inputs and the same LicenseInfo cast as AddLicense. Only the descriptor
      /// differs.
      /// </summary>
      public global::Vmomi.LicenseManager.LicenseInfo UpdateLicense(string licenseKey, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray labels) {
         object[] args = new object[] {licenseKey, labels};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.UpdateLicense, args);
         return (global::Vmomi.LicenseManager.LicenseInfo)rv;
      }
      /// <summary>
      /// Async UpdateLicense.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateLicense(string licenseKey, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray labels, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {licenseKey, labels};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.UpdateLicense, args);
      }
      /// <summary>
      /// Base data type for a license source. It adds no fields of its own, and each subclass below
      /// adds one.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LicenseSource : global::Vmomi.DynamicData {
         /// <summary>
         /// static new hides DynamicData's NewInstance so that the return type is LicenseSource.
         /// The object comes from DataObject.New for this exact type. Since the hiding is static,
         /// DynamicData.NewInstance() still names the base method, and only
         /// LicenseSource.NewInstance() reaches this one.
         /// </summary>
         public static new global::Vmomi.LicenseManager.LicenseSource NewInstance() {
            return (global::Vmomi.LicenseManager.LicenseSource)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.LicenseSource));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LicenseServer : global::Vmomi.LicenseManager.LicenseSource {
         /// <summary>
         /// Same pattern as LicenseSource.NewInstance, typed to LicenseServer.
         /// </summary>
         public static new global::Vmomi.LicenseManager.LicenseServer NewInstance() {
            return (global::Vmomi.LicenseManager.LicenseServer)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.LicenseServer));
         }
         /// <summary>
         /// Starts as "", not null, so a new LicenseServer reads an empty string until it is set.
         /// The setter accepts null without any check.
         /// </summary>
         protected string mLicenseServer_ = "";
         /// <summary>
         /// The property is named LicenseServer_ because C# forbids a member that has the same name
         /// as its enclosing type. The attribute string "licenseServer" is separate from that
         /// spelling, so renaming the property leaves it unchanged.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("licenseServer")]
         public string LicenseServer_ {
            get { return this.mLicenseServer_; }
            set { this.mLicenseServer_ = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LocalLicense : global::Vmomi.LicenseManager.LicenseSource {
         public static new global::Vmomi.LicenseManager.LocalLicense NewInstance() {
            return (global::Vmomi.LicenseManager.LocalLicense)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.LocalLicense));
         }
         /// <summary>
         /// Holds a single string, not an array, and defaults to "".
         /// </summary>
         protected string mLicenseKeys = "";
         [global::QuabeVia.FilteredAsAttribute("licenseKeys")]
         public string LicenseKeys {
            get { return this.mLicenseKeys; }
            set { this.mLicenseKeys = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EvaluationLicense : global::Vmomi.LicenseManager.LicenseSource {
         public static new global::Vmomi.LicenseManager.EvaluationLicense NewInstance() {
            return (global::Vmomi.LicenseManager.EvaluationLicense)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.EvaluationLicense));
         }
         /// <summary>
         /// Nullable and marked optional. Null means no value, which is kept distinct from 0 hours.
         /// </summary>
         protected long? mRemainingHours;
         [global::QuabeVia.FilteredAsAttribute("remainingHours")]
         [global::QuabeVia.OptionalAttribute()]
         public long? RemainingHours {
            get { return this.mRemainingHours; }
            set { this.mRemainingHours = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FeatureInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseManager.FeatureInfo NewInstance() {
            return (global::Vmomi.LicenseManager.FeatureInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.FeatureInfo));
         }
         /// <summary>
         /// Required strings start as "", while the optional FeatureDescription starts null. On a
         /// new instance, an unset Key, FeatureName or CostUnit_ reads "", but an unset
         /// FeatureDescription reads null.
         /// </summary>
         protected string mKey = "";
         protected string mFeatureName = "";
         protected string mFeatureDescription;
         /// <summary>
         /// Nullable, so the optional state can be absent. A new FeatureInfo has State_ == null
         /// rather than enabled, the enum member with value 0.
         /// </summary>
         protected global::Vmomi.LicenseManager.FeatureInfo.State? mState_;
         protected string mCostUnit_ = "";
         /// <summary>
         /// Optional arrays start null, not empty, so callers check for null before indexing.
         /// </summary>
         protected global::QuabeVia.StringArray mDependentKey;
         /// <summary>
         /// bool? gives three readings: null when absent, true or false when present.
         /// </summary>
         protected bool? mEdition;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("featureName")]
         public string FeatureName {
            get { return this.mFeatureName; }
            set { this.mFeatureName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("featureDescription")]
         [global::QuabeVia.OptionalAttribute()]
         public string FeatureDescription {
            get { return this.mFeatureDescription; }
            set { this.mFeatureDescription = value; }
         }
         /// <summary>
         /// The trailing underscore is needed because a property cannot share the name State with
         /// the nested enum in this class. CostUnit_ is named the same way because of the nested
         /// CostUnit enum.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("state")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.LicenseManager.FeatureInfo.State? State_ {
            get { return this.mState_; }
            set { this.mState_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("costUnit")]
         public string CostUnit_ {
            get { return this.mCostUnit_; }
            set { this.mCostUnit_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dependentKey")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray DependentKey {
            get { return this.mDependentKey; }
            set { this.mDependentKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("edition")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Edition {
            get { return this.mEdition; }
            set { this.mEdition = value; }
         }
         /// <summary>
         /// Values are numbered from 0 in declaration order: enabled 0, disabled 1, optional 2.
         /// </summary>
         public enum State {
            enabled,
            disabled,
            optional,
         }
         public enum CostUnit {
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject. Every *Array class below repeats this shape with a
      /// different element type.
      /// </summary>
      [System.Serializable]
      public class FeatureInfoArray : global::QuabeVia.ArrayObject {
         public FeatureInfoArray() {
         }
         /// <summary>
         /// capacity is passed straight to the base constructor.
         /// </summary>
         public FeatureInfoArray(int capacity) : base(capacity) {
         }
         public FeatureInfoArray(global::Vmomi.LicenseManager.FeatureInfo[] c) : base(c) {
         }
         /// <summary>
         /// Lets a FeatureInfo[] be assigned wherever a FeatureInfoArray is expected. For example,
         /// FeatureInfoArray a = new FeatureInfo[2]; runs the array constructor above.
         /// </summary>
         public static implicit operator FeatureInfoArray(global::Vmomi.LicenseManager.FeatureInfo[] rhs) {
            return new FeatureInfoArray(rhs);
         }
         /// <summary>
         /// new hides the base indexer. It is get-only and casts GetElement's object, so a stored
         /// non-FeatureInfo element throws InvalidCastException on read. There is no setter, so an
         /// element is replaced with Remove and Insert.
         /// </summary>
         public new global::Vmomi.LicenseManager.FeatureInfo this[int index] {
            get { return (global::Vmomi.LicenseManager.FeatureInfo)GetElement(index); }
         }
         /// <summary>
         /// The (object) cast makes overload resolution pick the base object overload. Without it,
         /// the call would bind to this same method and recurse until the stack overflows.
         /// </summary>
         public void Append(global::Vmomi.LicenseManager.FeatureInfo item) {
            Append((object)item);
         }
         /// <summary>
         /// Same (object) cast as Append, for the same reason.
         /// </summary>
         public void Insert(int index, global::Vmomi.LicenseManager.FeatureInfo val) {
            Insert(index, (object)val);
         }
         /// <summary>
         /// Same (object) cast, so the base Remove is called.
         /// </summary>
         public void Remove(global::Vmomi.LicenseManager.FeatureInfo item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ReservationInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseManager.ReservationInfo NewInstance() {
            return (global::Vmomi.LicenseManager.ReservationInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.ReservationInfo));
         }
         protected string mKey = "";
         /// <summary>
         /// A non-nullable enum, so a new ReservationInfo reads State_ as notUsed, the value 0.
         /// That reading cannot be told apart from an explicitly set notUsed.
         /// </summary>
         protected global::Vmomi.LicenseManager.ReservationInfo.State mState_;
         /// <summary>
         /// A plain int, so an unset value and 0 look the same.
         /// </summary>
         protected int mRequired;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("state")]
         public global::Vmomi.LicenseManager.ReservationInfo.State State_ {
            get { return this.mState_; }
            set { this.mState_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("required")]
         public int Required {
            get { return this.mRequired; }
            set { this.mRequired = value; }
         }
         /// <summary>
         /// Values are numbered from 0 in order: notUsed 0, noLicense 1, and so on up to unused 8.
         /// Inserting a member shifts every number after it.
         /// </summary>
         public enum State {
            notUsed,
            noLicense,
            unlicensedUse,
            licensed,
            noLicenseServer,
            ok,
            unknown,
            unlicensed_site,
            unused,
         }
      }
      /// <summary>
      /// Same typed-array shape as FeatureInfoArray, for ReservationInfo.
      /// </summary>
      [System.Serializable]
      public class ReservationInfoArray : global::QuabeVia.ArrayObject {
         public ReservationInfoArray() {
         }
         public ReservationInfoArray(int capacity) : base(capacity) {
         }
         public ReservationInfoArray(global::Vmomi.LicenseManager.ReservationInfo[] c) : base(c) {
         }
         public static implicit operator ReservationInfoArray(global::Vmomi.LicenseManager.ReservationInfo[] rhs) {
            return new ReservationInfoArray(rhs);
         }
         /// <summary>
         /// The get-only indexer casts each element to ReservationInfo.
         /// </summary>
         public new global::Vmomi.LicenseManager.ReservationInfo this[int index] {
            get { return (global::Vmomi.LicenseManager.ReservationInfo)GetElement(index); }
         }
         /// <summary>
         /// The (object) cast avoids recursion, as in FeatureInfoArray.Append.
         /// </summary>
         public void Append(global::Vmomi.LicenseManager.ReservationInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.LicenseManager.ReservationInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.LicenseManager.ReservationInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Pairs a FeatureInfo with an int. On a new instance, Feature is null and Available is 0.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AvailabilityInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseManager.AvailabilityInfo NewInstance() {
            return (global::Vmomi.LicenseManager.AvailabilityInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.AvailabilityInfo));
         }
         protected global::Vmomi.LicenseManager.FeatureInfo mFeature;
         protected int mAvailable;
         [global::QuabeVia.FilteredAsAttribute("feature")]
         public global::Vmomi.LicenseManager.FeatureInfo Feature {
            get { return this.mFeature; }
            set { this.mFeature = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("available")]
         public int Available {
            get { return this.mAvailable; }
            set { this.mAvailable = value; }
         }
      }
      /// <summary>
      /// Same typed-array shape, for AvailabilityInfo.
      /// </summary>
      [System.Serializable]
      public class AvailabilityInfoArray : global::QuabeVia.ArrayObject {
         public AvailabilityInfoArray() {
         }
         public AvailabilityInfoArray(int capacity) : base(capacity) {
         }
         public AvailabilityInfoArray(global::Vmomi.LicenseManager.AvailabilityInfo[] c) : base(c) {
         }
         public static implicit operator AvailabilityInfoArray(global::Vmomi.LicenseManager.AvailabilityInfo[] rhs) {
            return new AvailabilityInfoArray(rhs);
         }
         public new global::Vmomi.LicenseManager.AvailabilityInfo this[int index] {
            get { return (global::Vmomi.LicenseManager.AvailabilityInfo)GetElement(index); }
         }
         /// <summary>
         /// The (object) cast selects the base Append.
         /// </summary>
         public void Append(global::Vmomi.LicenseManager.AvailabilityInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.LicenseManager.AvailabilityInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.LicenseManager.AvailabilityInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Source is typed as the base LicenseSource, so it can hold any of its subclasses.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LicenseUsageInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseManager.LicenseUsageInfo NewInstance() {
            return (global::Vmomi.LicenseManager.LicenseUsageInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.LicenseUsageInfo));
         }
         protected global::Vmomi.LicenseManager.LicenseSource mSource;
         /// <summary>
         /// A plain bool, so it defaults to false on a new instance.
         /// </summary>
         protected bool mSourceAvailable;
         protected global::Vmomi.LicenseManager.ReservationInfoArray mReservationInfo;
         protected global::Vmomi.LicenseManager.FeatureInfoArray mFeatureInfo;
         [global::QuabeVia.FilteredAsAttribute("source")]
         public global::Vmomi.LicenseManager.LicenseSource Source {
            get { return this.mSource; }
            set { this.mSource = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sourceAvailable")]
         public bool SourceAvailable {
            get { return this.mSourceAvailable; }
            set { this.mSourceAvailable = value; }
         }
         /// <summary>
         /// This property shares its name with the nested type LicenseManager.ReservationInfo. That
         /// is allowed because the property belongs to LicenseUsageInfo, but inside this class the
         /// bare name ReservationInfo refers to the property, which is why the types here are
         /// written fully qualified.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("reservationInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.LicenseManager.ReservationInfoArray ReservationInfo {
            get { return this.mReservationInfo; }
            set { this.mReservationInfo = value; }
         }
         /// <summary>
         /// The same name overlap with the nested FeatureInfo type applies here. The optional array
         /// starts null.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("featureInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.LicenseManager.FeatureInfoArray FeatureInfo {
            get { return this.mFeatureInfo; }
            set { this.mFeatureInfo = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LicenseInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseManager.LicenseInfo NewInstance() {
            return (global::Vmomi.LicenseManager.LicenseInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.LicenseInfo));
         }
         /// <summary>
         /// The required strings default to "", so an unset key, edition key or name reads "" and
         /// not null.
         /// </summary>
         protected string mLicenseKey = "";
         protected string mEditionKey = "";
         protected string mName = "";
         /// <summary>
         /// Total is a required int that starts at 0, while Used is int? and starts null. A null
         /// Used means no value was given, which differs from a used count of 0.
         /// </summary>
         protected int mTotal;
         protected int? mUsed;
         /// <summary>
         /// No underscore here, unlike FeatureInfo.CostUnit_, because LicenseInfo declares no
         /// nested CostUnit type to clash with.
         /// </summary>
         protected string mCostUnit = "";
         /// <summary>
         /// Properties uses KeyAnyValueArray and Labels uses KeyValueArray. Both are optional and
         /// start null.
         /// </summary>
         protected global::Vmomi.KeyAnyValueArray mProperties;
         protected global::Vmomi.KeyValueArray mLabels;
         [global::QuabeVia.FilteredAsAttribute("licenseKey")]
         public string LicenseKey {
            get { return this.mLicenseKey; }
            set { this.mLicenseKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("editionKey")]
         public string EditionKey {
            get { return this.mEditionKey; }
            set { this.mEditionKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("total")]
         public int Total {
            get { return this.mTotal; }
            set { this.mTotal = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("used")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Used {
            get { return this.mUsed; }
            set { this.mUsed = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("costUnit")]
         public string CostUnit {
            get { return this.mCostUnit; }
            set { this.mCostUnit = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("properties")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyAnyValueArray Properties {
            get { return this.mProperties; }
            set { this.mProperties = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("labels")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyValueArray Labels {
            get { return this.mLabels; }
            set { this.mLabels = value; }
         }
      }
      /// <summary>
      /// Same typed-array shape, for LicenseInfo. GetLicenses returns this type.
      /// </summary>
      [System.Serializable]
      public class LicenseInfoArray : global::QuabeVia.ArrayObject {
         public LicenseInfoArray() {
         }
         public LicenseInfoArray(int capacity) : base(capacity) {
         }
         public LicenseInfoArray(global::Vmomi.LicenseManager.LicenseInfo[] c) : base(c) {
         }
         public static implicit operator LicenseInfoArray(global::Vmomi.LicenseManager.LicenseInfo[] rhs) {
            return new LicenseInfoArray(rhs);
         }
         /// <summary>
         /// Casts each element to LicenseInfo when it is read.
         /// </summary>
         public new global::Vmomi.LicenseManager.LicenseInfo this[int index] {
            get { return (global::Vmomi.LicenseManager.LicenseInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.LicenseManager.LicenseInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.LicenseManager.LicenseInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.LicenseManager.LicenseInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Carries only the optional Properties array, which is null on a new instance.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EvaluationInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseManager.EvaluationInfo NewInstance() {
            return (global::Vmomi.LicenseManager.EvaluationInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.EvaluationInfo));
         }
         protected global::Vmomi.KeyAnyValueArray mProperties;
         [global::QuabeVia.FilteredAsAttribute("properties")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyAnyValueArray Properties {
            get { return this.mProperties; }
            set { this.mProperties = value; }
         }
      }
      /// <summary>
      /// Resource is not marked optional, yet it starts null, because reference fields other than
      /// strings get no default here.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LicensableResourceInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.LicenseManager.LicensableResourceInfo NewInstance() {
            return (global::Vmomi.LicenseManager.LicensableResourceInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LicenseManager.LicensableResourceInfo));
         }
         protected global::Vmomi.KeyAnyValueArray mResource;
         [global::QuabeVia.FilteredAsAttribute("resource")]
         public global::Vmomi.KeyAnyValueArray Resource {
            get { return this.mResource; }
            set { this.mResource = value; }
         }
      }
   }
   /// <summary>
   /// Typed array of LicenseManager proxies, built on ManagedObjectArray rather than ArrayObject.
   /// </summary>
   [System.Serializable]
   public class LicenseManagerArray : global::QuabeVia.ManagedObjectArray {
      public LicenseManagerArray() {
      }
      public LicenseManagerArray(int capacity) : base(capacity) {
      }
      public LicenseManagerArray(global::Vmomi.LicenseManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection, so later changes to c are not seen, and a null c
      /// throws ArgumentNullException. The elements are typed ManagedObject, so nothing checks that
      /// they are LicenseManager until the indexer casts them.
      /// </summary>
      public LicenseManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a LicenseManager[] be assigned directly to a LicenseManagerArray.
      /// </summary>
      public static implicit operator LicenseManagerArray(global::Vmomi.LicenseManager[] rhs) {
         return new LicenseManagerArray(rhs);
      }
      /// <summary>
      /// Get-only indexer. An element that is not a LicenseManager, which the ICollection
      /// constructor can admit, throws InvalidCastException here.
      /// </summary>
      public new global::Vmomi.LicenseManager this[int index] {
         get { return (global::Vmomi.LicenseManager)GetElement(index); }
      }
      /// <summary>
      /// The (object) cast selects the base Append instead of recursing.
      /// </summary>
      public void Append(global::Vmomi.LicenseManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.LicenseManager val) {
         Insert(index, (object)val);
      }
      /// <summary>
      /// The (object) cast selects the base Remove.
      /// </summary>
      public void Remove(global::Vmomi.LicenseManager item) {
         Remove((object)item);
      }
   }
}
