namespace VpxClientCommon.WizardFramework
{
   /// <summary>
   /// How the wizard leaves a page: Next after the page validated, Back, or a Jump from the table
   /// of contents.
   /// </summary>
   public enum MoveType
   {
      Next,
      Back,
      Jump
   }
}
