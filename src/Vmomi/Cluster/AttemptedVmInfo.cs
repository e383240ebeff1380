// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Links a VirtualMachine to a Task; Vm has no Optional attribute while Task does, so a null
   /// Task is an expected state.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AttemptedVmInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.AttemptedVmInfo NewInstance() {
         return (global::Vmomi.Cluster.AttemptedVmInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.AttemptedVmInfo));
      }
      protected global::Vmomi.VirtualMachine mVm;
      protected global::Vmomi.Task mTask;
      [global::QuabeVia.FilteredAsAttribute("vm")]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      /// <summary>
      /// mTask has no initializer and stays null until assigned, so readers must test Task for null
      /// before using it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("task")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Task Task {
         get { return this.mTask; }
         set { this.mTask = value; }
      }
   }
   [System.Serializable]
   public class AttemptedVmInfoArray : global::QuabeVia.ArrayObject {
      public AttemptedVmInfoArray() {
      }
      public AttemptedVmInfoArray(int capacity) : base(capacity) {
      }
      public AttemptedVmInfoArray(global::Vmomi.Cluster.AttemptedVmInfo[] c) : base(c) {
      }
      /// <summary>
      /// The conversion makes `AttemptedVmInfoArray a = someArray;` compile; a null array reference
      /// goes to the base constructor as is.
      /// </summary>
      public static implicit operator AttemptedVmInfoArray(global::Vmomi.Cluster.AttemptedVmInfo[] rhs) {
         return new AttemptedVmInfoArray(rhs);
      }
      public new global::Vmomi.Cluster.AttemptedVmInfo this[int index] {
         // Only a getter is offered, and the element GetElement returns is cast, so a mismatched
         // element throws InvalidCastException.
         get { return (global::Vmomi.Cluster.AttemptedVmInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.AttemptedVmInfo item) {
         // Cast to object so the base Append runs instead of this overload calling itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.AttemptedVmInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.AttemptedVmInfo item) {
         Remove((object)item);
      }
   }
}
