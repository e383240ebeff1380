// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Pairs IdentifierValue, a string leaf, with IdentifierType, an ElementDescription node. A path
   /// can end at the value or go on into the description.
   /// </summary>
   public class SystemIdentificationInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.SystemIdentificationInfo);
      public SystemIdentificationInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.SystemIdentificationInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.SystemIdentificationInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath IdentifierValue {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "identifierValue", typeof(string)); }
      }
      /// <summary>
      /// Returns a node rather than a leaf, so no value type is recorded at this step.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescription IdentifierType {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(this._Provider, this._Path + this._Resolver + "identifierType"); }
      }
   }
   /// <summary>
   /// Exposes Length only; single entries can't be addressed through this container.
   /// </summary>
   public class SystemIdentificationInfoArray : global::VmomiSupport.PropertyContainer {
      public SystemIdentificationInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
