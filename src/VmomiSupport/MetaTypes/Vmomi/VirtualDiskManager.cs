// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Exposes the three disk operations as method names only. It has no property paths.
   /// </summary>
   public class VirtualDiskManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.VirtualDiskManager);
      /// <summary>
      /// Null until the static constructor runs, and read-only after it.
      /// </summary>
      public static readonly global::QuabeVia.MethodName DeleteVirtualDisk = null;
      public static readonly global::QuabeVia.MethodName MoveVirtualDisk = null;
      public static readonly global::QuabeVia.MethodName CopyVirtualDisk = null;
      public VirtualDiskManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager(MirroredType, ""); }
      }
      /// <summary>
      /// Runs before the first use of the class, after MirroredType's initializer. Each name is
      /// looked up with the same string given twice.
      /// </summary>
      static VirtualDiskManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         DeleteVirtualDisk = mnp["DeleteVirtualDisk", "DeleteVirtualDisk"];
         MoveVirtualDisk = mnp["MoveVirtualDisk", "MoveVirtualDisk"];
         CopyVirtualDisk = mnp["CopyVirtualDisk", "CopyVirtualDisk"];
      }
   }
   public class VirtualDiskManagerArray : global::VmomiSupport.PropertyContainer {
      public VirtualDiskManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager this[global::Vmomi.VirtualDiskManager key] {
         // The element path is the container path with QK's result for the key appended.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
