namespace EvteTo.CustomControls
{
   /// <summary>
   /// When the link text of a ColumnHeaderEx cell is underlined.
   /// </summary>
   public enum LinkBehavior
   {
      SystemDefault = 0,
      Default = SystemDefault,
      UseAnchorStyle = SystemDefault,
      AlwaysUnderline = 1,
      HoverUnderline = 2,
      HOVER = HoverUnderline,
      IEHover = HoverUnderline,
      EditLink = HoverUnderline,
      LinkButton = HoverUnderline,
      NeverUnderline = 3,
      NoUnderline = NeverUnderline
   }
}
