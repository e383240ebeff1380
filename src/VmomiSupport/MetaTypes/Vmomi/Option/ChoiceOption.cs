// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   /// <summary>
   /// Adds choice paths on top of OptionType. ChoiceInfo leads into a list of element descriptions,
   /// and DefaultIndex is a nullable int leaf. GetMyType and the static root report
   /// Vmomi.Option.ChoiceOption. ChoiceOptionArray offers only Length.
   /// </summary>
   public class ChoiceOption : global::VmomiSupport.MetaTypes.Vmomi.Option.OptionType {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.ChoiceOption);
      public ChoiceOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.ChoiceOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.ChoiceOption(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray ChoiceInfo {
         // Returns an ElementDescriptionArray container, not a leaf, so its path can be extended
         // further.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray(this._Provider, this._Path + this._Resolver + "choiceInfo"); }
      }
      public global::QuabeVia.PropertyPath DefaultIndex {
         // Typed int?, so the leaf admits an unset value.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultIndex", typeof(int?)); }
      }
   }
   public class ChoiceOptionArray : global::VmomiSupport.PropertyContainer {
      public ChoiceOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
