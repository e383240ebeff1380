using System;
using System.Collections;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// Walks a view's nested views in order: each step shows the next view, then walks what that
   /// view holds before going on. After the last view it starts again, for the number of rounds
   /// given; a negative number of rounds walks forever. Current tells where the walk is.
   /// </summary>
   public class ViewTraverser : IEnumerator, IDisposable
   {
      private readonly IViewTraverseStrategy mStrategy;
      private readonly int mCycles;
      private int mIndex = -1;
      private int mCycle;
      private IEnumerator mNested;

      public ViewTraverser(IViewTraverseStrategy strategy)
         : this(strategy, 1)
      {
      }

      public ViewTraverser(IViewTraverseStrategy strategy, int cycles)
      {
         mStrategy = strategy;
         mCycles = cycles;
      }

      public object Current
      {
         get { return mNested != null ? mNested.Current : mStrategy.ToString(); }
      }

      public bool MoveNext()
      {
         if (mNested != null)
         {
            if (mNested.MoveNext())
            {
               return true;
            }
            Dispose(mNested);
            mNested = null;
         }
         if (mStrategy.ViewCount == 0)
         {
            return false;
         }
         mIndex++;
         if (mIndex >= mStrategy.ViewCount)
         {
            mCycle++;
            if (mCycles >= 0 && mCycle >= mCycles)
            {
               return false;
            }
            mIndex = 0;
         }
         mStrategy.ActiveViewIndex = mIndex;
         mNested = mStrategy.GetActiveViewTraverser();
         return true;
      }

      public void Reset()
      {
         Dispose(mNested);
         mNested = null;
         mIndex = -1;
         mCycle = 0;
      }

      public void Dispose()
      {
         Dispose(mNested);
         mNested = null;
      }

      private static void Dispose(object o)
      {
         IDisposable disposable = o as IDisposable;
         if (disposable != null)
         {
            disposable.Dispose();
         }
      }
   }
}
