// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Two string leaves plus one step into an option type.
   /// </summary>
   public class QuestionInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.QuestionInfo);
      public QuestionInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.QuestionInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.QuestionInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Id {
         // Typed string. The same wire name "id" appears in Message, but the path prefix keeps
         // them apart.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Text {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "text", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.ChoiceOption Choice {
         // Continues into ChoiceOption from the Option namespace, so deeper steps use that
         // mirror's members. The wire name is "choice".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.ChoiceOption(this._Provider, this._Path + this._Resolver + "choice"); }
      }
   }
   /// <summary>
   /// Length only, with no value type.
   /// </summary>
   public class QuestionInfoArray : global::VmomiSupport.PropertyContainer {
      public QuestionInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
