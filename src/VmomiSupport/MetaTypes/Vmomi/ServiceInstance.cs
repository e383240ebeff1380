// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Root builder for the service instance; the static constructor resolves three method names,
   /// and Content and Capability lead into typed builders.
   /// </summary>
   public class ServiceInstance : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.ServiceInstance);
      /// <summary>
      /// These three stay null until the static constructor runs; they are readonly, so nothing
      /// outside that constructor can reassign them.
      /// </summary>
      public static readonly global::QuabeVia.MethodName RetrieveContent = null;
      public static readonly global::QuabeVia.MethodName CurrentTime = null;
      public static readonly global::QuabeVia.MethodName RetrieveInternalContent = null;
      public ServiceInstance(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance(MirroredType, ""); }
      }
      static ServiceInstance() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         RetrieveContent = mnp["RetrieveContent", "RetrieveContent"];
         CurrentTime = mnp["CurrentTime", "CurrentTime"];
         RetrieveInternalContent = mnp["RetrieveInternalContent", "RetrieveInternalContent"];
      }
      /// <summary>
      /// Content leads into the content builder that reaches every manager object, so
      /// ServiceInstance.PropertyPath.Content.ScheduledTaskManager joins the resolver, "content",
      /// the resolver and "scheduledTaskManager".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ServiceInstanceContent Content {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ServiceInstanceContent(this._Provider, this._Path + this._Resolver + "content"); }
      }
      /// <summary>
      /// Returns a Capability builder, not a leaf.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Capability Capability {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Capability(this._Provider, this._Path + this._Resolver + "capability"); }
      }
   }
   public class ServiceInstanceArray : global::VmomiSupport.PropertyContainer {
      public ServiceInstanceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends QK(key) with no resolver and returns an instance builder.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance this[global::Vmomi.ServiceInstance key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ServiceInstance(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
