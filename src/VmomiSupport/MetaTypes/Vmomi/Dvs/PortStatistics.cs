// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Gives typed paths to the sixteen counter leaves of switch port statistics. Each counter is
   /// tagged long, not long?. The names pair the in and out directions for multicast, unicast and
   /// broadcast packets and bytes, and end with dropped and exception packets. There are no nested
   /// types, so every getter ends the path at a leaf.
   /// </summary>
   public class PortStatistics : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.PortStatistics);
      public PortStatistics(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Empty-path root; PropertyPath.BytesInUnicast, for example, yields "" + R +
      /// "bytesInUnicast", where R is the _Resolver value.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortStatistics PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortStatistics(MirroredType, ""); }
      }
      /// <summary>
      /// Tagged long rather than long?, unlike NetworkResourcePool.AllocationInfo.Limit, so the
      /// value type does not allow null.
      /// </summary>
      public global::QuabeVia.PropertyPath PacketsInMulticast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsInMulticast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath PacketsOutMulticast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsOutMulticast", typeof(long)); }
      }
      /// <summary>
      /// Byte counters use the same long tag as packet counters; only the wire name tells the two
      /// units apart.
      /// </summary>
      public global::QuabeVia.PropertyPath BytesInMulticast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bytesInMulticast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath BytesOutMulticast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bytesOutMulticast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath PacketsInUnicast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsInUnicast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath PacketsOutUnicast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsOutUnicast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath BytesInUnicast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bytesInUnicast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath BytesOutUnicast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bytesOutUnicast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath PacketsInBroadcast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsInBroadcast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath PacketsOutBroadcast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsOutBroadcast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath BytesInBroadcast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bytesInBroadcast", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath BytesOutBroadcast {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bytesOutBroadcast", typeof(long)); }
      }
      /// <summary>
      /// Dropped counters cover packets only; there are no byte counterparts among these members.
      /// </summary>
      public global::QuabeVia.PropertyPath PacketsInDropped {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsInDropped", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath PacketsOutDropped {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsOutDropped", typeof(long)); }
      }
      /// <summary>
      /// Exception counters also cover packets only; these two getters close the list of sixteen
      /// leaves.
      /// </summary>
      public global::QuabeVia.PropertyPath PacketsInException {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsInException", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath PacketsOutException {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "packetsOutException", typeof(long)); }
      }
   }
   /// <summary>
   /// Offers only Length, so a path cannot select the statistics of one element in an array.
   /// </summary>
   public class PortStatisticsArray : global::VmomiSupport.PropertyContainer {
      public PortStatisticsArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
