// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Derives from PropertyContainer directly, not from DynamicData, and carries MethodName handles
   /// for four operations plus the EvcState path. The nested EVCState and CheckResult data types
   /// each have their own root, mirrored type and array wrapper.
   /// </summary>
   public class TransitionalEVCManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.TransitionalEVCManager);
      /// <summary>
      /// The initializer sets this field to null. The static constructor then replaces it, and the
      /// runtime runs that constructor before any static member of this class is first used.
      /// Because the field is readonly, only that constructor may assign it.
      /// </summary>
      public static readonly global::QuabeVia.MethodName ConfigureEVC = null;
      public static readonly global::QuabeVia.MethodName CheckConfigureEVC = null;
      public static readonly global::QuabeVia.MethodName DisableEVC = null;
      public static readonly global::QuabeVia.MethodName CheckAddHost = null;
      public TransitionalEVCManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager(MirroredType, ""); }
      }
      /// <summary>
      /// Static field initializers run in textual order before this body, so MirroredType is
      /// already set when the provider is created. Each lookup passes the same string for both
      /// arguments.
      /// </summary>
      static TransitionalEVCManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         ConfigureEVC = mnp["ConfigureEVC", "ConfigureEVC"];
         CheckConfigureEVC = mnp["CheckConfigureEVC", "CheckConfigureEVC"];
         DisableEVC = mnp["DisableEVC", "DisableEVC"];
         CheckAddHost = mnp["CheckAddHost", "CheckAddHost"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.EVCState EvcState {
         // Returns an EVCState meta object, so its members extend this path. For example,
         // EvcState.CurrentEVCModeKey gives _Path + R + "evcState" + R + "currentEVCModeKey".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.EVCState(this._Provider, this._Path + this._Resolver + "evcState"); }
      }
      public class EVCState : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Inside EVCState this private field hides the outer class's field of the same name, so
         /// GetMyType here reports EVCState's own mirrored type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Cluster.TransitionalEVCManager.EVCState);
         public EVCState(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.EVCState PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.EVCState(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.EVCModeArray SupportedEVCMode {
            // Returns the EVCModeArray meta type rather than a leaf, so the chain can continue
            // into the modes.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.EVCModeArray(this._Provider, this._Path + this._Resolver + "supportedEVCMode"); }
         }
         public global::QuabeVia.PropertyPath CurrentEVCModeKey {
            // The same segment name, "currentEVCModeKey", appears on
            // ClusterComputeResource.Summary, but the path built from each differs because each
            // starts from a different _Path.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentEVCModeKey", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfoArray GuaranteedCPUFeatures {
            // Host.CpuIdInfoArray comes from another namespace. The path is handed to it
            // unchanged, and it appends its own segments after "guaranteedCPUFeatures".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfoArray(this._Provider, this._Path + this._Resolver + "guaranteedCPUFeatures"); }
         }
      }
      /// <summary>
      /// This wrapper offers only Length and has no indexer, so individual EVCState elements cannot
      /// be chosen through it.
      /// </summary>
      public class EVCStateArray : global::VmomiSupport.PropertyContainer {
         public EVCStateArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class CheckResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Cluster.TransitionalEVCManager.CheckResult);
         public CheckResult(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.CheckResult PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.CheckResult(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath EvcModeKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "evcModeKey", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Error {
            // Error is a leaf whose value type is MethodFault, so its inner fields cannot be
            // reached by chaining from here.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFault)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray Host {
            // Returns HostSystemArray, so specific hosts in the check result can be selected with
            // that type's indexer.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray(this._Provider, this._Path + this._Resolver + "host"); }
         }
      }
      /// <summary>
      /// Like EVCStateArray, this wrapper exposes Length only.
      /// </summary>
      public class CheckResultArray : global::VmomiSupport.PropertyContainer {
         public CheckResultArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class TransitionalEVCManagerArray : global::VmomiSupport.PropertyContainer {
      public TransitionalEVCManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager this[global::Vmomi.Cluster.TransitionalEVCManager key] {
         // Passes the key object itself to QK, not key.Key as the data-type arrays do.
         // Managed-object elements are therefore selected by the object.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
