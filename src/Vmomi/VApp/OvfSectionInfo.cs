// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OvfSectionInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the inherited NewInstance with new, so the static call returns an OvfSectionInfo
      /// without a cast at the call site. The object comes from DataObject.New for this exact type.
      /// The cast here throws InvalidCastException if that call ever returns some other type.
      /// </summary>
      public static new global::Vmomi.VApp.OvfSectionInfo NewInstance() {
         return (global::Vmomi.VApp.OvfSectionInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.OvfSectionInfo));
      }
      /// <summary>
      /// Protected, so derived types can reach the field directly. It stays null until a caller
      /// sets it, and nothing in this class fills it.
      /// </summary>
      protected string mContents;
      [global::QuabeVia.FilteredAsAttribute("contents")]
      [global::QuabeVia.OptionalAttribute()]
      public string Contents {
         get { return this.mContents; }
         set { this.mContents = value; }
      }
   }
   /// <summary>
   /// A typed wrapper over ArrayObject: every member only casts between OvfSectionInfo and object
   /// and leaves the storage to the base class.
   /// </summary>
   [System.Serializable]
   public class OvfSectionInfoArray : global::QuabeVia.ArrayObject {
      public OvfSectionInfoArray() {
      }
      public OvfSectionInfoArray(int capacity) : base(capacity) {
      }
      public OvfSectionInfoArray(global::Vmomi.VApp.OvfSectionInfo[] c) : base(c) {
      }
      public static implicit operator OvfSectionInfoArray(global::Vmomi.VApp.OvfSectionInfo[] rhs) {
         return new OvfSectionInfoArray(rhs);
      }
      public new global::Vmomi.VApp.OvfSectionInfo this[int index] {
         get { return (global::Vmomi.VApp.OvfSectionInfo)GetElement(index); }
      }
      /// <summary>
      /// The cast to object matters. Without it, overload resolution picks this typed Append again,
      /// and the call recurses until the stack overflows. Insert and Remove rely on the same cast.
      /// </summary>
      public void Append(global::Vmomi.VApp.OvfSectionInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VApp.OvfSectionInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VApp.OvfSectionInfo item) {
         Remove((object)item);
      }
   }
}
