namespace EvteTo.CustomControls.Win32
{
   /// <summary>
   /// Windows tree view messages.
   /// </summary>
   public enum TreeViewMessages
   {
      TVM_SETITEMA = 0x1100 + 13,
      SetItem = TVM_SETITEMA
   }
}
