// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FileManager : global::QuabeVia.ManagedObject {
      protected internal FileManager() {
      }
      public void ChangeOwner(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter, string owner) {
         object[] args = new object[] {name, datacenter, owner};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.FileManager.ChangeOwner, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ChangeOwner(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter, string owner, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, datacenter, owner};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.FileManager.ChangeOwner, args);
      }
   }
   [System.Serializable]
   public class FileManagerArray : global::QuabeVia.ManagedObjectArray {
      public FileManagerArray() {
      }
      public FileManagerArray(int capacity) : base(capacity) {
      }
      public FileManagerArray(global::Vmomi.FileManager[] c) : base(c) {
      }
      public static implicit operator FileManagerArray(global::Vmomi.FileManager[] rhs) {
         return new FileManagerArray(rhs);
      }
      public new global::Vmomi.FileManager this[int index] {
         get { return (global::Vmomi.FileManager)GetElement(index); }
      }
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
