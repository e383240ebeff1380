/*
 * Lists the text placements a button can take. Every member carries an explicit number from 0 to
 * 42, so stored or compared values stay fixed whatever the order of the declarations.
 */
namespace EvteTo.CustomControls
{
   /// <summary>
   /// Where a ButtonEx shows its text beside its image.
   /// </summary>
   public enum ButtonTextOptions
   {
      /// <summary>
      /// A field or array element left at its default holds None (0), not Default or Undefined.
      /// </summary>
      None = 0,
      Centered = 1,
      TextBesideImage = 2,
      AlignLeft = 3,
      ButtonTextShowAll = 4,
      TextOnRight = 5,
      OPTION_TEXTONLY = 6,
      ButtonTextImageOnly = 7,
      TextBelowImage = 8,
      LargestText = 9,
      RIGHT_OF_IMAGE = 10,
      UseLargeFont_HideOnMinimzedButtons = 11,
      Auto = 12,
      TextOnly = 13,
      TextBeside = 14,
      ShowTextOnly = 15,
      Stretched = 16,
      NoText = 17,
      Default = 18,
      DefaultOffEnableOverOrPressed = 19,
      TO_LeftOfButton = 20,
      Neither = 21,
      ButtonsText = 22,
      ImageBeforText = 23,
      OPTION_SHOWTEXTLABELS = 24,
      Icons = 25,
      ShowTextAndImage = 26,
      Caption = 27,
      TextAbove = 28,
      NoTextLabels = 29,
      ShowTextLabels = 30,
      WithText = 31,
      TextOnLeft = 32,
      ShowBoth = 33,
      TextLeft = 34,
      ShowImageOnly = 35,
      HideTextUponContraction = 36,
      DisableText = 37,
      AlwaysShowText = 38,
      HideAll = 39,
      ShowToolbarButtonsTextAndImage = 40,
      Undefined = 41,
      ShowTextForViews = 42
   }
}
