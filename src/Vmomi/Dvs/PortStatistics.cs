// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PortStatistics : global::Vmomi.DynamicData {
      /// <summary>
      /// Returns a PortStatistics built by DataObject.New. The direct cast throws
      /// InvalidCastException if a different type is produced.
      /// </summary>
      public static new global::Vmomi.Dvs.PortStatistics NewInstance() {
         return (global::Vmomi.Dvs.PortStatistics)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.PortStatistics));
      }
      /// <summary>
      /// Sixteen counters, all non-nullable long with no OptionalAttribute. A counter that was
      /// never set therefore reads 0 and cannot be told apart from a real zero.
      /// </summary>
      protected long mPacketsInMulticast;
      protected long mPacketsOutMulticast;
      /// <summary>
      /// Bytes are counted only for multicast, unicast and broadcast. Dropped and exception traffic
      /// has packet counters but no byte counters.
      /// </summary>
      protected long mBytesInMulticast;
      protected long mBytesOutMulticast;
      protected long mPacketsInUnicast;
      protected long mPacketsOutUnicast;
      protected long mBytesInUnicast;
      protected long mBytesOutUnicast;
      /// <summary>
      /// The multicast, unicast and broadcast groups each have the same four members: packets in
      /// and out, bytes in and out.
      /// </summary>
      protected long mPacketsInBroadcast;
      protected long mPacketsOutBroadcast;
      protected long mBytesInBroadcast;
      protected long mBytesOutBroadcast;
      protected long mPacketsInDropped;
      protected long mPacketsOutDropped;
      protected long mPacketsInException;
      protected long mPacketsOutException;
      /// <summary>
      /// Every counter keeps its FilteredAsAttribute name in lower camel case, separate from the C#
      /// name. Renaming a property does not change the name it is filtered as.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("packetsInMulticast")]
      public long PacketsInMulticast {
         get { return this.mPacketsInMulticast; }
         set { this.mPacketsInMulticast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("packetsOutMulticast")]
      public long PacketsOutMulticast {
         get { return this.mPacketsOutMulticast; }
         set { this.mPacketsOutMulticast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bytesInMulticast")]
      public long BytesInMulticast {
         get { return this.mBytesInMulticast; }
         set { this.mBytesInMulticast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bytesOutMulticast")]
      public long BytesOutMulticast {
         get { return this.mBytesOutMulticast; }
         set { this.mBytesOutMulticast = value; }
      }
      /// <summary>
      /// No total is computed here. A caller adding the in-packet counters sums three separate
      /// fields; for example, 10 multicast + 200 unicast + 5 broadcast gives 215. Dropped and
      /// exception packets are kept apart from those three.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("packetsInUnicast")]
      public long PacketsInUnicast {
         get { return this.mPacketsInUnicast; }
         set { this.mPacketsInUnicast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("packetsOutUnicast")]
      public long PacketsOutUnicast {
         get { return this.mPacketsOutUnicast; }
         set { this.mPacketsOutUnicast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bytesInUnicast")]
      public long BytesInUnicast {
         get { return this.mBytesInUnicast; }
         set { this.mBytesInUnicast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bytesOutUnicast")]
      public long BytesOutUnicast {
         get { return this.mBytesOutUnicast; }
         set { this.mBytesOutUnicast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("packetsInBroadcast")]
      public long PacketsInBroadcast {
         get { return this.mPacketsInBroadcast; }
         set { this.mPacketsInBroadcast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("packetsOutBroadcast")]
      public long PacketsOutBroadcast {
         get { return this.mPacketsOutBroadcast; }
         set { this.mPacketsOutBroadcast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bytesInBroadcast")]
      public long BytesInBroadcast {
         get { return this.mBytesInBroadcast; }
         set { this.mBytesInBroadcast = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bytesOutBroadcast")]
      public long BytesOutBroadcast {
         get { return this.mBytesOutBroadcast; }
         set { this.mBytesOutBroadcast = value; }
      }
      /// <summary>
      /// The setters accept any long, including negative values. Nothing here checks that a counter
      /// is non-negative or only grows.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("packetsInDropped")]
      public long PacketsInDropped {
         get { return this.mPacketsInDropped; }
         set { this.mPacketsInDropped = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("packetsOutDropped")]
      public long PacketsOutDropped {
         get { return this.mPacketsOutDropped; }
         set { this.mPacketsOutDropped = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("packetsInException")]
      public long PacketsInException {
         get { return this.mPacketsInException; }
         set { this.mPacketsInException = value; }
      }
      /// <summary>
      /// This is the last of the sixteen counters. Each property simply reads and writes its own
      /// backing field, with no shared state between counters.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("packetsOutException")]
      public long PacketsOutException {
         get { return this.mPacketsOutException; }
         set { this.mPacketsOutException = value; }
      }
   }
}
