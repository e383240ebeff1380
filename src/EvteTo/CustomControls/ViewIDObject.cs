namespace EvteTo.CustomControls
{
   /// <summary>
   /// The view a tab or toolbar button stands for.
   /// </summary>
   public class ViewIDObject
   {
      private ViewID mViewID = ViewID.None;

      public ViewIDObject()
      {
      }

      public ViewIDObject(ViewID viewID)
      {
         mViewID = viewID;
      }

      public ViewID ViewID
      {
         get { return mViewID; }
         set { mViewID = value; }
      }
   }
}
