namespace VpxClientCommon.WizardFramework
{
   /// <summary>
   /// What a page's ValidateData tells the wizard: Success moves on to the next page (or finishes
   /// on the last one); Failure holds the wizard on the page.
   /// </summary>
   public enum PageValidationResult
   {
      Success,
      Failure
   }
}
