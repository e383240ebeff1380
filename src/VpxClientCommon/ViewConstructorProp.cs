using System;
using EvteTo.CustomControls;

namespace VpxClientCommon
{
   /// <summary>
   /// How a tab's view is made when the tab is first shown: its type and the arguments of its
   /// constructor, and, for a view with tabs of its own, the tab it opens on (None for its
   /// first).
   /// </summary>
   public class ViewConstructorProp
   {
      private readonly Type mViewType;
      private readonly object[] mArgs;
      private ViewID mInitialViewID = ViewID.None;

      public ViewConstructorProp(Type viewType, params object[] args)
      {
         mViewType = viewType;
         mArgs = args ?? new object[0];
      }

      public Type ViewType
      {
         get { return mViewType; }
      }

      public object[] Args
      {
         get { return mArgs; }
      }

      public ViewID InitialViewID
      {
         get { return mInitialViewID; }
         set { mInitialViewID = value; }
      }

      /// <summary>
      /// A new view of the type, made with the arguments.
      /// </summary>
      public ViewEx CreateView()
      {
         return (ViewEx)Activator.CreateInstance(mViewType, mArgs);
      }
   }
}
