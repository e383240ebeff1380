// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Derives straight from PropertyContainer rather than ManagedEntity, unlike Datastore and
   /// DistributedVirtualSwitch. It declares method names but no property getters of its own, so a
   /// root of this type can only reach members of PropertyContainer. Its nested classes each build
   /// paths for one data type.
   /// </summary>
   public class DiagnosticManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.DiagnosticManager);
      /// <summary>
      /// Null only until the static constructor below runs. The runtime runs that constructor
      /// before the first read of any of these fields, so callers always get the looked-up values.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryDescriptions = null;
      public static readonly global::QuabeVia.MethodName Browse = null;
      public static readonly global::QuabeVia.MethodName GenerateLogBundles = null;
      public DiagnosticManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager(MirroredType, ""); }
      }
      /// <summary>
      /// Three lookups against MirroredType, which is already assigned because its initializer runs
      /// first. A throwing lookup leaves the whole type unusable through a
      /// TypeInitializationException.
      /// </summary>
      static DiagnosticManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryDescriptions = mnp["QueryDescriptions", "QueryDescriptions"];
         Browse = mnp["Browse", "Browse"];
         GenerateLogBundles = mnp["GenerateLogBundles", "GenerateLogBundles"];
      }
      /// <summary>
      /// The Info getter here returns the Description meta type rather than a string leaf, so a
      /// path through it can continue to Label or Summary.
      /// </summary>
      public class LogDescriptor : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DiagnosticManager.LogDescriptor);
         public LogDescriptor(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.LogDescriptor PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.LogDescriptor(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FileName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fileName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Format_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "format", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Description Info {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Description(this._Provider, this._Path + this._Resolver + "info"); }
         }
      }
      public class LogDescriptorArray : global::VmomiSupport.PropertyContainer {
         public LogDescriptorArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Picks an element by the Key of a live Vmomi LogDescriptor. QK(key.Key) is appended to
         /// _Path with no _Resolver. A null key fails with NullReferenceException before QK is
         /// reached.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.LogDescriptor this[global::Vmomi.DiagnosticManager.LogDescriptor key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.LogDescriptor(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mirrors LogHeader with two leaves: an int LineEnd and a LineText typed as the library's
      /// StringArray.
      /// </summary>
      public class LogHeader : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DiagnosticManager.LogHeader);
         public LogHeader(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.LogHeader PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.LogHeader(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath LineEnd {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lineEnd", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath LineText {
            // The recorded value type is QuabeVia.StringArray, not string or string[], so whatever
            // reads this path is told to expect that array type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lineText", typeof(global::QuabeVia.StringArray)); }
         }
      }
      public class LogHeaderArray : global::VmomiSupport.PropertyContainer {
         public LogHeaderArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Pairs a HostSystem meta type under "system" with a string Url leaf.
      /// </summary>
      public class BundleInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.DiagnosticManager.BundleInfo);
         public BundleInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.BundleInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager.BundleInfo(MirroredType, ""); }
         }
         /// <summary>
         /// A property named System sits in a class that also writes System.Type. Those are type
         /// names, which C# looks up among types and namespaces only, so this property does not
         /// hide the namespace there.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem System {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "system"); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
      }
      public class BundleInfoArray : global::VmomiSupport.PropertyContainer {
         public BundleInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Indexes by the whole DiagnosticManager object: QK(key) is appended directly to _Path without
   /// a _Resolver.
   /// </summary>
   public class DiagnosticManagerArray : global::VmomiSupport.PropertyContainer {
      public DiagnosticManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager this[global::Vmomi.DiagnosticManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
