namespace EvteTo.CustomControls.Win32
{
   /// <summary>
   /// Tree view item state bits.
   /// </summary>
   public enum TreeViewStates : uint
   {
      StateImageMask = 0xF000
   }
}
