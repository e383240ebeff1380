/*
 * Event argument types that carry search result data to handlers: a single result row, a managed
 * object, the rows selected when a context menu opens together with its point, and the column a
 * sort is ordered by. Each stores its payload at construction and exposes it through a read-only
 * property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VimSearchUI.Result;
using QuabeVia;

namespace VimSearchUI.Common
{
    public class SearchRowEventArgs : EventArgs
    {
        #region Ctor

        public SearchRowEventArgs( SearchResultRow searchResultRow )
        {
            mSearchResultRow = searchResultRow;
        }

        #endregion Ctor

        #region Public Properties

        public SearchResultRow SearchResultRow
        {
            get { return mSearchResultRow; }
        }
        #endregion

        #region Private Variables

        private readonly SearchResultRow mSearchResultRow;
        #endregion
    }

    #region Provider

    public class ResultRowsEventArgs : EventArgs
    {
        public ManagedObject ManagedObject
        {
            get { return mManagedObject; }
        }

        public ResultRowsEventArgs( ManagedObject managedObject )
        {
            mManagedObject = managedObject;
        }

        private readonly ManagedObject mManagedObject;
    }

    public class ResultRowsContextMenuEventArgs : EventArgs
    {
        public List<SearchResultRow> SelectedRows
        {
            get { return mSelectedRows; }
        }

        public Point Point
        {
            get { return mPoint; }
        }

        /// <summary>
        /// The rows are copied into this object's own list, so later changes to the passed sequence
        /// do not show here; a null sequence makes AddRange throw ArgumentNullException.
        /// </summary>
        public ResultRowsContextMenuEventArgs( IEnumerable<SearchResultRow> selectedRows, Point point )
        {
            mSelectedRows.AddRange( selectedRows );
            mPoint = point;
        }

        private readonly List<SearchResultRow> mSelectedRows = new List<SearchResultRow>();
        private readonly Point mPoint;
    }

    public class SortCriteriaEventArgs : EventArgs
    {
        public SearchResultColumn OrderedBy
        {
            get { return mOrderedBy; }
        }

        public SortCriteriaEventArgs( SearchResultColumn orderedBy )
        {
            mOrderedBy = orderedBy;
        }

        private readonly SearchResultColumn mOrderedBy;
    }

    #endregion
}
