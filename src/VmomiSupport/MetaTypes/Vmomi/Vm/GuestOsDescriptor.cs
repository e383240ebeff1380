// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class GuestOsDescriptor : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// As elsewhere, global:: makes typeof name the server type rather than this mirror class.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.GuestOsDescriptor);
      public GuestOsDescriptor(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestOsDescriptor PropertyPath {
         // A root with an empty path; every member below extends it by one step.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestOsDescriptor(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfoArray CpuFeatureMask {
         // The only non-leaf member here. It continues the path into a CpuIdInfoArray from the
         // Host namespace, whose own members then apply.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfoArray(this._Provider, this._Path + this._Resolver + "cpuFeatureMask"); }
      }
      public global::QuabeVia.PropertyPath Family {
         // Typed string, like FullName and Id below.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "family", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath FullName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fullName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Id {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath NumSupportedCoresPerSocket {
         // Typed int, like the other count and size leaves, except RecommendedDiskSizeMB.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numSupportedCoresPerSocket", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath NumSupportedPhysicalSockets {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numSupportedPhysicalSockets", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath RecommendedDiskController {
         // The value type passed is System.Type itself, not a name string. The other
         // Recommended…Controller paths and RecommendedEthernetCard are typed the same way.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recommendedDiskController", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath RecommendedDiskSizeMB {
         // Typed long, the only 64-bit leaf here. The memory sizes next to it are int.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recommendedDiskSizeMB", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath RecommendedEthernetCard {
         // Typed System.Type, matching the controller recommendations.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recommendedEthernetCard", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath RecommendedFirmware {
         // Typed string, unlike the type-valued recommendations around it.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recommendedFirmware", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath RecommendedMemMB {
         // Typed int. Compare RecommendedDiskSizeMB, which uses long.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recommendedMemMB", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath RecommendedSCSIController {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recommendedSCSIController", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath RecommendedUSBController {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recommendedUSBController", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath SupportedDiskControllerList {
         // Typed TypeArray, the list form of the System.Type leaves, for example
         // RecommendedDiskController.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedDiskControllerList", typeof(global::QuabeVia.TypeArray)); }
      }
      public global::QuabeVia.PropertyPath SupportedEthernetCard {
         // Typed TypeArray, the list form of RecommendedEthernetCard.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedEthernetCard", typeof(global::QuabeVia.TypeArray)); }
      }
      public global::QuabeVia.PropertyPath SupportedFirmware {
         // Typed StringArray, the list form of the string-typed RecommendedFirmware.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedFirmware", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath SupportedForCreate {
         // Typed plain bool, as are all the Supports… and …Recommended leaves that follow.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedForCreate", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SupportedMaxCPUs {
         // Typed int, like SupportedMaxMemMB and SupportedMinMemMB below.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedMaxCPUs", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath SupportedMaxMemMB {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedMaxMemMB", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath SupportedMinMemMB {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedMinMemMB", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath SupportedUSBControllerList {
         // Typed TypeArray, the list form of RecommendedUSBController.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedUSBControllerList", typeof(global::QuabeVia.TypeArray)); }
      }
      public global::QuabeVia.PropertyPath SupportLevel_ {
         // The wire name is "supportLevel", without the trailing underscore, and the value type is
         // string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportLevel", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Supports3D {
         // The wire name keeps the spelling "supports3D", with a digit and a capital letter.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supports3D", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SupportsCpuHotAdd {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportsCpuHotAdd", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SupportsCpuHotRemove {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportsCpuHotRemove", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SupportsMemoryHotAdd {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportsMemoryHotAdd", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SupportsVMI {
         // The wire name is "supportsVMI", with the acronym in capitals as written. Since the
         // string is appended verbatim, changing its case changes the path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportsVMI", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SupportsWakeOnLan {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportsWakeOnLan", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath UsbRecommended {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "usbRecommended", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SmcRecommended {
         // The wire name starts in lower case as "smcRecommended", while the property starts with
         // a capital. Only the string reaches the path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "smcRecommended", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Ich7mRecommended {
         // The last leaf, typed bool. The wire name "ich7mRecommended" keeps its digit.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ich7mRecommended", typeof(bool)); }
      }
   }
   /// <summary>
   /// Only Length is exposed, with no value type.
   /// </summary>
   public class GuestOsDescriptorArray : global::VmomiSupport.PropertyContainer {
      public GuestOsDescriptorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
