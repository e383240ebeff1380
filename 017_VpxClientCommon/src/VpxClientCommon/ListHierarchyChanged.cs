namespace VpxClientCommon
{
   /// <summary>
   /// A list's show-entries choice changed; text tells what it shows now.
   /// </summary>
   public delegate void ListHierarchyChanged(object sender, string text);
}
