// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirror of Vmomi.Cluster.ConfigSpecEx, extending the ComputeResource.ConfigSpec meta type. Its
   /// members parallel ConfigInfoEx, but its lists point at the spec forms (DasVmConfigSpecArray,
   /// DrsVmConfigSpecArray, RuleSpecArray, GroupSpecArray, DpmHostConfigSpecArray).
   /// </summary>
   public class ConfigSpecEx : global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ConfigSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.ConfigSpecEx);
      public ConfigSpecEx(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read creates a new root with an empty path, so roots are never shared between
      /// callers.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.ConfigSpecEx PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.ConfigSpecEx(MirroredType, ""); }
      }
      /// <summary>
      /// dasConfig and drsConfig reuse the DasConfigInfo and DrsConfigInfo meta types that
      /// ConfigInfoEx uses, so paths below them are built identically from either root.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasConfigInfo DasConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasConfigInfo(this._Provider, this._Path + this._Resolver + "dasConfig"); }
      }
      /// <summary>
      /// The segment here is dasVmConfigSpec, against dasVmConfig in ConfigInfoEx. Moving a path
      /// expression between the two roots changes both the field name and the container type.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmConfigSpecArray DasVmConfigSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmConfigSpecArray(this._Provider, this._Path + this._Resolver + "dasVmConfigSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsConfigInfo DrsConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsConfigInfo(this._Provider, this._Path + this._Resolver + "drsConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigSpecArray DrsVmConfigSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigSpecArray(this._Provider, this._Path + this._Resolver + "drsVmConfigSpec"); }
      }
      /// <summary>
      /// The property RulesSpec maps to the plural segment rulesSpec, unlike rule in ConfigInfoEx.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleSpecArray RulesSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleSpecArray(this._Provider, this._Path + this._Resolver + "rulesSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.GroupSpecArray GroupSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.GroupSpecArray(this._Provider, this._Path + this._Resolver + "groupSpec"); }
      }
      /// <summary>
      /// Segment dpmConfig, holding the same DpmConfigInfo type that ConfigInfoEx reaches through
      /// dpmConfigInfo.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmConfigInfo DpmConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmConfigInfo(this._Provider, this._Path + this._Resolver + "dpmConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigSpecArray DpmHostConfigSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigSpecArray(this._Provider, this._Path + this._Resolver + "dpmHostConfigSpec"); }
      }
   }
   /// <summary>
   /// Container with only a length path, which passes no value type.
   /// </summary>
   public class ConfigSpecExArray : global::VmomiSupport.PropertyContainer {
      public ConfigSpecExArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
