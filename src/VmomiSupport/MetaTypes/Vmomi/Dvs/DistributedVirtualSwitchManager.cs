// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Wraps the switch manager: it holds the names of its server methods in static fields and nests
   /// the data types those methods take and return. Each nested type has its own private
   /// MirroredType, which hides the outer one inside that type, so its GetMyType and PropertyPath
   /// name the nested server type.
   /// </summary>
   public class DistributedVirtualSwitchManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Static field initialisers run in textual order before the static constructor body, so this
      /// is already set when the constructor passes it to MethodNameProvider.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager);
      /// <summary>
      /// These null initialisers are always overwritten by the static constructor. Static readonly
      /// fields can be assigned only in an initialiser or in that constructor, so the lookups can't
      /// move into an ordinary method.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QuerySupportedSwitchSpec = null;
      public static readonly global::QuabeVia.MethodName CheckCompatibility = null;
      public static readonly global::QuabeVia.MethodName QueryCompatibleHostForNewDvs = null;
      public static readonly global::QuabeVia.MethodName QueryCompatibleHostForExistingDvs = null;
      public static readonly global::QuabeVia.MethodName QuerySwitchByUuid = null;
      public static readonly global::QuabeVia.MethodName QueryDvsConfigTarget = null;
      public static readonly global::QuabeVia.MethodName QueryDvsCompatibleHostSpec = null;
      public DistributedVirtualSwitchManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// An empty-path root of the manager; paths built from it start directly with _Resolver and a
      /// wire name.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager(MirroredType, ""); }
      }
      /// <summary>
      /// Runs once, before the first use of any static member. It builds one provider for the
      /// mirrored manager type and fills every method-name field from it, each by a pair of
      /// strings.
      /// </summary>
      static DistributedVirtualSwitchManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QuerySupportedSwitchSpec = mnp["QuerySupportedSwitchSpec", "QuerySupportedSwitchSpec"];
         CheckCompatibility = mnp["CheckCompatibility", "CheckCompatibility"];
         QueryCompatibleHostForNewDvs = mnp["QueryCompatibleHostForNewDvs", "QueryCompatibleHostForNewDvs"];
         QueryCompatibleHostForExistingDvs = mnp["QueryCompatibleHostForExistingDvs", "QueryCompatibleHostForExistingDvs"];
         // The only pair whose strings differ: the field and first string read QuerySwitchByUuid
         // while the second reads QueryDvsByUuid. The field's name therefore does not have to
         // match the second string.
         QuerySwitchByUuid = mnp["QuerySwitchByUuid", "QueryDvsByUuid"];
         QueryDvsConfigTarget = mnp["QueryDvsConfigTarget", "QueryDvsConfigTarget"];
         QueryDvsCompatibleHostSpec = mnp["QueryDvsCompatibleHostSpec", "QueryDvsCompatibleHostSpec"];
      }
      /// <summary>
      /// Names a container entity together with a Recursive flag; HostContainerFilter reaches it
      /// under the wire name "hostContainer".
      /// </summary>
      public class HostContainer : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer);
         public HostContainer(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer(MirroredType, ""); }
         }
         /// <summary>
         /// Returns the entity wrapper, so members of the container entity can be chained after
         /// "container".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Container {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "container"); }
         }
         public global::QuabeVia.PropertyPath Recursive {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recursive", typeof(bool)); }
         }
      }
      /// <summary>
      /// Only Length is offered; there is no indexer for single containers.
      /// </summary>
      public class HostContainerArray : global::VmomiSupport.PropertyContainer {
         public HostContainerArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Holds the product spec for a new switch; its one member returns the ProductSpec wrapper so
      /// product fields can be chained.
      /// </summary>
      public class DvsProductSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsProductSpec);
         public DvsProductSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.DvsProductSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.DvsProductSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec NewSwitchProductSpec {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec(this._Provider, this._Path + this._Resolver + "newSwitchProductSpec"); }
         }
      }
      /// <summary>
      /// Array wrapper with Length only, like the other arrays in this manager.
      /// </summary>
      public class DvsProductSpecArray : global::VmomiSupport.PropertyContainer {
         public DvsProductSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Base of the two host filters below; both inherit Inclusive, so a filter node can reach
      /// "inclusive" as well as its own member.
      /// </summary>
      public class HostDvsFilterSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec);
         public HostDvsFilterSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec(MirroredType, ""); }
         }
         /// <summary>
         /// Recorded as bool, so the flag is typed as always present.
         /// </summary>
         public global::QuabeVia.PropertyPath Inclusive {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "inclusive", typeof(bool)); }
         }
      }
      public class HostDvsFilterSpecArray : global::VmomiSupport.PropertyContainer {
         public HostDvsFilterSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Adds a HostContainer step to the inherited Inclusive flag; its own MirroredType hides the
      /// base's, so GetMyType reports the filter type and not HostDvsFilterSpec.
      /// </summary>
      public class HostContainerFilter : global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainerFilter);
         public HostContainerFilter(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainerFilter PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainerFilter(MirroredType, ""); }
         }
         /// <summary>
         /// The property shares its name with the nested HostContainer type, so the getter uses the
         /// fully qualified type name to build the node.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer HostContainer {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer(this._Provider, this._Path + this._Resolver + "hostContainer"); }
         }
      }
      public class HostContainerFilterArray : global::VmomiSupport.PropertyContainer {
         public HostContainerFilterArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The second HostDvsFilterSpec subclass; it adds a switch reference beside the inherited
      /// Inclusive flag.
      /// </summary>
      public class HostDvsMembershipFilter : global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsMembershipFilter);
         public HostDvsMembershipFilter(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsMembershipFilter PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsMembershipFilter(MirroredType, ""); }
         }
         /// <summary>
         /// Returns the switch wrapper, so switch members chain after "distributedVirtualSwitch".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch DistributedVirtualSwitch {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch(this._Provider, this._Path + this._Resolver + "distributedVirtualSwitch"); }
         }
      }
      public class HostDvsMembershipFilterArray : global::VmomiSupport.PropertyContainer {
         public HostDvsMembershipFilterArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Pairs a host with its faults; Host returns the host wrapper for chaining and Error ends
      /// the chain.
      /// </summary>
      public class CompatibilityResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult);
         public CompatibilityResult(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
         }
         /// <summary>
         /// Records MethodFaultArray and not a single fault, so the path names the whole list of
         /// faults for that host.
         /// </summary>
         public global::QuabeVia.PropertyPath Error {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFaultArray)); }
         }
      }
      public class CompatibilityResultArray : global::VmomiSupport.PropertyContainer {
         public CompatibilityResultArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Groups the portgroup and switch info lists. Both getters return array wrappers that expose
      /// only Length, so starting here a path can reach the counts but not the fields of one entry.
      /// </summary>
      public class DvsConfigTarget : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget);
         public DvsConfigTarget(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget(MirroredType, ""); }
         }
         /// <summary>
         /// The wire name "distributedVirtualPortgroup" maps to an array of portgroup info, not to
         /// a single portgroup.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupInfoArray DistributedVirtualPortgroup {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupInfoArray(this._Provider, this._Path + this._Resolver + "distributedVirtualPortgroup"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchInfoArray DistributedVirtualSwitch {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchInfoArray(this._Provider, this._Path + this._Resolver + "distributedVirtualSwitch"); }
         }
      }
      public class DvsConfigTargetArray : global::VmomiSupport.PropertyContainer {
         public DvsConfigTargetArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of managers, and unlike the nested arrays it has an indexer for picking one element.
   /// </summary>
   public class DistributedVirtualSwitchManagerArray : global::VmomiSupport.PropertyContainer {
      public DistributedVirtualSwitchManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is _Path followed directly by QK(key), with no _Resolver and no wire
      /// name, so the whole element step comes from QK.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager this[global::Vmomi.Dvs.DistributedVirtualSwitchManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
