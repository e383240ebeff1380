/*
 * A WinForms user control that implements IResultsView. It hosts a tab strip, a result count
 * label, a refresh link and a panel for child result views. User actions and the public operations
 * are forwarded to a ResultController through PresentationCommander.Execute. The controller exists
 * only after Initialize, so those calls need Initialize to have run first, because each lambda
 * dereferences mController. The control only raises RefreshClicked itself, leaving the refresh
 * action to its listeners.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using EvteTo.CustomControls;

using VimSearchUI.Result;
using VimSearchUI.Resources;
using VimSearchUI.Controllers;
using VimSearchUI.Views;

using EvteTo.SearchControls;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Views;

namespace VimSearchUI
{
   public partial class SearchResultsControl :
      UserControl,
      IResultsView
   {
      /// <summary>
      /// Each row takes ROW_HEIGHT plus ROW_SPACING, which is 18 pixels, in AutoScrollHeight.
      /// </summary>
      const int ROW_HEIGHT = 17;
      const int ROW_SPACING = 1;
      /// <summary>
      /// This caps the height that AutoScrollHeight reports, in pixels.
      /// </summary>
      const int RESULTS_LIST_MAX_HEIGHT = 450;

      ResultController mController;

      public SearchResultsControl()
      {
         InitializeComponent();
         // ResultsCount unboxes this Tag to int, so it must hold an int before the first read.
         mLabelResultsCount.Tag = 0; 
      }

      void OnRefreshClicked()
      {
         if (RefreshClicked != null)
         {
            RefreshClicked(this, EventArgs.Empty);
         }
      }

      void ResultList_DoubleClick(object sender, EventArgs e)
      {
         PresentationCommander.Execute(this, () => mController.ResultRowDoubleClicked());
      }

      void ResultList_ShowingContextMenu(object sender, ContextMenuEventArgs e)
      {
         // Cursor.Position is read when the lambda runs and is in screen coordinates.
         PresentationCommander.Execute(this, () => mController.ResultRowsContextMenu(Cursor.Position));
      }

      void ResultList_LinkLabelClicked(object sender, LinkObject linkObject)
      {
         PresentationCommander.Execute(this, () => mController.ResultCellClicked(linkObject.LinkData));
      }

      #region IControlView Members


      /// <summary>
      /// For example, 5 results with a visible 30-pixel header give (5 + 1) * 18 + 30 = 138, while
      /// 30 results give 31 * 18 = 558 before the header and are capped to 450.
      /// </summary>
      public int AutoScrollHeight
      {
         get
         {
            // A hidden control asks for no space at all.
            if (!Visible)
               return 0;

            int height = 0;
            int count = 0;

            // Use 0 for the period after searching has started but
            // before a new result has been populated.
            if (mTabs != null && mTabs.ActiveTab != null && mTabs.ActiveTab.Result != null)
            {
               count = mTabs.ActiveTab.Result.Count;
            }

            // A negative count is treated as 0.
            if (count < 0)
            {
               count = 0;
            }

            // There is 1 extra row to account for header
            height += (count + 1) * (ROW_HEIGHT + ROW_SPACING);
            if (HeaderVisible)
            {
               height += mPanelTabs.Height;
            }

            // The cap applies after the header height is added, so the header counts against the
            // 450.
            return Math.Min(height, RESULTS_LIST_MAX_HEIGHT);
         }
      }

      public event EventHandler<EventArgs> OnActiveTabChanged;

      public event EventHandler<EventArgs> RefreshClicked;

      #endregion

      void ActiveTabChanged(object sender, EventArgs e)
      {
         if (OnActiveTabChanged != null)
         {
            OnActiveTabChanged(sender, e);
         }

         // External listeners hear about the tab change before the controller switches to the new
         // tab.
         PresentationCommander.Execute(this, () => mController.ChangeTab());
      }

      void BtnRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         OnRefreshClicked();
      }

      void SearchResultListView_EndEdit(object sender, LabelEditEventArgsEx e)
      {
         PresentationCommander.Execute(this, () => mController.ResultRowRenamed(e.Label));
      }

      #region IInitalizedState Members

      /// <summary>
      /// Used for IInitializedState
      /// </summary>
      public void Initialize()
      {
         mController = new ResultController(this);
      }

      #endregion

      #region IResultsView Members

      /// <summary>
      /// Builds a details-mode list for one table and keeps the table in Tag. It wires the list's
      /// events to this control's handlers, which forward them to the controller.
      /// </summary>
      ResultList IResultsView.CreateResultListView(SearchResultTable resultTable)
      {
         var resultsList = new SearchResultListView(resultTable)
                              {
                                 View = View.Details,
                                 Tag = resultTable
                              };
         resultsList.DoubleClick += ResultList_DoubleClick;
         resultsList.LinkLabelClicked += ResultList_LinkLabelClicked;
         resultsList.ShowingContextMenu += ResultList_ShowingContextMenu;
         resultsList.EndEdit += SearchResultListView_EndEdit;
         return resultsList;
      }

      public bool HeaderVisible
      {
         get { return mPanelTabs.Visible; }
         set { mPanelTabs.Visible = value; }
      }

      public bool RefreshAvailable
      {
         get { return mBtnRefresh.Visible; }
         set { mBtnRefresh.Visible = value; }
      }

      ITabContainerView IResultsView.TabContainerView
      {
         get { return mTabs; }
      }

      #endregion

      public void Clear()
      {
         PresentationCommander.Execute(this, () => mController.ClearResult());
      }

      public void Populate(SearchResultSet resultSet)
      {
         PresentationCommander.Execute(this, () => mController.PopulateResult(resultSet));
      }

      public void Append(SearchResultSet resultSet, bool lastBatch)
      {
         PresentationCommander.Execute(this, () => mController.AppendResult(resultSet, lastBatch));
      }

      [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public int ResultsCount
      {
         get
         {
            // The cast relies on Tag holding a boxed int, as the constructor and the setter
            // ensure.
            return (int)mLabelResultsCount.Tag;
         }
         set
         {
            mLabelResultsCount.Tag = value;

            // adjust text based on results count
            string resultsText = InternalResource.ResultsCount;
            // A value of 0 or 1 uses the singular resource and 2 or more uses the plural one. The
            // label is shown only for values above 0.
            if (value <= 1)
            {
               resultsText = InternalResource.ResultCount;
            }
            mLabelResultsCount.Text = string.Format(resultsText, value);

            mLabelResultsCount.Visible = value > 0;
         }
      }

      /// <summary>
      /// This shares mLabelResultsCount with ResultsCount, so each one overwrites the other's text.
      /// This property leaves Tag, and so ResultsCount, unchanged.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public string SearchQueryText
      {
         get
         {
            return mLabelResultsCount.Text;
         }

         set
         {
            mLabelResultsCount.Text = value;
         }
      }

      public bool Initialized
      {
         get { return mController != null; }
      }

      public void AddChild(IControlView control)
      {
         // Views that are not WinForms controls are ignored without error.
         var winControl = control as Control;
         if (winControl != null)
         {
            winControl.Dock = DockStyle.Fill;
            winControl.TabStop = true;
            // TabIndex follows insertion order: the first child gets 0 and the second gets 1.
            winControl.TabIndex = mPanelResults.Controls.Count;
            mPanelResults.Controls.Add(winControl);
         }
      }

      public void ClearChildren()
      {
         // Disposing a WinForms control removes it from its parent's Controls, so iterating from
         // the end keeps the remaining indices valid.
         for (int i = mPanelResults.Controls.Count - 1; i >= 0; --i)
         {
            mPanelResults.Controls[i].Dispose();
         }
         mPanelResults.Controls.Clear();

         // The tab strip's children are cleared after the result panel.
         mTabs.ClearChildren();
      }

      public void RemoveChild(IControlView controlView)
      {
         var control = controlView as Control;
         if (control != null)
         {
            // The control is taken out of the panel before it is disposed.
            mPanelResults.Controls.Remove(control);
            control.Dispose();
         }
      }

      /// <summary>
      /// True maps to no border and false to Fixed3D. The getter reports true only for
      /// BorderStyle.None.
      /// </summary>
      public bool Flat
      {
         get
         {
            return BorderStyle == BorderStyle.None;
         }
         set
         {
            if (value)
            {
               BorderStyle = BorderStyle.None;
            }
            else
            {
               BorderStyle = BorderStyle.Fixed3D;
            }
         }
      }

      public void UpdateRows(SearchResultRow[] affectedRows)
      {
         PresentationCommander.Execute(this, () => mController.UpdateAffectedRows(affectedRows));
      }

      public void DeleteRows(SearchResultRow[] affectedRows)
      {
         PresentationCommander.Execute(this, () => mController.DeleteAffectedRows(affectedRows));
      }

      public void EditSelectedRow()
      {
         PresentationCommander.Execute(this, () => mController.EditSelectedRow());
      }

      /// <summary>
      /// This and the IControlView members below forward to the inherited Control members of the
      /// same name.
      /// </summary>
      void IControlView.SuspendLayout()
      {
         SuspendLayout();
      }

      void IControlView.ResumeLayout()
      {
         ResumeLayout();
      }

      Size IControlView.Size
      {
         get
         {
            return Size;
         }
         set
         {
            Size = value;
         }
      }

      bool IControlView.Visible
      {
         get
         {
            return Visible;
         }
         set
         {
            Visible = value;
         }
      }

      Point IControlView.Location
      {
         get
         {
            return Location;
         }
         set
         {
            Location = value;
         }
      }

      int IControlView.Width
      {
         get
         {
            return Width;
         }
         set
         {
            Width = value;
         }
      }

      int IControlView.Height
      {
         get
         {
            return Height;
         }
         set
         {
            Height = value;
         }
      }
   }
}
