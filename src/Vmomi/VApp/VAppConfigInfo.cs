// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// Aggregates the configuration read model: an annotation, the IP assignment, and arrays of
   /// entity configs, EULA strings, OVF sections, products and properties. Each member is a plain
   /// getter and setter over a protected field.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VAppConfigInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance so the static call is typed as VAppConfigInfo. The cast throws
      /// if DataObject.New returns a different type.
      /// </summary>
      public static new global::Vmomi.VApp.VAppConfigInfo NewInstance() {
         return (global::Vmomi.VApp.VAppConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.VAppConfigInfo));
      }
      protected global::Vmomi.Ext.ManagedByInfo mManagedBy;
      /// <summary>
      /// The only field with an initial value. Annotation reads as an empty string, not null, until
      /// set, and its property has no OptionalAttribute.
      /// </summary>
      protected string mAnnotation = "";
      protected global::Vmomi.VApp.EntityConfigInfoArray mEntityConfig;
      protected global::QuabeVia.StringArray mEula;
      /// <summary>
      /// Starts null with no initializer. Its property also lacks OptionalAttribute, so readers
      /// must handle null until a value is set.
      /// </summary>
      protected global::Vmomi.VApp.IPAssignmentInfo mIpAssignment;
      /// <summary>
      /// The array getters hand out the stored wrapper itself. Appending through OvfSection,
      /// Product or Property changes this object's contents, not a copy.
      /// </summary>
      protected global::Vmomi.VApp.OvfSectionInfoArray mOvfSection;
      protected global::Vmomi.VApp.ProductInfoArray mProduct;
      protected global::Vmomi.VApp.PropertyInfoArray mProperty;
      [global::QuabeVia.FilteredAsAttribute("managedBy")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Ext.ManagedByInfo ManagedBy {
         get { return this.mManagedBy; }
         set { this.mManagedBy = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("annotation")]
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
      [global::QuabeVia.FilteredAsAttribute("eula")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Eula {
         get { return this.mEula; }
         set { this.mEula = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipAssignment")]
      public global::Vmomi.VApp.IPAssignmentInfo IpAssignment {
         get { return this.mIpAssignment; }
         set { this.mIpAssignment = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ovfSection")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.OvfSectionInfoArray OvfSection {
         get { return this.mOvfSection; }
         set { this.mOvfSection = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("product")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.ProductInfoArray Product {
         get { return this.mProduct; }
         set { this.mProduct = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("property")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.PropertyInfoArray Property {
         get { return this.mProperty; }
         set { this.mProperty = value; }
      }
   }
}
