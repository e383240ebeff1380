// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   /// <summary>
   /// Storage DRS settings for one VM: whether it takes part, a behavior string, disk affinity, an
   /// anti-affinity rule and a client tag. Every member is optional and starts null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.StorageDrs.VmConfigInfo NewInstance() {
         return (global::Vmomi.StorageDrs.VmConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.VmConfigInfo));
      }
      /// <summary>
      /// Optional, so an entry may carry no VM reference. Readers of VmPodConfig.VmConfig must
      /// allow for that.
      /// </summary>
      protected global::Vmomi.VirtualMachine mVm;
      /// <summary>
      /// Nullable bools, so null means "not stated" and differs from false.
      /// </summary>
      protected bool? mEnabled;
      /// <summary>
      /// A free string, while PodConfigInfo nests a Behavior enum. No conversion between them
      /// happens here.
      /// </summary>
      protected string mBehavior;
      /// <summary>
      /// IntraVmAffinity is a yes/no switch, while IntraVmAntiAffinity carries a full rule spec.
      /// Nothing here stops both from being set at once.
      /// </summary>
      protected bool? mIntraVmAffinity;
      protected global::Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec mIntraVmAntiAffinity;
      /// <summary>
      /// Nullable like the other flags, so an unset tag reads null.
      /// </summary>
      protected bool? mClientTag;
      [global::QuabeVia.FilteredAsAttribute("vm")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("behavior")]
      [global::QuabeVia.OptionalAttribute()]
      public string Behavior {
         get { return this.mBehavior; }
         set { this.mBehavior = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("intraVmAffinity")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? IntraVmAffinity {
         get { return this.mIntraVmAffinity; }
         set { this.mIntraVmAffinity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("intraVmAntiAffinity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec IntraVmAntiAffinity {
         get { return this.mIntraVmAntiAffinity; }
         set { this.mIntraVmAntiAffinity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("clientTag")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ClientTag {
         get { return this.mClientTag; }
         set { this.mClientTag = value; }
      }
   }
   /// <summary>
   /// Typed list of VmConfigInfo over ArrayObject, in the same pattern as the other array wrappers:
   /// a typed indexer for reading and object-cast calls for changes.
   /// </summary>
   [System.Serializable]
   public class VmConfigInfoArray : global::QuabeVia.ArrayObject {
      public VmConfigInfoArray() {
      }
      public VmConfigInfoArray(int capacity) : base(capacity) {
      }
      public VmConfigInfoArray(global::Vmomi.StorageDrs.VmConfigInfo[] c) : base(c) {
      }
      public static implicit operator VmConfigInfoArray(global::Vmomi.StorageDrs.VmConfigInfo[] rhs) {
         return new VmConfigInfoArray(rhs);
      }
      /// <summary>
      /// Has no setter, so elements are changed only through Insert, Remove, Append or the base
      /// members.
      /// </summary>
      public new global::Vmomi.StorageDrs.VmConfigInfo this[int index] {
         get { return (global::Vmomi.StorageDrs.VmConfigInfo)GetElement(index); }
      }
      /// <summary>
      /// Casts to object so the base ArrayObject method runs instead of this one calling itself.
      /// </summary>
      public void Append(global::Vmomi.StorageDrs.VmConfigInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.StorageDrs.VmConfigInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.StorageDrs.VmConfigInfo item) {
         Remove((object)item);
      }
   }
}
