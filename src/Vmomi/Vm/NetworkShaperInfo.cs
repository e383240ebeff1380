// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Holds traffic shaping settings: an on/off flag plus average rate, peak rate and burst size,
   /// all as nullable values. NewInstance builds it through DataObject.New. There is no array
   /// wrapper for this type, and the class does not relate the three numbers to each other.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NetworkShaperInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.NetworkShaperInfo NewInstance() {
         return (global::Vmomi.Vm.NetworkShaperInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.NetworkShaperInfo));
      }
      /// <summary>
      /// Nullable fields let an unset value read as null, distinct from an explicit 0 or false.
      /// This differs from the plain int and bool optional members of the other data objects here.
      /// </summary>
      protected long? mAverageBps;
      protected long? mBurstSize;
      protected bool? mEnabled;
      protected long? mPeakBps;
      [global::QuabeVia.FilteredAsAttribute("averageBps")]
      [global::QuabeVia.OptionalAttribute()]
      public long? AverageBps {
         get { return this.mAverageBps; }
         set { this.mAverageBps = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("burstSize")]
      [global::QuabeVia.OptionalAttribute()]
      public long? BurstSize {
         get { return this.mBurstSize; }
         set { this.mBurstSize = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("peakBps")]
      [global::QuabeVia.OptionalAttribute()]
      public long? PeakBps {
         get { return this.mPeakBps; }
         set { this.mPeakBps = value; }
      }
   }
}
