// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Path node for Vmomi.Cluster.AttemptedVmInfo. Both members lead to further meta types
   /// (VirtualMachine and Task), so a chain can continue past vm or task into their members.
   /// </summary>
   public class AttemptedVmInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.AttemptedVmInfo);
      public AttemptedVmInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.AttemptedVmInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.AttemptedVmInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Builds a new VirtualMachine node at _Path + _Resolver + "vm". The quoted name is joined
      /// verbatim, so editing it changes the resulting path string.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      /// <summary>
      /// Same pattern for task, returning a Task meta node.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Task Task {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Task(this._Provider, this._Path + this._Resolver + "task"); }
      }
   }
   /// <summary>
   /// Container that exposes only length and has no element access.
   /// </summary>
   public class AttemptedVmInfoArray : global::VmomiSupport.PropertyContainer {
      public AttemptedVmInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
