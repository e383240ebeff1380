/*
 * Bit flags that combine with |; for example, ShowDCNodes | ShowVMNodes is 0x0C, and None is zero.
 */
using System;

namespace VpxClientCommon {

   [Flags]
   public enum Options {
      None                              =    0,
      ExpandOnSelfInitiatedNodeAddingTask = 0x00000001,
      AutoAddMultiVCs = 0x00000002,
      ShowDCNodes = 0x00000004,
      ShowVMNodes = 0x00000008,
      ShowSingleDCFolders = 0x00000010,
   }
}
