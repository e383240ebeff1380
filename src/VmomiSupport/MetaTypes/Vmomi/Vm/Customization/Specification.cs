// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Mirror of Customization.Specification, the widest composite here. Four of its five members
   /// return further mirrors, so a path can be chained into identity, options, global IP settings
   /// or the adapter mapping list.
   /// </summary>
   public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.Specification);
      public Specification(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Specification PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Specification(MirroredType, ""); }
      }
      /// <summary>
      /// A leaf whose declared value type is QuabeVia.SbyteArray rather than a .NET byte array.
      /// </summary>
      public global::QuabeVia.PropertyPath EncryptionKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "encryptionKey", typeof(global::QuabeVia.SbyteArray)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GlobalIPSettings GlobalIPSettings {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GlobalIPSettings(this._Provider, this._Path + this._Resolver + "globalIPSettings"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IdentitySettings Identity {
         // Typed as the IdentitySettings base mirror, so only its members are reachable from here.
         // The LinuxPrep and Sysprep mirrors, which derive from it, carry their own members.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IdentitySettings(this._Provider, this._Path + this._Resolver + "identity"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.AdapterMappingArray NicSettingMap {
         // Returns an array mirror for "nicSettingMap". The entries are reached through that
         // object, since this class has no indexer.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.AdapterMappingArray(this._Provider, this._Path + this._Resolver + "nicSettingMap"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Options Options {
         // Typed as the Options base mirror; WinOptions derives from it and adds ChangeSID and
         // DeleteAccounts.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Options(this._Provider, this._Path + this._Resolver + "options"); }
      }
   }
   /// <summary>
   /// Array mirror of Specification, exposing only the length path.
   /// </summary>
   public class SpecificationArray : global::VmomiSupport.PropertyContainer {
      public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
