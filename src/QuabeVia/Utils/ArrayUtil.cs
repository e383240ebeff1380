/*
 * Compares two lists element by element, in order. A list counts as equal to another only when
 * both have the same length and each pair at the same index matches under the given comparer, or
 * the default comparer for T when none is passed.
 */
using System;
using System.Collections.Generic;

namespace QuabeVia.Utils
{
   public static class ArrayUtil
   {
      public static bool AreEqual<T>(IList<T> lhs, IList<T> rhs, EqualityComparer<T> comparer)
      {
         bool isLhsNull = lhs == null;
         bool isRhsNull = rhs == null;
         // Two nulls are equal, and a null is never equal to a list, even an empty one.
         if (isLhsNull || isRhsNull)
         {
            return isLhsNull == isRhsNull;
         }

         if (lhs.Count != rhs.Count)
         {
            return false;
         }

         for (int i = 0; i < lhs.Count; i++)
         {
            if (!comparer.Equals(lhs[i], rhs[i]))
            {
               return false;
            }
         }

         return true;
      }

      public static bool AreEqual<T>(IList<T> lhs, IList<T> rhs)
      {
         return AreEqual(lhs, rhs, EqualityComparer<T>.Default);
      }
   }
}
