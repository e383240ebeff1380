// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Builds property paths and method names for the server's snapshot type. PropertyPath gives a
   /// root with an empty path, the static constructor looks up Revert and Remove once for the
   /// mirrored type, and SnapshotArray extends a path to one element by key or to the array's
   /// length.
   /// </summary>
   public class Snapshot : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Snapshot);
      public static readonly global::QuabeVia.MethodName Revert = null;
      public static readonly global::QuabeVia.MethodName Remove = null;
      public Snapshot(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot(MirroredType, ""); }
      }
      /// <summary>
      /// Runs after all static field initializers, so MirroredType is already set when the provider
      /// is built, and the two null initial values are replaced before outside code can read them.
      /// </summary>
      static Snapshot() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Revert = mnp["Revert", "Revert"];
         Remove = mnp["Remove", "Remove"];
      }
   }
   public class SnapshotArray : global::VmomiSupport.PropertyContainer {
      public SnapshotArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The key is appended through QK with no _Resolver in between, unlike the named properties.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot this[global::Vmomi.Vm.Snapshot key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Snapshot(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
