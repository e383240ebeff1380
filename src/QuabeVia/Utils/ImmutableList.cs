/*
 * Gives a read-only, list-like view over an existing IList. The constructor keeps a reference to
 * the list instead of copying it, so later changes to that list show through this view. Every
 * member forwards straight to the wrapped list.
 */
using System.Collections;
using System.Collections.Generic;

namespace QuabeVia.Utils {

   public class ImmutableList<Type> : ReadOnlyList<Type>, IEnumerable<Type>, IEnumerable
   {
      private IList<Type> mList;
      public ImmutableList(IList<Type> wrappedList) { mList = wrappedList; }

      #region ReadOnlyList<Type> Members

      public Type this[int i] { get { return mList[i]; } }

      #endregion

      #region ImmutabileCollection<Type> Members

      public bool Contains(Type item) { return mList.Contains(item); }
      public int Count { get { return mList.Count; } }

      #endregion

      #region IEnumerable<Type> Members

      /// <summary>
      /// Both enumerators come from the wrapped list, so they follow its order.
      /// </summary>
      IEnumerator<Type> IEnumerable<Type>.GetEnumerator() { return mList.GetEnumerator(); }

      #endregion

      #region IEnumerable Members

      public IEnumerator GetEnumerator() { return mList.GetEnumerator(); }

      #endregion
   }
}
