namespace EvteTo.CustomControls.GridViewEx.Painters
{
   /// <summary>
   /// Where a part of a cell is drawn; the default draws the image first, then the text.
   /// </summary>
   public enum PaintPosition
   {
      Left = 0,
      Right = 1
   }
}
