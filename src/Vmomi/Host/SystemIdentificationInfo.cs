// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// A plain data object that pairs an identifier string with an ElementDescription of its kind.
   /// The setters accept any value without checks.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SystemIdentificationInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance and asks DataObject.New for this exact type, then casts what it
      /// returns.
      /// </summary>
      public static new global::Vmomi.Host.SystemIdentificationInfo NewInstance() {
         return (global::Vmomi.Host.SystemIdentificationInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.SystemIdentificationInfo));
      }
      /// <summary>
      /// The value starts as an empty string rather than null, while mIdentifierType stays null
      /// until it is set.
      /// </summary>
      protected string mIdentifierValue = "";
      protected global::Vmomi.ElementDescription mIdentifierType;
      /// <summary>
      /// FilteredAs ties the property to the wire name identifierValue.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("identifierValue")]
      public string IdentifierValue {
         get { return this.mIdentifierValue; }
         set { this.mIdentifierValue = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("identifierType")]
      public global::Vmomi.ElementDescription IdentifierType {
         get { return this.mIdentifierType; }
         set { this.mIdentifierType = value; }
      }
   }
   /// <summary>
   /// A typed wrapper over ArrayObject. Unlike StorageSystemArray, it has no constructor that takes
   /// a collection.
   /// </summary>
   [System.Serializable]
   public class SystemIdentificationInfoArray : global::QuabeVia.ArrayObject {
      public SystemIdentificationInfoArray() {
      }
      public SystemIdentificationInfoArray(int capacity) : base(capacity) {
      }
      public SystemIdentificationInfoArray(global::Vmomi.Host.SystemIdentificationInfo[] c) : base(c) {
      }
      public static implicit operator SystemIdentificationInfoArray(global::Vmomi.Host.SystemIdentificationInfo[] rhs) {
         return new SystemIdentificationInfoArray(rhs);
      }
      public new global::Vmomi.Host.SystemIdentificationInfo this[int index] {
         get { return (global::Vmomi.Host.SystemIdentificationInfo)GetElement(index); }
      }
      /// <summary>
      /// Append, Insert and Remove cast to object so the call does not resolve to itself.
      /// </summary>
      public void Append(global::Vmomi.Host.SystemIdentificationInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.SystemIdentificationInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.SystemIdentificationInfo item) {
         Remove((object)item);
      }
   }
}
