// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// A data type whose two members lead into other meta types: ServiceDirectory, and the
   /// ImageLibraryManager declared elsewhere in this namespace.
   /// </summary>
   public class InternalServiceInstanceContent : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.InternalServiceInstanceContent);
      public InternalServiceInstanceContent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.InternalServiceInstanceContent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.InternalServiceInstanceContent(MirroredType, ""); }
      }
      /// <summary>
      /// Passes _Provider on unchanged and extends the path with "serviceDirectory".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory ServiceDirectory {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory(this._Provider, this._Path + this._Resolver + "serviceDirectory"); }
      }
      /// <summary>
      /// The wire name is "ilManager", and the result is an ImageLibraryManager container. Because
      /// that class has no property getters, chaining past it is limited to what it inherits.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager IlManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager(this._Provider, this._Path + this._Resolver + "ilManager"); }
      }
   }
   /// <summary>
   /// Offers only Length, with no way to select an element.
   /// </summary>
   public class InternalServiceInstanceContentArray : global::VmomiSupport.PropertyContainer {
      public InternalServiceInstanceContentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
