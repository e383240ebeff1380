// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sms.Provider {
   /// <summary>
   /// Builds paths for the server Provider type: an instance pairs a type with a path string, and
   /// each member or indexer returns a new container or PropertyPath with a longer path.
   /// </summary>
   public class Provider : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sms.Provider.Provider);
      /// <summary>
      /// Null until the static constructor fills it, which C# runs before any static member is read
      /// or any instance is created.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryProviderInfo = null;
      public Provider(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sms.Provider.Provider PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sms.Provider.Provider(MirroredType, ""); }
      }
      static Provider() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryProviderInfo = mnp["QueryProviderInfo", "QueryProviderInfo"];
      }
   }
   public class ProviderArray : global::VmomiSupport.PropertyContainer {
      public ProviderArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Keeps this array's provider type and appends QK(key) to the path, giving a Provider
      /// container for that element.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sms.Provider.Provider this[global::Sms.Provider.Provider key] {
         get { return new global::VmomiSupport.MetaTypes.Sms.Provider.Provider(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
