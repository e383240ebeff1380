// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Check {
   /// <summary>
   /// Result holds four optional members that all start as null: a host, a virtual machine, and
   /// separate fault arrays for errors and warnings. Readers have to null-check each one before
   /// use.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Result : global::Vmomi.DynamicData {
      /// <summary>
      /// The new modifier hides the base type's NewInstance, so calling it through Result yields a
      /// Result. The cast throws InvalidCastException if DataObject.New returns an object of any
      /// other type.
      /// </summary>
      public static new global::Vmomi.Vm.Check.Result NewInstance() {
         return (global::Vmomi.Vm.Check.Result)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Check.Result));
      }
      protected global::QuabeVia.MethodFaultArray mError;
      protected global::Vmomi.HostSystem mHost;
      protected global::Vmomi.VirtualMachine mVm;
      protected global::QuabeVia.MethodFaultArray mWarning;
      /// <summary>
      /// Each FilteredAs attribute pairs a property with its lower-camel name, such as Error with
      /// "error". Optional marks a member that may stay unset.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("error")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.MethodFaultArray Error {
         get { return this.mError; }
         set { this.mError = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystem Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vm")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("warning")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.MethodFaultArray Warning {
         get { return this.mWarning; }
         set { this.mWarning = value; }
      }
   }
   /// <summary>
   /// ResultArray wraps ArrayObject with typed members that cast to and from object, so callers
   /// handle Result values without casting by hand.
   /// </summary>
   [System.Serializable]
   public class ResultArray : global::QuabeVia.ArrayObject {
      public ResultArray() {
      }
      public ResultArray(int capacity) : base(capacity) {
      }
      public ResultArray(global::Vmomi.Vm.Check.Result[] c) : base(c) {
      }
      /// <summary>
      /// This conversion lets a plain Result[] be used wherever a ResultArray is expected, by
      /// passing it through the array constructor above.
      /// </summary>
      public static implicit operator ResultArray(global::Vmomi.Vm.Check.Result[] rhs) {
         return new ResultArray(rhs);
      }
      /// <summary>
      /// The typed indexer has only a getter, so elements are read here but written only through
      /// the base members. The cast throws if an element is not a Result.
      /// </summary>
      public new global::Vmomi.Vm.Check.Result this[int index] {
         get { return (global::Vmomi.Vm.Check.Result)GetElement(index); }
      }
      /// <summary>
      /// The (object) cast makes this call bind to the base untyped Append. Without it the call
      /// would bind back to this same method and recurse until the stack overflows. Insert and
      /// Remove below rely on the same cast.
      /// </summary>
      public void Append(global::Vmomi.Vm.Check.Result item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Check.Result val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Check.Result item) {
         Remove((object)item);
      }
   }
}
