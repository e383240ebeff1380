// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Ext {
   /// <summary>
   /// Maps a two-level structure: the outer info type exposes a Tab member that yields an array of
   /// nested tab entries, and each entry carries two string leaves. Navigation always flows from a
   /// static PropertyPath root through getters that append "tab", then through whatever is
   /// reachable from the array. Both the outer and nested classes keep a private static
   /// MirroredType, and each GetMyType returns its own.
   /// </summary>
   public class SolutionManagerInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Ext.SolutionManagerInfo);
      public SolutionManagerInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Ext.SolutionManagerInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Ext.SolutionManagerInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Ext.SolutionManagerInfo.TabInfoArray Tab {
         // The nested array type is named through the enclosing class because TabInfoArray is
         // declared inside SolutionManagerInfo.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Ext.SolutionManagerInfo.TabInfoArray(this._Provider, this._Path + this._Resolver + "tab"); }
      }
      public class TabInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This private field hides the outer class's MirroredType inside TabInfo, so the nested
         /// GetMyType and PropertyPath use the tab type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Ext.SolutionManagerInfo.TabInfo);
         public TabInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Ext.SolutionManagerInfo.TabInfo PropertyPath {
            // Starting here gives a tab path that is not under any outer info path, since the path
            // string is empty.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Ext.SolutionManagerInfo.TabInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Label {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "label", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
      }
      public class TabInfoArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// This array has no indexer, so from a Tab path only Length can be taken.
         /// </summary>
         public TabInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class SolutionManagerInfoArray : global::VmomiSupport.PropertyContainer {
      public SolutionManagerInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
