namespace EvteTo.CustomControls
{
   /// <summary>
   /// Drawing state of a ButtonEx.
   /// </summary>
   public enum ButtonState
   {
      Normal = 0,
      NORMAL = Normal,
      Enabled = Normal,
      Active = Normal,
      Disabled = 1,
      DISABLED = Disabled,
      Inactive = Disabled,
      Down = 2,
      Pressed = Down,
      Selected = Down,
      None = 3
   }
}
