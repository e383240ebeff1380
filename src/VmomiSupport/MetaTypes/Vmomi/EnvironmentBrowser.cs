// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// EnvironmentBrowser mirrors Vmomi.EnvironmentBrowser. Besides a property path into
   /// datastoreBrowser, it exposes four method names that are resolved once, in the static
   /// constructor.
   /// </summary>
   public class EnvironmentBrowser : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.EnvironmentBrowser);
      /// <summary>
      /// The four MethodName fields start as null and are assigned only in the static constructor;
      /// readonly still allows that assignment there. C# runs that constructor before any static
      /// member is first used, so code outside the class never reads the initial null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryConfigOptionDescriptor = null;
      public static readonly global::QuabeVia.MethodName QueryConfigOption = null;
      public static readonly global::QuabeVia.MethodName QueryConfigTarget = null;
      public static readonly global::QuabeVia.MethodName QueryTargetCapabilities = null;
      public EnvironmentBrowser(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser(MirroredType, ""); }
      }
      static EnvironmentBrowser() {
         // The MirroredType initializer runs before this constructor body, so the provider is
         // built from the Vmomi type and not from null.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryConfigOptionDescriptor = mnp["QueryConfigOptionDescriptor", "QueryConfigOptionDescriptor"];
         QueryConfigOption = mnp["QueryConfigOption", "QueryConfigOption"];
         QueryConfigTarget = mnp["QueryConfigTarget", "QueryConfigTarget"];
         QueryTargetCapabilities = mnp["QueryTargetCapabilities", "QueryTargetCapabilities"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser DatastoreBrowser {
         // This returns a Host.DatastoreBrowser meta object sharing this _Provider, so callers can
         // keep chaining members past "datastoreBrowser".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser(this._Provider, this._Path + this._Resolver + "datastoreBrowser"); }
      }
   }
   public class EnvironmentBrowserArray : global::VmomiSupport.PropertyContainer {
      public EnvironmentBrowserArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser this[global::Vmomi.EnvironmentBrowser key] {
         // Unlike the other array indexers shown, this one passes the whole key object to QK
         // instead of its Key member.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
