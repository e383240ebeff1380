// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ImportSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance. DataObject.New creates the instance, and the narrowing cast
      /// throws InvalidCastException on any other type.
      /// </summary>
      public static new global::Vmomi.ImportSpec NewInstance() {
         return (global::Vmomi.ImportSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ImportSpec));
      }
      protected global::Vmomi.OvfConsumer.OstNode mInstantiationOst;
      protected global::Vmomi.VApp.VmConfigSpec mEntityConfig;
      [global::QuabeVia.FilteredAsAttribute("instantiationOst")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.OvfConsumer.OstNode InstantiationOst {
         get { return this.mInstantiationOst; }
         set { this.mInstantiationOst = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("entityConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.VmConfigSpec EntityConfig {
         get { return this.mEntityConfig; }
         set { this.mEntityConfig = value; }
      }
   }
   [System.Serializable]
   public class ImportSpecArray : global::QuabeVia.ArrayObject {
      public ImportSpecArray() {
      }
      public ImportSpecArray(int capacity) : base(capacity) {
      }
      public ImportSpecArray(global::Vmomi.ImportSpec[] c) : base(c) {
      }
      public static implicit operator ImportSpecArray(global::Vmomi.ImportSpec[] rhs) {
         return new ImportSpecArray(rhs);
      }
      public new global::Vmomi.ImportSpec this[int index] {
         get { return (global::Vmomi.ImportSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.ImportSpec item) {
         // The object cast routes to the base Append; without it the call would bind to this
         // method and recurse.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ImportSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ImportSpec item) {
         Remove((object)item);
      }
   }
}
