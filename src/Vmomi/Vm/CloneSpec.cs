// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// All five CloneSpec members are optional. Config, Customization and Location start as null,
   /// while PowerOn and Template are plain bool and read false until set.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CloneSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.CloneSpec NewInstance() {
         return (global::Vmomi.Vm.CloneSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.CloneSpec));
      }
      /// <summary>
      /// Config nests the ConfigSpec type declared in this namespace, so a clone spec carries a
      /// full configuration change inside it.
      /// </summary>
      protected global::Vmomi.Vm.ConfigSpec mConfig;
      protected global::Vmomi.Vm.Customization.Specification mCustomization;
      protected global::Vmomi.Vm.RelocateSpec mLocation;
      /// <summary>
      /// Because these two fields are not nullable, code reading PowerOn or Template cannot tell an
      /// unset value from an explicit false.
      /// </summary>
      protected bool mPowerOn;
      protected bool mTemplate;
      [global::QuabeVia.FilteredAsAttribute("config")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.ConfigSpec Config {
         get { return this.mConfig; }
         set { this.mConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("customization")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.Specification Customization {
         get { return this.mCustomization; }
         set { this.mCustomization = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("location")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.RelocateSpec Location {
         get { return this.mLocation; }
         set { this.mLocation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("powerOn")]
      [global::QuabeVia.OptionalAttribute()]
      public bool PowerOn {
         get { return this.mPowerOn; }
         set { this.mPowerOn = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("template")]
      [global::QuabeVia.OptionalAttribute()]
      public bool Template {
         get { return this.mTemplate; }
         set { this.mTemplate = value; }
      }
   }
}
