// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   public class PolicyOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.PolicyOption);
      public PolicyOption(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns this class's own MirroredType. Code that asks the instance for its type therefore
      /// gets the PolicyOption server type, not DynamicData's.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOption(MirroredType, ""); }
      }
      /// <summary>
      /// String leaf with the same segment name as Policy.Id. The resulting paths differ only
      /// because their prefixes differ.
      /// </summary>
      public global::QuabeVia.PropertyPath Id {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
      }
      /// <summary>
      /// Parameter leads to a KeyAnyValueArray mirror rather than a typed leaf. Any further
      /// chaining depends on what that array type offers.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Parameter {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "parameter"); }
      }
   }
   /// <summary>
   /// Offers only Length. Individual PolicyOption entries cannot be addressed by key through this
   /// wrapper.
   /// </summary>
   public class PolicyOptionArray : global::VmomiSupport.PropertyContainer {
      public PolicyOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
