// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DvsOutOfSyncHostArgument mirrors Vmomi.Event.DvsOutOfSyncHostArgument and derives from
   /// DynamicData, not from an event argument type. It holds a host step and a string-array step.
   /// </summary>
   public class DvsOutOfSyncHostArgument : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsOutOfSyncHostArgument);
      public DvsOutOfSyncHostArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsOutOfSyncHostArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsOutOfSyncHostArgument(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.HostEventArgument OutOfSyncHost {
         // This returns a HostEventArgument meta object, so members of that type can be chained
         // after "outOfSyncHost".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.HostEventArgument(this._Provider, this._Path + this._Resolver + "outOfSyncHost"); }
      }
      public global::QuabeVia.PropertyPath ConfigParamters {
         // This path is typed as QuabeVia.StringArray, and the member name "configParamters" is
         // spelled the same way as the property.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "configParamters", typeof(global::QuabeVia.StringArray)); }
      }
   }
   /// <summary>
   /// This array has only Length and no indexer.
   /// </summary>
   public class DvsOutOfSyncHostArgumentArray : global::VmomiSupport.PropertyContainer {
      public DvsOutOfSyncHostArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
