// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Path builder for the VirtualApp managed object, extending the ResourcePool builder with vApp
   /// members, method handles and two nested data types.
   /// </summary>
   public class VirtualApp : global::VmomiSupport.MetaTypes.Vmomi.ResourcePool {
      /// <summary>
      /// Must stay declared above the MethodName fields: static initializers run in text order
      /// before the static constructor, which reads this field.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.VirtualApp);
      /// <summary>
      /// Declared null here and set in the static constructor, which readonly statics allow; until
      /// the class is first touched no handle exists.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Clone = null;
      public static readonly global::QuabeVia.MethodName PowerOff = null;
      public static readonly global::QuabeVia.MethodName PowerOn = null;
      public static readonly global::QuabeVia.MethodName Suspend = null;
      public static readonly global::QuabeVia.MethodName Unregister = null;
      public static readonly global::QuabeVia.MethodName UpdateVAppConfig = null;
      public static readonly global::QuabeVia.MethodName ExportVApp = null;
      public static readonly global::QuabeVia.MethodName GetVAppConfig = null;
      public VirtualApp(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The override lets a node report VirtualApp, not ResourcePool, as its type even when
      /// reached through the base type.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Empty root path; for example PropertyPath.ChildLink.Length yields "" + R + "childLink" + R
      /// + "length", with R being _Resolver.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.VirtualApp PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualApp(MirroredType, ""); }
      }
      static VirtualApp() {
         // One provider, bound to the mirrored server type, creates all eight method handles.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // The indexer takes two strings, here equal for each method.
         Clone = mnp["Clone", "Clone"];
         PowerOff = mnp["PowerOff", "PowerOff"];
         PowerOn = mnp["PowerOn", "PowerOn"];
         Suspend = mnp["Suspend", "Suspend"];
         Unregister = mnp["Unregister", "Unregister"];
         UpdateVAppConfig = mnp["UpdateVAppConfig", "UpdateVAppConfig"];
         ExportVApp = mnp["ExportVApp", "ExportVApp"];
         GetVAppConfig = mnp["GetVAppConfig", "GetVAppConfig"];
      }
      /// <summary>
      /// Typed as LinkInfoArray, so callers can pick a single link by key or read its length.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.LinkInfoArray ChildLink {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.LinkInfoArray(this._Provider, this._Path + this._Resolver + "childLink"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.NetworkArray Network {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.NetworkArray(this._Provider, this._Path + this._Resolver + "network"); }
      }
      /// <summary>
      /// Typed as the ManagedEntity builder, so only that type's members can be chained after
      /// parentVApp.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity ParentVApp {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "parentVApp"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.VAppConfigInfo VAppConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.VAppConfigInfo(this._Provider, this._Path + this._Resolver + "vAppConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray Datastore {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      public class LinkInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Hides the outer MirroredType, so GetMyType in LinkInfo returns the LinkInfo server
         /// type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.VirtualApp.LinkInfo);
         public LinkInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.LinkInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.LinkInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Key {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "key"); }
         }
      }
      public class LinkInfoArray : global::VmomiSupport.PropertyContainer {
         public LinkInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Selects an element by the link's Key entity: QK(key.Key) is appended directly, with no
         /// _Resolver between. A null key throws NullReferenceException before any path is built.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.LinkInfo this[global::Vmomi.VirtualApp.LinkInfo key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.LinkInfo(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from ResourcePool.Summary and hides that nested name inside VirtualApp, so Summary
      /// here means this vApp summary with its extra fields.
      /// </summary>
      public class Summary : global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.Summary {
         private static System.Type MirroredType = typeof(global::Vmomi.VirtualApp.Summary);
         public Summary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.Summary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.Summary(MirroredType, ""); }
         }
         /// <summary>
         /// The third argument records the value type, a nullable bool, so the path reports a value
         /// that may be absent.
         /// </summary>
         public global::QuabeVia.PropertyPath InstallBootRequired {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "installBootRequired", typeof(bool?)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo Product {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo(this._Provider, this._Path + this._Resolver + "product"); }
         }
         public global::QuabeVia.PropertyPath Suspended {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "suspended", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath VAppState {
            // The value type is the nullable server enum VAppState.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vAppState", typeof(global::Vmomi.VirtualApp.VAppState?)); }
         }
      }
      /// <summary>
      /// Unlike LinkInfoArray, this array has no indexer and exposes only length.
      /// </summary>
      public class SummaryArray : global::VmomiSupport.PropertyContainer {
         public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class VirtualAppArray : global::VmomiSupport.PropertyContainer {
      public VirtualAppArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Passes the whole VirtualApp key to QK, unlike LinkInfoArray, which passes key.Key; a null
      /// key reaches QK as null.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualApp this[global::Vmomi.VirtualApp key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualApp(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
