// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   /// <summary>
   /// Describes the option manager's two method names and its supported-option and setting lists.
   /// The static constructor fills QueryView and UpdateValues once from a MethodNameProvider built
   /// over MirroredType. Both list getters extend _Path with _Resolver and a name and return keyed
   /// array containers. OptionManagerArray selects a manager by passing the whole client object to
   /// QK.
   /// </summary>
   public class OptionManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.OptionManager);
      /// <summary>
      /// Null until the static constructor assigns them. C# runs that constructor before any static
      /// member is first read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryView = null;
      public static readonly global::QuabeVia.MethodName UpdateValues = null;
      public OptionManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager(MirroredType, ""); }
      }
      static OptionManager() {
         // MirroredType is set by its field initializer before this body runs, so the provider
         // never sees a null type.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryView = mnp["QueryView", "QueryView"];
         UpdateValues = mnp["UpdateValues", "UpdateValues"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDefArray SupportedOption {
         // SupportedOption and Setting return OptionDefArray and OptionValueArray. Both lists have
         // indexers keyed by the element's Key, so one entry can be picked, for example
         // Setting[value].Value.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDefArray(this._Provider, this._Path + this._Resolver + "supportedOption"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray Setting {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray(this._Provider, this._Path + this._Resolver + "setting"); }
      }
   }
   public class OptionManagerArray : global::VmomiSupport.PropertyContainer {
      public OptionManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager this[global::Vmomi.Option.OptionManager key] {
         // Appends QK(key) for the whole manager object to _Path with no _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
