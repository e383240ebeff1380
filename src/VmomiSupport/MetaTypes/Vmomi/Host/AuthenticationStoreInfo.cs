// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds property paths for the mirrored host type. Each getter returns a new object, so an
   /// instance keeps no state beyond its provider and path text.
   /// </summary>
   public class AuthenticationStoreInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.AuthenticationStoreInfo);
      public AuthenticationStoreInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStoreInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStoreInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The typeof(bool) argument records the value type of this leaf. The Length getter below
      /// passes no such type.
      /// </summary>
      public global::QuabeVia.PropertyPath Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool)); }
      }
   }
   public class AuthenticationStoreInfoArray : global::VmomiSupport.PropertyContainer {
      public AuthenticationStoreInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Extends this array's own path with the resolver text and "length", which addresses the
      /// element count rather than an element.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
