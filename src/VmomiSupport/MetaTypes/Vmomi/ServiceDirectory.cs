// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds paths into the service directory, resolves the method name QueryServiceEndpointList
   /// once in the static constructor, and nests builders for the endpoint records it returns.
   /// </summary>
   public class ServiceDirectory : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.ServiceDirectory);
      /// <summary>
      /// Null until the static constructor assigns it.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryServiceEndpointList = null;
      public ServiceDirectory(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory(MirroredType, ""); }
      }
      static ServiceDirectory() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // The name is looked up through a provider built over the directory's mirrored type, not
         // the nested endpoint type.
         QueryServiceEndpointList = mnp["QueryServiceEndpointList", "QueryServiceEndpointList"];
      }
      /// <summary>
      /// Nested endpoint builder; inside it, its own private MirroredType hides the outer class's
      /// field, so GetMyType and PropertyPath here refer to the endpoint type.
      /// </summary>
      public class ServiceEndpoint : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.ServiceDirectory.ServiceEndpoint);
         public ServiceEndpoint(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Reached as ServiceDirectory.ServiceEndpoint.PropertyPath, this starts an empty path at
         /// the endpoint type.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory.ServiceEndpoint PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory.ServiceEndpoint(MirroredType, ""); }
         }
         /// <summary>
         /// InstanceUuid, Protocol and Url are all string leaves and differ only in their segment
         /// names.
         /// </summary>
         public global::QuabeVia.PropertyPath InstanceUuid {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "instanceUuid", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Protocol {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "protocol", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
      }
      /// <summary>
      /// Endpoint array builder: Length only, with no indexer, unlike ServiceDirectoryArray below.
      /// </summary>
      public class ServiceEndpointArray : global::VmomiSupport.PropertyContainer {
         public ServiceEndpointArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ServiceDirectoryArray : global::VmomiSupport.PropertyContainer {
      public ServiceDirectoryArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends QK(key) straight to the array path, with no resolver, and returns a directory
      /// builder.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory this[global::Vmomi.ServiceDirectory key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
