// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DvsPortDeletedEvent mirrors Vmomi.Event.DvsPortDeletedEvent and is built the same way as
   /// DvsPortCreatedEvent, with an array-typed portKey step on Event.Event.
   /// </summary>
   public class DvsPortDeletedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsPortDeletedEvent);
      public DvsPortDeletedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortDeletedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortDeletedEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         // This is typed as QuabeVia.StringArray, so code reading this path should expect several
         // keys.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(global::QuabeVia.StringArray)); }
      }
   }
   public class DvsPortDeletedEventArray : global::VmomiSupport.PropertyContainer {
      public DvsPortDeletedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortDeletedEvent this[global::Vmomi.Event.DvsPortDeletedEvent key] {
         // The element path is _Path followed directly by QK(key.Key), and the result is wrapped
         // in DvsPortDeletedEvent so its array PortKey can be reached.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortDeletedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
