// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Describes what a guest operating system supports and which hardware settings are advised for
   /// it, as a data object of plain get/set properties over protected fields. NewInstance creates
   /// one through DataObject.New. After that nothing validates or links fields; for example,
   /// RecommendedMemMB is never compared with SupportedMinMemMB or SupportedMaxMemMB. Device
   /// choices are stored as System.Type values or TypeArray lists of types rather than as device
   /// objects. GuestOsDescriptorArray keeps a typed list of descriptors over ArrayObject, and no
   /// property here uses the four nested enums.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GuestOsDescriptor : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.GuestOsDescriptor NewInstance() {
         return (global::Vmomi.Vm.GuestOsDescriptor)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.GuestOsDescriptor));
      }
      protected global::Vmomi.Host.CpuIdInfoArray mCpuFeatureMask;
      /// <summary>
      /// Starts as an empty string rather than null, like SupportLevel_. These are the only string
      /// fields here that get a start value, and they match the two string properties without
      /// OptionalAttribute, so neither reads null on a fresh object.
      /// </summary>
      protected string mFamily = "";
      protected string mFullName;
      protected string mId;
      /// <summary>
      /// Optional yet a plain int, so an unset count reads as 0 and cannot be told apart from a
      /// reported 0. The same holds for every int, long and bool member here marked optional.
      /// </summary>
      protected int mNumSupportedCoresPerSocket;
      protected int mNumSupportedPhysicalSockets;
      /// <summary>
      /// Holds a Type, not a device object. Unlike the Ethernet, SCSI and USB recommendations, it
      /// lacks OptionalAttribute.
      /// </summary>
      protected System.Type mRecommendedDiskController;
      /// <summary>
      /// Stored as long while the memory sizes are int, so it can hold values above 2,147,483,647
      /// MB, which the int fields cannot.
      /// </summary>
      protected long mRecommendedDiskSizeMB;
      protected System.Type mRecommendedEthernetCard;
      /// <summary>
      /// A free string. FirmwareType below has bios and efi, but nothing here checks the value
      /// against it.
      /// </summary>
      protected string mRecommendedFirmware;
      protected int mRecommendedMemMB;
      protected System.Type mRecommendedSCSIController;
      protected System.Type mRecommendedUSBController;
      /// <summary>
      /// Each list field stays null until assigned. Device kinds use TypeArray, while
      /// SupportedFirmware uses StringArray.
      /// </summary>
      protected global::QuabeVia.TypeArray mSupportedDiskControllerList;
      protected global::QuabeVia.TypeArray mSupportedEthernetCard;
      protected global::QuabeVia.StringArray mSupportedFirmware;
      protected bool mSupportedForCreate;
      protected int mSupportedMaxCPUs;
      /// <summary>
      /// Megabytes as int, so the largest value it holds is 2,147,483,647 MB. As a required member
      /// it has no unset state apart from 0.
      /// </summary>
      protected int mSupportedMaxMemMB;
      protected int mSupportedMinMemMB;
      protected global::QuabeVia.TypeArray mSupportedUSBControllerList;
      protected string mSupportLevel_ = "";
      /// <summary>
      /// Capability flags, all optional plain bools, so false covers both a capability that is
      /// absent and one that was never set.
      /// </summary>
      protected bool mSupports3D;
      protected bool mSupportsCpuHotAdd;
      protected bool mSupportsCpuHotRemove;
      protected bool mSupportsMemoryHotAdd;
      protected bool mSupportsVMI;
      protected bool mSupportsWakeOnLan;
      protected bool mUsbRecommended;
      protected bool mSmcRecommended;
      protected bool mIch7mRecommended;
      /// <summary>
      /// Each property carries its camelCase name in FilteredAsAttribute and, where the value may
      /// be absent, OptionalAttribute. The C# property name and the attribute string are set
      /// separately, so renaming one does not change the other.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("cpuFeatureMask")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.CpuIdInfoArray CpuFeatureMask {
         get { return this.mCpuFeatureMask; }
         set { this.mCpuFeatureMask = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("family")]
      public string Family {
         get { return this.mFamily; }
         set { this.mFamily = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fullName")]
      [global::QuabeVia.OptionalAttribute()]
      public string FullName {
         get { return this.mFullName; }
         set { this.mFullName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("id")]
      [global::QuabeVia.OptionalAttribute()]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numSupportedCoresPerSocket")]
      [global::QuabeVia.OptionalAttribute()]
      public int NumSupportedCoresPerSocket {
         get { return this.mNumSupportedCoresPerSocket; }
         set { this.mNumSupportedCoresPerSocket = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numSupportedPhysicalSockets")]
      [global::QuabeVia.OptionalAttribute()]
      public int NumSupportedPhysicalSockets {
         get { return this.mNumSupportedPhysicalSockets; }
         set { this.mNumSupportedPhysicalSockets = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recommendedDiskController")]
      public System.Type RecommendedDiskController {
         get { return this.mRecommendedDiskController; }
         set { this.mRecommendedDiskController = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recommendedDiskSizeMB")]
      [global::QuabeVia.OptionalAttribute()]
      public long RecommendedDiskSizeMB {
         get { return this.mRecommendedDiskSizeMB; }
         set { this.mRecommendedDiskSizeMB = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recommendedEthernetCard")]
      [global::QuabeVia.OptionalAttribute()]
      public System.Type RecommendedEthernetCard {
         get { return this.mRecommendedEthernetCard; }
         set { this.mRecommendedEthernetCard = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recommendedFirmware")]
      [global::QuabeVia.OptionalAttribute()]
      public string RecommendedFirmware {
         get { return this.mRecommendedFirmware; }
         set { this.mRecommendedFirmware = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recommendedMemMB")]
      public int RecommendedMemMB {
         get { return this.mRecommendedMemMB; }
         set { this.mRecommendedMemMB = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recommendedSCSIController")]
      [global::QuabeVia.OptionalAttribute()]
      public System.Type RecommendedSCSIController {
         get { return this.mRecommendedSCSIController; }
         set { this.mRecommendedSCSIController = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recommendedUSBController")]
      [global::QuabeVia.OptionalAttribute()]
      public System.Type RecommendedUSBController {
         get { return this.mRecommendedUSBController; }
         set { this.mRecommendedUSBController = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportedDiskControllerList")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.TypeArray SupportedDiskControllerList {
         get { return this.mSupportedDiskControllerList; }
         set { this.mSupportedDiskControllerList = value; }
      }
      /// <summary>
      /// Required like Family, yet this field and mSupportedFirmware start null, unlike the
      /// required strings, which start empty.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("supportedEthernetCard")]
      public global::QuabeVia.TypeArray SupportedEthernetCard {
         get { return this.mSupportedEthernetCard; }
         set { this.mSupportedEthernetCard = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportedFirmware")]
      public global::QuabeVia.StringArray SupportedFirmware {
         get { return this.mSupportedFirmware; }
         set { this.mSupportedFirmware = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportedForCreate")]
      [global::QuabeVia.OptionalAttribute()]
      public bool SupportedForCreate {
         get { return this.mSupportedForCreate; }
         set { this.mSupportedForCreate = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportedMaxCPUs")]
      [global::QuabeVia.OptionalAttribute()]
      public int SupportedMaxCPUs {
         get { return this.mSupportedMaxCPUs; }
         set { this.mSupportedMaxCPUs = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportedMaxMemMB")]
      public int SupportedMaxMemMB {
         get { return this.mSupportedMaxMemMB; }
         set { this.mSupportedMaxMemMB = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportedMinMemMB")]
      public int SupportedMinMemMB {
         get { return this.mSupportedMinMemMB; }
         set { this.mSupportedMinMemMB = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportedUSBControllerList")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.TypeArray SupportedUSBControllerList {
         get { return this.mSupportedUSBControllerList; }
         set { this.mSupportedUSBControllerList = value; }
      }
      /// <summary>
      /// The trailing underscore avoids a clash with the nested SupportLevel enum, since C# forbids
      /// a member named like a nested type of its class.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("supportLevel")]
      public string SupportLevel_ {
         get { return this.mSupportLevel_; }
         set { this.mSupportLevel_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supports3D")]
      [global::QuabeVia.OptionalAttribute()]
      public bool Supports3D {
         get { return this.mSupports3D; }
         set { this.mSupports3D = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportsCpuHotAdd")]
      [global::QuabeVia.OptionalAttribute()]
      public bool SupportsCpuHotAdd {
         get { return this.mSupportsCpuHotAdd; }
         set { this.mSupportsCpuHotAdd = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportsCpuHotRemove")]
      [global::QuabeVia.OptionalAttribute()]
      public bool SupportsCpuHotRemove {
         get { return this.mSupportsCpuHotRemove; }
         set { this.mSupportsCpuHotRemove = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportsMemoryHotAdd")]
      [global::QuabeVia.OptionalAttribute()]
      public bool SupportsMemoryHotAdd {
         get { return this.mSupportsMemoryHotAdd; }
         set { this.mSupportsMemoryHotAdd = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportsVMI")]
      [global::QuabeVia.OptionalAttribute()]
      public bool SupportsVMI {
         get { return this.mSupportsVMI; }
         set { this.mSupportsVMI = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("supportsWakeOnLan")]
      [global::QuabeVia.OptionalAttribute()]
      public bool SupportsWakeOnLan {
         get { return this.mSupportsWakeOnLan; }
         set { this.mSupportsWakeOnLan = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("usbRecommended")]
      [global::QuabeVia.OptionalAttribute()]
      public bool UsbRecommended {
         get { return this.mUsbRecommended; }
         set { this.mUsbRecommended = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("smcRecommended")]
      [global::QuabeVia.OptionalAttribute()]
      public bool SmcRecommended {
         get { return this.mSmcRecommended; }
         set { this.mSmcRecommended = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ich7mRecommended")]
      [global::QuabeVia.OptionalAttribute()]
      public bool Ich7mRecommended {
         get { return this.mIch7mRecommended; }
         set { this.mIch7mRecommended = value; }
      }
      /// <summary>
      /// Declaration order fixes the numbers: bios is 0 and efi is 1.
      /// </summary>
      public enum FirmwareType {
         bios,
         efi,
      }
      /// <summary>
      /// Nine families numbered 0 to 8 in the order written, with windowsGuest as 0. Inserting a
      /// member in the middle renumbers every member after it.
      /// </summary>
      public enum GuestOsFamily {
         windowsGuest,
         linuxGuest,
         otherGuest,
         solarisGuest,
         netwareGuest,
         darwinGuest,
         otherLinuxGuest,
         otherGuest64,
         other26xLinuxGuest,
      }
      /// <summary>
      /// Only four identifiers are listed, and no string property, Id included, is checked against
      /// them.
      /// </summary>
      public enum GuestOsIdentifier {
         other,
         other64Guest,
         otherGuest,
         otherGuest64,
      }
      /// <summary>
      /// experimental is 0, legacy 1 and terminated 2. SupportLevel_ holds a string and is never
      /// converted to this enum here.
      /// </summary>
      public enum SupportLevel {
         experimental,
         legacy,
         terminated,
      }
   }
   /// <summary>
   /// A typed list of descriptors on top of ArrayObject. It adds no storage of its own, so counts,
   /// bounds checks and growth all come from the base class.
   /// </summary>
   [System.Serializable]
   public class GuestOsDescriptorArray : global::QuabeVia.ArrayObject {
      public GuestOsDescriptorArray() {
      }
      /// <summary>
      /// Forwards the capacity to the base constructor, so any handling of a negative value is the
      /// base class's.
      /// </summary>
      public GuestOsDescriptorArray(int capacity) : base(capacity) {
      }
      public GuestOsDescriptorArray(global::Vmomi.Vm.GuestOsDescriptor[] c) : base(c) {
      }
      /// <summary>
      /// Each conversion makes a new wrapper from the given array, so a GuestOsDescriptor[] can be
      /// passed wherever this type is expected.
      /// </summary>
      public static implicit operator GuestOsDescriptorArray(global::Vmomi.Vm.GuestOsDescriptor[] rhs) {
         return new GuestOsDescriptorArray(rhs);
      }
      /// <summary>
      /// A read-only typed getter that hides the base indexer. It casts GetElement's result, which
      /// throws InvalidCastException when an element of another type sits at that index.
      /// </summary>
      public new global::Vmomi.Vm.GuestOsDescriptor this[int index] {
         get { return (global::Vmomi.Vm.GuestOsDescriptor)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.GuestOsDescriptor item) {
         // Casting to object selects the inherited object overload. Dropping the cast would make
         // this method call itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.GuestOsDescriptor val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.GuestOsDescriptor item) {
         Remove((object)item);
      }
   }
}
