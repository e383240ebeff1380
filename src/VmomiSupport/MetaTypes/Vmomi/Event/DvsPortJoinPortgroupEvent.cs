// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DvsPortJoinPortgroupEvent mirrors Vmomi.Event.DvsPortJoinPortgroupEvent. It adds two string
   /// steps that tie a port key to a portgroup key.
   /// </summary>
   public class DvsPortJoinPortgroupEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsPortJoinPortgroupEvent);
      public DvsPortJoinPortgroupEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortJoinPortgroupEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortJoinPortgroupEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         // The port key is typed as a single string, as in the other single-port events here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PortgroupKey {
         // This is built like PortKey and differs only in the segment "portgroupKey". Both are
         // typed as string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroupKey", typeof(string)); }
      }
   }
   public class DvsPortJoinPortgroupEventArray : global::VmomiSupport.PropertyContainer {
      public DvsPortJoinPortgroupEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortJoinPortgroupEvent this[global::Vmomi.Event.DvsPortJoinPortgroupEvent key] {
         // The element is chosen by QK(key.Key), and the result exposes both keys for that
         // element.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortJoinPortgroupEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length builds its path as _Path + _Resolver + "length" and passes no value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
