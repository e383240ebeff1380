// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VAppConfigSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance; the cast throws InvalidCastException if DataObject.New returns
      /// another type.
      /// </summary>
      public static new global::Vmomi.VApp.VAppConfigSpec NewInstance() {
         return (global::Vmomi.VApp.VAppConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.VAppConfigSpec));
      }
      /// <summary>
      /// Starts as null, unlike VAppConfigInfo, whose Annotation starts as an empty string. Every
      /// member of this spec is optional, so any field may be null.
      /// </summary>
      protected string mAnnotation;
      protected global::Vmomi.VApp.EntityConfigInfoArray mEntityConfig;
      protected global::Vmomi.VApp.IPAssignmentInfo mIpAssignment;
      /// <summary>
      /// Product and Property use the Spec arrays, not the Info arrays of VAppConfigInfo. Each
      /// element wraps its Info inside an ArrayUpdateSpec subclass.
      /// </summary>
      protected global::Vmomi.VApp.ProductSpecArray mProduct;
      protected global::Vmomi.VApp.PropertySpecArray mProperty;
      [global::QuabeVia.FilteredAsAttribute("annotation")]
      [global::QuabeVia.OptionalAttribute()]
      public string Annotation {
         get { return this.mAnnotation; }
         set { this.mAnnotation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("entityConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.EntityConfigInfoArray EntityConfig {
         get { return this.mEntityConfig; }
         set { this.mEntityConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipAssignment")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.IPAssignmentInfo IpAssignment {
         get { return this.mIpAssignment; }
         set { this.mIpAssignment = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("product")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.ProductSpecArray Product {
         get { return this.mProduct; }
         set { this.mProduct = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("property")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.PropertySpecArray Property {
         get { return this.mProperty; }
         set { this.mProperty = value; }
      }
   }
}
