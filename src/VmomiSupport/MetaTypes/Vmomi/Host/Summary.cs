// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Members either end in a typed leaf path or return another builder (HostSystem, RuntimeInfo,
   /// the nested summaries) that keeps extending the same string with the same provider, so one
   /// chain can walk several levels, such as Summary.PropertyPath.Config.Product.
   /// </summary>
   public class Summary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Read by GetMyType and the root PropertyPath; each nested class declares its own field of
      /// the same name, which hides this one inside it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.Summary);
      public Summary(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.Summary PropertyPath {
         // Starts a chain from the mirrored type and an empty path; for example,
         // Summary.PropertyPath.Hardware.CpuMhz appends the resolver and "hardware", then the
         // resolver and "cpuMhz", ending in an int-typed leaf.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
         // Returns a builder for the referenced host rather than a leaf, so the chain can go on
         // past "host" through the members of HostSystem.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.HardwareSummary Hardware {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.HardwareSummary(this._Provider, this._Path + this._Resolver + "hardware"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.RuntimeInfo Runtime {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.RuntimeInfo(this._Provider, this._Path + this._Resolver + "runtime"); }
      }
      /// <summary>
      /// The trailing underscore is required: C# does not let a member share its name with the
      /// nested QuickStats class declared in this same class. Hardware and Config avoid the clash
      /// because their nested types are named HardwareSummary and ConfigSummary.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.QuickStats QuickStats_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.QuickStats(this._Provider, this._Path + this._Resolver + "quickStats"); }
      }
      public global::QuabeVia.PropertyPath OverallStatus {
         // The leaf carries the ManagedEntity.Status enum type instead of string, unlike the other
         // scalar members here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallStatus", typeof(global::Vmomi.ManagedEntity.Status)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.ConfigSummary Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.ConfigSummary(this._Provider, this._Path + this._Resolver + "config"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.ValueArray CustomValue {
         // Returns an array builder, not a leaf, so "customValue" can only be extended by that
         // container's own members.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.ValueArray(this._Provider, this._Path + this._Resolver + "customValue"); }
      }
      public global::QuabeVia.PropertyPath ManagementServerIp {
         // A string-typed leaf, built fresh on each read like every other leaf in this class.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "managementServerIp", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath RebootRequired {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rebootRequired", typeof(bool)); }
      }
      /// <summary>
      /// Nested builder for the hardware member; it derives from DynamicData, not from Summary, so
      /// it inherits none of Summary's properties and offers only the paths listed here.
      /// </summary>
      public class HardwareSummary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.Summary.HardwareSummary);
         public HardwareSummary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            // Resolves to this class's own MirroredType, the nested HardwareSummary server type,
            // not Summary's, because the inner field hides the outer one.
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.HardwareSummary PropertyPath {
            // Lets a chain start at a hardware summary directly, from an empty path, instead of
            // reaching it through Summary.Hardware.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.HardwareSummary(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Vendor {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendor", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Model {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "model", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.SystemIdentificationInfoArray OtherIdentifyingInfo {
            // Returns an array builder for identification entries, so elements are reached through
            // that container rather than through a typed leaf here.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.SystemIdentificationInfoArray(this._Provider, this._Path + this._Resolver + "otherIdentifyingInfo"); }
         }
         public global::QuabeVia.PropertyPath MemorySize {
            // Typed long; the CPU counts below are short and CpuMhz and NumNics are int, so each
            // leaf carries its own width.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memorySize", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath CpuModel {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cpuModel", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath CpuMhz {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cpuMhz", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath NumCpuPkgs {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCpuPkgs", typeof(short)); }
         }
         public global::QuabeVia.PropertyPath NumCpuCores {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCpuCores", typeof(short)); }
         }
         public global::QuabeVia.PropertyPath NumCpuThreads {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCpuThreads", typeof(short)); }
         }
         public global::QuabeVia.PropertyPath NumNics {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numNics", typeof(int)); }
         }
      }
      /// <summary>
      /// The array containers for the nested types derive from PropertyContainer, expose only
      /// Length and have no indexer, unlike ParallelScsiHbaArray.
      /// </summary>
      public class HardwareSummaryArray : global::VmomiSupport.PropertyContainer {
         public HardwareSummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Length passes no value type, unlike the named leaves, so its path object is built
            // from just the provider and path.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class QuickStats : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.Summary.QuickStats);
         public QuickStats(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.QuickStats PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.QuickStats(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath OverallCpuUsage {
            // Every QuickStats leaf is typed int?, so each may hold no value, unlike the plain int
            // and short counts in HardwareSummary.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallCpuUsage", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath OverallMemoryUsage {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallMemoryUsage", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath DistributedCpuFairness {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "distributedCpuFairness", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath DistributedMemoryFairness {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "distributedMemoryFairness", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath Uptime {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uptime", typeof(int?)); }
         }
      }
      public class QuickStatsArray : global::VmomiSupport.PropertyContainer {
         public QuickStatsArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Nested builder for the config member; Product, AgentVmDatastore and AgentVmNetwork return
      /// further builders, while Name, VmotionEnabled and SslThumbprint end in typed leaves.
      /// </summary>
      public class ConfigSummary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.Summary.ConfigSummary);
         public ConfigSummary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.ConfigSummary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary.ConfigSummary(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.AboutInfo Product {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.AboutInfo(this._Provider, this._Path + this._Resolver + "product"); }
         }
         public global::QuabeVia.PropertyPath VmotionEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmotionEnabled", typeof(bool)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore AgentVmDatastore {
            // Returns a Datastore builder rather than a leaf, so the chain can continue past
            // "agentVmDatastore" through that type's members.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "agentVmDatastore"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Network AgentVmNetwork {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "agentVmNetwork"); }
         }
         public global::QuabeVia.PropertyPath SslThumbprint {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sslThumbprint", typeof(string)); }
         }
      }
      public class ConfigSummaryArray : global::VmomiSupport.PropertyContainer {
         public ConfigSummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Top-level array container for Summary, with the same shape as the nested ones and Length as
   /// its only member.
   /// </summary>
   public class SummaryArray : global::VmomiSupport.PropertyContainer {
      public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
