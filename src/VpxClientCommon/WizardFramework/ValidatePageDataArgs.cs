using System;

namespace VpxClientCommon.WizardFramework
{
   /// <summary>
   /// A validation that a page deferred in BeginValidateData. EndValidateData hands the result
   /// to the wizard, which then moves on or holds the page as for a plain ValidateData.
   /// </summary>
   public class ValidatePageDataArgs : EventArgs
   {
      private readonly TocWizard mWizard;
      private readonly TocWzPage mPage;

      internal ValidatePageDataArgs(TocWizard wizard, TocWzPage page)
      {
         mWizard = wizard;
         mPage = page;
      }

      public void EndValidateData(PageValidationResult result)
      {
         mWizard.EndValidateData(mPage, result);
      }
   }
}
