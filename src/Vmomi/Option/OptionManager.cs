// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OptionManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Being protected internal, this constructor is reachable only from this assembly or a
      /// subclass, so other code cannot write new OptionManager().
      /// </summary>
      protected internal OptionManager() {
      }
      /// <summary>
      /// Reads the supportedOption property by handing its PropertyPath entry to InvokePropertyGet
      /// and casting the untyped result. A null result stays null, and a value of another type
      /// throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("supportedOption")]
      public global::Vmomi.Option.OptionDefArray GetSupportedOption() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager.PropertyPath.SupportedOption);
         return (global::Vmomi.Option.OptionDefArray)rv;
      }
      /// <summary>
      /// Asynchronous form of the same read. It returns the PropertyInvocation at once and does no
      /// cast, so the handler h receives the raw value. Both forms must use the same PropertyPath
      /// entry to read the same property.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("supportedOption")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSupportedOption(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager.PropertyPath.SupportedOption);
      }
      [global::QuabeVia.PropertyAccessorAttribute("setting")]
      public global::Vmomi.Option.OptionValueArray GetSetting() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager.PropertyPath.Setting);
         return (global::Vmomi.Option.OptionValueArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("setting")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSetting(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager.PropertyPath.Setting);
      }
      /// <summary>
      /// name is optional, yet it always fills slot 0 of args, so a null name is sent as null
      /// rather than dropped. The async overload below must build the same one-element array.
      /// </summary>
      public global::Vmomi.Option.OptionValueArray QueryView([global::QuabeVia.OptionalAttribute()]string name) {
         object[] args = new object[] {name};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager.QueryView, args);
         return (global::Vmomi.Option.OptionValueArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryView([global::QuabeVia.OptionalAttribute()]string name, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager.QueryView, args);
      }
      /// <summary>
      /// changedValue is the only argument, and a null array is placed in args unchanged. Whatever
      /// InvokeMethod returns is discarded.
      /// </summary>
      public void UpdateValues(global::Vmomi.Option.OptionValueArray changedValue) {
         object[] args = new object[] {changedValue};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager.UpdateValues, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateValues(global::Vmomi.Option.OptionValueArray changedValue, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {changedValue};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager.UpdateValues, args);
      }
   }
   [System.Serializable]
   public class OptionManagerArray : global::QuabeVia.ManagedObjectArray {
      public OptionManagerArray() {
      }
      public OptionManagerArray(int capacity) : base(capacity) {
      }
      public OptionManagerArray(global::Vmomi.Option.OptionManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a ManagedObject[] before the base
      /// constructor runs, and throws ArgumentNullException for a null collection. Elements need
      /// only be ManagedObject, so one that is not an OptionManager is accepted here and fails only
      /// when the typed indexer casts it.
      /// </summary>
      public OptionManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator OptionManagerArray(global::Vmomi.Option.OptionManager[] rhs) {
         return new OptionManagerArray(rhs);
      }
      public new global::Vmomi.Option.OptionManager this[int index] {
         get { return (global::Vmomi.Option.OptionManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Option.OptionManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Option.OptionManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Option.OptionManager item) {
         Remove((object)item);
      }
   }
}
