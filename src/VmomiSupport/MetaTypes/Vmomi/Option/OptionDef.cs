// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   /// <summary>
   /// Extends the ElementDescription paths with the option's type description. GetMyType and the
   /// static root report Vmomi.Option.OptionDef. OptionDefArray adds selection of one definition by
   /// its Key, as well as Length.
   /// </summary>
   public class OptionDef : global::VmomiSupport.MetaTypes.Vmomi.ElementDescription {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.OptionDef);
      public OptionDef(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDef PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDef(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionType OptionType {
         // The property and its type share the name OptionType, which C# allows. The node is
         // always the base OptionType class, so BoolOption, IntOption or ChoiceOption members
         // cannot be reached from it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionType(this._Provider, this._Path + this._Resolver + "optionType"); }
      }
   }
   public class OptionDefArray : global::VmomiSupport.PropertyContainer {
      public OptionDefArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDef this[global::Vmomi.Option.OptionDef key] {
         // Selects by the definition's Key, appending QK(key.Key) to _Path without _Resolver. A
         // null key throws NullReferenceException when Key is read.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionDef(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
