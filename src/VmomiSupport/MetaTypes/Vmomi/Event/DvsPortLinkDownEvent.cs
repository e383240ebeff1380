// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DvsPortLinkDownEvent mirrors Vmomi.Event.DvsPortLinkDownEvent on Event.Event. It adds a
   /// single string portKey step.
   /// </summary>
   public class DvsPortLinkDownEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsPortLinkDownEvent);
      public DvsPortLinkDownEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortLinkDownEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortLinkDownEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         // This path is typed as string and is built as this path, then _Resolver, then "portKey".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
      }
   }
   public class DvsPortLinkDownEventArray : global::VmomiSupport.PropertyContainer {
      public DvsPortLinkDownEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortLinkDownEvent this[global::Vmomi.Event.DvsPortLinkDownEvent key] {
         // QK(key.Key) is appended straight to _Path. Equal Key values on different key objects
         // give the same element path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortLinkDownEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // This uses the two-argument PropertyPath constructor, so no value type is passed for
         // length.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
