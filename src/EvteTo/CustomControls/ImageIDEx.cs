namespace EvteTo.CustomControls
{
   /// <summary>
   /// Image index a ListViewEx uses for rows without an image.
   /// </summary>
   public enum ImageIDEx
   {
      None = -1
   }
}
