// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds path mirrors for Vmomi.Host.DiagnosticPartition and three nested data types.
   /// DiagnosticPartition's Id leads into ScsiDisk.Partition. CreateDescription joins
   /// DiskPartitionInfo.Layout and this file's CreateSpec, and CreateOption leads into the ScsiDisk
   /// mirror. CreateSpec declares no property getters, so a chain that reaches it ends there. Each
   /// nested type keeps its own MirroredType so that GetMyType reports the matching server type.
   /// </summary>
   public class DiagnosticPartition : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DiagnosticPartition);
      public DiagnosticPartition(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.Partition Id {
         // The wire name is id, but the result is the ScsiDisk.Partition mirror rather than a
         // leaf, so the chain continues through that type.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.Partition(this._Provider, this._Path + this._Resolver + "id"); }
      }
      public class CreateSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// The nested field hides the outer MirroredType, so CreateSpec's GetMyType and root use
         /// the CreateSpec server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DiagnosticPartition.CreateSpec);
         public CreateSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition.CreateSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition.CreateSpec(MirroredType, ""); }
         }
      }
      /// <summary>
      /// The array wrappers in this file carry Length only, with no indexer.
      /// </summary>
      public class CreateSpecArray : global::VmomiSupport.PropertyContainer {
         public CreateSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class CreateDescription : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DiagnosticPartition.CreateDescription);
         public CreateDescription(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition.CreateDescription PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition.CreateDescription(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Layout Layout {
            // The same Layout mirror that DiskPartitionInfo exposes as Layout_. CreateDescription
            // has no nested Layout type, so no name clash arises and the property keeps its plain
            // name.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskPartitionInfo.Layout(this._Provider, this._Path + this._Resolver + "layout"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition.CreateSpec Spec {
            // Points to the CreateSpec declared above. From the CreateDescription root this gives
            // "" + R + "spec", where R is _Resolver.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition.CreateSpec(this._Provider, this._Path + this._Resolver + "spec"); }
         }
      }
      public class CreateDescriptionArray : global::VmomiSupport.PropertyContainer {
         public CreateDescriptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class CreateOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DiagnosticPartition.CreateOption);
         public CreateOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition.CreateOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticPartition.CreateOption(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk Disk {
            // Leads into the ScsiDisk mirror under the wire name disk.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk(this._Provider, this._Path + this._Resolver + "disk"); }
         }
      }
      public class CreateOptionArray : global::VmomiSupport.PropertyContainer {
         public CreateOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class DiagnosticPartitionArray : global::VmomiSupport.PropertyContainer {
      public DiagnosticPartitionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Length path only. Diagnostic partitions held in an array get no element path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
