// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// This type inherits the members of PolicyOption and adds Option, so a composite option's path
   /// can go down into its list of inner options.
   /// </summary>
   public class CompositePolicyOption : global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.CompositePolicyOption);
      public CompositePolicyOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.CompositePolicyOption PropertyPath {
         // This is the root instance: it starts from an empty path with MirroredType as the
         // provider, and each read builds a new object.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.CompositePolicyOption(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOptionArray Option {
         // Option returns a PolicyOptionArray wrapper for the segment "option". The count and any
         // element access go through that wrapper.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOptionArray(this._Provider, this._Path + this._Resolver + "option"); }
      }
   }
   public class CompositePolicyOptionArray : global::VmomiSupport.PropertyContainer {
      public CompositePolicyOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// This gives the count for a list of composite options as an untyped leaf path.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
