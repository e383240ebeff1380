namespace EvteTo.CustomControls
{
   /// <summary>
   /// A text cell of a link column (ColumnHeaderEx.LinkLabel): its text is drawn as a link, and a
   /// click on it reaches ListViewEx.OnLinkLabelClicked.
   /// </summary>
   public class LinkObject : TextObject
   {
      public LinkObject()
      {
      }

      public LinkObject(string text)
         : base(text)
      {
      }
   }
}
