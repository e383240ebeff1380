/*
 * Groups the result tables of one search with the search type and a returned-row count, and passes
 * change tracking down to each table. GetChanges builds a new set from each table's change table,
 * keeping only those that have rows. AcceptChanges and RejectChanges forward to every table in
 * turn.
 */
using System;
using System.Collections.Generic;
using VimSearchUI.Common;
using EvteTo.SearchControls.Results;

namespace VimSearchUI.Result
{
    public class SearchResultSet
    {
        private readonly SearchResultTableCollection mResultTables;

        private int mActuallyReturnedRows;
        private SearchType mSearchType;

        /// <summary>
        /// A fresh empty set is built on every read, so callers never share or alter one instance.
        /// </summary>
        public static SearchResultSet Empty
        {
            get { return new SearchResultSet(new List<SearchResultTable>(), SearchType.Default); }
        }
        public SearchResultTableCollection ResultTables
        {
            get { return mResultTables; }
        }
        public SearchType SearchType
        {
            get{ return mSearchType;}
            set {mSearchType = value;}
        }
        public int ActuallyReturnedRows
        {
            get { return mActuallyReturnedRows; }
            internal set { mActuallyReturnedRows = value; }
        }

        /// <summary>
        /// Every other constructor chains here, so the table collection always exists and is tied
        /// to this set.
        /// </summary>
        public SearchResultSet()
        {
            mResultTables = new SearchResultTableCollection(this);
        }
        public SearchResultSet( SearchType searchType) : this()
        {
            mSearchType = searchType;
        }
        public SearchResultSet(IEnumerable<SearchResultTable> resultTables, SearchType searchType ) : this(searchType)
        {
            mResultTables.AddRange(resultTables);
        }
        
        public SearchResultSet GetChanges()
        {
            List<SearchResultTable> tables = new List<SearchResultTable>(mResultTables.Count);
            foreach (SearchResultTable table in this.ResultTables)
            {
                SearchResultTable tmpTable = table.GetChanges();

                // A table whose change table holds no rows is left out, so a search with no logged
                // changes yields a set with no tables.
                if (tmpTable.Rows.Count > 0)
                {
                    tables.Add(tmpTable);
                }
            }

            return new SearchResultSet(tables, mSearchType);
        }
        public void AcceptChanges()
        {
            foreach (SearchResultTable table in this.ResultTables)
            {
                table.AcceptChanges();
            }
        }
        public void RejectChanges()
        {
            foreach (SearchResultTable table in this.ResultTables)
            {
                table.RejectChanges();
            }
        }
    }
}
