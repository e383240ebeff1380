namespace EvteTo.CustomControls
{
   /// <summary>
   /// Behaviour of a ButtonEx.
   /// </summary>
   public enum ButtonStyle
   {
      Normal = 0,
      PushButton = Normal,
      CommandButton = Normal,
      OK = Normal,
      SplitButton = 1,
      Toggle = 2,
      FourDir = 3
   }
}
