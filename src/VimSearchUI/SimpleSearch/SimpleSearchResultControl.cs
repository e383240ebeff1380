using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.SearchControls.Controllers;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;
using VimSearchUI.Controllers;
using VimSearchUI.Resources;
using VimSearchUI.Result;
using VimSearchUI.Views;

namespace VimSearchUI.SimpleSearch
{
   /// <summary>
   /// The drop-down of the quick search under the search box: the results grouped by what they
   /// matched, the count, a spinner while the search runs, and the links to all results and to
   /// the advanced search. It grows with its results up to the height its host allows, then
   /// scrolls. Choosing a result or a link closes it, and so do Escape and a mouse button pressed
   /// outside it: Closed is raised with a NavigationWrapper telling where to go, or with the
   /// control itself.
   /// </summary>
   public class SimpleSearchResultControl : UserControl, ISimpleResultsView, IMessageFilter
   {
      /// <summary>
      /// Where the host goes when the drop-down closes: the chosen object, or (TargetItem null)
      /// the advanced search with the quick search's criteria, filled in and run as the flags say.
      /// </summary>
      public class NavigationWrapper
      {
         private readonly Vmomi.ManagedEntity mTargetItem;
         private readonly SimpleSearchCriteria mCriteria;
         private readonly bool mPopulateAdvancedSearch;
         private readonly bool mFireSearch;

         public NavigationWrapper(Vmomi.ManagedEntity targetItem)
         {
            mTargetItem = targetItem;
         }

         public NavigationWrapper(SimpleSearchCriteria criteria, bool populateAdvancedSearch, bool fireSearch)
         {
            mCriteria = criteria;
            mPopulateAdvancedSearch = populateAdvancedSearch;
            mFireSearch = fireSearch;
         }

         public Vmomi.ManagedEntity TargetItem
         {
            get { return mTargetItem; }
         }

         public SimpleSearchCriteria Criteria
         {
            get { return mCriteria; }
         }

         public bool PopulateAdvancedSearch
         {
            get { return mPopulateAdvancedSearch; }
         }

         public bool FireSearch
         {
            get { return mFireSearch; }
         }
      }

      private const int WM_KEYDOWN = 0x0100;
      private const int WM_LBUTTONDOWN = 0x0201;
      private const int WM_RBUTTONDOWN = 0x0204;

      private readonly SimpleSearchCriteria mCriteria;
      private readonly SimpleSearchResultController mController;
      private int mMaxHeight = int.MaxValue;

      private Panel mPanelCategories;
      private Panel mPanelBottom;
      private Label mLabelSearchComplete;
      private VpxClientCommon.ImageAnimator mImageAnimator;
      private LinkLabel mLinkShowAll;
      private LinkLabel mLinkAdvanced;

      public event EventHandler Closed;

      public SimpleSearchResultControl(int width, SimpleSearchCriteria criteria)
      {
         mCriteria = criteria;
         InitializeComponent();
         Width = width;
         mController = new SimpleSearchResultController(this);
         ControllerManager.BindController<ISimpleResultsView>(this, mController);
         EnableSpinner = true;
         FitHeight();
         Application.AddMessageFilter(this);
      }

      public bool DoneSearching
      {
         get { return mController.DoneSearching; }
      }

      public void AppendResults(SearchResultSet resultSet, bool lastBatch)
      {
         mController.AppendResults(resultSet, lastBatch);
      }

      public void ShowNoResults()
      {
         mController.ShowNoResults();
      }

      /// <summary>
      /// The width of the drop-down and the most height it may take.
      /// </summary>
      public void SetBoundaries(int width, int maxHeight)
      {
         Width = width;
         mMaxHeight = maxHeight;
         FitHeight();
      }

      /// <summary>
      /// Closes the drop-down to show the object of a result.
      /// </summary>
      internal void NavigateTo(SearchResultRow row)
      {
         OnClosed(new NavigationWrapper(row.MatchedObject.Entity));
      }

      private void OnClosed(object sender)
      {
         if (Closed != null)
         {
            Closed(sender, EventArgs.Empty);
         }
      }

      /// <summary>
      /// As tall as its groups and the bottom strip, at most the height allowed.
      /// </summary>
      private void FitHeight()
      {
         int height = mPanelBottom.Height;
         foreach (Control category in mPanelCategories.Controls)
         {
            height += category.Height;
         }
         height += Height - ClientSize.Height;
         Height = Math.Min(height, mMaxHeight);
      }

      /// <summary>
      /// The search box keeps the focus while the drop-down is shown, so the drop-down reads the
      /// window's messages for Escape and for a mouse button pressed outside it.
      /// </summary>
      bool IMessageFilter.PreFilterMessage(ref Message m)
      {
         Control target = Control.FromHandle(m.HWnd);
         if (m.Msg == WM_KEYDOWN && (Keys)(int)m.WParam == Keys.Escape
             || (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN) && target != this && !Contains(target))
         {
            OnClosed(this);
         }
         return false;
      }

