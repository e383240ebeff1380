// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Holds values only; neither DhcpService nor its nested Specification makes server calls. Each
   /// NewInstance asks DataObject.New for its own type and casts the result back, so a wrong type
   /// would throw InvalidCastException.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DhcpService : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.DhcpService NewInstance() {
         return (global::Vmomi.Host.DhcpService)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DhcpService));
      }
      /// <summary>
      /// This field has no initializer, so Spec is null until assigned. Code that reads
      /// Spec.VirtualSwitch must check Spec first.
      /// </summary>
      protected global::Vmomi.Host.DhcpService.Specification mSpec;
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Host.DhcpService.Specification Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DhcpService.Specification NewInstance() {
            return (global::Vmomi.Host.DhcpService.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DhcpService.Specification));
         }
         /// <summary>
         /// The string fields start as empty strings, and the int and bool fields at 0 and false.
         /// An unset Specification therefore reads as empty addresses, zero durations and
         /// UnlimitedLease off, never as null strings.
         /// </summary>
         protected string mVirtualSwitch = "";
         protected int mDefaultLeaseDuration;
         protected string mLeaseBeginIp = "";
         protected string mLeaseEndIp = "";
         protected int mMaxLeaseDuration;
         protected bool mUnlimitedLease;
         protected string mIpSubnetAddr = "";
         protected string mIpSubnetMask = "";
         [global::QuabeVia.FilteredAsAttribute("virtualSwitch")]
         public string VirtualSwitch {
            get { return this.mVirtualSwitch; }
            set { this.mVirtualSwitch = value; }
         }
         /// <summary>
         /// Setters store values exactly as given. Any ordering between DefaultLeaseDuration and
         /// MaxLeaseDuration, or between LeaseBeginIp and LeaseEndIp, is left to the caller.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("defaultLeaseDuration")]
         public int DefaultLeaseDuration {
            get { return this.mDefaultLeaseDuration; }
            set { this.mDefaultLeaseDuration = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("leaseBeginIp")]
         public string LeaseBeginIp {
            // Addresses and the subnet fields are plain strings and are never parsed here, so any
            // text is stored unchanged.
            get { return this.mLeaseBeginIp; }
            set { this.mLeaseBeginIp = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("leaseEndIp")]
         public string LeaseEndIp {
            get { return this.mLeaseEndIp; }
            set { this.mLeaseEndIp = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("maxLeaseDuration")]
         public int MaxLeaseDuration {
            get { return this.mMaxLeaseDuration; }
            set { this.mMaxLeaseDuration = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("unlimitedLease")]
         public bool UnlimitedLease {
            get { return this.mUnlimitedLease; }
            set { this.mUnlimitedLease = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipSubnetAddr")]
         public string IpSubnetAddr {
            get { return this.mIpSubnetAddr; }
            set { this.mIpSubnetAddr = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipSubnetMask")]
         public string IpSubnetMask {
            get { return this.mIpSubnetMask; }
            set { this.mIpSubnetMask = value; }
         }
      }
   }
   /// <summary>
   /// Derives from ArrayObject rather than ManagedObjectArray, matching the fact that its elements
   /// are data objects and not server-side objects.
   /// </summary>
   [System.Serializable]
   public class DhcpServiceArray : global::QuabeVia.ArrayObject {
      public DhcpServiceArray() {
      }
      public DhcpServiceArray(int capacity) : base(capacity) {
      }
      public DhcpServiceArray(global::Vmomi.Host.DhcpService[] c) : base(c) {
      }
      public static implicit operator DhcpServiceArray(global::Vmomi.Host.DhcpService[] rhs) {
         return new DhcpServiceArray(rhs);
      }
      public new global::Vmomi.Host.DhcpService this[int index] {
         get { return (global::Vmomi.Host.DhcpService)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.DhcpService item) {
         // The cast to object sends the call to the base ArrayObject overload. Passing item
         // unchanged would resolve to this typed Append and call it again.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.DhcpService val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.DhcpService item) {
         Remove((object)item);
      }
   }
}
