// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Pairs a virtual machine with a single MethodFault, and both are required. By contrast,
   /// DrsFaults.FaultsByVm holds a fault array and makes the machine optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NotAttemptedVmInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.NotAttemptedVmInfo NewInstance() {
         return (global::Vmomi.Cluster.NotAttemptedVmInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.NotAttemptedVmInfo));
      }
      protected global::Vmomi.VirtualMachine mVm;
      /// <summary>
      /// A single MethodFault rather than a MethodFaultArray, so each entry carries exactly one
      /// fault object.
      /// </summary>
      protected global::QuabeVia.MethodFault mFault;
      [global::QuabeVia.FilteredAsAttribute("vm")]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fault")]
      public global::QuabeVia.MethodFault Fault {
         get { return this.mFault; }
         set { this.mFault = value; }
      }
   }
   /// <summary>
   /// PowerOnVmResult.NotAttempted has this type. The indexer casts each element back to
   /// NotAttemptedVmInfo.
   /// </summary>
   [System.Serializable]
   public class NotAttemptedVmInfoArray : global::QuabeVia.ArrayObject {
      public NotAttemptedVmInfoArray() {
      }
      public NotAttemptedVmInfoArray(int capacity) : base(capacity) {
      }
      public NotAttemptedVmInfoArray(global::Vmomi.Cluster.NotAttemptedVmInfo[] c) : base(c) {
      }
      /// <summary>
      /// The array is handed to the base constructor, and a new wrapper is made on each conversion.
      /// </summary>
      public static implicit operator NotAttemptedVmInfoArray(global::Vmomi.Cluster.NotAttemptedVmInfo[] rhs) {
         return new NotAttemptedVmInfoArray(rhs);
      }
      public new global::Vmomi.Cluster.NotAttemptedVmInfo this[int index] {
         get { return (global::Vmomi.Cluster.NotAttemptedVmInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.NotAttemptedVmInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.NotAttemptedVmInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.NotAttemptedVmInfo item) {
         // The cast to object binds this call to the base Remove and avoids self-recursion.
         Remove((object)item);
      }
   }
}
