namespace VpxClientCommon
{
   /// <summary>
   /// A view whose data is a list (the list a view's filter bar filters).
   /// </summary>
   public class ListViewData : ViewData
   {
   }
}
