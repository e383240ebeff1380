/*
 * Declares per-node data: a connection flag, supplemental text, a topology node and untyped perf
 * view info.
 */
using System;
using System.Windows.Forms;
using VmomiSupport;

namespace VpxClientCommon {
   public interface NodeInfo {
      bool IsConnected { get; set; }
      string SupplementalText {get; set;}
      TopologyNode Node { get; set; }
      Object PerfViewInfo { get; set; }
   }
}
