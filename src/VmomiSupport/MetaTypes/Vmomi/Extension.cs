// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds the path tree for a registered extension record. A caller starts from the static
   /// PropertyPath root, whose path is empty, and each getter returns a new node whose path is the
   /// current one, then _Resolver, then a member name. Scalar members end as typed leaves.
   /// Structured members return further nodes: a Description, three nested info types with their
   /// own array wrappers, and the product and solution-manager types. For example,
   /// Extension.PropertyPath.Server.Length joins _Resolver, "server", the array node's _Resolver
   /// and "length" in that order.
   /// </summary>
   public class Extension : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Extension);
      public Extension(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Extension PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Extension(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Description Description {
         // Yields a Description node, so description members are reached by chaining from here.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Description(this._Provider, this._Path + this._Resolver + "description"); }
      }
      public global::QuabeVia.PropertyPath Key {
         // The Key leaf is what ExtensionArray's indexer reads from a mirrored Extension through
         // key.Key when picking an element.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Company {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "company", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Version {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Extension.ServerInfoArray Server {
         // Returns the nested ServerInfoArray, which offers only Length; no indexer is declared
         // for it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Extension.ServerInfoArray(this._Provider, this._Path + this._Resolver + "server"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Extension.ClientInfoArray Client {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Extension.ClientInfoArray(this._Provider, this._Path + this._Resolver + "client"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Extension.HealthInfo HealthInfo_ {
         // The trailing underscore is required because the nested class HealthInfo already uses
         // that name in this type, and C# does not let a property share it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Extension.HealthInfo(this._Provider, this._Path + this._Resolver + "healthInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Ext.ExtendedProductInfo ExtendedProductInfo {
         // Full qualification picks the Ext namespace's type; the property's own name matches that
         // type's simple name, which C# allows.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Ext.ExtendedProductInfo(this._Provider, this._Path + this._Resolver + "extendedProductInfo"); }
      }
      public global::QuabeVia.PropertyPath ShownInSolutionManager {
         // Typed as bool? so the leaf records that the value may be absent.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "shownInSolutionManager", typeof(bool?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Ext.SolutionManagerInfo SolutionManagerInfo {
         // Continues into SolutionManagerInfo, whose Tab member reaches one level deeper.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Ext.SolutionManagerInfo(this._Provider, this._Path + this._Resolver + "solutionManagerInfo"); }
      }
      public class ServerInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Each nested class keeps its own private MirroredType, hiding the outer one, so its
         /// GetMyType reports the nested server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Extension.ServerInfo);
         public ServerInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Extension.ServerInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Extension.ServerInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Type {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
         }
      }
      public class ServerInfoArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// Without an indexer, a single server entry cannot be addressed from this array.
         /// </summary>
         public ServerInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// ClientInfo repeats Extension's Description and Company members under its own path, so a
      /// client's description is reached through the client node, not the extension root.
      /// </summary>
      public class ClientInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Extension.ClientInfo);
         public ClientInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Extension.ClientInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Extension.ClientInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Description Description {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Description(this._Provider, this._Path + this._Resolver + "description"); }
         }
         public global::QuabeVia.PropertyPath Company {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "company", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Type {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
      }
      public class ClientInfoArray : global::VmomiSupport.PropertyContainer {
         public ClientInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class HealthInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// HealthInfo exposes a single URL leaf; it is reached from Extension through HealthInfo_.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Extension.HealthInfo);
         public HealthInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Extension.HealthInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Extension.HealthInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
      }
      public class HealthInfoArray : global::VmomiSupport.PropertyContainer {
         public HealthInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ExtensionArray : global::VmomiSupport.PropertyContainer {
      public ExtensionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Extension this[global::Vmomi.Extension key] {
         // Reads key.Key from the mirrored Extension, the same field Extension.Key names, and
         // appends QK's result without _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Extension(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
