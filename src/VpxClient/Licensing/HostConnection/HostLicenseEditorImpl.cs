using System;
using System.Threading;
using VpxClient.Licensing.InMemoryModel;
using VpxClient.Licensing.InMemoryModel.Impl;
using VpxClientCommon.Util;

namespace VpxClient.Licensing.HostConnection
{
   /// <summary>
   /// Edits the license of a host the client is connected to directly, through the host's own
   /// license manager. Each call runs on a pool thread and hands its result to the handler on the
   /// caller's thread. A call that changes the license and fails shows the server's fault and
   /// does not call the handler; a call that only reads gives the handler null when it fails.
   /// </summary>
   public class HostLicenseEditorImpl : HostLicenseEditor
   {
      private readonly Vmomi.LicenseManager mLicenseManager;

      public HostLicenseEditorImpl(Vmomi.LicenseManager licenseManager)
      {
         mLicenseManager = licenseManager;
      }

      /// <summary>
      /// Puts the key on the host; the handler gets the license the host then holds.
      /// </summary>
      public void UpdateLicense(string licenseKey, LicenseActionReturnHandler handler)
      {
         Run(handler, true, delegate
         {
            return ToLicenseData(mLicenseManager.UpdateLicense(licenseKey, null));
         });
      }

      /// <summary>
      /// Takes the key off the host; the handler gets the license the host holds afterwards.
      /// </summary>
      public void RemoveLicense(string licenseKey, LicenseActionReturnHandler handler)
      {
         Run(handler, true, delegate
         {
            mLicenseManager.RemoveLicense(licenseKey);
            return CurrentLicense();
         });
      }

      /// <summary>
      /// The license the host holds; null when it holds none.
      /// </summary>
      public void GetLicense(LicenseActionReturnHandler handler)
      {
         Run(handler, false, CurrentLicense);
      }

      /// <summary>
      /// The evaluation license with the time the host has left in evaluation.
      /// </summary>
      public void GetEvaluationLicense(LicenseActionReturnHandler handler)
      {
         Run(handler, false, delegate
         {
            LicenseDataImpl evaluation = LicenseDataImpl.NewEvaluation();
            evaluation.ExpirationDate = new EvaluationDataImpl(mLicenseManager.GetEvaluation()).ExpirationDate;
            return evaluation;
         });
      }

      /// <summary>
      /// The license the key stands for, as the host decodes it.
      /// </summary>
      public void DecodeLicense(string licenseKey, LicenseActionReturnHandler handler)
      {
         Run(handler, true, delegate
         {
            return ToLicenseData(mLicenseManager.DecodeLicense(licenseKey));
         });
      }

      private LicenseData CurrentLicense()
      {
         Vmomi.LicenseManager.LicenseInfoArray licenses = mLicenseManager.GetLicenses();
         return licenses != null && licenses.Count > 0 ? ToLicenseData(licenses[0]) : null;
      }

      private static LicenseData ToLicenseData(Vmomi.LicenseManager.LicenseInfo info)
      {
         return info != null ? new LicenseDataImpl(info) : null;
      }

      private static void Run(LicenseActionReturnHandler handler, bool changes, Func<LicenseData> call)
      {
         SynchronizationContext syncContext = SynchronizationContext.Current ?? new SynchronizationContext();
         ThreadPool.QueueUserWorkItem(delegate
         {
            LicenseData license = null;
            Exception error = null;
            try
            {
               license = call();
            }
            catch (Exception e)
            {
               error = e;
            }
            syncContext.Post(delegate
            {
               if (error != null && changes)
               {
                  Dialogs.ShowException(error);
               }
               else if (handler != null)
               {
                  handler(license);
               }
            }, null);
         });
      }
   }
}
