namespace EvteTo.CustomControls.Win32
{
   /// <summary>
   /// Which border of a window the mouse sizes it by (the WM_NCHITTEST codes of the borders);
   /// views pass it on to the control that should size.
   /// </summary>
   public enum HitTestSizing
   {
      None = 0,
      Left = 10,
      Right = 11,
      Top = 12,
      TopLeft = 13,
      TopRight = 14,
      Bottom = 15,
      BottomLeft = 16,
      BottomRight = 17
   }
}
