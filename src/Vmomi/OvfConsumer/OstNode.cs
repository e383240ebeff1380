// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.OvfConsumer {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class OstNode : global::Vmomi.DynamicData {
      public static new global::Vmomi.OvfConsumer.OstNode NewInstance() {
         return (global::Vmomi.OvfConsumer.OstNode)global::QuabeVia.DataObject.New(typeof(global::Vmomi.OvfConsumer.OstNode));
      }
      /// <summary>
      /// Child holds further OstNode objects, so nodes form a tree whose depth nothing here limits.
      /// Child and Section are optional and start null, so code that walks the tree must treat a
      /// null Child as having no children.
      /// </summary>
      protected global::Vmomi.OvfConsumer.OstNodeArray mChild;
      /// <summary>
      /// Id and Type carry no OptionalAttribute and start as empty strings, so an unset node reads
      /// an empty string rather than null for both.
      /// </summary>
      protected string mId = "";
      /// <summary>
      /// Each OvfSection in Section holds only an Xml string, and nothing in this type parses it.
      /// </summary>
      protected global::Vmomi.OvfConsumer.OvfSectionArray mSection;
      protected string mType = "";
      [global::QuabeVia.FilteredAsAttribute("child")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.OvfConsumer.OstNodeArray Child {
         get { return this.mChild; }
         set { this.mChild = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("id")]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("section")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.OvfConsumer.OvfSectionArray Section {
         get { return this.mSection; }
         set { this.mSection = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("type")]
      public string Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
   }
   [System.Serializable]
   public class OstNodeArray : global::QuabeVia.ArrayObject {
      public OstNodeArray() {
      }
      public OstNodeArray(int capacity) : base(capacity) {
      }
      public OstNodeArray(global::Vmomi.OvfConsumer.OstNode[] c) : base(c) {
      }
      /// <summary>
      /// Wraps an OstNode[] through the array constructor, which lets a tree be built from array
      /// literals, e.g. node.Child = new OstNode[] { leafA, leafB }.
      /// </summary>
      public static implicit operator OstNodeArray(global::Vmomi.OvfConsumer.OstNode[] rhs) {
         return new OstNodeArray(rhs);
      }
      /// <summary>
      /// A stored element that is not an OstNode throws InvalidCastException here when it is read.
      /// </summary>
      public new global::Vmomi.OvfConsumer.OstNode this[int index] {
         get { return (global::Vmomi.OvfConsumer.OstNode)GetElement(index); }
      }
      public void Append(global::Vmomi.OvfConsumer.OstNode item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.OvfConsumer.OstNode val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.OvfConsumer.OstNode item) {
         Remove((object)item);
      }
   }
}
