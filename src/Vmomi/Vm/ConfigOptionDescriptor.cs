// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Of the four ConfigOptionDescriptor members, only DefaultConfigOption lacks Optional. Both
   /// bools are plain bool and read false until set, while Host and Key start as null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigOptionDescriptor : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.ConfigOptionDescriptor NewInstance() {
         return (global::Vmomi.Vm.ConfigOptionDescriptor)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ConfigOptionDescriptor));
      }
      protected bool mCreateSupported;
      protected bool mDefaultConfigOption;
      /// <summary>
      /// Host is a HostSystemArray rather than a single host as in Result.Host. One descriptor can
      /// therefore list any number of hosts, or none while it stays null.
      /// </summary>
      protected global::Vmomi.HostSystemArray mHost;
      protected string mKey;
      [global::QuabeVia.FilteredAsAttribute("createSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool CreateSupported {
         get { return this.mCreateSupported; }
         set { this.mCreateSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultConfigOption")]
      public bool DefaultConfigOption {
         get { return this.mDefaultConfigOption; }
         set { this.mDefaultConfigOption = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystemArray Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("key")]
      [global::QuabeVia.OptionalAttribute()]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
   }
   /// <summary>
   /// ConfigOptionDescriptorArray repeats the typed wrapper pattern. It has a read-only indexer
   /// that casts each element, and Append, Insert and Remove forward through an (object) cast so
   /// they do not call themselves.
   /// </summary>
   [System.Serializable]
   public class ConfigOptionDescriptorArray : global::QuabeVia.ArrayObject {
      public ConfigOptionDescriptorArray() {
      }
      public ConfigOptionDescriptorArray(int capacity) : base(capacity) {
      }
      public ConfigOptionDescriptorArray(global::Vmomi.Vm.ConfigOptionDescriptor[] c) : base(c) {
      }
      /// <summary>
      /// This conversion wraps a plain ConfigOptionDescriptor[] through the constructor, so such an
      /// array can be assigned straight to this type.
      /// </summary>
      public static implicit operator ConfigOptionDescriptorArray(global::Vmomi.Vm.ConfigOptionDescriptor[] rhs) {
         return new ConfigOptionDescriptorArray(rhs);
      }
      public new global::Vmomi.Vm.ConfigOptionDescriptor this[int index] {
         get { return (global::Vmomi.Vm.ConfigOptionDescriptor)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.ConfigOptionDescriptor item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.ConfigOptionDescriptor val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.ConfigOptionDescriptor item) {
         Remove((object)item);
      }
   }
}
