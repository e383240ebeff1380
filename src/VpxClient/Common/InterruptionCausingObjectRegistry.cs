/*
 * Keeps a process-wide list of objects that expose a public bool Enabled property, and lets a
 * caller switch all of them off for the span of a using block. An EventDisabler snapshots the
 * list, records each object's Enabled value and sets it to false; Dispose writes the recorded
 * values back in the same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace VpxClient.Common {
   public class InterruptionCausingObjectRegistry {

      /// <summary>
      /// Null while nothing is registered; the first Add creates it, and it is set back to null
      /// when Remove empties it.
      /// </summary>
      private static ArrayList mInterruptCausingObjects;

      public static bool Add(object ico) {
         if (mInterruptCausingObjects == null) {
            mInterruptCausingObjects = new ArrayList(1);
         }

         // Objects without a bool Enabled property are refused with false and not stored.
         PropertyInfo pi = ico.GetType().GetProperty("Enabled");
         if (pi == null || pi.PropertyType != typeof(bool)) {
            return false;
         }
         mInterruptCausingObjects.Add(ico);
         return true;
      }

      public static void Remove(object ico) {
         if (mInterruptCausingObjects != null) {
            // Runs backwards so RemoveAt does not shift entries still to be checked; if the object
            // was added more than once, every reference-equal copy is removed.
            for (int i = mInterruptCausingObjects.Count - 1; i >= 0; i--) {
               if (mInterruptCausingObjects[i] == ico) {
                  mInterruptCausingObjects.RemoveAt(i);
               }
            }
            if (mInterruptCausingObjects.Count == 0) {
               mInterruptCausingObjects = null;
            }
         }
      }

      public class EventDisabler : IDisposable {
         private ArrayList mInterruptCausingObjects = null;
         /// <summary>
         /// Holds one saved value per snapshot entry, in snapshot order; index j matches entry j
         /// because Add admitted only objects that pass the same property check.
         /// </summary>
         private List<bool> mEnableness;

         public EventDisabler() {
            // Takes a copy of the list, so Add or Remove calls inside the using block do not
            // change which index each saved state lines up with.
            ArrayList live = InterruptionCausingObjectRegistry.mInterruptCausingObjects;
            mInterruptCausingObjects = live == null ? null : new ArrayList(live);
            DisableObjects();
         }

         private void DisableObjects() {
            if (mInterruptCausingObjects == null) {
               return;
            }
            mEnableness = new List<bool>(mInterruptCausingObjects.Count);
            PropertyInfo pi;
            foreach (object o in mInterruptCausingObjects) {
               pi = o.GetType().GetProperty("Enabled");
               if (pi != null && pi.PropertyType == typeof(bool)) {
                  mEnableness.Add((bool)pi.GetValue(o, null));
                  pi.SetValue(o, false, null);
               }
            }
         }

         private void RestoreEnablenessOfObjects() {
            if (mInterruptCausingObjects == null) {
               return;
            }

            // Writes back the values taken at construction, so any change made to Enabled inside
            // the block is overwritten.
            for (int j = 0; j < mInterruptCausingObjects.Count; j++) {
               object ico = mInterruptCausingObjects[j];
               PropertyInfo pi = ico.GetType().GetProperty("Enabled");
               if (pi != null && pi.PropertyType == typeof(bool)) {
                     pi.SetValue(ico, mEnableness[j], null);
               }
            }
         }

         #region IDisposable Members

         public void Dispose() {
            RestoreEnablenessOfObjects();
            GC.SuppressFinalize(this);
         }

         #endregion
      }

      public static EventDisabler InterruptionDisabler {
         get {
            // Each read builds a new disabler that disables the objects at once, so the read
            // belongs in a using statement, whose Dispose restores them.
            return new EventDisabler();
         }
      }

   }
}
