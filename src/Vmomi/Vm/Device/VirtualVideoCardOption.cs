// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Option counterpart of VirtualVideoCard, with one option object per setting except
   /// Enable3DSupport.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualVideoCardOption : global::Vmomi.Vm.Device.VirtualDeviceOption {
      public static new global::Vmomi.Vm.Device.VirtualVideoCardOption NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualVideoCardOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualVideoCardOption));
      }
      /// <summary>
      /// Each option type matches the value type on VirtualVideoCard: IntOption for int?,
      /// BoolOption for bool?, LongOption for long?. All three are null until set.
      /// </summary>
      protected global::Vmomi.Option.IntOption mNumDisplays;
      protected global::Vmomi.Option.BoolOption mUseAutoDetect;
      protected global::Vmomi.Option.LongOption mVideoRamSizeInKB;
      [global::QuabeVia.FilteredAsAttribute("numDisplays")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.IntOption NumDisplays {
         get { return this.mNumDisplays; }
         set { this.mNumDisplays = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("useAutoDetect")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.BoolOption UseAutoDetect {
         get { return this.mUseAutoDetect; }
         set { this.mUseAutoDetect = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("videoRamSizeInKB")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.LongOption VideoRamSizeInKB {
         get { return this.mVideoRamSizeInKB; }
         set { this.mVideoRamSizeInKB = value; }
      }
   }
}
