// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// A mirror with three leaves. It derives from DynamicData and adds no nested containers.
   /// </summary>
   public class Message : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Message);
      public Message(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Message PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Message(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Id {
         // Typed string. Each leaf here adds one step under whatever prefix this object carries.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Argument {
         // Typed StringArray, so it is list-valued, unlike the single-string Id and Text leaves.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "argument", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath Text {
         // Typed string, with the wire name "text".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "text", typeof(string)); }
      }
   }
   /// <summary>
   /// Length only. The path ends in _Resolver + "length".
   /// </summary>
   public class MessageArray : global::VmomiSupport.PropertyContainer {
      public MessageArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
