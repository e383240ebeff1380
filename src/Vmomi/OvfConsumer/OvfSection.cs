// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.OvfConsumer {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OvfSection : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance. The DataObject.New result is cast to OvfSection, so a
      /// different class coming back from New throws InvalidCastException.
      /// </summary>
      public static new global::Vmomi.OvfConsumer.OvfSection NewInstance() {
         return (global::Vmomi.OvfConsumer.OvfSection)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfConsumer.OvfSection));
      }
      /// <summary>
      /// Xml is required and starts as an empty string. It is held as plain text, and nothing in
      /// this type parses or validates it.
      /// </summary>
      protected string mXml = "";
      [global::QuabeVia.FilteredAsAttribute("xml")]
      public string Xml {
         get { return this.mXml; }
         set { this.mXml = value; }
      }
   }
   [System.Serializable]
   public class OvfSectionArray : global::QuabeVia.ArrayObject {
      public OvfSectionArray() {
      }
      public OvfSectionArray(int capacity) : base(capacity) {
      }
      public OvfSectionArray(global::Vmomi.OvfConsumer.OvfSection[] c) : base(c) {
      }
      /// <summary>
      /// Lets an OvfSection[] be assigned where an OvfSectionArray is expected, such as
      /// OstNode.Section, by going through the array constructor.
      /// </summary>
      public static implicit operator OvfSectionArray(global::Vmomi.OvfConsumer.OvfSection[] rhs) {
         return new OvfSectionArray(rhs);
      }
      public new global::Vmomi.OvfConsumer.OvfSection this[int index] {
         get { return (global::Vmomi.OvfConsumer.OvfSection)GetElement(index); }
      }
      /// <summary>
      /// The object cast picks the base Append. Without it, this method would call itself until the
      /// stack overflows.
      /// </summary>
      public void Append(global::Vmomi.OvfConsumer.OvfSection item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.OvfConsumer.OvfSection val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.OvfConsumer.OvfSection item) {
         Remove((object)item);
      }
   }
}
