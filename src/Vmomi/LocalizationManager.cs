// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Managed object that surfaces only the catalog property. The constructor is protected
   /// internal, so code outside this assembly can create one only through a subclass.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LocalizationManager : global::QuabeVia.ManagedObject {
      protected internal LocalizationManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("catalog")]
      public global::Vmomi.LocalizationManager.MessageCatalogArray GetCatalog() {
         // Reads the catalog property by its MetaTypes path and casts the boxed result. A null
         // result stays null, while a value of any other type throws InvalidCastException.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager.PropertyPath.Catalog);
         return (global::Vmomi.LocalizationManager.MessageCatalogArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("catalog")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCatalog(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // Asynchronous twin of the getter above: the handler and the same path go to
         // InvokePropertyGet, and the invocation object is returned as is. No cast is applied, so
         // no typed catalog array is produced in this method.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager.PropertyPath.Catalog);
      }
      /// <summary>
      /// Data object describing one message catalog. All four string fields start as empty strings
      /// rather than null, and none carries the optional attribute, unlike the optional fields of
      /// LocalizableMessage.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class MessageCatalog : global::Vmomi.DynamicData {
         public static new global::Vmomi.LocalizationManager.MessageCatalog NewInstance() {
            return (global::Vmomi.LocalizationManager.MessageCatalog)global::QuabeVia.DataObject.New(typeof(global::Vmomi.LocalizationManager.MessageCatalog));
         }
         protected string mModuleName = "";
         protected string mCatalogName = "";
         protected string mLocale = "";
         protected string mCatalogUri = "";
         [global::QuabeVia.FilteredAsAttribute("moduleName")]
         public string ModuleName {
            get { return this.mModuleName; }
            set { this.mModuleName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("catalogName")]
         public string CatalogName {
            get { return this.mCatalogName; }
            set { this.mCatalogName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("locale")]
         public string Locale {
            get { return this.mLocale; }
            set { this.mLocale = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("catalogUri")]
         public string CatalogUri {
            get { return this.mCatalogUri; }
            set { this.mCatalogUri = value; }
         }
      }
      /// <summary>
      /// Typed view over ArrayObject whose get-only indexer casts each stored element to
      /// MessageCatalog when it is read.
      /// </summary>
      [System.Serializable]
      public class MessageCatalogArray : global::QuabeVia.ArrayObject {
         public MessageCatalogArray() {
         }
         public MessageCatalogArray(int capacity) : base(capacity) {
         }
         public MessageCatalogArray(global::Vmomi.LocalizationManager.MessageCatalog[] c) : base(c) {
         }
         public static implicit operator MessageCatalogArray(global::Vmomi.LocalizationManager.MessageCatalog[] rhs) {
            return new MessageCatalogArray(rhs);
         }
         public new global::Vmomi.LocalizationManager.MessageCatalog this[int index] {
            get { return (global::Vmomi.LocalizationManager.MessageCatalog)GetElement(index); }
         }
         public void Append(global::Vmomi.LocalizationManager.MessageCatalog item) {
            // Casting to object selects the base overload; without it this typed Append would call
            // itself forever. Insert and Remove below rely on the same cast.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.LocalizationManager.MessageCatalog val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.LocalizationManager.MessageCatalog item) {
            Remove((object)item);
         }
      }
   }
   [System.Serializable]
   public class LocalizationManagerArray : global::QuabeVia.ManagedObjectArray {
      public LocalizationManagerArray() {
      }
      public LocalizationManagerArray(int capacity) : base(capacity) {
      }
      public LocalizationManagerArray(global::Vmomi.LocalizationManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection into a ManagedObject array with Enumerable.ToArray before handing it
      /// to the base, and a null collection throws ArgumentNullException. Elements are not
      /// type-checked here, so a non-LocalizationManager element fails only when read through the
      /// typed indexer, with InvalidCastException.
      /// </summary>
      public LocalizationManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Wraps a plain LocalizationManager[] through the array constructor so it can be assigned
      /// directly to this type.
      /// </summary>
      public static implicit operator LocalizationManagerArray(global::Vmomi.LocalizationManager[] rhs) {
         return new LocalizationManagerArray(rhs);
      }
      public new global::Vmomi.LocalizationManager this[int index] {
         get { return (global::Vmomi.LocalizationManager)GetElement(index); }
      }
      public void Append(global::Vmomi.LocalizationManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.LocalizationManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.LocalizationManager item) {
         Remove((object)item);
      }
   }
}
