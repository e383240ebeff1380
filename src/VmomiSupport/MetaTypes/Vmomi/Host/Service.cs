// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Each getter builds a new child node on every call, and the nodes share no state. The child's
   /// path is this node's path, then the inherited _Resolver, then the property name, so a chain of
   /// getters spells out a nested path.
   /// </summary>
   public class Service : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// global:: is required: inside this namespace a bare Vmomi would bind to
      /// VmomiSupport.MetaTypes.Vmomi, and typeof would then name this class instead of the
      /// mirrored type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.Service);
      public Service(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns the static mirrored type, not the type passed to the constructor, so a Service
      /// node built as a child of another node still reports Service.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of a path: the mirrored type with an empty path, so Service.PropertyPath.Key yields
      /// the empty string plus _Resolver plus "key".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.Service PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Service(MirroredType, ""); }
      }
      /// <summary>
      /// The typeof argument records the value type at the end of the path; Required and Running
      /// use bool, and Ruleset uses StringArray for a list of strings.
      /// </summary>
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Label {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "label", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Required {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "required", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Running {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "running", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Ruleset {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ruleset", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath Policy_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "policy", typeof(string)); }
      }
      /// <summary>
      /// The trailing underscore keeps this property apart from the nested SourcePackage class,
      /// because C# forbids a member and a nested type with the same name. Trace:
      /// Service.PropertyPath.SourcePackage_.Description gives _Resolver + "sourcePackage" +
      /// _Resolver + "description".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Service.SourcePackage SourcePackage_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Service.SourcePackage(this._Provider, this._Path + this._Resolver + "sourcePackage"); }
      }
      public class SourcePackage : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This private field hides the outer Service.MirroredType inside the nested class, so
         /// GetMyType here reports the nested mirrored type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.Service.SourcePackage);
         public SourcePackage(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.Service.SourcePackage PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Service.SourcePackage(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath SourcePackageName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sourcePackageName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
      }
      /// <summary>
      /// Exposes Length only; with no indexer, single source packages can't be addressed through
      /// this container.
      /// </summary>
      public class SourcePackageArray : global::VmomiSupport.PropertyContainer {
         public SourcePackageArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ServiceArray : global::VmomiSupport.PropertyContainer {
      public ServiceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Picks one element by the Key of the given Service rather than by the whole object. The Key
      /// goes to QK, and QK's return is appended to this path with no _Resolver between them. A
      /// null key throws NullReferenceException when Key is read, and the path depends on Key
      /// alone.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Service this[global::Vmomi.Host.Service key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Service(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// Length carries no value type, unlike the typed leaves on Service.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
