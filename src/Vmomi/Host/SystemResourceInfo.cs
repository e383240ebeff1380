// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// A tree node: a key, an optional ResourceConfigSpec and an optional array of child nodes of
   /// the same type. Code that walks it must handle a null Child at the leaves.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SystemResourceInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Builds the instance through DataObject.New with this type and casts the result.
      /// </summary>
      public static new global::Vmomi.Host.SystemResourceInfo NewInstance() {
         return (global::Vmomi.Host.SystemResourceInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.SystemResourceInfo));
      }
      /// <summary>
      /// mKey starts as an empty string; mConfig and mChild start as null.
      /// </summary>
      protected string mKey = "";
      protected global::Vmomi.ResourceConfigSpec mConfig;
      protected global::Vmomi.Host.SystemResourceInfoArray mChild;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      /// <summary>
      /// Optional marks config as possibly absent, so the getter can return null.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("config")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourceConfigSpec Config {
         get { return this.mConfig; }
         set { this.mConfig = value; }
      }
      /// <summary>
      /// Each child is itself a SystemResourceInfo, so the nesting has no fixed depth.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("child")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.SystemResourceInfoArray Child {
         get { return this.mChild; }
         set { this.mChild = value; }
      }
   }
   /// <summary>
   /// A typed wrapper that holds the child nodes.
   /// </summary>
   [System.Serializable]
   public class SystemResourceInfoArray : global::QuabeVia.ArrayObject {
      public SystemResourceInfoArray() {
      }
      public SystemResourceInfoArray(int capacity) : base(capacity) {
      }
      public SystemResourceInfoArray(global::Vmomi.Host.SystemResourceInfo[] c) : base(c) {
      }
      public static implicit operator SystemResourceInfoArray(global::Vmomi.Host.SystemResourceInfo[] rhs) {
         return new SystemResourceInfoArray(rhs);
      }
      public new global::Vmomi.Host.SystemResourceInfo this[int index] {
         get { return (global::Vmomi.Host.SystemResourceInfo)GetElement(index); }
      }
      /// <summary>
      /// The object cast keeps these calls from resolving back to the typed overloads.
      /// </summary>
      public void Append(global::Vmomi.Host.SystemResourceInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.SystemResourceInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.SystemResourceInfo item) {
         Remove((object)item);
      }
   }
}
