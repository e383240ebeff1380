// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DvsPortEnteredPassthruEvent mirrors Vmomi.Event.DvsPortEnteredPassthruEvent on Event.Event.
   /// It adds only one string-typed portKey step.
   /// </summary>
   public class DvsPortEnteredPassthruEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsPortEnteredPassthruEvent);
      public DvsPortEnteredPassthruEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortEnteredPassthruEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortEnteredPassthruEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         // This path is typed as string. From the root, it is "" + _Resolver + "portKey".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
      }
   }
   public class DvsPortEnteredPassthruEventArray : global::VmomiSupport.PropertyContainer {
      public DvsPortEnteredPassthruEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortEnteredPassthruEvent this[global::Vmomi.Event.DvsPortEnteredPassthruEvent key] {
         // The element segment comes from QK(key.Key) and is appended to _Path without _Resolver,
         // unlike named members, which insert _Resolver before their name.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortEnteredPassthruEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
