// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// ComputeResourceEventArgument mirrors Vmomi.Event.ComputeResourceEventArgument on
   /// EntityEventArgument. Its one added member leads into the ComputeResource meta type.
   /// </summary>
   public class ComputeResourceEventArgument : global::VmomiSupport.MetaTypes.Vmomi.Event.EntityEventArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.ComputeResourceEventArgument);
      public ComputeResourceEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.ComputeResourceEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ComputeResourceEventArgument(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ComputeResource ComputeResource {
         // Passing _Provider and the extended path on lets the ComputeResource object continue the
         // same chain. From the root this gives "" + _Resolver + "computeResource".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ComputeResource(this._Provider, this._Path + this._Resolver + "computeResource"); }
      }
   }
   /// <summary>
   /// This array type offers only Length and has no indexer, so single elements cannot be addressed
   /// through it.
   /// </summary>
   public class ComputeResourceEventArgumentArray : global::VmomiSupport.PropertyContainer {
      public ComputeResourceEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
