// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Extends the ElementDescription builder with two leaf paths, each typed for the value it
   /// reads.
   /// </summary>
   public class EVCMode : global::VmomiSupport.MetaTypes.Vmomi.ElementDescription {
      private static System.Type MirroredType = typeof(global::Vmomi.EVCMode);
      public EVCMode(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns EVCMode's own private MirroredType so that base code resolves this subclass.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.EVCMode PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.EVCMode(MirroredType, ""); }
      }
      /// <summary>
      /// The leaf carries typeof(string), so the value at _Path + _Resolver + "vendor" is typed as
      /// a string.
      /// </summary>
      public global::QuabeVia.PropertyPath Vendor {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendor", typeof(string)); }
      }
      /// <summary>
      /// The leaf carries typeof(int), which is not nullable, unlike the bool? used by BoolPolicy.
      /// </summary>
      public global::QuabeVia.PropertyPath VendorTier {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendorTier", typeof(int)); }
      }
   }
   public class EVCModeArray : global::VmomiSupport.PropertyContainer {
      public EVCModeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Selects an element by the Key of a Vmomi EVCMode. QK(key.Key) is appended straight onto
      /// _Path with no _Resolver before it. A null key throws NullReferenceException before any
      /// path is built.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.EVCMode this[global::Vmomi.EVCMode key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.EVCMode(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// This untyped path gives the count of the array.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
