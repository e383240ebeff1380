namespace VpxClientCommon.WizardFramework
{
   /// <summary>
   /// Raised before a page validates on Next. A handler that returns true defers the validation:
   /// the wizard waits until the page calls EndValidateData on the args it was given.
   /// </summary>
   public delegate bool ValidatePageDataEventHandler(ValidatePageDataArgs e);
}
