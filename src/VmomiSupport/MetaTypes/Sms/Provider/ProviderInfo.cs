// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sms.Provider {
   /// <summary>
   /// Describes paths into a ProviderInfo value; its two members return leaf PropertyPath values
   /// tagged as string rather than further containers.
   /// </summary>
   public class ProviderInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Sms.Provider.ProviderInfo);
      public ProviderInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Because this static property is named PropertyPath, the QuabeVia.PropertyPath type has to
      /// be written out in full within the class.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Sms.Provider.ProviderInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sms.Provider.ProviderInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Uid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uid", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
   }
   public class ProviderInfoArray : global::VmomiSupport.PropertyContainer {
      public ProviderInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Length passes no value type, unlike Uid and Name, and every read builds a new
      /// PropertyPath.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
