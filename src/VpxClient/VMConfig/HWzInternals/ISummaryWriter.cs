namespace VpxClient.VMConfig.HWzInternals
{
   /// <summary>
   /// Summary writer interface.
   /// </summary>
   internal interface ISummaryWriter
   {
      /// <summary>
      /// Add non-based resource string item to the summary screen.
      /// </summary>
      /// <param name="caption">Item name.</param>
      /// <param name="text">Item name value.</param>
      void AddSummaryItem( string caption, string text );

      /// <summary>
      /// Add localized item to the summary screen.
      /// </summary>
      /// <param name="caption_name">Resource id for caption string.</param>
      /// <param name="text">Value</param>
      void AddLocalizedItem( string caption_name, string text );

      /// <summary>
      /// Add localized item to the summary screen.
      /// </summary>
      /// <param name="caption_name">Resource id for caption string.</param>
      /// <param name="text_name">Resource id for value string.</param>
      void AddLocalizedItem2( string caption_name, string text_name );
   }
}
