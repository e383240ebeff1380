// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Mirror of Sysprep on the IdentitySettings mirror. Every member is a composite, so leaves are
   /// reached only by chaining further, for example Sysprep.PropertyPath.UserData.FullName.
   /// </summary>
   public class Sysprep : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IdentitySettings {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.Sysprep);
      public Sysprep(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Worked chain: PropertyPath.LicenseFilePrintData.AutoUsers builds "" + R +
      /// "licenseFilePrintData" + R + "autoUsers". Here R is the _Resolver of the object building
      /// each step.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Sysprep PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Sysprep(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GuiRunOnce GuiRunOnce {
         // Each access makes a new GuiRunOnce mirror under the segment "guiRunOnce", keeping this
         // object's provider.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GuiRunOnce(this._Provider, this._Path + this._Resolver + "guiRunOnce"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GuiUnattended GuiUnattended {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GuiUnattended(this._Provider, this._Path + this._Resolver + "guiUnattended"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Identification Identification {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Identification(this._Provider, this._Path + this._Resolver + "identification"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.LicenseFilePrintData LicenseFilePrintData {
         // Returns the LicenseFilePrintData mirror, whose AutoMode_ and AutoUsers then extend this
         // path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.LicenseFilePrintData(this._Provider, this._Path + this._Resolver + "licenseFilePrintData"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.UserData UserData {
         // Returns the UserData mirror, whose ComputerName continues into the NameGenerator
         // mirror.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.UserData(this._Provider, this._Path + this._Resolver + "userData"); }
      }
   }
   /// <summary>
   /// Array mirror; like the other customization arrays it has no key indexer.
   /// </summary>
   public class SysprepArray : global::VmomiSupport.PropertyContainer {
      public SysprepArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
