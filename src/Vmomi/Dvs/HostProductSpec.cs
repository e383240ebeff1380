// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostProductSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance so callers get a typed object. DataObject.New builds the
      /// instance from the runtime type, and the direct cast throws InvalidCastException if an
      /// object of another type comes back.
      /// </summary>
      public static new global::Vmomi.Dvs.HostProductSpec NewInstance() {
         return (global::Vmomi.Dvs.HostProductSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.HostProductSpec));
      }
      protected string mProductLineId;
      protected string mVersion;
      /// <summary>
      /// Both properties carry OptionalAttribute and start null. The string given to
      /// FilteredAsAttribute, not the C# name, is the lower-camel name the property is filtered as,
      /// so renaming the property leaves that name unchanged.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("productLineId")]
      [global::QuabeVia.OptionalAttribute()]
      public string ProductLineId {
         get { return this.mProductLineId; }
         set { this.mProductLineId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("version")]
      [global::QuabeVia.OptionalAttribute()]
      public string Version {
         get { return this.mVersion; }
         set { this.mVersion = value; }
      }
   }
   [System.Serializable]
   public class HostProductSpecArray : global::QuabeVia.ArrayObject {
      public HostProductSpecArray() {
      }
      public HostProductSpecArray(int capacity) : base(capacity) {
      }
      public HostProductSpecArray(global::Vmomi.Dvs.HostProductSpec[] c) : base(c) {
      }
      /// <summary>
      /// Lets a plain HostProductSpec[] be used wherever the wrapper is expected, by going through
      /// the array constructor.
      /// </summary>
      public static implicit operator HostProductSpecArray(global::Vmomi.Dvs.HostProductSpec[] rhs) {
         return new HostProductSpecArray(rhs);
      }
      /// <summary>
      /// Get-only and declared new, so elements are read typed through this wrapper. The cast fails
      /// if the store holds another type.
      /// </summary>
      public new global::Vmomi.Dvs.HostProductSpec this[int index] {
         get { return (global::Vmomi.Dvs.HostProductSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.HostProductSpec item) {
         // The cast to object selects the base overload. Without it, overload resolution would
         // pick this typed method again and the recursion would never end.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.HostProductSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.HostProductSpec item) {
         Remove((object)item);
      }
   }
}
