using System;
using System.Collections.Generic;

using QuabeVia.Utils;

namespace QuabeVia.Utils.Collections
{
   /// <summary>
   /// Helper methods for dealing with IEnumerable collections
   /// </summary>
   public static class CollectionUtils
   {
      /// <summary>
      /// Copies collection of any container 'source' into the supplied ICollection<T>.
      /// </summary>
      public static void Copy<T>(IEnumerable<T> source, ICollection<T> destination)
      {
         // Any existing contents of the destination are discarded first.
         destination.Clear();

         foreach (T item in source)
         {
            destination.Add(item);
         }
      }

      /// <summary>
      /// Combines the two supplied collections.  Neither collection is actually
      /// modified, but rather a third ICollection is returned that contains the
      /// combined contents of both.
      /// 
      /// The second list will be combined in first, with collisions ignored
      /// (i.e., if the two collections contains the same value, the first value wins)
      /// 
      /// Null is allowed for either value, in which case an empty collection is returned.
      /// </summary>
      public static ICollection<T> Combine<T>(IEnumerable<T> first, IEnumerable<T> second)
      {
         // Duplicates collapse because the result is a Set.
         Set<T> combined = new Set<T>();

         // If either argument is null the result is empty, even when the other is not.
         if (first != null && second != null)
         {
            Copy(first, combined);
            foreach (T item in second)
            {
               combined.Add(item);
            }
         }
         return combined;
      }

      /// <summary>
      /// Removes one collection of items from another.  Neither collection is affected.  The resulting
      /// collection contains all items of the first collection, with any item contained by the second
      /// collection removed.
      /// </summary>
      public static ICollection<T> Remove<T>(IEnumerable<T> first, IEnumerable<T> second)
      {
         Set<T> result = new Set<T>();
         // A null on either side yields an empty result rather than a copy of first.
         if (first != null && second != null)
         {
            CollectionUtils.Copy(first, result);
            foreach (T item in second)
            {
               result.Remove(item);
            }
         }
         return result;
      }

      /// <summary>
      /// Given two collections, return true if (and only if) they contain exactly the same set of items.
      /// Null is allowed for either item.  Two nulls are considered equal, but a null and any non-empty
      /// collection are not.
      /// </summary>
      public static bool AreEqual<T>(ReadOnlySet<T> first, ReadOnlySet<T> second)
      {
         // Two nulls compare equal; a null and any set, even an empty one, do not.
         bool isFirstNull = first == null;
         bool isSecondNull = second == null;
         if (isFirstNull || isSecondNull) {
            return isFirstNull == isSecondNull;
         }

         // Equal counts plus every item of first in second proves equality, given sets hold no
         // duplicates.
         if (first.Count != second.Count)
         {
            return false;
         }

         foreach (T item in first)
         {
            if (!second.Contains(item))
               return false;
         }

         return true;
      }
   }
}
