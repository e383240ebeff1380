// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Names the four methods of Vmomi.Host.DiagnosticSystem and starts paths into it. The static
   /// constructor resolves the method names once against the mirrored server type. ActivePartition
   /// hands the path to the DiagnosticPartition mirror, whose Id member then leads to
   /// ScsiDisk.Partition.
   /// </summary>
   public class DiagnosticSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DiagnosticSystem);
      /// <summary>
      /// Null until the static constructor assigns it. A field with no matching assignment there
      /// stays null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CreateDiagnosticPartition = null;
      public static readonly global::QuabeVia.MethodName QueryAvailablePartition = null;
      public static readonly global::QuabeVia.MethodName QueryPartitionCreateDesc = null;
      public static readonly global::QuabeVia.MethodName QueryPartitionCreateOptions = null;
      public DiagnosticSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem(MirroredType, ""); }
      }
      static DiagnosticSystem() {
         // Runs once, before the first static member is read. MirroredType is set by then because
         // field initializers run ahead of this body.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CreateDiagnosticPartition = mnp["CreateDiagnosticPartition", "CreateDiagnosticPartition"];
         QueryAvailablePartition = mnp["QueryAvailablePartition", "QueryAvailablePartition"];
         QueryPartitionCreateDesc = mnp["QueryPartitionCreateDesc", "QueryPartitionCreateDesc"];
         QueryPartitionCreateOptions = mnp["QueryPartitionCreateOptions", "QueryPartitionCreateOptions"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition ActivePartition {
         // From DiagnosticSystem.PropertyPath this path is "" + R + "activePartition". Adding .Id
         // appends R + "id".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition(this._Provider, this._Path + this._Resolver + "activePartition"); }
      }
   }
   public class DiagnosticSystemArray : global::VmomiSupport.PropertyContainer {
      public DiagnosticSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem this[global::Vmomi.Host.DiagnosticSystem key] {
         // Elements are named by the server object through QK, appended without _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
