// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Navigator over the host agent manager's server properties. Each getter builds a fresh object
   /// with the same _Provider and a longer path string, so nothing is cached. Reading one property
   /// twice gives two objects that hold the same path.
   /// </summary>
   public class EsxAgentHostManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// GetMyType reports this type, and the static constructor hands it to MethodNameProvider.
      /// The nested ConfigInfo declares its own field with this name, which hides this one inside
      /// that class.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.EsxAgentHostManager);
      /// <summary>
      /// The null initializer is replaced by the static constructor, which the runtime runs before
      /// any member of this class is first used.
      /// </summary>
      public static readonly global::QuabeVia.MethodName UpdateConfig = null;
      public EsxAgentHostManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Entry point for building paths. The mirrored type goes in the provider slot and the path
      /// starts empty, so the first child getter yields _Resolver followed by the server property
      /// name.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager(MirroredType, ""); }
      }
      static EsxAgentHostManager() {
         // One provider serves every method-name lookup for this type. Each indexer call passes
         // the same name twice.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         UpdateConfig = mnp["UpdateConfig", "UpdateConfig"];
      }
      /// <summary>
      /// The trailing underscore is needed because C# forbids a member named like the nested
      /// ConfigInfo class. The child path is this path, then _Resolver, then "configInfo".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager.ConfigInfo ConfigInfo_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager.ConfigInfo(this._Provider, this._Path + this._Resolver + "configInfo"); }
      }
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides the outer MirroredType. Without it the nested class would still
         /// compile, because it can read the outer private field, and GetMyType would then report
         /// the outer server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.EsxAgentHostManager.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager.ConfigInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Returns a Datastore navigator rather than a typed leaf, so callers can keep descending
         /// into the datastore's own properties. AgentVmNetwork below does the same with Network.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore AgentVmDatastore {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "agentVmDatastore"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Network AgentVmNetwork {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "agentVmNetwork"); }
         }
      }
      /// <summary>
      /// Holds only Length and has no indexer, so single config elements can't be addressed through
      /// it.
      /// </summary>
      public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Unlike the leaf properties in the sibling files, this Length path is built without a
         /// value type.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class EsxAgentHostManagerArray : global::VmomiSupport.PropertyContainer {
      public EsxAgentHostManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The key object itself is passed to QK. Its result is appended directly to the path with no
      /// _Resolver in between, unlike named properties.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager this[global::Vmomi.Host.EsxAgentHostManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
