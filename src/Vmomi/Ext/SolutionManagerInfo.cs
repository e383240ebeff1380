// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Ext {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SolutionManagerInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Ext.SolutionManagerInfo NewInstance() {
         return (global::Vmomi.Ext.SolutionManagerInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Ext.SolutionManagerInfo));
      }
      /// <summary>
      /// Null until assigned. The implicit conversion in TabInfoArray lets a plain TabInfo[] be
      /// assigned to Tab directly.
      /// </summary>
      protected global::Vmomi.Ext.SolutionManagerInfo.TabInfoArray mTab;
      [global::QuabeVia.FilteredAsAttribute("tab")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Ext.SolutionManagerInfo.TabInfoArray Tab {
         get { return this.mTab; }
         set { this.mTab = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TabInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Ext.SolutionManagerInfo.TabInfo NewInstance() {
            return (global::Vmomi.Ext.SolutionManagerInfo.TabInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Ext.SolutionManagerInfo.TabInfo));
         }
         /// <summary>
         /// Label and Url carry no Optional mark and start as empty strings. A fresh TabInfo
         /// therefore never holds null here unless a caller assigns null.
         /// </summary>
         protected string mLabel = "";
         protected string mUrl = "";
         [global::QuabeVia.FilteredAsAttribute("label")]
         public string Label {
            get { return this.mLabel; }
            set { this.mLabel = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
      }
      [System.Serializable]
      public class TabInfoArray : global::QuabeVia.ArrayObject {
         public TabInfoArray() {
         }
         public TabInfoArray(int capacity) : base(capacity) {
         }
         public TabInfoArray(global::Vmomi.Ext.SolutionManagerInfo.TabInfo[] c) : base(c) {
         }
         /// <summary>
         /// Builds a new wrapper around the given array on every conversion. For example, Tab = new
         /// TabInfo[] { a, b } gives a two-element TabInfoArray.
         /// </summary>
         public static implicit operator TabInfoArray(global::Vmomi.Ext.SolutionManagerInfo.TabInfo[] rhs) {
            return new TabInfoArray(rhs);
         }
         /// <summary>
         /// Hides the base indexer with a read-only typed one that casts what GetElement returns.
         /// An element of any other type throws InvalidCastException on read.
         /// </summary>
         public new global::Vmomi.Ext.SolutionManagerInfo.TabInfo this[int index] {
            get { return (global::Vmomi.Ext.SolutionManagerInfo.TabInfo)GetElement(index); }
         }
         /// <summary>
         /// The cast to object sends the call to the base overload. Without it, overload resolution
         /// would pick this same typed method, and it would recurse until the stack overflows.
         /// Insert and Remove below rely on the same cast.
         /// </summary>
         public void Append(global::Vmomi.Ext.SolutionManagerInfo.TabInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Ext.SolutionManagerInfo.TabInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Ext.SolutionManagerInfo.TabInfo item) {
            Remove((object)item);
         }
      }
   }
}
