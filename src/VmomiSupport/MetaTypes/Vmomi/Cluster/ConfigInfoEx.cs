// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Extends the ComputeResource.ConfigInfo meta type with cluster-level paths. It overrides
   /// GetMyType, so a node built here reports Vmomi.Cluster.ConfigInfoEx rather than the base type.
   /// </summary>
   public class ConfigInfoEx : global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ConfigInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.ConfigInfoEx);
      public ConfigInfoEx(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path and the ConfigInfoEx mirrored type. For example,
      /// PropertyPath.DrsConfig yields a DrsConfigInfo node at "" + _Resolver + "drsConfig".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.ConfigInfoEx PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.ConfigInfoEx(MirroredType, ""); }
      }
      /// <summary>
      /// dasConfig is a single DasConfigInfo node, so every DasConfigInfo leaf, such as enabled or
      /// failoverLevel, chains from here.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasConfigInfo DasConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasConfigInfo(this._Provider, this._Path + this._Resolver + "dasConfig"); }
      }
      /// <summary>
      /// dasVmConfig is an array container whose indexer picks one DasVmConfigInfo by its Key.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmConfigInfoArray DasVmConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmConfigInfoArray(this._Provider, this._Path + this._Resolver + "dasVmConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsConfigInfo DrsConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsConfigInfo(this._Provider, this._Path + this._Resolver + "drsConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigInfoArray DrsVmConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigInfoArray(this._Provider, this._Path + this._Resolver + "drsVmConfig"); }
      }
      /// <summary>
      /// rule and group return array containers, so going further needs the container's own
      /// members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfoArray Rule {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfoArray(this._Provider, this._Path + this._Resolver + "rule"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.GroupInfoArray Group {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.GroupInfoArray(this._Provider, this._Path + this._Resolver + "group"); }
      }
      /// <summary>
      /// The property DpmConfigInfo and its segment dpmConfigInfo match here, whereas ConfigSpecEx
      /// reaches the same DpmConfigInfo type through DpmConfig with segment dpmConfig.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmConfigInfo DpmConfigInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmConfigInfo(this._Provider, this._Path + this._Resolver + "dpmConfigInfo"); }
      }
      /// <summary>
      /// Array container of DpmHostConfigInfo under the segment dpmHostConfig.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigInfoArray DpmHostConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigInfoArray(this._Provider, this._Path + this._Resolver + "dpmHostConfig"); }
      }
   }
   /// <summary>
   /// Array of ConfigInfoEx with no indexer, so only its length path can be built.
   /// </summary>
   public class ConfigInfoExArray : global::VmomiSupport.PropertyContainer {
      public ConfigInfoExArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
