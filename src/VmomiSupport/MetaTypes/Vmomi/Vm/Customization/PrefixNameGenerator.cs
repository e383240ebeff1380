// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Mirror of PrefixNameGenerator extending the NameGenerator mirror: it inherits NameGenerator's
   /// members and adds Base. HostName and ComputerName return the base NameGenerator mirror type,
   /// not this one.
   /// </summary>
   public class PrefixNameGenerator : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.NameGenerator {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.PrefixNameGenerator);
      public PrefixNameGenerator(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root typed as PrefixNameGenerator, the one way in this file to get a mirror where Base is
      /// reachable.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.PrefixNameGenerator PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.PrefixNameGenerator(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Base {
         // A string leaf whose segment is "base".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "base", typeof(string)); }
      }
   }
   /// <summary>
   /// Array mirror without an element indexer.
   /// </summary>
   public class PrefixNameGeneratorArray : global::VmomiSupport.PropertyContainer {
      public PrefixNameGeneratorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
