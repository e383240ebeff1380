// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Check {
   /// <summary>
   /// Path class for a check result. It mixes typed leaf paths for the fault lists with
   /// managed-object path classes for the host and the VM.
   /// </summary>
   public class Result : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Check.Result);
      public Result(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.Result PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.Result(MirroredType, ""); }
      }
      /// <summary>
      /// Typed as `MethodFaultArray`, so the path records that a list of faults is expected here.
      /// </summary>
      public global::QuabeVia.PropertyPath Error {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFaultArray)); }
      }
      /// <summary>
      /// Returns a `HostSystem` path object, so host members can be chained after "host", for
      /// example "" + `_Resolver` + "host" + `_Resolver` + a member name.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      /// <summary>
      /// Warning uses the same fault array type as `Error` but a separate path string.
      /// </summary>
      public global::QuabeVia.PropertyPath Warning {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "warning", typeof(global::QuabeVia.MethodFaultArray)); }
      }
   }
   /// <summary>
   /// Result arrays expose only `Length`. No indexer is given because `Result` is data, not a
   /// managed object.
   /// </summary>
   public class ResultArray : global::VmomiSupport.PropertyContainer {
      public ResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
