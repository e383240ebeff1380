using System;
using QuabeVia.Utils;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// The EVC modes the server supports, by key, read from its capability on first use; a key it
   /// does not list gives null.
   /// </summary>
   public class EvcDataManager {
      private readonly Service mService;
      private Map<string, EVCMode> mModes;

      internal EvcDataManager(Service service) {
         mService = service;
      }

      public Map<string, EVCMode> EvcModeForKey {
         get {
            lock (this) {
               if (mModes == null) {
                  Map<string, EVCMode> modes = new Map<string, EVCMode>();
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
