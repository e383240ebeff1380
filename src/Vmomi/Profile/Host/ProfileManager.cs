// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile.Host {
   /// <summary>
   /// Client proxy for a server-side managed object. Every operation packs its arguments into an
   /// object array and passes that array to the inherited InvokeMethod, together with the matching
   /// descriptor from the VmomiSupport.MetaTypes class of the same name. Each operation has two
   /// forms. The blocking form casts the returned object to the declared type. The form marked
   /// Async takes a MethodInvocationReturnHandler and returns the MethodInvocation without casting
   /// anything. Names are written with global:: because this class shares its simple name with its
   /// base class, and because Vmomi.Profile holds a type called Profile.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProfileManager : global::Vmomi.Profile.ProfileManager {
      /// <summary>
      /// Forwards to the meta-type's PropertyPath, so callers can reach this type's descriptors
      /// without spelling out the VmomiSupport path. The property keeps no state of its own.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.PropertyPath; }
      }
      /// <summary>
      /// Because the constructor is protected internal, only code in this assembly or a derived
      /// class can create an instance.
      /// </summary>
      protected internal ProfileManager() {
      }
      public global::Vmomi.Profile.Profile CreateProfile(global::Vmomi.Profile.Host.HostProfile.ConfigSpec createSpec) {
         // The array is positional, and its order must match the parameters of the CreateProfile
         // descriptor. A one-parameter call always sends exactly one element, even when createSpec
         // is null.
         object[] args = new object[] {createSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.CreateProfile, args);
         // A null result passes through this reference cast as null. A result of any other type
         // throws InvalidCastException here, before the caller sees it.
         return (global::Vmomi.Profile.Profile)rv;
      }
      /// <summary>
      /// This overload builds the same argument array but puts h first, which selects the
      /// handler-taking InvokeMethod. It returns the MethodInvocation as is, with no cast.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateProfile(global::Vmomi.Profile.Host.HostProfile.ConfigSpec createSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {createSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.CreateProfile, args);
      }
      /// <summary>
      /// profileType is a System.Type object and goes in the first slot. The two Optional
      /// parameters keep their slots even when null, so CreateDefaultProfile(t, null, null) sends
      /// {t, null, null} and never a shorter array.
      /// </summary>
      public global::Vmomi.Profile.ApplyProfile CreateDefaultProfile(System.Type profileType, [global::QuabeVia.OptionalAttribute()]string profileTypeName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.Profile profile) {
         object[] args = new object[] {profileType, profileTypeName, profile};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.CreateDefaultProfile, args);
         return (global::Vmomi.Profile.ApplyProfile)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateDefaultProfile(System.Type profileType, [global::QuabeVia.OptionalAttribute()]string profileTypeName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.Profile profile, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {profileType, profileTypeName, profile};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.CreateDefaultProfile, args);
      }
      /// <summary>
      /// Both parameters are Optional. Calling with (null, null) still sends a two-element array of
      /// nulls, so the descriptor always receives two positions.
      /// </summary>
      public global::Vmomi.Profile.ProfileMetadataArray QueryProfileMetadata([global::QuabeVia.OptionalAttribute()]global::QuabeVia.TypeArray profileName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.Profile profile) {
         object[] args = new object[] {profileName, profile};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.QueryProfileMetadata, args);
         return (global::Vmomi.Profile.ProfileMetadataArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryProfileMetadata([global::QuabeVia.OptionalAttribute()]global::QuabeVia.TypeArray profileName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.Profile profile, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {profileName, profile};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.QueryProfileMetadata, args);
      }
      /// <summary>
      /// The array order here is configSpec then host, the reverse of ApplyHostConfiguration below.
      /// Each array follows its own method's parameter list, so copying one call's array into the
      /// other would swap the arguments.
      /// </summary>
      public global::Vmomi.Profile.Host.ProfileManager.ConfigTaskList GenerateConfigTaskList(global::Vmomi.Host.ConfigSpec configSpec, global::Vmomi.HostSystem host) {
         object[] args = new object[] {configSpec, host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.GenerateConfigTaskList, args);
         return (global::Vmomi.Profile.Host.ProfileManager.ConfigTaskList)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation GenerateConfigTaskList(global::Vmomi.Host.ConfigSpec configSpec, global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {configSpec, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.GenerateConfigTaskList, args);
      }
      /// <summary>
      /// The blocking form waits only until InvokeMethod hands back a Task object. Nothing in this
      /// method waits on that Task. userInput is Optional and is always sent last.
      /// </summary>
      public global::Vmomi.Task ApplyHostConfiguration(global::Vmomi.HostSystem host, global::Vmomi.Host.ConfigSpec configSpec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.DeferredPolicyOptionParameterArray userInput) {
         object[] args = new object[] {host, configSpec, userInput};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.ApplyHostConfiguration, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ApplyHostConfiguration(global::Vmomi.HostSystem host, global::Vmomi.Host.ConfigSpec configSpec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.DeferredPolicyOptionParameterArray userInput, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, configSpec, userInput};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.ApplyHostConfiguration, args);
      }
      /// <summary>
      /// UpdateAnswerFile and ExportAnswerFile return a Task, but this call casts its result
      /// straight to AnswerFile.
      /// </summary>
      public global::Vmomi.Profile.Host.AnswerFile RetrieveAnswerFile(global::Vmomi.HostSystem host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.RetrieveAnswerFile, args);
         return (global::Vmomi.Profile.Host.AnswerFile)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveAnswerFile(global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.RetrieveAnswerFile, args);
      }
      /// <summary>
      /// configSpec is typed as the base AnswerFileCreateSpec. Either subclass below can be passed:
      /// AnswerFileOptionsCreateSpec with UserInput, or AnswerFileSerializedCreateSpec with
      /// AnswerFileConfigString. The array stores that object reference, derived type included.
      /// </summary>
      public global::Vmomi.Task UpdateAnswerFile(global::Vmomi.HostSystem host, global::Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec configSpec) {
         object[] args = new object[] {host, configSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.UpdateAnswerFile, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateAnswerFile(global::Vmomi.HostSystem host, global::Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec configSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, configSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.UpdateAnswerFile, args);
      }
      public global::Vmomi.Task ExportAnswerFile(global::Vmomi.HostSystem host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.ExportAnswerFile, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExportAnswerFile(global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.ExportAnswerFile, args);
      }
      /// <summary>
      /// The whole HostSystemArray is a single argument, so args always has length 1. For example,
      /// three hosts still give args.Length 1. This call yields a Task, while QueryAnswerFileStatus
      /// with the same argument casts its result to AnswerFileStatusResultArray.
      /// </summary>
      public global::Vmomi.Task CheckAnswerFileStatus(global::Vmomi.HostSystemArray host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.CheckAnswerFileStatus, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckAnswerFileStatus(global::Vmomi.HostSystemArray host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.CheckAnswerFileStatus, args);
      }
      public global::Vmomi.Profile.Host.AnswerFileStatusResultArray QueryAnswerFileStatus(global::Vmomi.HostSystemArray host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.QueryAnswerFileStatus, args);
         return (global::Vmomi.Profile.Host.AnswerFileStatusResultArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryAnswerFileStatus(global::Vmomi.HostSystemArray host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.QueryAnswerFileStatus, args);
      }
      /// <summary>
      /// Base spec type accepted by UpdateAnswerFile. It declares no fields of its own; the two
      /// subclasses below carry the content.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AnswerFileCreateSpec : global::Vmomi.DynamicData {
         /// <summary>
         /// The new modifier hides the inherited NewInstance so the factory returns this exact
         /// type. DataObject.New receives typeof of this class, and the cast throws only if New
         /// returns some other type.
         /// </summary>
         public static new global::Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec NewInstance() {
            return (global::Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec));
         }
      }
      /// <summary>
      /// Spec variant that carries deferred policy input as an array.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AnswerFileOptionsCreateSpec : global::Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec {
         public static new global::Vmomi.Profile.Host.ProfileManager.AnswerFileOptionsCreateSpec NewInstance() {
            return (global::Vmomi.Profile.Host.ProfileManager.AnswerFileOptionsCreateSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.ProfileManager.AnswerFileOptionsCreateSpec));
         }
         /// <summary>
         /// Starts null. The property below is marked Optional and names itself userInput in its
         /// FilteredAs attribute.
         /// </summary>
         protected global::Vmomi.Profile.DeferredPolicyOptionParameterArray mUserInput;
         [global::QuabeVia.FilteredAsAttribute("userInput")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Profile.DeferredPolicyOptionParameterArray UserInput {
            get { return this.mUserInput; }
            set { this.mUserInput = value; }
         }
      }
      /// <summary>
      /// Spec variant that carries the answer file as one string.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AnswerFileSerializedCreateSpec : global::Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec {
         public static new global::Vmomi.Profile.Host.ProfileManager.AnswerFileSerializedCreateSpec NewInstance() {
            return (global::Vmomi.Profile.Host.ProfileManager.AnswerFileSerializedCreateSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.ProfileManager.AnswerFileSerializedCreateSpec));
         }
         /// <summary>
         /// Starts as an empty string rather than null, and unlike UserInput its property is not
         /// marked Optional.
         /// </summary>
         protected string mAnswerFileConfigString = "";
         [global::QuabeVia.FilteredAsAttribute("answerFileConfigString")]
         public string AnswerFileConfigString {
            get { return this.mAnswerFileConfigString; }
            set { this.mAnswerFileConfigString = value; }
         }
      }
      /// <summary>
      /// Result type of GenerateConfigTaskList. Its only field is an Optional TaskDescription array
      /// that starts null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ConfigTaskList : global::Vmomi.DynamicData {
         /// <summary>
         /// The same typed-factory pattern as the spec classes: hide the base NewInstance and cast
         /// the result of DataObject.New.
         /// </summary>
         public static new global::Vmomi.Profile.Host.ProfileManager.ConfigTaskList NewInstance() {
            return (global::Vmomi.Profile.Host.ProfileManager.ConfigTaskList)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.ProfileManager.ConfigTaskList));
         }
         protected global::Vmomi.LocalizableMessageArray mTaskDescription;
         [global::QuabeVia.FilteredAsAttribute("taskDescription")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.LocalizableMessageArray TaskDescription {
            get { return this.mTaskDescription; }
            set { this.mTaskDescription = value; }
         }
      }
      /// <summary>
      /// The members take the default underlying values valid = 0, invalid = 1 and unknown = 2. As
      /// a result, default(AnswerFileStatus) is valid, and reordering the members would change
      /// every number.
      /// </summary>
      public enum AnswerFileStatus {
         valid,
         invalid,
         unknown,
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for ProfileManager proxies. Items are stored by the
   /// base class; this class only adds typed casts.
   /// </summary>
   [System.Serializable]
   public class ProfileManagerArray : global::QuabeVia.ManagedObjectArray {
      public ProfileManagerArray() {
      }
      public ProfileManagerArray(int capacity) : base(capacity) {
      }
      public ProfileManagerArray(global::Vmomi.Profile.Host.ProfileManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies c into a ManagedObject[] before the base constructor runs, so
      /// later changes to c do not affect this array. A null c makes ToArray throw
      /// ArgumentNullException. The elements are not checked to be ProfileManager instances; a
      /// wrong one fails only when read through the typed indexer.
      /// </summary>
      public ProfileManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a ProfileManager[] stand wherever this wrapper is expected. For example,
      /// ProfileManagerArray a = new ProfileManager[] { pm }; builds a one-element wrapper through
      /// the array constructor.
      /// </summary>
      public static implicit operator ProfileManagerArray(global::Vmomi.Profile.Host.ProfileManager[] rhs) {
         return new ProfileManagerArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer with a typed, read-only one. GetElement's result is cast, so a
      /// non-ProfileManager element throws InvalidCastException. Assigning through a reference of
      /// this type does not compile, because this indexer has no setter.
      /// </summary>
      public new global::Vmomi.Profile.Host.ProfileManager this[int index] {
         get { return (global::Vmomi.Profile.Host.ProfileManager)GetElement(index); }
      }
      /// <summary>
      /// The (object) cast makes the call bind to the base Append(object). Without it, overload
      /// resolution would pick this method again and it would recurse until the stack overflows.
      /// </summary>
      public void Append(global::Vmomi.Profile.Host.ProfileManager item) {
         Append((object)item);
      }
      /// <summary>
      /// Same (object) cast as Append, to reach the base Insert instead of this overload.
      /// </summary>
      public void Insert(int index, global::Vmomi.Profile.Host.ProfileManager val) {
         Insert(index, (object)val);
      }
      /// <summary>
      /// Same (object) cast, to reach the base Remove.
      /// </summary>
      public void Remove(global::Vmomi.Profile.Host.ProfileManager item) {
         Remove((object)item);
      }
   }
}