      private void LinkShowAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         OnClosed(new NavigationWrapper(mCriteria, true, true));
      }

      private void LinkAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         OnClosed(new NavigationWrapper(mCriteria, true, false));
      }

      #region ISimpleResultsView Members

      public string SearchCompleteText
      {
         get { return mLabelSearchComplete.Text; }
         set { mLabelSearchComplete.Text = value; }
      }

      public bool EnableSpinner
      {
         get { return mImageAnimator.Visible; }
         set
         {
            mImageAnimator.Visible = value;
            if (value)
            {
               mImageAnimator.Start();
            }
            else
            {
               mImageAnimator.Stop();
            }
         }
      }

      public bool EnableMoreItems
      {
         get { return mLinkShowAll.Visible; }
         set { mLinkShowAll.Visible = value; }
      }

      /// <summary>
      /// Adds the group below those already there.
      /// </summary>
      public void AddChild(IControlView control)
      {
         Control category = control as Control;
         if (category != null)
         {
            category.Dock = DockStyle.Top;
            mPanelCategories.Controls.Add(category);
            category.BringToFront();
         }
      }

      public void ClearChildren()
      {
         mPanelCategories.Controls.Clear();
         FitHeight();
      }

      public void RemoveChild(IControlView control)
      {
         mPanelCategories.Controls.Remove(control as Control);
         FitHeight();
      }

      void IControlView.ResumeLayout()
      {
         ResumeLayout();
         FitHeight();
      }

      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mImageAnimator.Stop();
            Application.RemoveMessageFilter(this);
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.mPanelCategories = new Panel();
         this.mPanelBottom = new Panel();
         this.mLabelSearchComplete = new Label();
         this.mImageAnimator = new VpxClientCommon.ImageAnimator();
         this.mLinkShowAll = new LinkLabel();
         this.mLinkAdvanced = new LinkLabel();
         this.mPanelBottom.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPanelCategories
         // 
         this.mPanelCategories.AutoScroll = true;
         this.mPanelCategories.Dock = DockStyle.Fill;
         this.mPanelCategories.Name = "mPanelCategories";
         // 
         // mImageAnimator
         // 
         this.mImageAnimator.BackColor = Color.Transparent;
         this.mImageAnimator.FrameWidth = 16;
         this.mImageAnimator.NumFrames = 7;
         this.mImageAnimator.TimerInterval = 200;
         this.mImageAnimator.Image = EvteTo.SearchControls.Resources.InternalResource.wait;
         this.mImageAnimator.Location = new Point(3, 3);
         this.mImageAnimator.Size = new Size(16, 16);
         this.mImageAnimator.Name = "mImageAnimator";
         // 
         // mLabelSearchComplete
         // 
         this.mLabelSearchComplete.AutoSize = true;
         this.mLabelSearchComplete.Location = new Point(22, 4);
         this.mLabelSearchComplete.Name = "mLabelSearchComplete";
         // 
         // mLinkShowAll
         // 
         this.mLinkShowAll.AutoSize = true;
         this.mLinkShowAll.Location = new Point(3, 22);
         this.mLinkShowAll.Name = "mLinkShowAll";
         this.mLinkShowAll.Text = InternalResource.SimpleSearchShowAll;
         this.mLinkShowAll.Visible = false;
         this.mLinkShowAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkShowAll_LinkClicked);
         // 
         // mLinkAdvanced
         // 
         this.mLinkAdvanced.AutoSize = true;
         this.mLinkAdvanced.Location = new Point(3, 40);
         this.mLinkAdvanced.Name = "mLinkAdvanced";
         this.mLinkAdvanced.Text = InternalResource.SimpleSearchAdvanced;
         this.mLinkAdvanced.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkAdvanced_LinkClicked);
         // 
         // mPanelBottom
         // 
         this.mPanelBottom.Controls.Add(this.mImageAnimator);
         this.mPanelBottom.Controls.Add(this.mLabelSearchComplete);
         this.mPanelBottom.Controls.Add(this.mLinkShowAll);
         this.mPanelBottom.Controls.Add(this.mLinkAdvanced);
         this.mPanelBottom.Dock = DockStyle.Bottom;
         this.mPanelBottom.Height = 58;
         this.mPanelBottom.Name = "mPanelBottom";
         // 
         // SimpleSearchResultControl
         // 
         this.BackColor = SystemColors.Window;
         this.BorderStyle = BorderStyle.FixedSingle;
         this.Controls.Add(this.mPanelCategories);
         this.Controls.Add(this.mPanelBottom);
         this.Name = "SimpleSearchResultControl";
         this.Size = new Size(200, 40);
         this.mPanelBottom.ResumeLayout(false);
         this.mPanelBottom.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
