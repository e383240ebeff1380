// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class PerformanceDescription : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// The mirrored server type is both the provider handed to the root built by PropertyPath and
      /// the value GetMyType returns.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.PerformanceDescription);
      public PerformanceDescription(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a root with an empty path, so PropertyPath.CounterType ends up with a path of just
      /// _Resolver followed by "counterType".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.PerformanceDescription PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceDescription(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray CounterType {
         // Every access returns a new object whose path is this object's path, then _Resolver,
         // then the member name, so chained getters extend a single string one step at a time.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray(this._Provider, this._Path + this._Resolver + "counterType"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray StatsType {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray(this._Provider, this._Path + this._Resolver + "statsType"); }
      }
   }
   public class PerformanceDescriptionArray : global::VmomiSupport.PropertyContainer {
      public PerformanceDescriptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends "length" in the same way, giving a path to the array's length rather than to one
      /// of its elements.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
