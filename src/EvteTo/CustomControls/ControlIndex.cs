namespace EvteTo.CustomControls
{
   /// <summary>
   /// Which part of a composite control has the focus.
   /// </summary>
   public enum ControlIndex
   {
      None = 0
   }
}
