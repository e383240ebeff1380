// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Path builder for GlobalIPSettings with two list members, each ending the path in a single
   /// leaf.
   /// </summary>
   public class GlobalIPSettings : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.GlobalIPSettings);
      public GlobalIPSettings(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GlobalIPSettings PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GlobalIPSettings(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DnsServerList {
         // Each list is recorded as one StringArray leaf, so no path to an individual server or
         // suffix can be built. IPSettings has a member with the same name and type, but it starts
         // from a different root.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsServerList", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath DnsSuffixList {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dnsSuffixList", typeof(global::QuabeVia.StringArray)); }
      }
   }
   /// <summary>
   /// The array builder offers only Length.
   /// </summary>
   public class GlobalIPSettingsArray : global::VmomiSupport.PropertyContainer {
      public GlobalIPSettingsArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
