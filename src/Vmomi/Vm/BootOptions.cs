// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class BootOptions : global::Vmomi.DynamicData {
      /// <summary>
      /// Builds the object through DataObject.New with this type and casts the result, so the cast
      /// throws if that call yields some other type; the new modifier hides the inherited
      /// NewInstance.
      /// </summary>
      public static new global::Vmomi.Vm.BootOptions NewInstance() {
         return (global::Vmomi.Vm.BootOptions)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.BootOptions));
      }
      /// <summary>
      /// All four fields are nullable, so null means the value was never set, which is distinct
      /// from zero or false; each property's FilteredAs name is its own name with a lower case
      /// first letter, such as bootDelay for BootDelay.
      /// </summary>
      protected long? mBootDelay;
      protected long? mBootRetryDelay;
      protected bool? mBootRetryEnabled;
      protected bool? mEnterBIOSSetup;
      [global::QuabeVia.FilteredAsAttribute("bootDelay")]
      [global::QuabeVia.OptionalAttribute()]
      public long? BootDelay {
         get { return this.mBootDelay; }
         set { this.mBootDelay = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bootRetryDelay")]
      [global::QuabeVia.OptionalAttribute()]
      public long? BootRetryDelay {
         get { return this.mBootRetryDelay; }
         set { this.mBootRetryDelay = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bootRetryEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? BootRetryEnabled {
         get { return this.mBootRetryEnabled; }
         set { this.mBootRetryEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enterBIOSSetup")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? EnterBIOSSetup {
         get { return this.mEnterBIOSSetup; }
         set { this.mEnterBIOSSetup = value; }
      }
   }
}
