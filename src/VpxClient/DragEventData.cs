using System.Windows.Forms;

namespace VpxClient
{
   /// <summary>
   /// What a list drags: the objects of its selected rows. A drop target that takes one object
   /// (the inventory tree) finds the first of them among the data's formats.
   /// </summary>
   public class DragEventData : DataObject
   {
      private readonly object[] mObjects;

      public DragEventData(object[] objects)
      {
         mObjects = objects ?? new object[0];
         if (mObjects.Length > 0 && mObjects[0] != null)
         {
            SetData(mObjects[0]);
         }
      }

      /// <summary>
      /// The dragged objects, in the order of the rows.
      /// </summary>
      public object[] Objects
      {
         get { return mObjects; }
      }
   }
}
