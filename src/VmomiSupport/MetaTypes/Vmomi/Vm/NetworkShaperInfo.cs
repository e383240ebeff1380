// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// All four leaves are nullable: the numeric ones use long? and the switch uses bool?.
   /// </summary>
   public class NetworkShaperInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.NetworkShaperInfo);
      public NetworkShaperInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.NetworkShaperInfo PropertyPath {
         // A root with an empty path, so AverageBps from here is "" + _Resolver + "averageBps".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.NetworkShaperInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath AverageBps {
         // Typed long?, a 64-bit nullable value, like BurstSize and PeakBps.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "averageBps", typeof(long?)); }
      }
      public global::QuabeVia.PropertyPath BurstSize {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "burstSize", typeof(long?)); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         // The only bool? leaf here. The rest are long?.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath PeakBps {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "peakBps", typeof(long?)); }
      }
   }
   /// <summary>
   /// An array container; it exposes only Length.
   /// </summary>
   public class NetworkShaperInfoArray : global::VmomiSupport.PropertyContainer {
      public NetworkShaperInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
