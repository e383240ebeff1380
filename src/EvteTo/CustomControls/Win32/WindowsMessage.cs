namespace EvteTo.CustomControls.Win32
{
   /// <summary>
   /// Windows messages, by their numbers.
   /// </summary>
   public enum WindowsMessage
   {
      WM_KEYDOWN = 0x0100,
      WM_MOUSEWHEEL = 0x020A
   }
}
