// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds paths for ComputeResource, which derives from ManagedEntity and is the base of
   /// ClusterComputeResource. It has one method handle and paths to hosts, the resource pool,
   /// datastores, networks, the environment browser, its configuration and its summary. Summary,
   /// ConfigInfo and ConfigSpec are nested data types, each with its own root and mirrored type.
   /// </summary>
   public class ComputeResource : global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity {
      private static System.Type MirroredType = typeof(global::Vmomi.ComputeResource);
      /// <summary>
      /// Starts as null and is replaced in the static constructor. Subclasses read it as
      /// ComputeResource.ReconfigureEx because static fields are not per-subclass.
      /// </summary>
      public static readonly global::QuabeVia.MethodName ReconfigureEx = null;
      public ComputeResource(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ComputeResource PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ComputeResource(MirroredType, ""); }
      }
      /// <summary>
      /// Runs after MirroredType's initializer, so the provider is built from the mirrored type.
      /// </summary>
      static ComputeResource() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         ReconfigureEx = mnp["ReconfigureEx", "ReconfigureEx"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray Host {
         // Returns an array meta object, so a particular host can be selected by that array's
         // indexer.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool ResourcePool {
         // Unlike Host, Datastore and Network, this is a single ResourcePool meta object rather
         // than an array.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool(this._Provider, this._Path + this._Resolver + "resourcePool"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray Datastore {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.NetworkArray Network {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.NetworkArray(this._Provider, this._Path + this._Resolver + "network"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser EnvironmentBrowser {
         // Returns an EnvironmentBrowser meta object rather than a ManagedObject leaf, so its
         // members can extend this path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser(this._Provider, this._Path + this._Resolver + "environmentBrowser"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ConfigInfo ConfigurationEx {
         // Builds under the segment "configurationEx", and the result is the nested ConfigInfo.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ConfigInfo(this._Provider, this._Path + this._Resolver + "configurationEx"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.Summary Summary_ {
         // The underscore is needed because the nested type Summary already takes that name in
         // this class, and C# forbids a member named the same as its enclosing scope's nested
         // type. The segment remains "summary". On a cluster this still yields the base Summary
         // meta type.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
      }
      /// <summary>
      /// The summary leaves have three different value types: TotalCpu is int, TotalMemory is long
      /// and NumCpuCores is short.
      /// </summary>
      public class Summary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.ComputeResource.Summary);
         public Summary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.Summary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.Summary(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath TotalCpu {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "totalCpu", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath TotalMemory {
            // Declared as long, so the value can exceed the int range that TotalCpu uses.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "totalMemory", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath NumCpuCores {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCpuCores", typeof(short)); }
         }
      }
      public class SummaryArray : global::VmomiSupport.PropertyContainer {
         public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// ConfigInfo and ConfigSpec expose identical members with identical segments. They differ
      /// only in the mirrored type their GetMyType returns.
      /// </summary>
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.ComputeResource.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ConfigInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VmSwapPlacement {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmSwapPlacement", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath SpbmEnabled {
            // Declared as bool?, just as in ConfigSpec below.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "spbmEnabled", typeof(bool?)); }
         }
      }
      public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// This is the specification counterpart of ConfigInfo. It produces the same path strings
      /// from the same starting path but reports a different type.
      /// </summary>
      public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.ComputeResource.ConfigSpec);
         public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.ConfigSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VmSwapPlacement {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmSwapPlacement", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath SpbmEnabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "spbmEnabled", typeof(bool?)); }
         }
      }
      /// <summary>
      /// This wrapper exposes only Length.
      /// </summary>
      public class ConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public ConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ComputeResourceArray : global::VmomiSupport.PropertyContainer {
      public ComputeResourceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ComputeResource this[global::Vmomi.ComputeResource key] {
         // The whole compute resource object is the key passed to QK.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ComputeResource(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
