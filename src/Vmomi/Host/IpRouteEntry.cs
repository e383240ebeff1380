// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// One route entry: Network, PrefixLength and Gateway carry no Optional attribute, while
   /// DeviceName does.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IpRouteEntry : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory; the cast throws InvalidCastException if DataObject.New returns another
      /// type.
      /// </summary>
      public static new global::Vmomi.Host.IpRouteEntry NewInstance() {
         return (global::Vmomi.Host.IpRouteEntry)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IpRouteEntry));
      }
      /// <summary>
      /// Required strings start as empty strings rather than null, so a fresh entry never reads
      /// null for Network or Gateway unless null is assigned.
      /// </summary>
      protected string mNetwork = "";
      /// <summary>
      /// Defaults to 0; any int is stored without a range check.
      /// </summary>
      protected int mPrefixLength;
      protected string mGateway = "";
      /// <summary>
      /// Optional, so unlike Network and Gateway it starts as null.
      /// </summary>
      protected string mDeviceName;
      [global::QuabeVia.FilteredAsAttribute("network")]
      public string Network {
         get { return this.mNetwork; }
         set { this.mNetwork = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("prefixLength")]
      public int PrefixLength {
         get { return this.mPrefixLength; }
         set { this.mPrefixLength = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("gateway")]
      public string Gateway {
         get { return this.mGateway; }
         set { this.mGateway = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("deviceName")]
      [global::QuabeVia.OptionalAttribute()]
      public string DeviceName {
         get { return this.mDeviceName; }
         set { this.mDeviceName = value; }
      }
   }
   /// <summary>
   /// Typed list of route entries over ArrayObject. The indexer casts back to IpRouteEntry and
   /// throws InvalidCastException for a stored element of another type.
   /// </summary>
   [System.Serializable]
   public class IpRouteEntryArray : global::QuabeVia.ArrayObject {
      public IpRouteEntryArray() {
      }
      public IpRouteEntryArray(int capacity) : base(capacity) {
      }
      public IpRouteEntryArray(global::Vmomi.Host.IpRouteEntry[] c) : base(c) {
      }
      /// <summary>
      /// Wraps a plain IpRouteEntry[] through the array constructor, so arrays can be assigned
      /// directly to this type.
      /// </summary>
      public static implicit operator IpRouteEntryArray(global::Vmomi.Host.IpRouteEntry[] rhs) {
         return new IpRouteEntryArray(rhs);
      }
      public new global::Vmomi.Host.IpRouteEntry this[int index] {
         get { return (global::Vmomi.Host.IpRouteEntry)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.IpRouteEntry item) {
         // Casting to object selects the base overload; without the cast this method would call
         // itself without end. Insert and Remove below rely on the same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.IpRouteEntry val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.IpRouteEntry item) {
         Remove((object)item);
      }
   }
}
