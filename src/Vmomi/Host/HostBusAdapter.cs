// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// HostBusAdapter describes one adapter. Device and Model are required and start as empty
   /// strings, while Key and Pci are optional and start null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostBusAdapter : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.HostBusAdapter NewInstance() {
         return (global::Vmomi.Host.HostBusAdapter)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HostBusAdapter));
      }
      /// <summary>
      /// This optional string is null by default, so code reading Key must handle null; an empty
      /// string would count as a set value.
      /// </summary>
      protected string mKey;
      protected string mDevice = "";
      protected string mModel = "";
      protected string mPci;
      [global::QuabeVia.FilteredAsAttribute("key")]
      [global::QuabeVia.OptionalAttribute()]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("device")]
      public string Device {
         get { return this.mDevice; }
         set { this.mDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("model")]
      public string Model {
         get { return this.mModel; }
         set { this.mModel = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pci")]
      [global::QuabeVia.OptionalAttribute()]
      public string Pci {
         get { return this.mPci; }
         set { this.mPci = value; }
      }
   }
   /// <summary>
   /// HostBusAdapterArray holds HostBusAdapter elements and gives typed access to them.
   /// </summary>
   [System.Serializable]
   public class HostBusAdapterArray : global::QuabeVia.ArrayObject {
      public HostBusAdapterArray() {
      }
      public HostBusAdapterArray(int capacity) : base(capacity) {
      }
      public HostBusAdapterArray(global::Vmomi.Host.HostBusAdapter[] c) : base(c) {
      }
      /// <summary>
      /// A HostBusAdapter[] is wrapped into a new array object through the constructor above.
      /// </summary>
      public static implicit operator HostBusAdapterArray(global::Vmomi.Host.HostBusAdapter[] rhs) {
         return new HostBusAdapterArray(rhs);
      }
      /// <summary>
      /// Reads are cast, so an element stored as another type through the base API throws
      /// InvalidCastException here.
      /// </summary>
      public new global::Vmomi.Host.HostBusAdapter this[int index] {
         get { return (global::Vmomi.Host.HostBusAdapter)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.HostBusAdapter item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.HostBusAdapter val) {
         Insert(index, (object)val);
      }
      /// <summary>
      /// The object cast routes the call to the base Remove rather than back into this method.
      /// </summary>
      public void Remove(global::Vmomi.Host.HostBusAdapter item) {
         Remove((object)item);
      }
   }
}
