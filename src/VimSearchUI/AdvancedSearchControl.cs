using System;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.SearchControls;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;

using VimSearchUI.Result;
using VimSearchUI.Services;
using VimSearchUI.Views;

namespace VimSearchUI
{
   /// <summary>
   /// The advanced search screen: the search form above, the result tabs below. A search started
   /// from the form (or by StartSearch) runs in the background through the streaming search
   /// service of the connection; its results fill the result tabs as they arrive.
   /// </summary>
   public class AdvancedSearchControl : UserControl
   {
      private SearchFormControl mSearchForm;
      private SearchResultsControl mSearchResults;

      private StreamSearchServiceAdaptor mSearchService;

      /// <summary>
      /// The search whose results are shown; results of any other search are dropped.
      /// </summary>
      private Guid mSearchId = Guid.Empty;
      private bool mFirstBatch;
      private AdvancedSearchCriteria mLastCriteria;

      private bool mRecalcAutoScrollMinSize;

      public AdvancedSearchControl()
      {
         InitializeComponent();
      }

      public IResultsView ResultsView
      {
         get { return mSearchResults; }
      }

      public ISearchFormView SearchFormView
      {
         get { return mSearchForm; }
      }

      /// <summary>
      /// When set, the control scrolls as a whole: its scroll area is kept as tall as the search
      /// form and the results' minimum height.
      /// </summary>
      public bool RecalcAutoScrollMinSize
      {
         get { return mRecalcAutoScrollMinSize; }
         set
         {
            mRecalcAutoScrollMinSize = value;
            AutoScroll = value;
            PerformLayout();
         }
      }

      public bool SearchPropertyContainerAutoScroll
      {
         get { return mSearchForm.SearchPropertyContainerAutoScroll; }
         set { mSearchForm.SearchPropertyContainerAutoScroll = value; }
      }

      public Size SearchPropertyContainerMaximumSize
      {
         get { return mSearchForm.SearchPropertyContainerMaximumSize; }
         set { mSearchForm.SearchPropertyContainerMaximumSize = value; }
      }

      public Size SearchFormMaximumSize
      {
         get { return mSearchForm.MaximumSize; }
         set { mSearchForm.MaximumSize = value; }
      }

      /// <summary>
      /// Binds the screen to the search service of a connection and offers its searchable types.
      /// </summary>
      public void Initialize(VmomiSupport.Service service)
      {
         mSearchService = new StreamSearchServiceAdaptor(service);
         mSearchService.ResultsReceived += SearchService_ResultsReceived;
         mSearchService.SearchCompleted += SearchService_SearchCompleted;

         mSearchForm.SearchSpec = mSearchService.CreateSearchSpec();
         mSearchResults.Initialize();
      }

      /// <summary>
      /// Fills the form with the criteria.
      /// </summary>
      public void Populate(AdvancedSearchCriteria searchCriteria)
      {
         mSearchForm.Populate(searchCriteria);
      }

      /// <summary>
      /// Runs a search of the criteria; a search still running is cancelled first.
      /// </summary>
      public void StartSearch(AdvancedSearchCriteria searchCriteria)
      {
         CancelSearch();
         mLastCriteria = searchCriteria;
         mSearchId = Guid.NewGuid();
         mFirstBatch = true;
         mSearchResults.Clear();
         mSearchForm.SearchMode = SearchMode.Searching;
         mSearchService.StreamAdvancedSearchAsync(searchCriteria, null, mSearchId, SearchType.Full);
      }

      private void CancelSearch()
      {
         if (mSearchId != Guid.Empty)
         {
            mSearchService.CancelSearchAsync(mSearchId);
            mSearchId = Guid.Empty;
         }
         mSearchForm.SearchMode = SearchMode.Stopped;
      }

      private void ShowResults(SearchResultSet resultSet, bool lastBatch)
      {
         if (mFirstBatch)
         {
            mFirstBatch = false;
            mSearchResults.Populate(resultSet);
         }
         else
         {
            mSearchResults.Append(resultSet, lastBatch);
         }
      }

      private void SearchForm_SearchStarted(object sender, AdvancedSearchEventArgs e)
      {
         StartSearch(e.SearchCriteria);
      }

      private void SearchForm_SearchCanceled(object sender, EventArgs e)
      {
         CancelSearch();
      }

      private void SearchResults_RefreshClicked(object sender, EventArgs e)
      {
         if (mLastCriteria != null)
         {
            StartSearch(mLastCriteria);
         }
      }

      private void SearchService_ResultsReceived(object sender, SearchResultEventArgs e)
      {
         if (e.SearchId == mSearchId)
         {
            ShowResults(e.ResultSet, false);
         }
      }

      private void SearchService_SearchCompleted(object sender, SearchResultEventArgs e)
      {
         if (e.SearchId == mSearchId)
         {
            ShowResults(e.ResultSet, true);
            mSearchId = Guid.Empty;
            mSearchForm.SearchMode = SearchMode.Stopped;
         }
      }

      protected override void OnLayout(LayoutEventArgs e)
      {
         base.OnLayout(e);
         if (mRecalcAutoScrollMinSize)
         {
            AutoScrollMinSize = new Size(mSearchForm.MinimumSize.Width,
               mSearchForm.Height + mSearchResults.MinimumSize.Height);
         }
      }

      private void InitializeComponent()
      {
         this.mSearchForm = new SearchFormControl();
         this.mSearchResults = new SearchResultsControl();
         this.SuspendLayout();
         // 
         // mSearchResults
         // 
         this.mSearchResults.Dock = DockStyle.Fill;
         this.mSearchResults.Name = "mSearchResults";
         this.mSearchResults.TabIndex = 1;
         this.mSearchResults.RefreshClicked += new EventHandler<EventArgs>(this.SearchResults_RefreshClicked);
         // 
         // mSearchForm
         // 
         this.mSearchForm.Dock = DockStyle.Top;
         this.mSearchForm.Name = "mSearchForm";
         this.mSearchForm.TabIndex = 0;
         this.mSearchForm.SearchStarted += new EventHandler<AdvancedSearchEventArgs>(this.SearchForm_SearchStarted);
         this.mSearchForm.SearchCanceled += new EventHandler<EventArgs>(this.SearchForm_SearchCanceled);
         // 
         // AdvancedSearchControl
         // 
         this.Controls.Add(this.mSearchResults);
         this.Controls.Add(this.mSearchForm);
         this.Name = "AdvancedSearchControl";
         this.ResumeLayout(false);
      }
   }
}
