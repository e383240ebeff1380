/*
 * Handles errors from asynchronous storage policy calls. It traces the error and keeps a shared
 * per-service flag that records whether the service was lost. Connection and web errors set the
 * flag and notify StoragePbmServicesFactory. Other errors show a dialog only while the service is
 * not flagged.
 */
using System.Windows.Forms;
using System.Net;
using QuabeVia;
using VpxClientCommon.Util;
using QuabeVia.Utils;
using VmomiSupport;
using QuabeVia.Exceptions;

namespace VpxClient.StoragePBM {
   internal class StoragePbmError {
      /// <summary>
      /// Same as SPBMErrorHandler with the dialog enabled.
      /// </summary>
      public static void Handler(Control invocatingControl, MethodInvocation method) {
         SPBMErrorHandler(invocatingControl, method, true);
      }

      public static void SPBMErrorHandler(Control invocatingControl, MethodInvocation method, bool showErrorDialog) {
         if (method.Error == null) {
            return;
         }

         VpxDebug.Log.Trace(method.Error);

         bool serivceIsDead;
         // The first error for a service registers it as not dead, and serivceIsDead keeps
         // TryGetValue's default of false.
         if (!_spbmServiceIsDeadMap.TryGetValue(method.Target.Service, out serivceIsDead)) {
            _spbmServiceIsDeadMap.Add(method.Target.Service, false);
         }

         // Connection-level failures set the flag and call NotifyServiceLost on every occurrence,
         // including when the service is already flagged.
         if (method.Error is ConnectionError || method.Error is WebException) {
            if (serivceIsDead) {
               VpxDebug.Log.Trace("SPS PANIC!!! Attempting to make a call even though we know the service is not available!");
            }

            _spbmServiceIsDeadMap[method.Target.Service] = true;
            NotifyServiceLost(method.Target.Service);
         } else if (!serivceIsDead){
            if (showErrorDialog) {
               // The dialog appears only with no control, or with a visible control that is not
               // disposed, so errors that arrive after the form has gone are only traced.
               if (invocatingControl == null || // in case the control is not associated with any other window
                   (!invocatingControl.IsDisposed && invocatingControl.Visible)) {
                  Dialogs.ShowError(method.Error.Message);
               }
            }
         }
      }

      private static void NotifyServiceLost(Service service) {
         StoragePbmServicesFactory.HandleServiceLoss(service);
      }

      /// <summary>
      /// Static and shared by every caller, keyed by service; entries are set here but not removed.
      /// </summary>
      private static readonly Map<Service, bool> _spbmServiceIsDeadMap = new Map<Service, bool>();
   }
}
