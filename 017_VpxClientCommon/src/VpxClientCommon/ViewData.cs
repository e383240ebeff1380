using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;

namespace VpxClientCommon
{
   /// <summary>
   /// A view of the client: a ViewEx that works in a VimContext (its server connection) on one
   /// managed object.
   /// </summary>
   public class ViewData : ViewEx, VimViewData
   {
      protected VimContext mVimContext;
      protected ManagedObject mManagedObject;
      private object mContent;
      private VimComponent mOwner;
      private FilterControl mFilterControl;
      private ListViewData mFilterableDataList;

      public virtual VimContext VimContext
      {
         get { return mVimContext; }
         set { mVimContext = value; }
      }

      public ManagedObject ManagedObject
      {
         get { return mManagedObject; }
      }

      /// <summary>
      /// The control that shows the view's data.
      /// </summary>
      public object Content
      {
         get { return mContent; }
         set { mContent = value; }
      }

      /// <summary>
      /// The component the view belongs to.
      /// </summary>
      public VimComponent Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      /// <summary>
      /// The filter bar over the view's list, and the list it filters.
      /// </summary>
      public FilterControl FilterControl
      {
         get { return mFilterControl; }
         set { mFilterControl = value; }
      }

      public ListViewData FilterableDataList
      {
         get { return mFilterableDataList; }
         set { mFilterableDataList = value; }
      }
   }
}
