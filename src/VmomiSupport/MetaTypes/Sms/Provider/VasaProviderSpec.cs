// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sms.Provider {
   /// <summary>
   /// Extends the path builder for ProviderSpec with four string members; instances made here
   /// report the VasaProviderSpec type through GetMyType.
   /// </summary>
   public class VasaProviderSpec : global::VmomiSupport.MetaTypes.Sms.Provider.ProviderSpec {
      /// <summary>
      /// Private, so only code in this class sees it; GetMyType and PropertyPath both use it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Sms.Provider.VasaProviderSpec);
      public VasaProviderSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// A new root container on each read, with nothing in its path yet.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Sms.Provider.VasaProviderSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sms.Provider.VasaProviderSpec(MirroredType, ""); }
      }
      /// <summary>
      /// Url, Username, Password and Certificate each append the resolver and their own segment to
      /// the current path and record string as the value type; no value is read here.
      /// </summary>
      public global::QuabeVia.PropertyPath Url {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Username {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "username", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Password {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "password", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Certificate {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "certificate", typeof(string)); }
      }
   }
   public class VasaProviderSpecArray : global::VmomiSupport.PropertyContainer {
      public VasaProviderSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns a new, untyped PropertyPath ending in "length" on every read.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
