// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Path node over alarm description data, which holds two lists of operator descriptions.
   /// </summary>
   public class AlarmDescription : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.AlarmDescription);
      public AlarmDescription(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmDescription PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmDescription(MirroredType, ""); }
      }
      /// <summary>
      /// Both members return ElementDescriptionArray nodes rather than leaves, so paths continue
      /// below P + R + "stateOperator" and P + R + "metricOperator".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray StateOperator {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray(this._Provider, this._Path + this._Resolver + "stateOperator"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray MetricOperator {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray(this._Provider, this._Path + this._Resolver + "metricOperator"); }
      }
   }
   /// <summary>
   /// Length only; this array has no indexer.
   /// </summary>
   public class AlarmDescriptionArray : global::VmomiSupport.PropertyContainer {
      public AlarmDescriptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
