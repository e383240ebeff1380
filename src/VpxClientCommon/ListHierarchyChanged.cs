namespace VpxClientCommon
{
   /// <summary>
   /// A list's hierarchy filter changed (FilterControl.HierarchyChanged); text tells what the list
   /// now shows.
   /// </summary>
   public delegate void ListHierarchyChanged(object sender, string text);
}
