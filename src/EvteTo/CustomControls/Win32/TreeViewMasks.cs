namespace EvteTo.CustomControls.Win32
{
   /// <summary>
   /// Which TVITEM fields a tree view message uses.
   /// </summary>
   public enum TreeViewMasks : uint
   {
      StateMask = 0x0008,
      Handle = 0x0010
   }
}
