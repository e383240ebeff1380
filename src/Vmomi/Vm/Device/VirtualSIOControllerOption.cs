// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Option data object that holds three IntOption limits, one each for floppy drives, parallel
   /// ports and serial ports. None of the three properties carries OptionalAttribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualSIOControllerOption : global::Vmomi.Vm.Device.VirtualControllerOption {
      /// <summary>
      /// Hides the base factory and casts the DataObject.New result to this type.
      /// </summary>
      public static new global::Vmomi.Vm.Device.VirtualSIOControllerOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualSIOControllerOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualSIOControllerOption));
      }
      /// <summary>
      /// All three are reference fields with no initializer, so the getters return null until a
      /// value is set.
      /// </summary>
      protected global::Vmomi.Option.IntOption mNumFloppyDrives;
      protected global::Vmomi.Option.IntOption mNumParallelPorts;
      protected global::Vmomi.Option.IntOption mNumSerialPorts;
      [global::QuabeVia.FilteredAsAttribute("numFloppyDrives")]
      public global::Vmomi.Option.IntOption NumFloppyDrives {
         get { return this.mNumFloppyDrives; }
         set { this.mNumFloppyDrives = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numParallelPorts")]
      public global::Vmomi.Option.IntOption NumParallelPorts {
         get { return this.mNumParallelPorts; }
         set { this.mNumParallelPorts = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numSerialPorts")]
      public global::Vmomi.Option.IntOption NumSerialPorts {
         get { return this.mNumSerialPorts; }
         set { this.mNumSerialPorts = value; }
      }
   }
}
