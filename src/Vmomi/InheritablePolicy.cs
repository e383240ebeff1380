// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InheritablePolicy : global::Vmomi.DynamicData {
      public static new global::Vmomi.InheritablePolicy NewInstance() {
         return (global::Vmomi.InheritablePolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.InheritablePolicy));
      }
      protected bool mInherited;
      [global::QuabeVia.FilteredAsAttribute("inherited")]
      public bool Inherited {
         get { return this.mInherited; }
         set { this.mInherited = value; }
      }
   }
}
