/*
 * Keeps an ordered list of distinct objects and one selected object, and reports changes through
 * two events. Add and both Sort overloads raise CollectionChanged. Changing the selection through
 * SelectedItem or SelectedIndex sets Modified and raises SelectionChanged. The first item added
 * while nothing is selected becomes the selection. Clear empties the list and the selection but
 * raises no event and leaves Modified unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VpxClient.Common.ControlBinding {
   internal class SimpleSingleSelection : IDataFieldImpl, ISingleSelection {
      /// <summary>
      /// The type is read only by the assertions in Add; nothing else uses it.
      /// </summary>
      public SimpleSingleSelection( Type type ) {
         mType = type;
      }

      #region IEnumerable Members

      public IEnumerator GetEnumerator() {
         return mItems.GetEnumerator();
      }

      #endregion

      #region ISingleSelection Members

      public bool IsEmptySet {
         get {
            bool result = true;
            if (mItems != null) {
               result = (0 == mItems.Count);
            }
            return result;
         }
      }

      /// <summary>
      /// List.Contains matches with Equals, so a duplicate is not stored again and raises no
      /// CollectionChanged, yet it still reaches the selection step. For example, Add(a) on an
      /// empty set stores [a], raises CollectionChanged, then selects a, which sets Modified and
      /// raises SelectionChanged.
      /// </summary>
      public void Add( object item ) {
         VpxDebug.Assert( mType.IsInstanceOfType( item ) );
         VpxDebug.Assert( (item.GetType() == mType) || item.GetType().IsSubclassOf( mType ) );

         bool hasIt = mItems.Contains( item );
         if (!hasIt) {
            mItems.Add( item );
            FireCollectionChanged();
         }

         if (null == mSelectedItem) {
            SelectedItem = item;
         }
      }

      /// <summary>
      /// The default comparer needs the items to be mutually comparable, or List.Sort throws
      /// InvalidOperationException. The selected object stays the same, but its SelectedIndex may
      /// move.
      /// </summary>
      public void Sort() {
         mItems.Sort();
         FireCollectionChanged();
      }

      public void Sort( Comparison<object> comparison ) {
         mItems.Sort( comparison );
         FireCollectionChanged();
      }

      public void Clear() {
         mItems.Clear();
         mSelectedItem = null;
      }

      public object SelectedItem {
         get {
            return mSelectedItem;
         }

         set {
            // For object operands this is a reference comparison. An object outside the list can
            // be selected, and SelectedIndex then returns -1.
            if (value != mSelectedItem) {
               mSelectedItem = value;
               Modified = true;
               FireSelectionChanged();
            }
         }
      }

      public int SelectedIndex {
         get {
            int ix = -1;
            if (null != mSelectedItem) {
               ix = mItems.IndexOf( mSelectedItem );
            }
            return ix;
         }

         // Only the assertion checks the index; mItems[value] throws ArgumentOutOfRangeException
         // for a negative value or one at or beyond Count. Setting the current index again raises
         // nothing.
         set {
            VpxDebug.Assert( mItems.Count > value );

            int ix = -1;
            if (null != mSelectedItem) {
               ix = mItems.IndexOf( mSelectedItem );
            }

            if (value != ix) {
               mSelectedItem = mItems[value];
               Modified = true;
               FireSelectionChanged();
            }
         }
      }

      public bool HasValidSelection() {
         return null != mSelectedItem;
      }

      /// <summary>
      /// The add and remove accessors lock on this instance; the Fire methods copy the delegate to
      /// a local first, so a handler removed on another thread between the null test and the call
      /// cannot cause a null call.
      /// </summary>
      private EventHandler mSelectionChanged;
      public event EventHandler SelectionChanged {
         add {
            lock (this) {
               mSelectionChanged += value;
            }
         }

         remove {
            lock (this) {
               mSelectionChanged -= value;
            }
         }
      }

      private EventHandler mCollectionChanged;
      public event EventHandler CollectionChanged {
         add {
            lock (this) {
               mCollectionChanged += value;
            }
         }

         remove {
            lock (this) {
               mCollectionChanged -= value;
            }
         }
      }

      #endregion

      #region Event Firing Functions

      void FireSelectionChanged() {
         EventHandler handler = mSelectionChanged;
         if (null != handler) {
            handler( this, EventArgs.Empty );
         }
      }

      void FireCollectionChanged() {
         EventHandler handler = mCollectionChanged;
         if (null != handler) {
            handler( this, EventArgs.Empty );
         }
      }
      #endregion

      #region member variables
      object mSelectedItem = null;
      readonly List<object> mItems = new List<object>();
      Type mType = typeof( object );
      #endregion
   }
}
