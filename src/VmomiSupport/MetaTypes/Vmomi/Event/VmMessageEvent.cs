// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.VmMessageEvent. It has the same MessageInfo member as the error and
   /// warning variants and differs from them only in the server type that GetMyType reports.
   /// </summary>
   public class VmMessageEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.VmMessageEvent);
      public VmMessageEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.VmMessageEvent PropertyPath {
         // The starting point for paths on this type: for example,
         // VmMessageEvent.PropertyPath.MessageInfo gives a MessageArray whose path is "" +
         // _Resolver + "messageInfo".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmMessageEvent(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.MessageArray MessageInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.MessageArray(this._Provider, this._Path + this._Resolver + "messageInfo"); }
      }
   }
   public class VmMessageEventArray : global::VmomiSupport.PropertyContainer {
      public VmMessageEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.VmMessageEvent this[global::Vmomi.Event.VmMessageEvent key] {
         // Every element mirror made here shares the array's _Provider; only the path differs, by
         // the QK(key.Key) segment.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmMessageEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
