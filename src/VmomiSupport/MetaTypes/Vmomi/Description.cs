// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Mirrors the Vmomi Description type with two string leaf paths. LogDescriptor.Info returns
   /// this type, so a chain such as LogDescriptor.PropertyPath.Info.Label ends here, with the path
   /// R + "info" + R + "label".
   /// </summary>
   public class Description : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Description);
      public Description(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Description PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Description(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Label {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "label", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Summary {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "summary", typeof(string)); }
      }
   }
   /// <summary>
   /// Has only a Length path and no indexer, so single Description elements can be counted but not
   /// picked from this wrapper.
   /// </summary>
   public class DescriptionArray : global::VmomiSupport.PropertyContainer {
      public DescriptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
