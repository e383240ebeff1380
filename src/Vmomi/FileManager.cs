// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Proxy for remote datastore file operations. Each method bundles its arguments in parameter
   /// order and forwards them, with the matching MetaTypes descriptor, through InvokeMethod.
   /// Optional parameters still take their slot in the array. A null datacenter is therefore sent
   /// as a null entry and does not shift the later arguments.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FileManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Only this assembly or a subclass can construct one.
      /// </summary>
      protected internal FileManager() {
      }
      /// <summary>
      /// Sends three positional arguments: name, datacenter, owner. The datacenter may be null, but
      /// owner has no Optional mark. Any result is ignored.
      /// </summary>
      public void ChangeOwner(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter, string owner) {
         object[] args = new object[] {name, datacenter, owner};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.FileManager.ChangeOwner, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ChangeOwner(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter, string owner, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, datacenter, owner};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.FileManager.ChangeOwner, args);
      }
      /// <summary>
      /// createParentDirectories is bool?, so a caller can leave it null. A true or false value is
      /// boxed into the array as given. Nothing is returned.
      /// </summary>
      public void MakeDirectory(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter, [global::QuabeVia.OptionalAttribute()]bool? createParentDirectories) {
         object[] args = new object[] {name, datacenter, createParentDirectories};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.FileManager.MakeDirectory, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MakeDirectory(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter, [global::QuabeVia.OptionalAttribute()]bool? createParentDirectories, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, datacenter, createParentDirectories};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.FileManager.MakeDirectory, args);
      }
      /// <summary>
      /// Unlike MakeDirectory, it hands back a Task reference cast from InvokeMethod's result. A
      /// reply of another type throws InvalidCastException.
      /// </summary>
      public global::Vmomi.Task DeleteDatastoreFile(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter) {
         object[] args = new object[] {name, datacenter};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.FileManager.DeleteDatastoreFile, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DeleteDatastoreFile(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, datacenter};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.FileManager.DeleteDatastoreFile, args);
      }
      /// <summary>
      /// Five arguments in fixed order: source name, source datacenter, destination name,
      /// destination datacenter, then force. For example, MoveDatastoreFile(a, null, b, null, null)
      /// sends {a, null, b, null, null}.
      /// </summary>
      public global::Vmomi.Task MoveDatastoreFile(string sourceName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter sourceDatacenter, string destinationName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter destinationDatacenter, [global::QuabeVia.OptionalAttribute()]bool? force) {
         object[] args = new object[] {sourceName, sourceDatacenter, destinationName, destinationDatacenter, force};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.FileManager.MoveDatastoreFile, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MoveDatastoreFile(string sourceName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter sourceDatacenter, string destinationName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter destinationDatacenter, [global::QuabeVia.OptionalAttribute()]bool? force, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {sourceName, sourceDatacenter, destinationName, destinationDatacenter, force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.FileManager.MoveDatastoreFile, args);
      }
      /// <summary>
      /// Same argument layout as MoveDatastoreFile with a different descriptor. The descriptor
      /// alone decides whether the server copies or moves.
      /// </summary>
      public global::Vmomi.Task CopyDatastoreFile(string sourceName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter sourceDatacenter, string destinationName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter destinationDatacenter, [global::QuabeVia.OptionalAttribute()]bool? force) {
         object[] args = new object[] {sourceName, sourceDatacenter, destinationName, destinationDatacenter, force};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.FileManager.CopyDatastoreFile, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CopyDatastoreFile(string sourceName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter sourceDatacenter, string destinationName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter destinationDatacenter, [global::QuabeVia.OptionalAttribute()]bool? force, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {sourceName, sourceDatacenter, destinationName, destinationDatacenter, force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.FileManager.CopyDatastoreFile, args);
      }
   }
   /// <summary>
   /// Typed list of FileManager references. Its constructors, implicit conversion, typed indexer
   /// and object-cast Append, Insert and Remove follow the same pattern as ExtensionManagerArray.
   /// </summary>
   [System.Serializable]
   public class FileManagerArray : global::QuabeVia.ManagedObjectArray {
      public FileManagerArray() {
      }
      public FileManagerArray(int capacity) : base(capacity) {
      }
      public FileManagerArray(global::Vmomi.FileManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray first. A null collection throws
      /// ArgumentNullException there.
      /// </summary>
      public FileManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator FileManagerArray(global::Vmomi.FileManager[] rhs) {
         return new FileManagerArray(rhs);
      }
      /// <summary>
      /// Read-only typed indexer. It casts GetElement's result, so an element that is not a
      /// FileManager throws InvalidCastException.
      /// </summary>
      public new global::Vmomi.FileManager this[int index] {
         get { return (global::Vmomi.FileManager)GetElement(index); }
      }
      /// <summary>
      /// The object cast selects the base Append; a typed argument would resolve back to this
      /// method.
      /// </summary>
      public void Append(global::Vmomi.FileManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.FileManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.FileManager item) {
         Remove((object)item);
      }
   }
}
