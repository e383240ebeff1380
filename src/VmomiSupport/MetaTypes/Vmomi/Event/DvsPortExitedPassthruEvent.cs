// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DvsPortExitedPassthruEvent mirrors Vmomi.Event.DvsPortExitedPassthruEvent and has the same
   /// one-step shape as the entered-passthru event: a string portKey.
   /// </summary>
   public class DvsPortExitedPassthruEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsPortExitedPassthruEvent);
      public DvsPortExitedPassthruEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortExitedPassthruEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortExitedPassthruEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         // The segment "portKey" is appended after _Resolver, and the path is typed as string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
      }
   }
   public class DvsPortExitedPassthruEventArray : global::VmomiSupport.PropertyContainer {
      public DvsPortExitedPassthruEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortExitedPassthruEvent this[global::Vmomi.Event.DvsPortExitedPassthruEvent key] {
         // Because the result is a DvsPortExitedPassthruEvent meta object, its PortKey can be read
         // per element. A null key fails when its Key is read.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortExitedPassthruEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
