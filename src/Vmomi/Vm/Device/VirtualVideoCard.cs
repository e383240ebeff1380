// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   /// <summary>
   /// Video card device whose four settings are all nullable and marked OptionalAttribute, so a new
   /// instance carries no values.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualVideoCard : global::Vmomi.Vm.Device.VirtualDevice {
      public static new global::Vmomi.Vm.Device.VirtualVideoCard NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualVideoCard)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualVideoCard));
      }
      /// <summary>
      /// Nullable types let null mean "not given", which is kept apart from false or 0.
      /// </summary>
      protected bool? mEnable3DSupport;
      protected int? mNumDisplays;
      protected bool? mUseAutoDetect;
      /// <summary>
      /// long? rather than int?, so values above int.MaxValue (2147483647) still fit.
      /// </summary>
      protected long? mVideoRamSizeInKB;
      [global::QuabeVia.FilteredAsAttribute("enable3DSupport")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enable3DSupport {
         get { return this.mEnable3DSupport; }
         set { this.mEnable3DSupport = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numDisplays")]
      [global::QuabeVia.OptionalAttribute()]
      public int? NumDisplays {
         get { return this.mNumDisplays; }
         set { this.mNumDisplays = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("useAutoDetect")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? UseAutoDetect {
         get { return this.mUseAutoDetect; }
         set { this.mUseAutoDetect = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("videoRamSizeInKB")]
      [global::QuabeVia.OptionalAttribute()]
      public long? VideoRamSizeInKB {
         get { return this.mVideoRamSizeInKB; }
         set { this.mVideoRamSizeInKB = value; }
      }
   }
}
