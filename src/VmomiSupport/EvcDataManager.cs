using System;
using QuabeVia.Utils;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// The EVC modes the server supports, by key, read from its capability on first use; a key it
   /// does not list gives a mode without a label.
   /// </summary>
   public class EvcDataManager {
      private readonly Service mService;
      private EvcModeMap mModes;

      internal EvcDataManager(Service service) {
         mService = service;
      }

      public EvcModeMap EvcModeForKey {
         get {
            lock (this) {
               if (mModes == null) {
                  EvcModeMap modes = new EvcModeMap();
                  try {
                     Capability capability = ((VcService)mService).ServiceInstance.GetCapability();
                     if (capability != null && capability.SupportedEVCMode != null) {
                        foreach (EVCMode mode in capability.SupportedEVCMode) {
                           modes[mode.Key] = mode;
                        }
                     }
                  } catch (Exception e) {
                     Log.Trace("The EVC modes could not be read", e);
                  }
                  mModes = modes;
               }
               return mModes;
            }
         }
      }
   }
}
