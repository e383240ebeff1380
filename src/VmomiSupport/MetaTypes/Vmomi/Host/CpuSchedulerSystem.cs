// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds property paths and method names for the server type Vmomi.Host.CpuSchedulerSystem.
   /// Reading the static PropertyPath gives a root with an empty path. Each member getter returns a
   /// new object whose path is the parent's path plus _Resolver plus a wire name. The chain ends in
   /// a QuabeVia.PropertyPath that records the leaf's value type. The static constructor resolves
   /// the two method names against the mirrored type once, before any static member is read, and
   /// those names do not depend on any path.
   /// </summary>
   public class CpuSchedulerSystem : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// GetMyType returns this server type, and the static constructor reads it. That works
      /// because this field initializer runs before the static constructor body.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.CpuSchedulerSystem);
      /// <summary>
      /// The field is null only until the static constructor assigns it, which is allowed for a
      /// static readonly field. Callers see the assigned value, because the runtime runs that
      /// constructor before any static member is first read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName DisableHyperThreading = null;
      public static readonly global::QuabeVia.MethodName EnableHyperThreading = null;
      public CpuSchedulerSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem PropertyPath {
         // Builds a root with MirroredType as the first argument and an empty path. A new object
         // is created on every read, so roots are never shared between callers.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem(MirroredType, ""); }
      }
      static CpuSchedulerSystem() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Both indexer arguments are the same name. The provider was built on MirroredType, so
         // the lookup is made against the server type.
         DisableHyperThreading = mnp["DisableHyperThreading", "DisableHyperThreading"];
         EnableHyperThreading = mnp["EnableHyperThreading", "EnableHyperThreading"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo HyperthreadInfo {
         // Extends the path by one step: from the root this gives "" + R + "hyperthreadInfo",
         // where R is _Resolver. _Provider is passed on unchanged, so every step of a chain keeps
         // the root's first argument.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo(this._Provider, this._Path + this._Resolver + "hyperthreadInfo"); }
      }
      public class HyperThreadScheduleInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This nested field hides the outer MirroredType, so GetMyType here returns the nested
         /// server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo);
         public HyperThreadScheduleInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Available {
            // A bool-tagged leaf. Through CpuSchedulerSystem.PropertyPath.HyperthreadInfo its path
            // is "" + R + "hyperthreadInfo" + R + "available".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "available", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath Active {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "active", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath Config {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "config", typeof(bool)); }
         }
      }
      /// <summary>
      /// Array wrappers derive straight from PropertyContainer and do not override GetMyType. This
      /// one has Length only and no indexer.
      /// </summary>
      public class HyperThreadScheduleInfoArray : global::VmomiSupport.PropertyContainer {
         public HyperThreadScheduleInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Built without a value type, unlike the typed leaves.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class CpuSchedulerSystemArray : global::VmomiSupport.PropertyContainer {
      public CpuSchedulerSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem this[global::Vmomi.Host.CpuSchedulerSystem key] {
         // The QK result is appended directly, with no _Resolver before it, unlike named members.
         // The element keeps this array's _Provider.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
