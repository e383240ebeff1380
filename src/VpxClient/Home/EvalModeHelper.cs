using System;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.Home
{
   /// <summary>
   /// Tells the user, in the licence slot of the main window's status bar, how long the server's
   /// evaluation period still runs when its licences come from the evaluation. It asks the
   /// server's licence manager for its source once, when the home page gets its first context;
   /// a server without a licence manager or not in evaluation shows nothing.
   /// </summary>
   public class EvalModeHelper
   {
      private const int HOURS_PER_DAY = 24;

      public EvalModeHelper(VimContext vimContext)
      {
         if (vimContext == null || vimContext.Service == null)
         {
            return;
         }
         Vmomi.LicenseManager licenseManager = vimContext.Service.ServiceInstanceContent.LicenseManager;
         if (licenseManager != null)
         {
            licenseManager.GetSource(OnSource);
         }
      }

      private void OnSource(PropertyInvocation invocation)
      {
         if (invocation.Error != null)
         {
            Log.Trace(invocation.Error);
            return;
         }
         Vmomi.LicenseManager.EvaluationLicense evaluation = invocation.ReturnValue as Vmomi.LicenseManager.EvaluationLicense;
         if (evaluation == null || evaluation.RemainingHours == null || Globals.TheApp == null)
         {
            return;
         }
         long days = evaluation.RemainingHours.Value / HOURS_PER_DAY;
         Globals.TheApp.SetStatusBarText(
            string.Format(Resource.GetString("Home.EvalModeHelper.EvaluationRemaining"), days),
            (int)StatusBarIndex.SBI_LICENSE);
      }
   }
}
