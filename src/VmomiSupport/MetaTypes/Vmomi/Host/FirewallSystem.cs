// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Navigator for the host firewall service. It carries both a property path to FirewallInfo and
   /// four method names that the static constructor resolves.
   /// </summary>
   public class FirewallSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FirewallSystem);
      /// <summary>
      /// These four fields start as null and are assigned together in the static constructor, so
      /// every read after type initialization sees the resolved values.
      /// </summary>
      public static readonly global::QuabeVia.MethodName DisableRuleset = null;
      public static readonly global::QuabeVia.MethodName EnableRuleset = null;
      public static readonly global::QuabeVia.MethodName Refresh = null;
      public static readonly global::QuabeVia.MethodName UpdateRuleset = null;
      public FirewallSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem(MirroredType, ""); }
      }
      /// <summary>
      /// All four method names are resolved through one provider built from MirroredType. A new
      /// method field needs its own line here, or it stays null.
      /// </summary>
      static FirewallSystem() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         DisableRuleset = mnp["DisableRuleset", "DisableRuleset"];
         EnableRuleset = mnp["EnableRuleset", "EnableRuleset"];
         Refresh = mnp["Refresh", "Refresh"];
         UpdateRuleset = mnp["UpdateRuleset", "UpdateRuleset"];
      }
      /// <summary>
      /// The child path is this path, then _Resolver, then "firewallInfo". It returns a
      /// FirewallInfo navigator for deeper paths.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallInfo FirewallInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallInfo(this._Provider, this._Path + this._Resolver + "firewallInfo"); }
      }
   }
   public class FirewallSystemArray : global::VmomiSupport.PropertyContainer {
      public FirewallSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem this[global::Vmomi.Host.FirewallSystem key] {
         // Passes the key object itself to QK, like EsxAgentHostManagerArray, not key.Key. The
         // result is appended with no _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Untyped Length path, the same as every other container in these files.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
