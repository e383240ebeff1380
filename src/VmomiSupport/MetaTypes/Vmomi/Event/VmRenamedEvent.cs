// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Describes a rename event as a path tree. Callers start from the static PropertyPath root, an
   /// instance bound to the mirrored type with an empty path. They then read OldName or NewName to
   /// get string-typed leaves. The array class supports keyed element lookup and a length leaf, and
   /// neither class holds state beyond what the base constructor stores.
   /// </summary>
   public class VmRenamedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.VmEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.VmRenamedEvent);
      public VmRenamedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.VmRenamedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmRenamedEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath OldName {
         // Passing typeof(string) records the leaf's value type on the path object; the Length
         // getters omit this argument.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "oldName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath NewName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "newName", typeof(string)); }
      }
   }
   public class VmRenamedEventArray : global::VmomiSupport.PropertyContainer {
      public VmRenamedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.VmRenamedEvent this[global::Vmomi.Event.VmRenamedEvent key] {
         // Keyed access skips _Resolver, so the key segment is glued directly onto the current
         // path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmRenamedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
