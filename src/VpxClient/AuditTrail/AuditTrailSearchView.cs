/*
 * Shows server-side task history in a searchable, paged list with a details pane, and lets a row's
 * target, alarm or scheduled task be followed to other views. A search starts from the search
 * form, from SearchByTags or from the row context menu; each path builds a TaskFilterSpec in
 * CreateTaskFilterSpec and hands it to StartSearch. StartSearch wraps the spec in a stamped
 * SearchResultsWithStamp, whose Retrieve creates a collector and reads the first page on a
 * thread-pool thread. Completion is marshalled back to the UI thread, where OnSearchCompleted
 * keeps only the newest result and AddItems fills the rows. The Previous and Next buttons then
 * page through that same collector, and mSearching and mCurrentSearchResults are the state the
 * search path and the paging buttons share.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Drawing;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;


using VmomiSupport;
using QuabeVia;

using EvteTo.CustomControls;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;

using VpxClientCommon;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.AuditTrail {
   public class AuditTrailSearchView : VpxClientCommon.ViewData {
      /// <summary>
      /// Ids given to the three context menu sub-items. OnMenuItemClicked switches on them to
      /// choose whether the root task key, the parent task key or the event chain id of the
      /// selected task becomes the filter.
      /// </summary>
      private const int ROOT_TASK_MENU_ITEM_ID = 0;
      private const int PARENT_TASK_MENU_ITEM_ID = 1;
      private const int EVENT_CHAIN_MENU_ITEM_ID = 2;

      /// <summary>
      /// The paging buttons are created and wired in InitializeToolbarButtons, not by the designer,
      /// so they stay null until the constructor has run it.
      /// </summary>
      ButtonEx mPreviousButton = null;
      ButtonEx mNextButton = null;
      /// <summary>
      /// The newest accepted search, read by the paging buttons and replaced only in
      /// OnSearchCompleted. The context menu sets it to null when it shows a single task, which
      /// turns paging off until the next search completes.
      /// </summary>
      private SearchResultsWithStamp mCurrentSearchResults = null;
      /// <summary>
      /// Set in StartSearch and cleared in OnSearchCompleted once a result is accepted. While it is
      /// true, both paging handlers return without reading from the collector.
      /// </summary>
      private bool mSearching = false;

      /// <summary>
      /// One shape serves three calls: the worker body DoSearch through BeginInvoke and EndInvoke,
      /// and OnSearchCompleted through Invoke. Each takes the search object as its single object
      /// argument.
      /// </summary>
      private delegate object AsyncOperationDelegate(object parameters);

      /// <summary>
      /// Holds one server-side task history collector and the page last shown from it. Each
      /// instance is stamped on construction so that out-of-order search completions can be told
      /// apart; only the newest one is kept by the view.
      /// </summary>
      private class SearchResultsWithStamp {
         // sample page size
         private const int PAGE_SIZE = 50;
         // sample history collector that will be used in this example
         Vmomi.TaskHistoryCollector mCollector;
         /// <summary>
         /// Used only by Retrieve to reach the task manager that creates the collector.
         /// </summary>
         VmomiSupport.Service mService;

         /// <summary>
         /// The filter handed to CreateCollector; it is held unchanged from construction until
         /// Retrieve uses it.
         /// </summary>
         Vmomi.TaskFilterSpec mSpec;

         // just a runtime genereted stamp to help determine if current search 
         // results are newer then the results in the cache
         static long stampGenerator = 0;
         /// <summary>
         /// Copied from stampGenerator at construction, so a larger value means a later
         /// StartSearch. OnSearchCompleted compares these values to drop results that finish out of
         /// order.
         /// </summary>
         long mStamp;

         // holds tasks for a current page (page is PAGE_SIZE tasks in our example)
         Vmomi.TaskInfoArray mCurrenPage;

         /// <summary>
         /// Last paging direction: 0 before any read, 1 after a forward read, -1 after a backward
         /// read. The reads use it to realign the collector's cursor when the direction flips.
         /// </summary>
         int mLastDirection = 0;

         /// <summary>
         /// Read by OnSearchCompleted to compare against a newly finished search; the setter is not
         /// used in this view.
         /// </summary>
         public long Stamp {
            get { return mStamp; }
            set { mStamp = value; }
         }

         /// <summary>
         /// Null until Retrieve's first read has run. After a failed Retrieve it stays null, and
         /// that is what the paging handlers check before reading.
         /// </summary>
         public Vmomi.TaskInfoArray CurrenPage {
            get { return mCurrenPage; }
            set { mCurrenPage = value; }
         }

         /// <summary>
         /// Reads the next page from the collector. An empty read keeps the shown page, unless
         /// nothing has been shown yet; the empty array is still returned so callers can skip
         /// redrawing.
         /// </summary>
         public Vmomi.TaskInfoArray ReadNextPage() {
            // Reads up to PAGE_SIZE tasks forward from wherever the collector's cursor currently
            // stands.
            Vmomi.TaskInfoArray newPage = mCollector.ReadNext(AuditTrailSearchView.SearchResultsWithStamp.PAGE_SIZE);

            // After a backward read, the first forward read is discarded and a second one is
            // returned. This keeps the user from being shown the page they are already on when
            // paging switches direction.
            if (mLastDirection == -1) {
               newPage = mCollector.ReadNext(AuditTrailSearchView.SearchResultsWithStamp.PAGE_SIZE);
            }

            // Recorded so that the next ReadPreviousPage knows it follows a forward read and must
            // step back twice.
            mLastDirection = 1;
            // An empty read leaves mCurrenPage as it was, so paging past the end keeps the last
            // page. The null check still stores the first read, even when it is empty.
            if (newPage.Count > 0 || mCurrenPage == null) {
               mCurrenPage = newPage;
            }

            return newPage;
         }

         /// <summary>
         /// Reads the previous page. The first step back covers only as many tasks as the current
         /// page holds, capped at PAGE_SIZE. If the last page held 12 tasks, ReadPrev(12) steps
         /// back over exactly those 12.
         /// </summary>
         public Vmomi.TaskInfoArray ReadPreviousPage() {
            // With a full page of 50 tasks the first step back is 50. With no page yet it falls
            // back to PAGE_SIZE.
            int pageSize = mCurrenPage != null ? mCurrenPage.Count : AuditTrailSearchView.SearchResultsWithStamp.PAGE_SIZE;
            // Clamps the count so the read never asks for more than PAGE_SIZE tasks.
            pageSize = Math.Min(AuditTrailSearchView.SearchResultsWithStamp.PAGE_SIZE, pageSize);

            Vmomi.TaskInfoArray newPage = mCollector.ReadPrev(pageSize);

            // After a forward read, the trimmed read above only rewinds over the page on screen. A
            // second, full-size read is what returns the page before it.
            if (mLastDirection == 1) {
               newPage = mCollector.ReadPrev(AuditTrailSearchView.SearchResultsWithStamp.PAGE_SIZE);
            }

            // Recorded so that the next ReadNextPage knows it follows a backward read and discards
            // its first result.
            mLastDirection = -1;
            // Same rule as in ReadNextPage: an empty read keeps the page already shown, so
            // stepping back past the start leaves the first page in place.
            if (newPage.Count > 0 || mCurrenPage == null) {
               mCurrenPage = newPage;
            }

            return newPage;
         }

         /// <summary>
         /// Removes the server-side collector. Safe to call when Retrieve never created one, for
         /// example after CreateCollector threw.
         /// </summary>
         public void Destroy() {
            if (mCollector != null) {
               // Removes the collector on the server. OnSearchCompleted calls this for the result
               // being replaced and for any result that arrives too late.
               mCollector.Remove();
            }
         }

         /// <summary>
         /// Runs on the UI thread inside StartSearch, before the worker starts, so stamps follow
         /// the order in which searches were started.
         /// </summary>
         public SearchResultsWithStamp(VmomiSupport.Service service, Vmomi.TaskFilterSpec spec) {
            // Post-increment: the first instance gets stamp 0, the next gets 1, and so on for the
            // life of the process.
            mStamp = stampGenerator++;
            mService = service;
            mSpec = spec;
         }

         /// <summary>
         /// Runs on a worker thread from DoSearch. It creates the collector and loads the first
         /// page into CurrenPage.
         /// </summary>
         public void Retrieve() {
            // we are going to search tasks from the VIC root folder

            mCollector = mService.ServiceInstanceContent.TaskManager.CreateCollector(mSpec);
            // mLastDirection is still 0 here, so this is a single forward read, and because
            // CurrenPage is null the result is stored even when it is empty.
            ReadNextPage();
         }
      }

      /// <summary>
      /// The results list. Each row's Tag holds an ItemInfo built around its TaskInfo, and column
      /// indexes come from AuditTrailSearchResultsListColumns.
      /// </summary>
      private ListViewData mListViewSearchResults;
      private System.Windows.Forms.ColumnHeader mColumnHeaderLabel;
      private EvteTo.CustomControls.ColumnHeaderEx mLabelColumnEx;
      private EvteTo.CustomControls.ColumnHeaderEx mUserColumnEx;
      private EvteTo.CustomControls.ColumnHeaderEx mTimeStartedColumnEx;
      private EvteTo.CustomControls.ColumnHeaderEx mTimeColumnEx;
      private System.Windows.Forms.ColumnHeader mColumnLabel;
      private System.Windows.Forms.ColumnHeader mLabelColumn;
      private EvteTo.CustomControls.SplitterEx splitterEx1;
      private EvteTo.SearchControls.SearchFormControl mSearchControl;
      private DetailsTaskView mDetailsTaskView;
      private VpxClientCommon.Toolbars.ToolbarBase mSearchListToolbar;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumnEx;
      private EvteTo.CustomControls.ColumnHeaderEx mStatusColumnEx;
      private EvteTo.CustomControls.ColumnHeaderEx mTargetColumnEx;
      private EvteTo.CustomControls.ColumnHeaderEx mTimeCompletedColumnEx;
      /// <summary>
      /// Designer container, disposed in Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components;

      public AuditTrailSearchView() {
         // The designer must create the controls first, because the toolbar, the list and the
         // splitter are all used by the steps that follow.
         InitializeComponent();
         InitializeToolbarButtons();

         // Restores saved column widths and order before the search spec and column images are set
         // up.
         GetProp();

         // The search form builds its criteria from this spec. When a search is started,
         // mSearchControl_SearchStarted passes those criteria to CreateTaskFilterSpec, which reads
         // back the property tags set here.
         mSearchControl.SearchSpec = CreateSearchSpec();
         AddColumnImage();

         // Splitter and header events are wired here; the list and search form events are wired
         // inside InitializeComponent.
         splitterEx1.SplitterMoved += new SplitterEventHandler(OnSplitterMoved);
         mDetailsTaskView.HeaderLabel.HeaderLabelClosed += new HeaderLabelClosedEventHandler(OnHeaderLabelClosed);
      }

      private void InitializeToolbarButtons() {
         // Each button gets an id, text, tooltip and image key. Clicks go to the paging handlers,
         // which do nothing until a search has produced a page.
         mPreviousButton = mSearchListToolbar.AddButton("Previous", "Previous", "Previous page", "buttons/history-back");
         mPreviousButton.Click += new EventHandler(mPreviousButton_Click);

         mNextButton = mSearchListToolbar.AddButton("Next", "Next", "Next page", "buttons/history-forward");
         mNextButton.Click += new EventHandler(mNextButton_Click);

         mSearchListToolbar.AutoArrangeButtons = true;
      }

      /// <summary>
      /// Adds the entity icons to the target column, in the order listed, so
      /// UpdateTargetValueForItem can pick one by image index.
      /// </summary>
      private void AddColumnImage() {
         mTargetColumnEx.AddColumnImage(Resource.GetImage("icons/compute-resource"));
         mTargetColumnEx.AddColumnImage(Resource.GetImage("icons/host"));
         mTargetColumnEx.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
         mTargetColumnEx.AddColumnImage(Resource.GetImage("icons/resourcePool"));
         mTargetColumnEx.AddColumnImage(Resource.GetImage("icons/datacenter"));
         mTargetColumnEx.AddColumnImage(Resource.GetImage("icons/folder"));
         mTargetColumnEx.AddColumnImage(Resource.GetImage("icons/VAppIcon"));
         mTargetColumnEx.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         mTargetColumnEx.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         mTargetColumnEx.ColumnImageCount = 8;
      }

      /// <summary>
      /// Builds the one object type the search form offers, with six properties. Each property
      /// carries an operator token followed by a value token, and CreateTaskFilterSpec depends on
      /// that order when it reads TokenCriteria[0] as the operator and TokenCriteria[1] as the
      /// value.
      /// </summary>
      private SearchSpec CreateSearchSpec() {
         SearchSpec spec = SearchSpec.NewInstance();
         // Operator token holding only "Is". The tag, state and user name properties share this
         // same instance.
         SearchPropertyTokenInfo objToken = spec.Factory.NewToken(typeof(Enum));
         objToken.PossibleValues.Add(
             new KeyValuePair<string, object>(Resource.GetString("VpxClient.AuditTrail.SearchOperator.Is"), SearchOperator.Is));

         // Operator token for the three time properties. Its On, Before and After values decide
         // which bounds CreateTaskFilterSpec sets.
         SearchPropertyTokenInfo dateToken = spec.Factory.NewToken(typeof(Enum));
         dateToken.PossibleValues.Add(
            new KeyValuePair<string, object>(Resource.GetString("VpxClient.AuditTrail.SearchOperator.On"), SearchOperator.On));
         dateToken.PossibleValues.Add(
            new KeyValuePair<string, object>(Resource.GetString("VpxClient.AuditTrail.SearchOperator.Before"), SearchOperator.Before));
         dateToken.PossibleValues.Add(
            new KeyValuePair<string, object>(Resource.GetString("VpxClient.AuditTrail.SearchOperator.After"), SearchOperator.After));

         // Free-text value token shared by tag and user name; CreateTaskFilterSpec turns its value
         // into a string with ToString.
         SearchPropertyTokenInfo stringToken = spec.Factory.NewToken(typeof(string));
         // DateTime value token. CreateTaskFilterSpec casts the value straight to DateTime.
         SearchPropertyTokenInfo timeToken = spec.Factory.NewToken(typeof(DateTime));

         SearchPropertyTokenInfo stateToken = spec.Factory.NewToken(typeof(Enum));
         // The stored values are TaskInfo.State members, which lets CreateTaskFilterSpec cast the
         // chosen value directly into the state filter.
         stateToken.PossibleValues.Add(
            new KeyValuePair<string, object>(Resource.GetString("VpxClient.AuditTrail.SearchField.State.Queued"), Vmomi.TaskInfo.State.queued));
         stateToken.PossibleValues.Add(
            new KeyValuePair<string, object>(Resource.GetString("VpxClient.AuditTrail.SearchField.State.Running"), Vmomi.TaskInfo.State.running));
         stateToken.PossibleValues.Add(
            new KeyValuePair<string, object>(Resource.GetString("VpxClient.AuditTrail.SearchField.State.Success"), Vmomi.TaskInfo.State.success));
         stateToken.PossibleValues.Add(
            new KeyValuePair<string, object>(Resource.GetString("VpxClient.AuditTrail.SearchField.State.Error"), Vmomi.TaskInfo.State.error));

         SearchPropertyInfo tagProperty = spec.Factory.NewProperty();
         tagProperty.Name = "tag";
         tagProperty.DisplayName = Resource.GetString("VpxClient.AuditTrail.SearchField.Tag");
         // Each property's Tag is the SearchField that CreateTaskFilterSpec switches on to decide
         // which part of the filter a criterion fills.
         tagProperty.Tag = SearchField.Tag;
         tagProperty.Tokens.Add(objToken);
         tagProperty.Tokens.Add(stringToken);

         SearchPropertyInfo stateProperty = spec.Factory.NewProperty();
         stateProperty.Name = "state";
         stateProperty.DisplayName = Resource.GetString("VpxClient.AuditTrail.SearchField.State");
         stateProperty.Tag = SearchField.State;
         stateProperty.Tokens.Add(objToken);
         stateProperty.Tokens.Add(stateToken);

         SearchPropertyInfo userNameProperty = spec.Factory.NewProperty();
         userNameProperty.Name = "userName";
         userNameProperty.DisplayName = Resource.GetString("VpxClient.AuditTrail.SearchField.User");
         userNameProperty.Tag = SearchField.UserName;
         userNameProperty.Tokens.Add(objToken);
         userNameProperty.Tokens.Add(stringToken);

         SearchPropertyInfo timeProperty = spec.Factory.NewProperty();
         timeProperty.Name = "time";
         timeProperty.DisplayName = Resource.GetString("VpxClient.AuditTrail.SearchField.Time");
         timeProperty.Tag = SearchField.Time;
         timeProperty.Tokens.Add(dateToken);
         timeProperty.Tokens.Add(timeToken);

         SearchPropertyInfo startTimeProperty = spec.Factory.NewProperty();
         startTimeProperty.Name = "timeStarted";
         startTimeProperty.DisplayName = Resource.GetString("VpxClient.AuditTrail.SearchField.StartTime");
         startTimeProperty.Tag = SearchField.TimeStarted;
         startTimeProperty.Tokens.Add(dateToken);
         startTimeProperty.Tokens.Add(timeToken);

         SearchPropertyInfo completeTimeProperty = spec.Factory.NewProperty();
         completeTimeProperty.Name = "timeCompleted";
         completeTimeProperty.DisplayName = Resource.GetString("VpxClient.AuditTrail.SearchField.CompleteTime");
         completeTimeProperty.Tag = SearchField.TimeCompleted;
         completeTimeProperty.Tokens.Add(dateToken);
         completeTimeProperty.Tokens.Add(timeToken);

         SearchObjectType searchTaskObject = spec.Factory.NewSearchType();
         searchTaskObject.Name = "searchTask";
         searchTaskObject.DisplayName = Resource.GetString("VpxClient.AuditTrail.SearchObjectType.DisplayName");
         searchTaskObject.Title = searchTaskObject.DisplayName;
         searchTaskObject.AddProperty(tagProperty);
         searchTaskObject.AddProperty(stateProperty);
         searchTaskObject.AddProperty(userNameProperty);
         searchTaskObject.AddProperty(timeProperty);
         searchTaskObject.AddProperty(startTimeProperty);
         searchTaskObject.AddProperty(completeTimeProperty);
         // An empty search is allowed. With no text and no criteria the filter then holds only the
         // root folder entity limit.
         searchTaskObject.AllowEmptySearch = true;

         // One task icon is used for the search object type.
         spec.IconList = spec.Factory.NewIconList(new Bitmap(Resource.GetImage("icons/task")), 1, Color.Transparent);
         spec.ObjectTypes.Add(searchTaskObject);
         return spec;
      }

      /// <summary>
      /// Builds the server filter. Every search is limited to tasks under the root folder's
      /// children. The tags, rootTaskKeys, parentTaskKeys and eventChainIds arrays are used as
      /// given when not null.
      /// </summary>
      private Vmomi.TaskFilterSpec CreateTaskFilterSpec(AdvancedSearchCriteria criteria, StringArray tags, StringArray rootTaskKeys, StringArray parentTaskKeys, IntArray eventChainIds) {
         // A new filter per search; the whole spec is handed to the collector and nothing from an
         // earlier search carries over.
         Vmomi.TaskFilterSpec spec = Vmomi.TaskFilterSpec.NewInstance();

         // tasks related to the children of this VIC root folder
         spec.Entity = new Vmomi.TaskFilterSpec.ByEntity();
         // mVimContext comes from the base view and must already be set when a search starts.
         spec.Entity.Entity = mVimContext.Service.ServiceInstanceContent.RootFolder;
         spec.Entity.Recursion = Vmomi.TaskFilterSpec.RecursionOption.children;

         // Used by SearchByTags, and no other caller passes tags.
         if (tags != null) {
            spec.Tag = tags;
         }

         // Each of these key arrays comes from only one path, the matching context menu item.
         if (rootTaskKeys != null) {
            spec.RootTaskKey = rootTaskKeys;
         }

         if (parentTaskKeys != null) {
            spec.ParentTaskKey = parentTaskKeys;
         }

         if (eventChainIds != null) {
            spec.EventChainId = eventChainIds;
         }

         if (criteria != null) {
            // Non-empty free text replaces the whole Tag array, including any tags passed in. Tag
            // criteria further down are then appended to it.
            String search = criteria.SearchText.Trim();
            if (!String.IsNullOrEmpty(search)) {
               spec.Tag = new StringArray(new string[] { search });
            }

            // Criteria are applied in the order the form lists them, and that order matters only
            // for the time fields.
            foreach (PropertyCriterion propertyCriterion in criteria.AdvancedSearch.PropertyCriteria) {
               // A criterion counts only when both tokens have values. Token 0 is the operator and
               // token 1 is the value; a half-filled row is ignored.
               if (propertyCriterion.TokenCriteria != null && 
                   propertyCriterion.TokenCriteria[0] != null && propertyCriterion.TokenCriteria[0].Value != null &&
                   propertyCriterion.TokenCriteria[1] != null && propertyCriterion.TokenCriteria[1].Value != null) {
                  // Repeated criteria for State, UserName or Tag add to one list each. The server
                  // receives them as several allowed values for that field.
                  if ((SearchField)propertyCriterion.Property.Tag == SearchField.State) {
                     // The state list is created on first use, so a search with no state criterion
                     // leaves State null and the server does not filter by state.
                     if (spec.State == null) {
                        spec.State = new Vmomi.TaskInfo.StateArray();
                     }

                     // The cast holds because the values come from stateToken, whose possible
                     // values are all TaskInfo.State members.
                     spec.State.Append((Vmomi.TaskInfo.State)propertyCriterion.TokenCriteria[1].Value);
                  }
                  else if ((SearchField)propertyCriterion.Property.Tag == SearchField.UserName) {
                     if (spec.UserName == null) {
                        // The user filter and its list are created together the first time a user
                        // criterion is seen.
                        spec.UserName = new Vmomi.TaskFilterSpec.ByUsername();
                        spec.UserName.UserList = new StringArray();
                     }

                     // The value is turned into a string with ToString; the typed user name is
                     // passed on as given.
                     spec.UserName.UserList.Append(propertyCriterion.TokenCriteria[1].Value.ToString());
                  }
                  else if ((SearchField)propertyCriterion.Property.Tag == SearchField.Tag) {
                     if (spec.Tag == null) {
                        // Free text may have created the tag array already, and in that case the
                        // tag criterion is added next to it.
                        spec.Tag = new StringArray();
                     }

                     spec.Tag.Append(propertyCriterion.TokenCriteria[1].Value.ToString());
                  }
                  else {
                     // All three time fields share one ByTime. If several time criteria are given,
                     // the TimeType of the last one wins, and each criterion overwrites only the
                     // bounds it sets.
                     if (spec.Time == null) {
                        spec.Time = new Vmomi.TaskFilterSpec.ByTime();
                     }

                     SearchField searchField = (SearchField)propertyCriterion.Property.Tag;
                     // The property tag picks which timestamp the bounds apply to. Any tag other
                     // than these three leaves TimeType as it was.
                     switch (searchField) {
                        case SearchField.Time:
                           spec.Time.TimeType = Vmomi.TaskFilterSpec.TimeOption.queuedTime;
                           break;
                        case SearchField.TimeStarted:
                           spec.Time.TimeType = Vmomi.TaskFilterSpec.TimeOption.startedTime;
                           break;
                        case SearchField.TimeCompleted:
                           spec.Time.TimeType = Vmomi.TaskFilterSpec.TimeOption.completedTime;
                           break;
                     }

                     if ((SearchOperator)propertyCriterion.TokenCriteria[0].Value == SearchOperator.After) {
                        // After sets only the lower bound and Before sets only the upper bound. An
                        // After criterion followed by a Before criterion therefore gives a closed
                        // range.
                        spec.Time.BeginTime = (DateTime)propertyCriterion.TokenCriteria[1].Value;
                     }
                     else if ((SearchOperator)propertyCriterion.TokenCriteria[0].Value == SearchOperator.Before) {
                        spec.Time.EndTime = (DateTime)propertyCriterion.TokenCriteria[1].Value;
                     }
                     else {
                        // "On" maps to the whole day of the value: the picker's value on day D, at
                        // any time of day, gives a range from midnight on D to midnight on D+1.
                        spec.Time.BeginTime = ((DateTime)propertyCriterion.TokenCriteria[1].Value).Date;
                        // A value of day D at 15:30 gives a begin of D at 00:00 and an end of D+1
                        // at 00:00.
                        spec.Time.EndTime = ((DateTime)propertyCriterion.TokenCriteria[1].Value).Date.AddDays(1);
                     }
                  }
               }
            }
         }
         // The caller passes this spec straight to StartSearch.
         return spec;
      }

      /// <summary>
      /// Paging is ignored while a search is in flight or before any search has finished. An empty
      /// page leaves the list unchanged.
      /// </summary>
      void mNextButton_Click(object sender, EventArgs e) {
         // CurrenPage is null after a failed Retrieve, which also turns off paging for that
         // result.
         if (!mSearching && mCurrentSearchResults != null && mCurrentSearchResults.CurrenPage != null) {
            // The collector keeps its cursor between clicks, so each click moves on from the page
            // last read.
            Vmomi.TaskInfoArray newPage = mCurrentSearchResults.ReadNextPage();
            if (newPage.Count > 0) {
               // AddItems clears the list before adding, so the new page replaces the old one.
               AddItems(newPage);
            }
         }
      }

      /// <summary>
      /// Has the same guards as the Next handler, but reads backward through ReadPreviousPage.
      /// </summary>
      void mPreviousButton_Click(object sender, EventArgs e) {
         if (!mSearching && mCurrentSearchResults != null && mCurrentSearchResults.CurrenPage != null) {
            Vmomi.TaskInfoArray newPage = mCurrentSearchResults.ReadPreviousPage();
            if (newPage.Count > 0) {
               AddItems(newPage);
            }
         }
      }

      public override DynamicPropertySpec VimContextSpec {
         // A new spec object is built on each get.
         get { return new DynamicPropertySpecImpl(); }
      }

      protected override void SaveProp() {
         // Saves column layout under the same preference key and name that GetProp reads.
         mListViewSearchResults.SaveHeaderProp(Common.Util.Helper.VpxClientKey.Preferences,
             "UI", "AuditTrailSearchResultsHeaderColumnsProp");
      }

      protected override void GetProp() {
         // Reads back the layout saved by SaveProp, using the same key and name.
         mListViewSearchResults.GetHeaderProp(Common.Util.Helper.VpxClientKey.Preferences,
             "UI", "AuditTrailSearchResultsHeaderColumnsProp");
      }

      void mSearchControl_SearchStarted(object sender, AdvancedSearchEventArgs e) {
         // Only the form's criteria go into the filter; tags and related-task keys stay null.
         Vmomi.TaskFilterSpec spec = CreateTaskFilterSpec(e.SearchCriteria, null, null, null, null);
         StartSearch(spec);
      }

      public void SearchByTags(StringArray tags) {
         // A public entry point that searches by tags alone, with no form criteria.
         Vmomi.TaskFilterSpec spec = CreateTaskFilterSpec(null, tags, null, null, null);
         StartSearch(spec);
      }

      /// <summary>
      /// Clears the details pane and marks the list as loading, then runs DoSearch on a thread-pool
      /// thread. mSearching stays true until OnSearchCompleted, which blocks the paging buttons
      /// meanwhile.
      /// </summary>
      private void StartSearch(Vmomi.TaskFilterSpec spec) {
         // Set before the worker starts, so a paging click during the search is ignored.
         mSearching = true;
         mDetailsTaskView.RemoveDetails();
         // Puts the list into its loading state, and Invalidate repaints it at once.
         // OnSearchCompleted clears the state again.
         mListViewSearchResults.Loading = true;
         mListViewSearchResults.Invalidate();

         // Taking the stamp here on the UI thread makes a later call always get a larger stamp
         // than an earlier one.
         SearchResultsWithStamp searchData = new SearchResultsWithStamp(mVimContext.Service, spec);

         AsyncOperationDelegate perform = new AsyncOperationDelegate(DoSearch);
         // Delegate BeginInvoke runs DoSearch on a thread-pool thread and then calls
         // SearchCompletedHandler, which must call EndInvoke to finish the call.
         perform.BeginInvoke(
                 searchData,
                 new AsyncCallback(SearchCompletedHandler),
                 null);
      }

      /// <summary>
      /// Worker-thread body. Errors are shown on the UI thread through Invoke, and the search
      /// object is still returned. That way completion still runs and clears the loading state; the
      /// list then comes up empty because CurrenPage is null.
      /// </summary>
      private object DoSearch(object parameters) {
         // The only argument is the object built in StartSearch, and the assert checks that.
         SearchResultsWithStamp search = parameters as SearchResultsWithStamp;
         VpxDebug.Assert(search != null);

         try {
            // Creates the collector and reads the first page, both on the server, which is why
            // this runs off the UI thread.
            search.Retrieve();
         }
         catch (Exception error) {
            // Invoke waits until the delegate has run on the UI thread, so the worker stays
            // blocked while the dialog is shown.
            Invoke(new SimpleDelegate(delegate() { Dialogs.ShowException(error); }));
         }

         return search;
      }

      /// <summary>
      /// Called on a worker thread. EndInvoke collects the result, and Invoke moves the rest onto
      /// the UI thread, where the controls are touched.
      /// </summary>
      private void SearchCompletedHandler(IAsyncResult res) {
         // The remoting AsyncResult type exposes the delegate that began the call, which is needed
         // to reach its EndInvoke.
         AsyncResult ar = res as AsyncResult;
         // EndInvoke returns what DoSearch returned. Because DoSearch catches Retrieve's errors,
         // this is the search object even when the search failed.
         object result = (ar.AsyncDelegate as AsyncOperationDelegate).EndInvoke(ar);

         // Marshals onto the UI thread and waits there; OnSearchCompleted's return value is
         // dropped.
         Invoke(new AsyncOperationDelegate(OnSearchCompleted), result);
      }

      /// <summary>
      /// Keeps the newest search only. A result whose stamp is not above the current one is
      /// destroyed at once. Because that path returns early, mSearching and Loading stay as they
      /// are.
      /// </summary>
      public object OnSearchCompleted(object parameters) {
         SearchResultsWithStamp searchData = parameters as SearchResultsWithStamp;
         // mCurrentSearchResults is null before the first search and after a context menu action
         // that showed only one task.
         if (mCurrentSearchResults != null) {

            // if the result is still newer then the current one
            if (mCurrentSearchResults.Stamp < searchData.Stamp) {
               // The old collector is removed before it is replaced, so only one kept result holds
               // a server collector.
               mCurrentSearchResults.Destroy();
               mCurrentSearchResults = searchData;
            }
            else { // results are not still valid we(should destroy them immediately to release resources)
               searchData.Destroy();
               return null;
            }
         }
         else {
            // No earlier result, so this one is accepted whatever its stamp.
            mCurrentSearchResults = searchData;
         }

         mSearching = false;
         mListViewSearchResults.Loading = false;
         mListViewSearchResults.Invalidate();

         // CurrenPage is null if Retrieve failed, and AddItems then just clears the list.
         AddItems(mCurrentSearchResults.CurrenPage);

         return true;
      }

      /// <summary>
      /// Clears the list first even when arr is null, so a failed or empty result leaves a blank
      /// list. A task that throws while building its row is logged and skipped; the other rows are
      /// still added.
      /// </summary>
      private void AddItems(Vmomi.TaskInfoArray arr) {
         // Called from the search, paging and context menu paths, it always replaces the rows
         // rather than appending to them.
         mListViewSearchResults.RemoveItems(true);

         if (arr == null)
            return;

         foreach (Vmomi.TaskInfo t in arr) {
            ListViewItem item = new ListViewItem();
            // The TaskInfo goes into the row's Tag inside an ItemInfo, which is where
            // OnItemSelectionChangedEx reads it back.
            ItemInfo info = new ItemInfo(t);

            item.Tag = info;

            try {
               VmomiSupport.Service service = t.Task.Service;
               // The as cast yields null for a service that is not a VcService, and the next use
               // then throws; the catch below then skips this row.
               QuabeVia.MetaData.Task tasksMetaData = (service as VcService).TaskMetaData;

               // Name
               TextObject tobj;
               // The name shown is the task metadata label for the description id, with the
               // recent-task icon.
               tobj = mListViewSearchResults.AddTextSubItem(item, "", (int)AuditTrailSearchResultsListColumns.TASK_NAME, tasksMetaData.GetTaskMetaDataLabel(t.DescriptionId));
               tobj.ImageIndex = (int)TasksImageIndex.TaskRecent;

               // Target
               tobj = mListViewSearchResults.AddTextSubItem(item, "target", (int)AuditTrailSearchResultsListColumns.TASK_TARGET, "");
               // Sets the text, link and icon of the target cell from the task.
               UpdateTargetValueForItem(item, tobj, t, service);

               // Only targets that resolved to a link get a click handler. Rows that show a plain
               // entity name or no target stay inert.
               if (tobj.LinkLabelText.Length > 0) {
                  tobj.LinkLabelClicked += new LinkLabelClickedEventHandler(OnLinkLabelClicked);
               }

               string status = "";

               // The status cell is a progress object, so it can show either a level or text with
               // an icon.
               ProgressObject progress = mListViewSearchResults.AddProgressSubItem(item, "", (int)AuditTrailSearchResultsListColumns.TASK_STATUS);

               // A running task with progress shows the progress level. Every other state shows
               // its status text and icon, and for errors the message on one line.
               if (t.Progress != null && t.State_ == Vmomi.TaskInfo.State.running) {
                  // Running tasks with progress show only a level; GetColumnProgressTextEx
                  // supplies "In progress" text for them in the details pane.
                  progress.Level = t.Progress.Value;
               }
               else {
                  // Status
                  status = GetTaskStatusText(t.State_);
                  progress.ImageIndex = GetTaskStatusImageIndex(t.State_);
                  //Error message
                  if (t.State_ == Vmomi.TaskInfo.State.error && t.Error != null) {
                     status = t.Error.Message;
                     // Joins a multi-line error message onto one line, replacing each line break
                     // with a space.
                     Common.Util.Helper.ReplaceNewLine(ref status, ' ');
                  }

                  progress.TextList[0] = status;

                  // Copies the shown status text into the row's status sub-item as well.
                  item.SubItems[(int)AuditTrailSearchResultsListColumns.TASK_STATUS].Text = progress.TextList[0];
               }

               // reason label and link value
               status = "";
               // The reason column's key tells OnLinkLabelClicked where to navigate. User reasons
               // keep "reason" and never get a link; alarm and schedule reasons link only when the
               // related object is known.
               string linkPropKey = "reason";
               // Stays empty unless an alarm or schedule reason names a related object, and its
               // length decides whether a link is attached.
               string linkData = "";
               QuabeVia.ManagedObject linkMo = null;
               Vmomi.TaskReason reason = t.Reason;

               if (reason is Vmomi.TaskReasonUser) {
                  // A user reason shows the user's name as plain text.
                  status = (reason as Vmomi.TaskReasonUser).UserName;
               }
               else if (reason is Vmomi.TaskReasonAlarm) {
                  Vmomi.TaskReasonAlarm alarmReason = reason as Vmomi.TaskReasonAlarm;
                  status = alarmReason.AlarmName;
                  if (alarmReason.Entity != null) {
                     // The link text is the object's Guid, and the object itself becomes the link
                     // data.
                     linkData = alarmReason.Entity.Guid;
                     linkMo = alarmReason.Entity;
                  }
                  linkPropKey = "alarm";
               }
               else if (reason is Vmomi.TaskReasonSchedule) {
                  Vmomi.TaskReasonSchedule reasonSchedule = reason as Vmomi.TaskReasonSchedule;
                  status = reasonSchedule.Name;
                  if (reasonSchedule.ScheduledTask != null) {
                     linkData = reasonSchedule.ScheduledTask.Guid;
                     linkMo = reasonSchedule.ScheduledTask;
                  }
                  linkPropKey = "scheduledTask";
               }

               // The key becomes the column tag that OnLinkLabelClicked reads back.
               tobj = mListViewSearchResults.AddTextSubItem(item, linkPropKey,
                (int)AuditTrailSearchResultsListColumns.TASK_REASON, status);
               // Empty for user reasons and for alarm or schedule reasons with no related object,
               // so those cells get no link.
               if (linkData.Length > 0) {
                  tobj.LinkLabelText = linkData;
                  tobj.LinkData = linkMo;
                  tobj.LinkLabelClicked += new LinkLabelClickedEventHandler(OnLinkLabelClicked);
               }

               // change tag
               mListViewSearchResults.AddTextSubItem(item, "", (int)AuditTrailSearchResultsListColumns.TASK_CHANGE_TAG_ID, t.ChangeTag);

               // queue time
               mListViewSearchResults.AddSubItemEx(item, t.QueueTime.ToString(), t.QueueTime, -1);

               //Start time
               status = "";
               // Tasks that have not started have no start time and show an empty cell.
               if (t.StartTime != null)
                  status = t.StartTime.ToString();

               // The raw value is passed next to the text, presumably for sorting, and may be
               // null.
               mListViewSearchResults.AddSubItemEx(item, status, t.StartTime, -1);

               //complete time
               status = "";

               // Completion time is empty until the task has finished.
               if (t.CompleteTime != null)
                  status = t.CompleteTime.ToString();

               mListViewSearchResults.AddSubItemEx(item, status, t.CompleteTime, -1);

               // Add item to the list
               mListViewSearchResults.Items.Add(item);
            }
            catch (Exception ex) {
               // Logs the failing task and goes on to the next one; a skipped task adds no row.
               Log.Trace(ex, "AuditTrailSearchView Error [Method::AddItems]");
            }
         }
      }

      /// <summary>
      /// Queued and running share the running icon. Any state not listed falls back to the
      /// recent-task icon.
      /// </summary>
      private int GetTaskStatusImageIndex(Vmomi.TaskInfo.State status) {
         switch (status) {
            case Vmomi.TaskInfo.State.error:    return (int)TasksImageIndex.TaskError;
            case Vmomi.TaskInfo.State.queued:
            case Vmomi.TaskInfo.State.running: return (int)TasksImageIndex.TaskRunning;
            case Vmomi.TaskInfo.State.success: return (int)TasksImageIndex.TaskCompleted;
         }

         return (int)TasksImageIndex.TaskRecent;
      }

      /// <summary>
      /// Maps each state to its localized text; a state not listed gives an empty string.
      /// </summary>
      private string GetTaskStatusText(Vmomi.TaskInfo.State status) {
         switch (status) {
            case Vmomi.TaskInfo.State.error: return Resource.GetString("Common.Util.Error");
            case Vmomi.TaskInfo.State.success: return Resource.GetString("vpxClient.StatusTaskList.Compltd");
            case Vmomi.TaskInfo.State.running: return Resource.GetString("vpxClient.StatusTaskList.InProg");
            case Vmomi.TaskInfo.State.queued: return Resource.GetString("vpxClient.StatusTaskList.Queued");
         }
         return "";
      }

      /// <summary>
      /// Fills the target cell. A resolved entity gets a name, a link and link data. An unresolved
      /// one with only an entity name is shown disabled, and a task with neither leaves the cell
      /// empty.
      /// </summary>
      private static void UpdateTargetValueForItem(ListViewItem item, TextObject t, Vmomi.TaskInfo ti, VmomiSupport.Service service) {
         string targetName;
         // Returns the entity to link to and the name to show; an empty name leads to the fallback
         // branches below.
         Vmomi.ManagedEntity mo = EventHelper.RemapEntityForLinkDisplay(ti, out targetName);

         if (!String.IsNullOrEmpty(targetName)) {
            // Secondary virtual machines get a localized suffix after their name.
            if (mo is Vmomi.VirtualMachine && VmHelper.IsSecondaryVm((Vmomi.VirtualMachine)mo)) {
               targetName += Resource.GetString("vpxClient.VMList.Secondary");
            }

            t.TextList[0] = targetName;
            item.SubItems[(int)AuditTrailSearchResultsListColumns.TASK_TARGET].Text = t.TextList[0];
            // The target link text is the entity Guid. OnItemSelectionChangedEx looks this value
            // up in ManagedObjects to decide whether the details pane gets a link.
            t.LinkLabelText = mo.Guid;
            t.LinkLabelTextEx = ti.Task.Guid;
            // The entity itself is kept as link data for OnLinkLabelClicked.
            t.LinkData = mo;
            t.Disabled = false;
         }
         else if (ti.EntityName != null) { 
            // Shown greyed out, and with no link text, so AddItems attaches no click handler.
            t.Disabled = true;
            t.TextList[0] = ti.EntityName;
            item.SubItems[(int)AuditTrailSearchResultsListColumns.TASK_TARGET].Text = t.TextList[0];
         }

         // The image index starts at -1, which means no image. It stays -1 for entity kinds not
         // listed below.
         TasksImageIndex currentImageIndex = (TasksImageIndex)(-1);
         // -1 means no image, by defaults
         if (ti.Entity is Vmomi.ClusterComputeResource) {
            // The icon is chosen from the task's own entity, not from the remapped one used for
            // the link.
            currentImageIndex = TasksImageIndex.Cluster;
         }
         else if (ti.Entity is Vmomi.HostSystem || ti.Entity is Vmomi.ComputeResource) {
            // Standalone compute resources share the host icon.
            currentImageIndex = TasksImageIndex.Host;
         }
         else if (ti.Entity is Vmomi.VirtualMachine) {
            if (VpxClientCommon.Util.VmHelper.IsPrimaryVm(ti.Entity as Vmomi.VirtualMachine)) {
               // Primary and secondary virtual machines each have their own icon, and any other
               // virtual machine uses the plain one.
               currentImageIndex = TasksImageIndex.primaryVirtualMachine;
            }
            else if (VpxClientCommon.Util.VmHelper.IsSecondaryVm(ti.Entity as Vmomi.VirtualMachine)) {
               currentImageIndex = TasksImageIndex.secondaryVirtualMachine;
            }
            else {
               currentImageIndex = TasksImageIndex.VirtualMachine;
            }
         }
         else if (ti.Entity is Vmomi.ResourcePool) {
            if (ti.Entity is Vmomi.VirtualApp) {
               // The VirtualApp check must come first, because a vApp is also a resource pool.
               currentImageIndex = TasksImageIndex.VApp;
            }
            else {
               // A plain resource pool takes its parent's icon when the parent is a cluster or a
               // compute resource. Only pools under other pools or folders get the resource pool
               // icon.
               ResourcePoolNode node = ti.Entity.Service.Inventory.GetNode<ResourcePoolNode>(ti.Entity);

               // Reads the pool's parent from the client inventory node for this entity.
               if (node.Parent is Vmomi.ClusterComputeResource) {
                  currentImageIndex = TasksImageIndex.Cluster;
               }
               else if (node.Parent is Vmomi.ComputeResource) {
                  currentImageIndex = TasksImageIndex.Host;
               }
               else {
                  currentImageIndex = TasksImageIndex.ResourcePool;
               }
            }
         }
         else if (mo is Vmomi.Datacenter) {
            currentImageIndex = TasksImageIndex.Datacenter;
         }
         else if (ti.Entity is Vmomi.Folder) {
            currentImageIndex = TasksImageIndex.Folder;
         }

         // Cast back to int; -1 means no image in this cell.
         t.ImageIndex = (int)currentImageIndex;
      }

      /// <summary>
      /// A link is disabled instead of followed when there is no application, when its data is not
      /// a managed object, or when the entity is no longer in the inventory topology.
      /// </summary>
      private void OnLinkLabelClicked(object sender, LinkLabelClickedEventArgs e) {
         // The clicked cell's link object carries the link data and the column it belongs to.
         LinkObject o = e.LinkObject as LinkObject;

         // Disabling the link also stops later clicks from reaching here.
         if (Globals.TheApp == null ||
             !(o.LinkData is QuabeVia.ManagedObject)) {
            o.Disabled = true;
            return;
         }

         QuabeVia.ManagedObject mo = (QuabeVia.ManagedObject)(o.LinkData);

         if (mo is Vmomi.ManagedEntity) {
            // The topology check catches entities removed since the row was built.
            ManagedEntityTopology topol = mo.Service.Inventory.Topology;
            if (topol.Exists(mo as Vmomi.ManagedEntity) == false) {
               o.Disabled = true;
               return;
            }
         }

         // The column tag holds the key given to AddTextSubItem: "target", "alarm" or
         // "scheduledTask". The alarm and scheduled-task views are only opened when connected to
         // more than a single host.
         string propKey = (string)((ColumnHeaderEx)o.Tag).Tag;

         // In single-host mode the tasks view is opened directly; otherwise it is opened under the
         // monitor view.
         if (propKey == "target") {
            if (mVimContext.Service.Inventory.IsSingleHost) {
               Globals.TheApp.NavigateTo(mo, ViewID.MonTasks);
            }
            else {
               Globals.TheApp.NavigateTo(mo, ViewID.Monitor, ViewID.MonTasks);
            }
         }
         else if (propKey == "scheduledTask") {
            // Scheduled task and alarm links do nothing when connected to a single host.
            if (!mVimContext.Service.Inventory.IsSingleHost) {
               Globals.TheApp.SetActiveView(mo, ViewID.MonSchedTasks);
            }
         }
         else if (propKey == "alarm") {
            if (!mVimContext.Service.Inventory.IsSingleHost) {
               Globals.TheApp.NavigateTo(mo, ViewID.MonAlarms, ViewID.DefAlarms);
            }
         }
      }

      /// <summary>
      /// The details pane shows only one selected row, and only while its header is open. A target
      /// that is no longer a known managed object is passed as empty so the pane shows no link.
      /// </summary>
      private void OnItemSelectionChangedEx(ItemSelectionChangedEventArgs e) {
         try {
            // Always cleared first, so a deselect or a multi-row selection leaves the pane empty.
            mDetailsTaskView.RemoveDetails();
            if (!mDetailsTaskView.HeaderLabel.Closed &&
                e.IsSelected &&
                mListViewSearchResults.MultipleItemsSelection() == 1) {
               System.Windows.Forms.ListViewItem item = e.Item;
               String resName = String.Empty;
               // The target link text is the entity Guid set in UpdateTargetValueForItem; disabled
               // targets have none, so the lookup fails.
               String resURI = mListViewSearchResults.GetColumnLinkLabelText(item, (int)AuditTrailSearchResultsListColumns.TASK_TARGET);
               if (mVimContext.Service.ManagedObjects[resURI] != null)
                  resName = mListViewSearchResults.GetColumnText(item, (int)AuditTrailSearchResultsListColumns.TASK_TARGET);
               else
                  resURI = String.Empty;

               // Unwraps the ItemInfo that AddItems stored in the row's Tag to get the TaskInfo.
               Vmomi.TaskInfo t = (Vmomi.TaskInfo)((ItemInfo)item.Tag).Tag;
               // The pane gets the task plus the text already shown in the name, status and reason
               // columns.
               mDetailsTaskView.ShowTask(t,
                   mListViewSearchResults.GetColumnText(item, (int)AuditTrailSearchResultsListColumns.TASK_NAME),
                   resName,
                   resURI,
                   GetColumnProgressTextEx(item, (int)AuditTrailSearchResultsListColumns.TASK_STATUS),
                   mListViewSearchResults.GetColumnText(item, (int)AuditTrailSearchResultsListColumns.TASK_REASON));
            }
         }
         catch (Exception ex) {
            // Errors are shown in a dialog instead of being passed back to the list's event.
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// An empty progress text with a level other than -1 means a running task. That is shown as
      /// "In progress"; a level of -1 marks a blank row and keeps the empty text.
      /// </summary>
      public String GetColumnProgressTextEx(System.Windows.Forms.ListViewItem item, int index) {
         // For a completed, errored or queued task this is its status text; for a running task
         // with progress it is empty.
         String strResult = mListViewSearchResults.GetColumnProgressText(item, index);

         // If we got empty string as result that's because we have selected item with blank job
         // but this job is in progress state. We need to show In progress text here.
         if (strResult == "") {
            //Get the subitem object and look whether the Level is -1 to check
            //if this is a blank task
            ProgressObject objProg = mListViewSearchResults.GetObject(item.SubItems[index]) as ProgressObject;
            // A missing progress object, or a level of -1, leaves the result empty.
            if (objProg != null && objProg.Level != -1) {
               strResult = Resource.GetString("vpxClient.StatusTaskList.InProg");
            }
         }

         return strResult;
      }

      /// <summary>
      /// Reopening the header re-runs the selection logic so the pane is refilled for the current
      /// row.
      /// </summary>
      private void OnHeaderLabelClosed() {
         // Reuses the list's last selection event arguments as if the selection had just changed.
         OnItemSelectionChangedEx(mListViewSearchResults.ItemSelectionChangedEventArgs);
      }

      private void OnSplitterMoved(object sender, SplitterEventArgs e) {
         // Lets the details header redo its layout after the pane is resized.
         mDetailsTaskView.HeaderLabel.ParentSizeChanged();
      }

      private void mListViewSearchResults_ShowingContextMenu(object sender, ContextMenuEventArgs e) {
         EvteTo.CustomControls.ContextMenuStripEx contextMenu =
                                 new EvteTo.CustomControls.ContextMenuStripEx();
         // A single parent item with three sub-items; each sub-item carries one of the
         // *_MENU_ITEM_ID constants as its Id.
         ToolStripMenuItemEx menuItemEx = new ToolStripMenuItemEx(Resource.GetString("VpxClient.AuditTrailSearch.ContextMenu.ShowAllTasksWithSame"));
         menuItemEx.DropDownItems.AddRange(new ToolStripMenuItemEx[]{
            new ToolStripMenuItemEx(Resource.GetString("VpxClient.AuditTrailSearch.ContextMenu.RootTask"), null, new EventHandler(OnMenuItemClicked), ROOT_TASK_MENU_ITEM_ID),
            new ToolStripMenuItemEx(Resource.GetString("VpxClient.AuditTrailSearch.ContextMenu.ParentTask"), null, new EventHandler(OnMenuItemClicked), PARENT_TASK_MENU_ITEM_ID),
            new ToolStripMenuItemEx(Resource.GetString("VpxClient.AuditTrailSearch.ContextMenu.EventChain"), null, new EventHandler(OnMenuItemClicked), EVENT_CHAIN_MENU_ITEM_ID)});

         contextMenu.Items.Add(menuItemEx);
         // Adds the list's clipboard entries to the same menu.
         mListViewSearchResults.AddClipboardContextMenu(contextMenu, null, true, false);
         // The menu opens at the cursor, converted to this view's client coordinates.
         contextMenu.Show(this, PointToClient(Cursor.Position));
      }

      /// <summary>
      /// Searches for tasks related to the first selected row. The menu item Id is one of the three
      /// *_MENU_ITEM_ID constants set in the context menu handler.
      /// </summary>
      private void OnMenuItemClicked(object sender, EventArgs e) {
         // The list is single-select, so at most one row is used.
         if (mListViewSearchResults.SelectedItems.Count <= 0) {
            return;
         }

         ListViewItem item = mListViewSearchResults.SelectedItems[0];
         ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
         // This can be null, and then reading its keys below throws.
         Vmomi.TaskInfo selectedTask = mListViewSearchResults.GetItemTag(item) as Vmomi.TaskInfo;
         // A one-task page, shown alone when the selected task has no key to search on.
         Vmomi.TaskInfoArray currentPage = new Vmomi.TaskInfoArray();
         currentPage.Append(selectedTask);

         Vmomi.TaskFilterSpec filterSpec = null;
         // Each case that searches builds a filter with exactly one of the related-task fields
         // set, plus the root folder limit.
         switch (menuItem.Id) {
            case ROOT_TASK_MENU_ITEM_ID: {
                  // Without a root or parent key there is nothing to search for. Only the selected
                  // task is shown, and the current results are dropped, so paging does nothing
                  // until the next search.
                  if (!String.IsNullOrEmpty(selectedTask.RootTaskKey)) {
                     // The root key of the selected task becomes the only root task key in the
                     // filter.
                     StringArray rootTask = new StringArray();
                     rootTask.Append(selectedTask.RootTaskKey);
                     filterSpec = CreateTaskFilterSpec(null, null, rootTask, null, null);
                  }
                  else {
                     // Window is disabled just set result as current page;
                     mCurrentSearchResults = null;
                     AddItems(currentPage);
                     return;
                  }
                  break;
               }
            case PARENT_TASK_MENU_ITEM_ID: {
                  if (!String.IsNullOrEmpty(selectedTask.ParentTaskKey)) {
                     // Tasks sharing the selected task's parent key are searched for.
                     StringArray parentTaskKeys = new StringArray();
                     parentTaskKeys.Append(selectedTask.ParentTaskKey);
                     filterSpec = CreateTaskFilterSpec(null, null, null, parentTaskKeys, null);
                  }
                  else {
                     // Window is disabled just set result as current page;
                     mCurrentSearchResults = null;
                     AddItems(currentPage);
                     return;
                  }
                  break;
               }
            // Event chain ids are always searched, with no empty check.
            case EVENT_CHAIN_MENU_ITEM_ID: {
                  // The selected task's event chain id becomes the only id in the filter.
                  IntArray eventChainIds = new IntArray();
                  eventChainIds.Append(selectedTask.EventChainId);
                  filterSpec = CreateTaskFilterSpec(null, null, null, null, eventChainIds);
                  break;
               }
         }

         // Goes through the same asynchronous path as a form search, so the stamp check also
         // covers these searches.
         StartSearch(filterSpec);
      }

      /// <summary>
      /// Column layout is saved when the handle goes away. GetProp restores it in the constructor
      /// under the same registry names.
      /// </summary>
      protected override void OnHandleDestroyed(EventArgs e) {
         // The base class runs first, then the column layout is saved.
         base.OnHandleDestroyed(e);
         SaveProp();
      }

      protected override void Dispose(bool disposing) {
         // Only the designer container is disposed here; the search collector is not touched.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditTrailSearchView));
         this.mListViewSearchResults = new VpxClientCommon.ListViewData();
         this.mNameColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTargetColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStatusColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mUserColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mLabelColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTimeColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTimeStartedColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTimeCompletedColumnEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderLabel = new System.Windows.Forms.ColumnHeader();
         this.mColumnLabel = new System.Windows.Forms.ColumnHeader();
         this.mLabelColumn = new System.Windows.Forms.ColumnHeader();
         this.splitterEx1 = new EvteTo.CustomControls.SplitterEx();
         this.mSearchControl = new EvteTo.SearchControls.SearchFormControl();
         this.mDetailsTaskView = new VpxClient.DetailsTaskView();
         this.mSearchListToolbar = new VpxClientCommon.Toolbars.ToolbarBase();
         this.SuspendLayout();
         // 
         // mListViewSearchResults
         // 
         this.mListViewSearchResults.AccessibleRole = System.Windows.Forms.AccessibleRole.Border;
         this.mListViewSearchResults.AntiAliasedText = false;
         this.mListViewSearchResults.ApplyMultiSelectionChanges = false;
         this.mListViewSearchResults.AutoResizeVertical = true;
         this.mListViewSearchResults.AutoSizeColumn = false;
         this.mListViewSearchResults.AutoSizeLastCol = false;
         this.mListViewSearchResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mListViewSearchResults.CacheFilteredItems = false;
         this.mListViewSearchResults.CanShowHeaderContextMenu = true;
         this.mListViewSearchResults.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewSearchResults.CenterDraw = true;
         this.mListViewSearchResults.ChangeSelectionOnRightClick = true;
         this.mListViewSearchResults.CollapseExpandColumn = null;
         this.mListViewSearchResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumnEx,
            this.mTargetColumnEx,
            this.mStatusColumnEx,
            this.mUserColumnEx,
            this.mLabelColumnEx,
            this.mTimeColumnEx,
            this.mTimeStartedColumnEx,
            this.mTimeCompletedColumnEx});
         this.mListViewSearchResults.ColumnsEx.Add(this.mNameColumnEx);
         this.mListViewSearchResults.ColumnsEx.Add(this.mTargetColumnEx);
         this.mListViewSearchResults.ColumnsEx.Add(this.mStatusColumnEx);
         this.mListViewSearchResults.ColumnsEx.Add(this.mUserColumnEx);
         this.mListViewSearchResults.ColumnsEx.Add(this.mLabelColumnEx);
         this.mListViewSearchResults.ColumnsEx.Add(this.mTimeColumnEx);
         this.mListViewSearchResults.ColumnsEx.Add(this.mTimeStartedColumnEx);
         this.mListViewSearchResults.ColumnsEx.Add(this.mTimeCompletedColumnEx);
         this.mListViewSearchResults.ComboBoxAutoSuggest = false;
         this.mListViewSearchResults.Content = this.mListViewSearchResults;
         this.mListViewSearchResults.DefaultFilterColumns = null;
         this.mListViewSearchResults.DefaultImageColumn = 0;
         this.mListViewSearchResults.DefaultImageColumnIndex = -1;
         this.mListViewSearchResults.DefaultInlineEditColumnIndex = -1;
         this.mListViewSearchResults.DefaultShowFiltering = false;
         this.mListViewSearchResults.DesignProp = true;
         this.mListViewSearchResults.DisplayMessage = "";
         resources.ApplyResources(this.mListViewSearchResults, "mListViewSearchResults");
         this.mListViewSearchResults.DoubleBuffer = true;
         this.mListViewSearchResults.DrawGrid = false;
         this.mListViewSearchResults.EnableContextMenu = true;
         this.mListViewSearchResults.EnableDelete = false;
         this.mListViewSearchResults.EnableDrag = true;
         this.mListViewSearchResults.EnableRename = true;
         this.mListViewSearchResults.EnableSetRedraw = true;
         this.mListViewSearchResults.EnableShowInView = false;
         this.mListViewSearchResults.EnableShowInViewColor = false;
         this.mListViewSearchResults.EnableSubitemSelection = false;
         this.mListViewSearchResults.EndDrag = false;
         this.mListViewSearchResults.EndTrack = true;
         this.mListViewSearchResults.EscapeEdit = false;
         this.mListViewSearchResults.Filtered = false;
         this.mListViewSearchResults.FullRowSelect = true;
         this.mListViewSearchResults.HasEmbeddedControls = false;
         this.mListViewSearchResults.HasFilterControl = false;
         this.mListViewSearchResults.HeaderColumnsWidthProp = "";
         this.mListViewSearchResults.HeaderControlHeight = 17;
         this.mListViewSearchResults.HeaderControlIntegral = 1;
         this.mListViewSearchResults.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mListViewSearchResults.InitialExpandState = true;
         this.mListViewSearchResults.InsertItems = false;
         this.mListViewSearchResults.IntegralHeight = false;
         this.mListViewSearchResults.ItemHeight = 17;
         this.mListViewSearchResults.Loading = false;
         this.mListViewSearchResults.MatrixView = false;
         this.mListViewSearchResults.MaxLengthInlineEditing = 80;
         this.mListViewSearchResults.MultiSelect = false;
         this.mListViewSearchResults.MultiServerEnabled = false;
         this.mListViewSearchResults.Name = "mListViewSearchResults";
         this.mListViewSearchResults.Owner = null;
         this.mListViewSearchResults.Path = "";
         this.mListViewSearchResults.PropagateCheckboxStates = true;
         this.mListViewSearchResults.RawUpdatesListeners = null;
         this.mListViewSearchResults.RemoveSelectionOnClick = true;
         this.mListViewSearchResults.RemovingItems = false;
         this.mListViewSearchResults.SavePropWhenDestroyed = true;
         this.mListViewSearchResults.SavePropWhenModified = false;
         this.mListViewSearchResults.ShowLines = false;
         this.mListViewSearchResults.SortedColumnProp = "";
         this.mListViewSearchResults.SubitemSelectionIndex = -1;
         this.mListViewSearchResults.TopLevelContextMenu = true;
         this.mListViewSearchResults.UseCompatibleStateImageBehavior = false;
         this.mListViewSearchResults.UseHeaderFont = true;
         this.mListViewSearchResults.UseInitialExpandState = true;
         this.mListViewSearchResults.View = System.Windows.Forms.View.Details;
         this.mListViewSearchResults.VimContext = null;
         this.mListViewSearchResults.ShowingContextMenu += new EvteTo.CustomControls.ContextMenuEventHandler(this.mListViewSearchResults_ShowingContextMenu);
         this.mListViewSearchResults.ItemSelectionChangedEx += new EvteTo.CustomControls.ItemSelectionChangedExEventHandler(this.OnItemSelectionChangedEx);
         // 
         // mNameColumnEx
         // 
         this.mNameColumnEx.AllowDuplicateText = true;
         this.mNameColumnEx.AntiAliasedText = false;
         this.mNameColumnEx.CanCollapseExpand = false;
         this.mNameColumnEx.CanDrag = true;
         this.mNameColumnEx.CanEdit = false;
         this.mNameColumnEx.CanEditMultiSelect = false;
         this.mNameColumnEx.CanResize = true;
         this.mNameColumnEx.CanSort = true;
         this.mNameColumnEx.CheckBoxImage = null;
         this.mNameColumnEx.CheckBoxImageCount = 5;
         this.mNameColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mNameColumnEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnEx.CollapseExpandImage = null;
         this.mNameColumnEx.CollapseExpandImageCount = 2;
         this.mNameColumnEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mNameColumnEx.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mNameColumnEx.ColumnImage")));
         this.mNameColumnEx.ColumnImageCount = 1;
         this.mNameColumnEx.ColumnImageCountEx = 1;
         this.mNameColumnEx.ColumnImageEx = null;
         this.mNameColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mNameColumnEx.Custom = false;
         this.mNameColumnEx.Disabled = false;
         this.mNameColumnEx.HasCheckBox = false;
         this.mNameColumnEx.HasMultiLineText = false;
         this.mNameColumnEx.HasRadioButton = false;
         this.mNameColumnEx.HdrColumnImageCount = 1;
         this.mNameColumnEx.HdrImageIndex = 0;
         this.mNameColumnEx.HeaderImage = null;
         this.mNameColumnEx.Hidden = false;
         this.mNameColumnEx.ImageOffset = 4;
         this.mNameColumnEx.IntegralHeight = false;
         this.mNameColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mNameColumnEx.LinkColor = System.Drawing.Color.Blue;
         this.mNameColumnEx.LinkLabel = false;
         this.mNameColumnEx.RadioButtonImage = null;
         this.mNameColumnEx.RadioButtonImageCount = 6;
         this.mNameColumnEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNameColumnEx.TagEx = null;
         resources.ApplyResources(this.mNameColumnEx, "mNameColumnEx");
         this.mNameColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mNameColumnEx.TextEx = "";
         this.mNameColumnEx.TextWrap = false;
         this.mNameColumnEx.ToolTip = null;
         this.mNameColumnEx.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumnEx.ValidateValue = false;
         this.mNameColumnEx.WidthEx = 177;
         // 
         // mTargetColumnEx
         // 
         this.mTargetColumnEx.AllowDuplicateText = true;
         this.mTargetColumnEx.AntiAliasedText = false;
         this.mTargetColumnEx.CanCollapseExpand = false;
         this.mTargetColumnEx.CanDrag = true;
         this.mTargetColumnEx.CanEdit = false;
         this.mTargetColumnEx.CanEditMultiSelect = false;
         this.mTargetColumnEx.CanResize = true;
         this.mTargetColumnEx.CanSort = true;
         this.mTargetColumnEx.CheckBoxImage = null;
         this.mTargetColumnEx.CheckBoxImageCount = 5;
         this.mTargetColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mTargetColumnEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTargetColumnEx.CollapseExpandImage = null;
         this.mTargetColumnEx.CollapseExpandImageCount = 2;
         this.mTargetColumnEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTargetColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mTargetColumnEx.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mTargetColumnEx.ColumnImage")));
         this.mTargetColumnEx.ColumnImageCount = 6;
         this.mTargetColumnEx.ColumnImageCountEx = 1;
         this.mTargetColumnEx.ColumnImageEx = null;
         this.mTargetColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mTargetColumnEx.Custom = false;
         this.mTargetColumnEx.Disabled = false;
         this.mTargetColumnEx.HasCheckBox = false;
         this.mTargetColumnEx.HasMultiLineText = false;
         this.mTargetColumnEx.HasRadioButton = false;
         this.mTargetColumnEx.HdrColumnImageCount = 1;
         this.mTargetColumnEx.HdrImageIndex = 0;
         this.mTargetColumnEx.HeaderImage = null;
         this.mTargetColumnEx.Hidden = false;
         this.mTargetColumnEx.ImageOffset = 4;
         this.mTargetColumnEx.IntegralHeight = false;
         this.mTargetColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mTargetColumnEx.LinkColor = System.Drawing.Color.Blue;
         this.mTargetColumnEx.LinkLabel = false;
         this.mTargetColumnEx.RadioButtonImage = null;
         this.mTargetColumnEx.RadioButtonImageCount = 6;
         this.mTargetColumnEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTargetColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTargetColumnEx.TagEx = null;
         resources.ApplyResources(this.mTargetColumnEx, "mTargetColumnEx");
         this.mTargetColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mTargetColumnEx.TextEx = "";
         this.mTargetColumnEx.TextWrap = false;
         this.mTargetColumnEx.ToolTip = null;
         this.mTargetColumnEx.TransparentColor = System.Drawing.Color.Empty;
         this.mTargetColumnEx.ValidateValue = false;
         this.mTargetColumnEx.WidthEx = 93;
         // 
         // mStatusColumnEx
         // 
         this.mStatusColumnEx.AllowDuplicateText = true;
         this.mStatusColumnEx.AntiAliasedText = false;
         this.mStatusColumnEx.CanCollapseExpand = false;
         this.mStatusColumnEx.CanDrag = true;
         this.mStatusColumnEx.CanEdit = false;
         this.mStatusColumnEx.CanEditMultiSelect = false;
         this.mStatusColumnEx.CanResize = true;
         this.mStatusColumnEx.CanSort = true;
         this.mStatusColumnEx.CheckBoxImage = null;
         this.mStatusColumnEx.CheckBoxImageCount = 5;
         this.mStatusColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mStatusColumnEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumnEx.CollapseExpandImage = null;
         this.mStatusColumnEx.CollapseExpandImageCount = 2;
         this.mStatusColumnEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mStatusColumnEx.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mStatusColumnEx.ColumnImage")));
         this.mStatusColumnEx.ColumnImageCount = 2;
         this.mStatusColumnEx.ColumnImageCountEx = 4;
         this.mStatusColumnEx.ColumnImageEx = ((System.Drawing.Bitmap)(resources.GetObject("mStatusColumnEx.ColumnImageEx")));
         this.mStatusColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mStatusColumnEx.Custom = false;
         this.mStatusColumnEx.Disabled = false;
         this.mStatusColumnEx.HasCheckBox = false;
         this.mStatusColumnEx.HasMultiLineText = false;
         this.mStatusColumnEx.HasRadioButton = false;
         this.mStatusColumnEx.HdrColumnImageCount = 1;
         this.mStatusColumnEx.HdrImageIndex = 0;
         this.mStatusColumnEx.HeaderImage = null;
         this.mStatusColumnEx.Hidden = false;
         this.mStatusColumnEx.ImageOffset = 4;
         this.mStatusColumnEx.IntegralHeight = false;
         this.mStatusColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStatusColumnEx.LinkColor = System.Drawing.Color.Blue;
         this.mStatusColumnEx.LinkLabel = false;
         this.mStatusColumnEx.RadioButtonImage = null;
         this.mStatusColumnEx.RadioButtonImageCount = 6;
         this.mStatusColumnEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStatusColumnEx.TagEx = null;
         resources.ApplyResources(this.mStatusColumnEx, "mStatusColumnEx");
         this.mStatusColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mStatusColumnEx.TextEx = "Type";
         this.mStatusColumnEx.TextWrap = false;
         this.mStatusColumnEx.ToolTip = null;
         this.mStatusColumnEx.TransparentColor = System.Drawing.Color.Empty;
         this.mStatusColumnEx.ValidateValue = false;
         this.mStatusColumnEx.WidthEx = 200;
         // 
         // mUserColumnEx
         // 
         this.mUserColumnEx.AllowDuplicateText = true;
         this.mUserColumnEx.AntiAliasedText = false;
         this.mUserColumnEx.CanCollapseExpand = false;
         this.mUserColumnEx.CanDrag = true;
         this.mUserColumnEx.CanEdit = false;
         this.mUserColumnEx.CanEditMultiSelect = false;
         this.mUserColumnEx.CanResize = true;
         this.mUserColumnEx.CanSort = true;
         this.mUserColumnEx.CheckBoxImage = null;
         this.mUserColumnEx.CheckBoxImageCount = 5;
         this.mUserColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mUserColumnEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mUserColumnEx.CollapseExpandImage = null;
         this.mUserColumnEx.CollapseExpandImageCount = 2;
         this.mUserColumnEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mUserColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mUserColumnEx.ColumnImage = null;
         this.mUserColumnEx.ColumnImageCount = 1;
         this.mUserColumnEx.ColumnImageCountEx = 1;
         this.mUserColumnEx.ColumnImageEx = null;
         this.mUserColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mUserColumnEx.Custom = false;
         this.mUserColumnEx.Disabled = false;
         this.mUserColumnEx.HasCheckBox = false;
         this.mUserColumnEx.HasMultiLineText = false;
         this.mUserColumnEx.HasRadioButton = false;
         this.mUserColumnEx.HdrColumnImageCount = 1;
         this.mUserColumnEx.HdrImageIndex = 0;
         this.mUserColumnEx.HeaderImage = null;
         this.mUserColumnEx.Hidden = false;
         this.mUserColumnEx.ImageOffset = 4;
         this.mUserColumnEx.IntegralHeight = false;
         this.mUserColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mUserColumnEx.LinkColor = System.Drawing.Color.Blue;
         this.mUserColumnEx.LinkLabel = false;
         this.mUserColumnEx.RadioButtonImage = null;
         this.mUserColumnEx.RadioButtonImageCount = 6;
         this.mUserColumnEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mUserColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mUserColumnEx.TagEx = null;
         resources.ApplyResources(this.mUserColumnEx, "mUserColumnEx");
         this.mUserColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mUserColumnEx.TextEx = "";
         this.mUserColumnEx.TextWrap = false;
         this.mUserColumnEx.ToolTip = null;
         this.mUserColumnEx.TransparentColor = System.Drawing.Color.Empty;
         this.mUserColumnEx.ValidateValue = false;
         this.mUserColumnEx.WidthEx = 100;
         // 
         // mLabelColumnEx
         // 
         this.mLabelColumnEx.AllowDuplicateText = true;
         this.mLabelColumnEx.AntiAliasedText = false;
         this.mLabelColumnEx.CanCollapseExpand = false;
         this.mLabelColumnEx.CanDrag = true;
         this.mLabelColumnEx.CanEdit = false;
         this.mLabelColumnEx.CanEditMultiSelect = false;
         this.mLabelColumnEx.CanResize = true;
         this.mLabelColumnEx.CanSort = true;
         this.mLabelColumnEx.CheckBoxImage = null;
         this.mLabelColumnEx.CheckBoxImageCount = 5;
         this.mLabelColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mLabelColumnEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mLabelColumnEx.CollapseExpandImage = null;
         this.mLabelColumnEx.CollapseExpandImageCount = 2;
         this.mLabelColumnEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mLabelColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mLabelColumnEx.ColumnImage = null;
         this.mLabelColumnEx.ColumnImageCount = 1;
         this.mLabelColumnEx.ColumnImageCountEx = 1;
         this.mLabelColumnEx.ColumnImageEx = null;
         this.mLabelColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mLabelColumnEx.Custom = false;
         this.mLabelColumnEx.Disabled = false;
         this.mLabelColumnEx.HasCheckBox = false;
         this.mLabelColumnEx.HasMultiLineText = false;
         this.mLabelColumnEx.HasRadioButton = false;
         this.mLabelColumnEx.HdrColumnImageCount = 1;
         this.mLabelColumnEx.HdrImageIndex = 0;
         this.mLabelColumnEx.HeaderImage = null;
         this.mLabelColumnEx.Hidden = false;
         this.mLabelColumnEx.ImageOffset = 4;
         this.mLabelColumnEx.IntegralHeight = false;
         this.mLabelColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mLabelColumnEx.LinkColor = System.Drawing.Color.Blue;
         this.mLabelColumnEx.LinkLabel = false;
         this.mLabelColumnEx.RadioButtonImage = null;
         this.mLabelColumnEx.RadioButtonImageCount = 6;
         this.mLabelColumnEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mLabelColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mLabelColumnEx.TagEx = null;
         resources.ApplyResources(this.mLabelColumnEx, "mLabelColumnEx");
         this.mLabelColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mLabelColumnEx.TextEx = "";
         this.mLabelColumnEx.TextWrap = false;
         this.mLabelColumnEx.ToolTip = null;
         this.mLabelColumnEx.TransparentColor = System.Drawing.Color.Empty;
         this.mLabelColumnEx.ValidateValue = false;
         this.mLabelColumnEx.WidthEx = 120;
         // 
         // mTimeColumnEx
         // 
         this.mTimeColumnEx.AllowDuplicateText = true;
         this.mTimeColumnEx.AntiAliasedText = false;
         this.mTimeColumnEx.CanCollapseExpand = false;
         this.mTimeColumnEx.CanDrag = true;
         this.mTimeColumnEx.CanEdit = false;
         this.mTimeColumnEx.CanEditMultiSelect = false;
         this.mTimeColumnEx.CanResize = true;
         this.mTimeColumnEx.CanSort = true;
         this.mTimeColumnEx.CheckBoxImage = null;
         this.mTimeColumnEx.CheckBoxImageCount = 5;
         this.mTimeColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mTimeColumnEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTimeColumnEx.CollapseExpandImage = null;
         this.mTimeColumnEx.CollapseExpandImageCount = 2;
         this.mTimeColumnEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTimeColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mTimeColumnEx.ColumnImage = null;
         this.mTimeColumnEx.ColumnImageCount = 1;
         this.mTimeColumnEx.ColumnImageCountEx = 1;
         this.mTimeColumnEx.ColumnImageEx = null;
         this.mTimeColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DateTime;
         this.mTimeColumnEx.Custom = false;
         this.mTimeColumnEx.Disabled = false;
         this.mTimeColumnEx.HasCheckBox = false;
         this.mTimeColumnEx.HasMultiLineText = false;
         this.mTimeColumnEx.HasRadioButton = false;
         this.mTimeColumnEx.HdrColumnImageCount = 1;
         this.mTimeColumnEx.HdrImageIndex = 0;
         this.mTimeColumnEx.HeaderImage = null;
         this.mTimeColumnEx.Hidden = false;
         this.mTimeColumnEx.ImageOffset = 4;
         this.mTimeColumnEx.IntegralHeight = false;
         this.mTimeColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mTimeColumnEx.LinkColor = System.Drawing.Color.Blue;
         this.mTimeColumnEx.LinkLabel = false;
         this.mTimeColumnEx.RadioButtonImage = null;
         this.mTimeColumnEx.RadioButtonImageCount = 6;
         this.mTimeColumnEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTimeColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTimeColumnEx.TagEx = null;
         resources.ApplyResources(this.mTimeColumnEx, "mTimeColumnEx");
         this.mTimeColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mTimeColumnEx.TextEx = "";
         this.mTimeColumnEx.TextWrap = false;
         this.mTimeColumnEx.ToolTip = null;
         this.mTimeColumnEx.TransparentColor = System.Drawing.Color.Empty;
         this.mTimeColumnEx.ValidateValue = false;
         this.mTimeColumnEx.WidthEx = 122;
         // 
         // mTimeStartedColumnEx
         // 
         this.mTimeStartedColumnEx.AllowDuplicateText = true;
         this.mTimeStartedColumnEx.AntiAliasedText = false;
         this.mTimeStartedColumnEx.CanCollapseExpand = false;
         this.mTimeStartedColumnEx.CanDrag = true;
         this.mTimeStartedColumnEx.CanEdit = false;
         this.mTimeStartedColumnEx.CanEditMultiSelect = false;
         this.mTimeStartedColumnEx.CanResize = true;
         this.mTimeStartedColumnEx.CanSort = true;
         this.mTimeStartedColumnEx.CheckBoxImage = null;
         this.mTimeStartedColumnEx.CheckBoxImageCount = 5;
         this.mTimeStartedColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mTimeStartedColumnEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTimeStartedColumnEx.CollapseExpandImage = null;
         this.mTimeStartedColumnEx.CollapseExpandImageCount = 2;
         this.mTimeStartedColumnEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTimeStartedColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mTimeStartedColumnEx.ColumnImage = null;
         this.mTimeStartedColumnEx.ColumnImageCount = 1;
         this.mTimeStartedColumnEx.ColumnImageCountEx = 1;
         this.mTimeStartedColumnEx.ColumnImageEx = null;
         this.mTimeStartedColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DateTime;
         this.mTimeStartedColumnEx.Custom = false;
         this.mTimeStartedColumnEx.Disabled = false;
         this.mTimeStartedColumnEx.HasCheckBox = false;
         this.mTimeStartedColumnEx.HasMultiLineText = false;
         this.mTimeStartedColumnEx.HasRadioButton = false;
         this.mTimeStartedColumnEx.HdrColumnImageCount = 1;
         this.mTimeStartedColumnEx.HdrImageIndex = 0;
         this.mTimeStartedColumnEx.HeaderImage = null;
         this.mTimeStartedColumnEx.Hidden = false;
         this.mTimeStartedColumnEx.ImageOffset = 4;
         this.mTimeStartedColumnEx.IntegralHeight = false;
         this.mTimeStartedColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mTimeStartedColumnEx.LinkColor = System.Drawing.Color.Blue;
         this.mTimeStartedColumnEx.LinkLabel = false;
         this.mTimeStartedColumnEx.RadioButtonImage = null;
         this.mTimeStartedColumnEx.RadioButtonImageCount = 6;
         this.mTimeStartedColumnEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTimeStartedColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTimeStartedColumnEx.TagEx = null;
         resources.ApplyResources(this.mTimeStartedColumnEx, "mTimeStartedColumnEx");
         this.mTimeStartedColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mTimeStartedColumnEx.TextEx = "";
         this.mTimeStartedColumnEx.TextWrap = false;
         this.mTimeStartedColumnEx.ToolTip = null;
         this.mTimeStartedColumnEx.TransparentColor = System.Drawing.Color.Empty;
         this.mTimeStartedColumnEx.ValidateValue = false;
         this.mTimeStartedColumnEx.WidthEx = 96;
         // 
         // mTimeCompletedColumnEx
         // 
         this.mTimeCompletedColumnEx.AllowDuplicateText = true;
         this.mTimeCompletedColumnEx.AntiAliasedText = false;
         this.mTimeCompletedColumnEx.CanCollapseExpand = false;
         this.mTimeCompletedColumnEx.CanDrag = true;
         this.mTimeCompletedColumnEx.CanEdit = false;
         this.mTimeCompletedColumnEx.CanEditMultiSelect = false;
         this.mTimeCompletedColumnEx.CanResize = true;
         this.mTimeCompletedColumnEx.CanSort = true;
         this.mTimeCompletedColumnEx.CheckBoxImage = null;
         this.mTimeCompletedColumnEx.CheckBoxImageCount = 5;
         this.mTimeCompletedColumnEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mTimeCompletedColumnEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mTimeCompletedColumnEx.CollapseExpandImage = null;
         this.mTimeCompletedColumnEx.CollapseExpandImageCount = 2;
         this.mTimeCompletedColumnEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mTimeCompletedColumnEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mTimeCompletedColumnEx.ColumnImage = null;
         this.mTimeCompletedColumnEx.ColumnImageCount = 1;
         this.mTimeCompletedColumnEx.ColumnImageCountEx = 1;
         this.mTimeCompletedColumnEx.ColumnImageEx = null;
         this.mTimeCompletedColumnEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DateTime;
         this.mTimeCompletedColumnEx.Custom = false;
         this.mTimeCompletedColumnEx.Disabled = false;
         this.mTimeCompletedColumnEx.HasCheckBox = false;
         this.mTimeCompletedColumnEx.HasMultiLineText = false;
         this.mTimeCompletedColumnEx.HasRadioButton = false;
         this.mTimeCompletedColumnEx.HdrColumnImageCount = 1;
         this.mTimeCompletedColumnEx.HdrImageIndex = 0;
         this.mTimeCompletedColumnEx.HeaderImage = null;
         this.mTimeCompletedColumnEx.Hidden = false;
         this.mTimeCompletedColumnEx.ImageOffset = 4;
         this.mTimeCompletedColumnEx.IntegralHeight = false;
         this.mTimeCompletedColumnEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mTimeCompletedColumnEx.LinkColor = System.Drawing.Color.Blue;
         this.mTimeCompletedColumnEx.LinkLabel = false;
         this.mTimeCompletedColumnEx.RadioButtonImage = null;
         this.mTimeCompletedColumnEx.RadioButtonImageCount = 6;
         this.mTimeCompletedColumnEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mTimeCompletedColumnEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mTimeCompletedColumnEx.TagEx = null;
         resources.ApplyResources(this.mTimeCompletedColumnEx, "mTimeCompletedColumnEx");
         this.mTimeCompletedColumnEx.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mTimeCompletedColumnEx.TextEx = "";
         this.mTimeCompletedColumnEx.TextWrap = false;
         this.mTimeCompletedColumnEx.ToolTip = null;
         this.mTimeCompletedColumnEx.TransparentColor = System.Drawing.Color.Empty;
         this.mTimeCompletedColumnEx.ValidateValue = false;
         this.mTimeCompletedColumnEx.WidthEx = 81;
         // 
         // mColumnHeaderLabel
         // 
         resources.ApplyResources(this.mColumnHeaderLabel, "mColumnHeaderLabel");
         // 
         // mColumnLabel
         // 
         resources.ApplyResources(this.mColumnLabel, "mColumnLabel");
         // 
         // mLabelColumn
         // 
         resources.ApplyResources(this.mLabelColumn, "mLabelColumn");
         // 
         // splitterEx1
         // 
         resources.ApplyResources(this.splitterEx1, "splitterEx1");
         this.splitterEx1.LinearGradient = false;
         this.splitterEx1.Name = "splitterEx1";
         this.splitterEx1.TabStop = false;
         // 
         // mSearchControl
         // 
         this.mSearchControl.AdvancedText = "Show options";
         this.mSearchControl.AllowSearch = true;
         resources.ApplyResources(this.mSearchControl, "mSearchControl");
         this.mSearchControl.CommandText = "Search";
         this.mSearchControl.Flat = true;
         this.mSearchControl.MaximumSize = new System.Drawing.Size(634, 800);
         this.mSearchControl.MinimumSize = new System.Drawing.Size(200, 50);
         this.mSearchControl.Name = "mSearchControl";
         this.mSearchControl.SearchMode = EvteTo.SearchControls.Common.SearchMode.Stopped;
         this.mSearchControl.ShowSearchStatus = false;
         this.mSearchControl.SearchStarted += new System.EventHandler<EvteTo.SearchControls.Common.AdvancedSearchEventArgs>(this.mSearchControl_SearchStarted);
         // 
         // mDetailsTaskView
         // 
         this.mDetailsTaskView.BackColor = System.Drawing.Color.White;
         this.mDetailsTaskView.Content = this.mDetailsTaskView;
         resources.ApplyResources(this.mDetailsTaskView, "mDetailsTaskView");
         this.mDetailsTaskView.Name = "mDetailsTaskView";
         this.mDetailsTaskView.Owner = null;
         this.mDetailsTaskView.Path = null;
         this.mDetailsTaskView.VimContext = null;
         // 
         // mSearchListToolbar
         // 
         this.mSearchListToolbar.Active = false;
         this.mSearchListToolbar.AutoArrangeButtons = false;
         this.mSearchListToolbar.AutoSizeToFitWidth = true;
         this.mSearchListToolbar.BackColor = System.Drawing.SystemColors.Control;
         this.mSearchListToolbar.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mSearchListToolbar.BottomSeparator = true;
         this.mSearchListToolbar.ButtonsStartPosition = new System.Drawing.Point(4, 4);
         this.mSearchListToolbar.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.NoText;
         this.mSearchListToolbar.CanHideToolbar = false;
         this.mSearchListToolbar.CanShowButtonsTextOptions = false;
         this.mSearchListToolbar.Content = this.mSearchListToolbar;
         this.mSearchListToolbar.ControlIndex = 0;
         resources.ApplyResources(this.mSearchListToolbar, "mSearchListToolbar");
         this.mSearchListToolbar.DockPaddingExtend = 6;
         this.mSearchListToolbar.GapBetweenButtons = 6;
         this.mSearchListToolbar.HasBorder = false;
         this.mSearchListToolbar.InsertControl = false;
         this.mSearchListToolbar.LeftSeparator = false;
         this.mSearchListToolbar.Name = "mSearchListToolbar";
         this.mSearchListToolbar.Owner = null;
         this.mSearchListToolbar.RightSeparator = false;
         this.mSearchListToolbar.Serializable = false;
         this.mSearchListToolbar.SlidingBtnText = "";
         this.mSearchListToolbar.StyleEx = 0;
         this.mSearchListToolbar.TabStyleButtons = false;
         this.mSearchListToolbar.ToolbarProp = "";
         this.mSearchListToolbar.TopSeparator = true;
         this.mSearchListToolbar.ViewID = EvteTo.CustomControls.ViewID.None;
         this.mSearchListToolbar.ViewType = EvteTo.CustomControls.ViewType.Vertical;
         this.mSearchListToolbar.VimContext = null;
         // 
         // AuditTrailSearchView
         // 
         this.BackColor = System.Drawing.Color.White;
         this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.Controls.Add(this.mListViewSearchResults);
         this.Controls.Add(this.splitterEx1);
         this.Controls.Add(this.mDetailsTaskView);
         this.Controls.Add(this.mSearchListToolbar);
         this.Controls.Add(this.mSearchControl);
         this.HasBorder = true;
         this.Name = "AuditTrailSearchView";
         resources.ApplyResources(this, "$this");
         this.Views.Add(this.mSearchListToolbar);
         this.ViewType = EvteTo.CustomControls.ViewType.None;
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
