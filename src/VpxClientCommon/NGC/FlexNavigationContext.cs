namespace VpxClientCommon.NGC
{
   /// <summary>
   /// Where a web (Flex) container navigates: the server's context path and the extension's id.
   /// </summary>
   public class FlexNavigationContext
   {
      public string ContextPath { get; set; }

      public string FlexExtensionId { get; set; }
   }
}
