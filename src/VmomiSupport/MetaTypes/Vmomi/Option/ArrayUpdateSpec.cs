// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   /// <summary>
   /// Builds paths over an array update spec and lists of them. The static root starts from the
   /// mirrored client type with an empty path. Operation_ and RemoveKey each append _Resolver and
   /// their lower-camel name and end in typed leaves. ArrayUpdateSpecArray offers only Length.
   /// </summary>
   public class ArrayUpdateSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.ArrayUpdateSpec);
      public ArrayUpdateSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.ArrayUpdateSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.ArrayUpdateSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Operation_ {
         // Typed by the client enum Vmomi.Option.ArrayUpdateSpec.Operation rather than by a
         // string. The path name stays plain "operation" despite the property's underscore.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operation", typeof(global::Vmomi.Option.ArrayUpdateSpec.Operation)); }
      }
      public global::QuabeVia.PropertyPath RemoveKey {
         // Typed as object, so the leaf carries no fixed value type and callers must handle
         // whatever value comes back.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "removeKey", typeof(object)); }
      }
   }
   public class ArrayUpdateSpecArray : global::VmomiSupport.PropertyContainer {
      public ArrayUpdateSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
