using System.Collections;
using System.Collections.Generic;

namespace QuabeVia.Utils {

   /// <summary>
   /// This class represents a set-like view over a collection of items.  It
   /// allows clients to do read-only operations on the set, and will fail an
   /// assertion for write-like operations.  Clients that wish to modify
   /// the collection should call Copy, with the following code:
   ///
   ///     mySet.Copy(new Set<Type>(mySet);
   /// </summary>
   public class ImmutableSet<T> : ICollection<T>, ReadOnlySet<T>
   {
      /// <summary>
      /// Message raised by every mutating member of this view and of ImmutableMap.
      /// </summary>
      protected const string ERROR = "You cannot modify a readonly collection";

      private ICollection<T> mWrapped;

      /// <summary>
      /// Wraps without copying, so changes to the wrapped collection show through.
      /// </summary>
      public ImmutableSet(ICollection<T> wrapped) { mWrapped = wrapped; }

      #region ReadOnlySet<Type> Members

      public bool Contains(T item) { return mWrapped.Contains(item); }
      public void CopyTo(T[] array, int arrayIndex) { mWrapped.CopyTo(array, arrayIndex); }

      public T[] ToArray() 
      { 
         // The array is sized from Count before copying; a concurrent change to the wrapped
         // collection can make them differ.
         T[] array = new T[Count];
         CopyTo(array, 0);
         return array;
      }
 
      #endregion

      #region ImmutabileCollection<Type> Members

      public int Count { get { return mWrapped.Count; } }

      #endregion

      #region IEnumerable<Type> Members

      public IEnumerator<T> GetEnumerator() { return mWrapped.GetEnumerator(); }

      #endregion

      #region IEnumerable Members

      IEnumerator IEnumerable.GetEnumerator() { return mWrapped.GetEnumerator(); }

      #endregion

      #region ICollection<T> Members

      /// <summary>
      /// Mutators only raise an assertion and then change nothing.
      /// </summary>
      public void Add(T item) { Diagnostics.Unknown.Assert(false, ERROR); }

      public void Clear() { Diagnostics.Unknown.Assert(false, ERROR); }

      public bool IsReadOnly { get { return true; } }

      public bool Remove(T item)
      {
         Diagnostics.Unknown.Assert(false, ERROR);
         // Reports that nothing was removed, after the assertion.
         return false;
      }

      #endregion

      /// <summary>
      /// Returns the underlying collection, enabling derived classes to extend
      /// this class in a clean-handed fashion.
      /// </summary>
      protected ICollection<T> Collection { get { return mWrapped; } }

   }
}
