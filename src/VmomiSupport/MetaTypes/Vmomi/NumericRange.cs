// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds paths over a numeric range data object and over lists of them. The static root and
   /// each getter extend _Path with _Resolver and a lower-camel name. NumericRangeArray offers only
   /// Length, so a path cannot pick a single range.
   /// </summary>
   public class NumericRange : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.NumericRange);
      public NumericRange(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.NumericRange PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.NumericRange(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Start {
         // Both bounds are non-nullable int leaves. From path P, Start yields P + _Resolver +
         // "start" and End yields P + _Resolver + "end".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "start", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath End {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "end", typeof(int)); }
      }
   }
   public class NumericRangeArray : global::VmomiSupport.PropertyContainer {
      public NumericRangeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
