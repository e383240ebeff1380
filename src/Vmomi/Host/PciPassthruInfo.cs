// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Holds one PCI passthrough record as five plain properties over protected fields. Neither
   /// setter checks anything, so any string, including null, and any mix of the three flags can be
   /// stored, even active without enabled or capable.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PciPassthruInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance with new and asks DataObject.New for this exact type, then
      /// casts the result. Static calls don't dispatch virtually, so the type named in the call
      /// decides which factory runs, and a result of another type would throw InvalidCastException.
      /// </summary>
      public static new global::Vmomi.Host.PciPassthruInfo NewInstance() {
         return (global::Vmomi.Host.PciPassthruInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PciPassthruInfo));
      }
      /// <summary>
      /// Both string fields start as "" and the three bools start false, so a fresh record reads as
      /// empty and not enabled, capable or active until something sets them.
      /// </summary>
      protected string mId = "";
      protected string mDependentDevice = "";
      protected bool mPassthruEnabled;
      protected bool mPassthruCapable;
      protected bool mPassthruActive;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dependentDevice")]
      public string DependentDevice {
         get { return this.mDependentDevice; }
         set { this.mDependentDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("passthruEnabled")]
      public bool PassthruEnabled {
         get { return this.mPassthruEnabled; }
         set { this.mPassthruEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("passthruCapable")]
      public bool PassthruCapable {
         get { return this.mPassthruCapable; }
         set { this.mPassthruCapable = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("passthruActive")]
      public bool PassthruActive {
         get { return this.mPassthruActive; }
         set { this.mPassthruActive = value; }
      }
   }
   [System.Serializable]
   public class PciPassthruInfoArray : global::QuabeVia.ArrayObject {
      public PciPassthruInfoArray() {
      }
      public PciPassthruInfoArray(int capacity) : base(capacity) {
      }
      public PciPassthruInfoArray(global::Vmomi.Host.PciPassthruInfo[] c) : base(c) {
      }
      public static implicit operator PciPassthruInfoArray(global::Vmomi.Host.PciPassthruInfo[] rhs) {
         return new PciPassthruInfoArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer with a read-only typed one. The cast passes a null element through
      /// as null and throws InvalidCastException for an element of another type.
      /// </summary>
      public new global::Vmomi.Host.PciPassthruInfo this[int index] {
         get { return (global::Vmomi.Host.PciPassthruInfo)GetElement(index); }
      }
      /// <summary>
      /// The object cast sends the call to the base overload. Without it, overload resolution would
      /// pick this typed method again and recurse until the stack overflows. Insert and Remove
      /// below rely on the same cast.
      /// </summary>
      public void Append(global::Vmomi.Host.PciPassthruInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.PciPassthruInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.PciPassthruInfo item) {
         Remove((object)item);
      }
   }
}
