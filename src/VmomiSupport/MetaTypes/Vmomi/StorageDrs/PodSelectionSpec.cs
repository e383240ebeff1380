// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   public class PodSelectionSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.PodSelectionSpec);
      public PodSelectionSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec PropertyPath {
         // Root for paths from the outer type; InitialVmConfig read from it builds _Path +
         // _Resolver + "initialVmConfig" from the empty starting path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec.VmPodConfigArray InitialVmConfig {
         // Points to the nested VmPodConfigArray, which exposes only Length. The members of
         // VmPodConfig are therefore reached from its own static root.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec.VmPodConfigArray(this._Provider, this._Path + this._Resolver + "initialVmConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StoragePod StoragePod {
         // The same wire name "storagePod" also appears on VmPodConfig; the two strings differ
         // only by the _Path each instance already holds.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StoragePod(this._Provider, this._Path + this._Resolver + "storagePod"); }
      }
      public class VmPodConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Declares its own MirroredType, which hides the outer class's field of the same name
         /// inside this nested class. GetMyType here therefore returns the nested API type, not
         /// PodSelectionSpec.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig);
         public VmPodConfig(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig PropertyPath {
            // Starts from an empty path that has no link to any PodSelectionSpec, so Disk read
            // from here has no "initialVmConfig" segment before it.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec.VmPodConfig(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.StoragePod StoragePod {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StoragePod(this._Provider, this._Path + this._Resolver + "storagePod"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray Disk {
            // The list goes through the nested DiskLocatorArray, with the wire name "disk".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray(this._Provider, this._Path + this._Resolver + "disk"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigInfo VmConfig {
            // A single VmConfigInfo, whereas ConfigInfo.VmConfig is a VmConfigInfoArray under the
            // same wire name "vmConfig".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigInfo(this._Provider, this._Path + this._Resolver + "vmConfig"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfoArray InterVmRule {
            // Reuses the Cluster RuleInfoArray that PodConfigInfo.Rule also returns.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfoArray(this._Provider, this._Path + this._Resolver + "interVmRule"); }
         }
      }
      public class VmPodConfigArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// Nested inside PodSelectionSpec, so its full name includes the outer class, as the
         /// InitialVmConfig getter spells out.
         /// </summary>
         public VmPodConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class DiskLocator : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Again a nested MirroredType that hides the outer one, here naming
         /// Vmomi.StorageDrs.PodSelectionSpec.DiskLocator.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.PodSelectionSpec.DiskLocator);
         public DiskLocator(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec.DiskLocator PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec.DiskLocator(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DiskId {
            // Tagged typeof(int) with no nullable form, unlike the int? thresholds elsewhere in
            // StorageDrs.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskId", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath DiskMoveType {
            // A string-valued path; no set of allowed values is checked here.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskMoveType", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo DiskBackingInfo {
            // BackingInfo is nested in the VirtualDevice mirror, so the getter needs the full
            // Vm.Device.VirtualDevice.BackingInfo name.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.BackingInfo(this._Provider, this._Path + this._Resolver + "diskBackingInfo"); }
         }
      }
      public class DiskLocatorArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// VmPodConfig.Disk calls this constructor with its _Provider and its _Path + _Resolver +
         /// "disk".
         /// </summary>
         public DiskLocatorArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class PodSelectionSpecArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Declared at namespace level, outside PodSelectionSpec, unlike the two nested Array
      /// wrappers.
      /// </summary>
      public PodSelectionSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
