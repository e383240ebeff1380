// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   /// <summary>
   /// Top-level object that ties this namespace together. Identity takes a LinuxPrep or Sysprep,
   /// and NicSettingMap lists AdapterMapping entries, each holding an IPSettings. It also carries
   /// optional global IP settings, options and an encryption key. Only Identity lacks the Optional
   /// attribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Specification : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.Specification NewInstance() {
         return (global::Vmomi.Vm.Customization.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.Specification));
      }
      /// <summary>
      /// Held as an SbyteArray of signed bytes; null when absent.
      /// </summary>
      protected global::QuabeVia.SbyteArray mEncryptionKey;
      protected global::Vmomi.Vm.Customization.GlobalIPSettings mGlobalIPSettings;
      /// <summary>
      /// Declared as the base type IdentitySettings. Callers must cast to LinuxPrep or Sysprep to
      /// reach their own properties, and a cast to the wrong one throws InvalidCastException.
      /// </summary>
      protected global::Vmomi.Vm.Customization.IdentitySettings mIdentity;
      /// <summary>
      /// Accepts an AdapterMapping[] directly through the implicit conversion declared on
      /// AdapterMappingArray.
      /// </summary>
      protected global::Vmomi.Vm.Customization.AdapterMappingArray mNicSettingMap;
      protected global::Vmomi.Vm.Customization.Options mOptions;
      [global::QuabeVia.FilteredAsAttribute("encryptionKey")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.SbyteArray EncryptionKey {
         get { return this.mEncryptionKey; }
         set { this.mEncryptionKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("globalIPSettings")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.GlobalIPSettings GlobalIPSettings {
         get { return this.mGlobalIPSettings; }
         set { this.mGlobalIPSettings = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("identity")]
      public global::Vmomi.Vm.Customization.IdentitySettings Identity {
         get { return this.mIdentity; }
         set { this.mIdentity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("nicSettingMap")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.AdapterMappingArray NicSettingMap {
         get { return this.mNicSettingMap; }
         set { this.mNicSettingMap = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("options")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.Options Options {
         get { return this.mOptions; }
         set { this.mOptions = value; }
      }
   }
}
