namespace VpxClient.VMRC
{
   /// <summary>
   /// Extended console flags not available through connect wizard.
   /// </summary>
   public enum ExtendedConsoleFlag
   {
      /// <summary>
      /// Free-threading causes the components use the async thread pool, instead of UI thread.
      /// </summary>
      VMRC_FREETHREADED = unchecked ((int)0x80000000)
   }
}
