// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile.Host {
   /// <summary>
   /// This type derives from Profile.ProfileManager and adds ten method names plus the nested
   /// wrappers for answer-file specs and config task lists.
   /// </summary>
   public class ProfileManager : global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.ProfileManager);
      /// <summary>
      /// Every method-name field starts as null and is set by the static constructor below.
      /// Accessing any static member runs that constructor first, so callers only see the resolved
      /// names.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CreateProfile = null;
      public static readonly global::QuabeVia.MethodName CreateDefaultProfile = null;
      public static readonly global::QuabeVia.MethodName QueryProfileMetadata = null;
      public static readonly global::QuabeVia.MethodName GenerateConfigTaskList = null;
      public static readonly global::QuabeVia.MethodName ApplyHostConfiguration = null;
      public static readonly global::QuabeVia.MethodName RetrieveAnswerFile = null;
      public static readonly global::QuabeVia.MethodName UpdateAnswerFile = null;
      public static readonly global::QuabeVia.MethodName ExportAnswerFile = null;
      public static readonly global::QuabeVia.MethodName CheckAnswerFileStatus = null;
      public static readonly global::QuabeVia.MethodName QueryAnswerFileStatus = null;
      public ProfileManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager PropertyPath {
         // This is the root instance, with MirroredType as the provider and an empty path. Every
         // read builds a new object.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager(MirroredType, ""); }
      }
      static ProfileManager() {
         // This follows the same pattern as the static constructor of HostProfile: one provider
         // for MirroredType, then one indexer lookup per name, each passing the name twice.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CreateProfile = mnp["CreateProfile", "CreateProfile"];
         CreateDefaultProfile = mnp["CreateDefaultProfile", "CreateDefaultProfile"];
         QueryProfileMetadata = mnp["QueryProfileMetadata", "QueryProfileMetadata"];
         GenerateConfigTaskList = mnp["GenerateConfigTaskList", "GenerateConfigTaskList"];
         ApplyHostConfiguration = mnp["ApplyHostConfiguration", "ApplyHostConfiguration"];
         RetrieveAnswerFile = mnp["RetrieveAnswerFile", "RetrieveAnswerFile"];
         UpdateAnswerFile = mnp["UpdateAnswerFile", "UpdateAnswerFile"];
         ExportAnswerFile = mnp["ExportAnswerFile", "ExportAnswerFile"];
         CheckAnswerFileStatus = mnp["CheckAnswerFileStatus", "CheckAnswerFileStatus"];
         QueryAnswerFileStatus = mnp["QueryAnswerFileStatus", "QueryAnswerFileStatus"];
      }
      /// <summary>
      /// This base answer-file spec declares no members of its own beyond those of DynamicData. The
      /// two subclasses below each add one member.
      /// </summary>
      public class AnswerFileCreateSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec);
         public AnswerFileCreateSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec PropertyPath {
            // This is the root instance for the base spec, with an empty path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec(MirroredType, ""); }
         }
      }
      public class AnswerFileCreateSpecArray : global::VmomiSupport.PropertyContainer {
         public AnswerFileCreateSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// This adds UserInput, a list of deferred parameters that reuses
      /// DeferredPolicyOptionParameterArray, the same wrapper as ExecuteResult.RequireInput.
      /// </summary>
      public class AnswerFileOptionsCreateSpec : global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.ProfileManager.AnswerFileOptionsCreateSpec);
         public AnswerFileOptionsCreateSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.AnswerFileOptionsCreateSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.AnswerFileOptionsCreateSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.DeferredPolicyOptionParameterArray UserInput {
            // This appends "userInput" to the path and returns the array wrapper, whose Length
            // gives the count.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.DeferredPolicyOptionParameterArray(this._Provider, this._Path + this._Resolver + "userInput"); }
         }
      }
      public class AnswerFileOptionsCreateSpecArray : global::VmomiSupport.PropertyContainer {
         public AnswerFileOptionsCreateSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// This adds one string leaf under "answerFileConfigString" to the base spec.
      /// </summary>
      public class AnswerFileSerializedCreateSpec : global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.AnswerFileCreateSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.ProfileManager.AnswerFileSerializedCreateSpec);
         public AnswerFileSerializedCreateSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.AnswerFileSerializedCreateSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.AnswerFileSerializedCreateSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath AnswerFileConfigString {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "answerFileConfigString", typeof(string)); }
         }
      }
      public class AnswerFileSerializedCreateSpecArray : global::VmomiSupport.PropertyContainer {
         public AnswerFileSerializedCreateSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// This type holds localized task descriptions as a LocalizableMessageArray under the segment
      /// "taskDescription".
      /// </summary>
      public class ConfigTaskList : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.ProfileManager.ConfigTaskList);
         public ConfigTaskList(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.ConfigTaskList PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager.ConfigTaskList(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessageArray TaskDescription {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessageArray(this._Provider, this._Path + this._Resolver + "taskDescription"); }
         }
      }
      /// <summary>
      /// This array only offers Length and has no indexer.
      /// </summary>
      public class ConfigTaskListArray : global::VmomiSupport.PropertyContainer {
         public ConfigTaskListArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// This managed-object array has a key indexer, like HostProfileArray and
   /// ComplianceManagerArray.
   /// </summary>
   public class ProfileManagerArray : global::VmomiSupport.PropertyContainer {
      public ProfileManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager this[global::Vmomi.Profile.Host.ProfileManager key] {
         // The indexer appends QK(key) straight to _Path. For example, an array path P and key k
         // give P + QK(k), and the members then add R + segment.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // This gives the count for a list of profile managers.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
