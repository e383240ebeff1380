// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// A proxy whose every member forwards to InvokePropertyGet or InvokeMethod. Exists, Get,
   /// Delete, Duplicate and Rename take a name string, while Create, Overwrite and SpecItemToXml
   /// take a CustomizationSpecItem.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CustomizationSpecManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so code outside this assembly cannot construct it directly.
      /// </summary>
      protected internal CustomizationSpecManager() {
      }
      /// <summary>
      /// Casts the "info" property to CustomizationSpecInfoArray. A null result stays null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      public global::Vmomi.CustomizationSpecInfoArray GetInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.PropertyPath.Info);
         return (global::Vmomi.CustomizationSpecInfoArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.PropertyPath.Info);
      }
      /// <summary>
      /// The value is cast to SbyteArray, so the bytes come back as signed values (sbyte) rather
      /// than byte.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("encryptionKey")]
      public global::QuabeVia.SbyteArray GetEncryptionKey() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.PropertyPath.EncryptionKey);
         return (global::QuabeVia.SbyteArray)rv;
      }
      /// <summary>
      /// Returns the PropertyInvocation at once. No SbyteArray cast happens on this path.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("encryptionKey")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetEncryptionKey(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.PropertyPath.EncryptionKey);
      }
      /// <summary>
      /// Unboxing with (bool) differs from the reference casts elsewhere. A null rv throws
      /// NullReferenceException instead of passing through, and a non-bool throws
      /// InvalidCastException.
      /// </summary>
      public bool Exists(string name) {
         object[] args = new object[] {name};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Exists, args);
         return (bool)rv;
      }
      /// <summary>
      /// Returns the MethodInvocation without producing the bool. Any answer is not unboxed here.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Exists(string name, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Exists, args);
      }
      /// <summary>
      /// The result is cast to CustomizationSpecItem, and a null result stays null.
      /// </summary>
      public global::Vmomi.CustomizationSpecItem Get(string name) {
         object[] args = new object[] {name};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Get, args);
         return (global::Vmomi.CustomizationSpecItem)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Get(string name, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Get, args);
      }
      /// <summary>
      /// Create and Overwrite have the same one-slot shape and differ only in the descriptor passed
      /// to InvokeMethod. Swapping the descriptor would silently call the other operation.
      /// </summary>
      public void Create(global::Vmomi.CustomizationSpecItem item) {
         object[] args = new object[] {item};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Create, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Create(global::Vmomi.CustomizationSpecItem item, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {item};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Create, args);
      }
      /// <summary>
      /// Same single-item array as Create, sent with the Overwrite descriptor. Nothing is returned.
      /// </summary>
      public void Overwrite(global::Vmomi.CustomizationSpecItem item) {
         object[] args = new object[] {item};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Overwrite, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Overwrite(global::Vmomi.CustomizationSpecItem item, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {item};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Overwrite, args);
      }
      /// <summary>
      /// Sends only the name. Nothing here checks Exists beforehand.
      /// </summary>
      public void Delete(string name) {
         object[] args = new object[] {name};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Delete, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Delete(string name, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Delete, args);
      }
      /// <summary>
      /// The order is name then newName. Swapping the two would act on the other spec name.
      /// </summary>
      public void Duplicate(string name, string newName) {
         object[] args = new object[] {name, newName};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Duplicate, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Duplicate(string name, string newName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, newName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Duplicate, args);
      }
      /// <summary>
      /// Uses the same two-slot order as Duplicate, with the Rename descriptor.
      /// </summary>
      public void Rename(string name, string newName) {
         object[] args = new object[] {name, newName};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Rename, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Rename(string name, string newName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, newName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.Rename, args);
      }
      /// <summary>
      /// The conversion is carried out through InvokeMethod. This class itself builds no XML and
      /// only casts the returned object to string.
      /// </summary>
      public string SpecItemToXml(global::Vmomi.CustomizationSpecItem item) {
         object[] args = new object[] {item};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.SpecItemToXml, args);
         return (string)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SpecItemToXml(global::Vmomi.CustomizationSpecItem item, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {item};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.SpecItemToXml, args);
      }
      /// <summary>
      /// The XML string goes through InvokeMethod unparsed, and the result is cast to
      /// CustomizationSpecItem.
      /// </summary>
      public global::Vmomi.CustomizationSpecItem XmlToSpecItem(string specItemXml) {
         object[] args = new object[] {specItemXml};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.XmlToSpecItem, args);
         return (global::Vmomi.CustomizationSpecItem)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation XmlToSpecItem(string specItemXml, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {specItemXml};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.XmlToSpecItem, args);
      }
      /// <summary>
      /// Returns nothing, so any object InvokeMethod yields is dropped. guestOs is passed through
      /// unchecked.
      /// </summary>
      public void CheckResources(string guestOs) {
         object[] args = new object[] {guestOs};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.CheckResources, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckResources(string guestOs, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {guestOs};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager.CheckResources, args);
      }
   }
   /// <summary>
   /// Derives from ManagedObjectArray, since its elements are managed-object proxies.
   /// </summary>
   [System.Serializable]
   public class CustomizationSpecManagerArray : global::QuabeVia.ManagedObjectArray {
      public CustomizationSpecManagerArray() {
      }
      public CustomizationSpecManagerArray(int capacity) : base(capacity) {
      }
      public CustomizationSpecManagerArray(global::Vmomi.CustomizationSpecManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray, which throws ArgumentNullException on null.
      /// A mismatched element type is detected only by the indexer cast.
      /// </summary>
      public CustomizationSpecManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator CustomizationSpecManagerArray(global::Vmomi.CustomizationSpecManager[] rhs) {
         return new CustomizationSpecManagerArray(rhs);
      }
      /// <summary>
      /// Casts each element back to CustomizationSpecManager, throwing InvalidCastException for
      /// other managed objects.
      /// </summary>
      public new global::Vmomi.CustomizationSpecManager this[int index] {
         get { return (global::Vmomi.CustomizationSpecManager)GetElement(index); }
      }
      /// <summary>
      /// The cast to object reaches the base Append and avoids recursing into this overload.
      /// </summary>
      public void Append(global::Vmomi.CustomizationSpecManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.CustomizationSpecManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.CustomizationSpecManager item) {
         Remove((object)item);
      }
   }
}
