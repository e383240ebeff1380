using System;
using System.Collections.Generic;
using QuabeVia;

namespace VmomiSupport {
   /// <summary>
   /// Seconds each operation of a service may take: the value set for its method name, else the
   /// service's DefaultTimeoutSecs. A negative value lets the call wait without limit.
   /// </summary>
   public class MethodTimeouts {
      private readonly Service mService;
      private readonly Dictionary<string, int> mTimeouts = new Dictionary<string, int>();

      internal MethodTimeouts(Service service) {
         mService = service;
      }

      public int this[MethodName method] {
         get {
            lock (mTimeouts) {
               int secs;
               return mTimeouts.TryGetValue(KeyOf(method), out secs) ? secs : mService.DefaultTimeoutSecs;
            }
         }
         set {
            lock (mTimeouts) {
               mTimeouts[KeyOf(method)] = value;
            }
         }
      }

      /// <summary>
      /// Methods are told apart by the type they belong to and their name.
      /// </summary>
      private static string KeyOf(MethodName method) {
         Type type = method.MethodInfo == null ? null : method.MethodInfo.ReflectedType;
         return (type == null ? "" : type.FullName) + "/" + method.Name;
      }
   }
}
