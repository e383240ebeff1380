namespace EvteTo.CustomControls
{
   /// <summary>
   /// Outline a ButtonEx is drawn in.
   /// </summary>
   public enum ButtonRgnStyle
   {
      Off = 0,
      None = Off,
      Normal = Off,
      RgnNormal = Off,
      Rectangle = 1,
      Fixed = Rectangle,
      Shape2 = 2
   }
}
