// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class UserDirectory : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.UserDirectory);
      /// <summary>
      /// Filled by the static constructor. Because it is readonly, only a field initializer or this
      /// class's static constructor may assign it.
      /// </summary>
      public static readonly global::QuabeVia.MethodName RetrieveUserGroups = null;
      public UserDirectory(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.UserDirectory PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.UserDirectory(MirroredType, ""); }
      }
      static UserDirectory() {
         // Built from MirroredType, which is already set because static field initializers run
         // before the static constructor body.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         RetrieveUserGroups = mnp["RetrieveUserGroups", "RetrieveUserGroups"];
      }
      public global::QuabeVia.PropertyPath DomainList {
         // DomainList is typed as StringArray, so the whole list is one leaf and there is no
         // builder for single entries.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "domainList", typeof(global::QuabeVia.StringArray)); }
      }
   }
   public class UserDirectoryArray : global::VmomiSupport.PropertyContainer {
      public UserDirectoryArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Keys on the Vmomi.UserDirectory object itself, not on one of its members. The result of QK
      /// is appended with no _Resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.UserDirectory this[global::Vmomi.UserDirectory key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.UserDirectory(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
