namespace EvteTo.CustomControls
{
   /// <summary>
   /// Extended styles of a navigation view.
   /// </summary>
   public enum ViewStyles
   {
      Default = 0
   }
}
