using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;

namespace VpxClientCommon.WizardFramework
{
   /// <summary>
   /// A wizard with a table of contents. A derived wizard builds its pages in AddPages (mPages),
   /// and Run shows the first page. Next validates the shown page: Success moves on to the next
   /// page of the thread, or finishes on the last one (OKToFinish, then DoFinish); any other result
   /// holds the wizard on the page. Back returns to the page before. The table of contents lists
   /// the pages of the thread and marks the one shown; clicking an earlier page goes back to it.
   /// </summary>
   public class TocWizard : Form
   {
      protected PictureBox picWatermark;
      protected TreeView tocTOC;
      protected Panel pnlHeading;
      protected Label lblTitle;
      protected Label lblSubtitle;
      protected Label mGrayText;
      protected Panel pnlButtons;
      protected Button btnBack;
      protected Button btnNext;
      protected Button BtnCancel;
      protected Panel pnlPage;
      protected Panel mPnlWait;
      protected ImageAnimator mWait;
      private Panel mPnlToc;

      protected PageList mPages = new PageList();
      protected VimContext mVimContext;
      protected int mTocWidth;
      protected string mHelpFileName;
      protected string mWzContextHelpID;

      /// <summary>
      /// The page being left, while DoOldPage runs.
      /// </summary>
      protected TocWzPage mPageLeaving;

      private TocWzPage mShownPage;

      public TocWizard()
      {
         InitializeComponent();
      }

      public virtual VimContext VimContext
      {
         get { return mVimContext; }
         set { mVimContext = value; }
      }

      public bool NextEnabled
      {
         get { return btnNext.Enabled; }
         set { btnNext.Enabled = value; }
      }

      public bool BackEnabled
      {
         get { return btnBack.Enabled; }
         set { btnBack.Enabled = value; }
      }

      public bool CancelEnabled
      {
         get { return BtnCancel.Enabled; }
         set { BtnCancel.Enabled = value; }
      }

      /// <summary>
      /// Builds the pages: adds them to mPages and threads them (mPages.Initialize).
      /// </summary>
      public virtual void AddPages()
      {
      }

      /// <summary>
      /// Shows the wizard as a dialog of parent. True when the user finished it.
      /// </summary>
      public virtual bool Run(Form parent)
      {
         InitWizard();
         RepopulateToc();
         DoNewPage();
         return ShowDialog(parent) == DialogResult.OK;
      }

      /// <summary>
      /// Builds the pages and hands them the wizard's server connection.
      /// </summary>
      protected virtual void InitWizard()
      {
         AddPages();
         if (mPages.CurrentPage == null)
         {
            mPages.Initialize();
         }
         if (mTocWidth > 0)
         {
            mPnlToc.Width = mTocWidth;
         }
         if (mVimContext != null && mVimContext.Service != null)
         {
            mPages.ForAllPages(new PageList.PageListDelegate(InitPageService), null);
         }
      }

      private bool InitPageService(TocWzPage page, object data)
      {
         page.InitService();
         return false;
      }

      public virtual bool OKToFinish()
      {
         return true;
      }

      /// <summary>
      /// Called when the user finishes the wizard, before it closes.
      /// </summary>
      public virtual void DoFinish()
      {
      }

      /// <summary>
      /// Called when the wizard closes without finishing; setting e.Cancel keeps it open.
      /// </summary>
      public virtual void DoCancel(CancelEventArgs e)
      {
      }

      /// <summary>
      /// Fills the summary list with the rows of every page of the thread.
      /// </summary>
      public virtual void AccumulateSummary(ListView list)
      {
         list.BeginUpdate();
         list.Items.Clear();
         if (mPages.FirstPage != null)
         {
            mPages.ForAllFrom(mPages.FirstPage, new PageList.PageListDelegate(Summarizer), list);
         }
         list.EndUpdate();
      }

      /// <summary>
      /// A PageListDelegate that adds the page's summary rows to the ListView given as data.
      /// </summary>
      protected bool Summarizer(TocWzPage page, object list)
      {
         page.AddSummaryItems((ListView)list);
         return false;
      }

      public void RepopulateToc()
      {
         mPages.RepopulateToc(tocTOC);
      }

      /// <summary>
      /// Makes page and every page after it in the thread to be done again.
      /// </summary>
      public void ForceRedoFrom(TocWzPage page)
      {
         mPages.ForAllFrom(page, new PageList.PageListDelegate(Devalidate), null);
         mPages.UpdateToc(tocTOC);
      }

      /// <summary>
      /// Makes every page after page in the thread to be done again.
      /// </summary>
      public void ForceRedoAfter(TocWzPage page)
      {
         mPages.ForAllFrom(page, new PageList.PageListDelegate(DevalidateAfter), page);
         mPages.UpdateToc(tocTOC);
      }

      private bool DevalidateAfter(TocWzPage page, object start)
      {
         return page == start ? false : Devalidate(page, null);
      }

      private bool Devalidate(TocWzPage page, object data)
      {
         if (page.Complete)
         {
            // Setting it false devalidates the pages after it as well.
            page.Complete = false;
            return true;
         }
         return false;
      }

      public bool IsCurrentPage(TocWzPage page)
      {
         return mPages.CurrentPage == page;
      }

      public void FocusNext()
      {
         btnNext.Focus();
      }

      /// <summary>
      /// Shows the wait animation while a page waits for the server.
      /// </summary>
      public void StartThrobber()
      {
         mPnlWait.Visible = true;
         mWait.Start();
      }

      public void StopThrobber()
      {
         mWait.Stop();
         mPnlWait.Visible = false;
      }

      /// <summary>
      /// Called after the page being left (mPageLeaving) has validated on Next, or on Back.
      /// </summary>
      protected virtual void DoOldPage(MoveType mt)
      {
      }

      /// <summary>
      /// Shows the current page: its heading, its place in the table of contents and the buttons
      /// that fit it, then lets it activate.
      /// </summary>
      protected void DoNewPage()
      {
         TocWzPage page = mPages.CurrentPage;
         if (page == null)
         {
            return;
         }
         if (mShownPage != page)
         {
            pnlPage.SuspendLayout();
            if (mShownPage != null)
            {
               pnlPage.Controls.Remove(mShownPage);
            }
            page.Dock = DockStyle.Fill;
            pnlPage.Controls.Add(page);
            pnlPage.ResumeLayout();
            mShownPage = page;
         }
         lblTitle.Text = page.Title;
         lblSubtitle.Text = page.Subtitle;
         mPages.UpdateToc(tocTOC);
         mPages.TocExpandEnclosing(tocTOC, page);
         btnBack.Enabled = page.BackIndex != -1;
         btnNext.Text = mPages.HasNext() ? "Next >" : "Finish";
         NextEnabled = true;
         page.StoreSettings();
         page.OnActivate();
      }

      protected void btnNext_Click(object sender, EventArgs e)
      {
         TocWzPage page = mPages.CurrentPage;
         if (page == null)
         {
            return;
         }
         if (page.OnBeginValidateData(new ValidatePageDataArgs(this, page)))
         {
            // The page validates later, through EndValidateData.
            return;
         }
         EndValidateData(page, page.ValidateData());
      }

      /// <summary>
      /// Moves on from page when it validated; holds the wizard on it when it did not.
      /// </summary>
      internal void EndValidateData(TocWzPage page, PageValidationResult result)
      {
         if (page != mPages.CurrentPage || IsDisposed)
         {
            return;
         }
         if (result != PageValidationResult.Success)
         {
            return;
         }
         page.Complete = true;
         if (!mPages.HasNext())
         {
            if (OKToFinish())
            {
               DoFinish();
               DialogResult = DialogResult.OK;
               Close();
            }
            return;
         }
         mPageLeaving = page;
         DoOldPage(MoveType.Next);
         mPageLeaving = null;
         mPages.MoveNext();
         DoNewPage();
      }

      private void btnBack_Click(object sender, EventArgs e)
      {
         TocWzPage page = mPages.CurrentPage;
         if (page == null || page.BackIndex == -1)
         {
            return;
         }
         page.OnBack();
         mPageLeaving = page;
         DoOldPage(MoveType.Back);
         mPageLeaving = null;
         mPages.MoveBack();
         DoNewPage();
      }

      /// <summary>
      /// A click on an earlier page in the table of contents goes back to it.
      /// </summary>
      private void tocTOC_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
      {
         TocWzPage target = e.Node.Tag as TocWzPage;
         TocWzPage page = mPages.CurrentPage;
         if (target == null || page == null || !mPages.IsBefore(target, page))
         {
            return;
         }
         mPageLeaving = page;
         DoOldPage(MoveType.Jump);
         mPageLeaving = null;
         mPages.JumpTo(target);
         DoNewPage();
      }

      private void tocTOC_BeforeSelect(object sender, TreeViewCancelEventArgs e)
      {
         // Only the shown page is selected in the table of contents.
         e.Cancel = e.Node.Tag != mPages.CurrentPage;
      }

      protected override void OnFormClosing(FormClosingEventArgs e)
      {
         if (DialogResult != DialogResult.OK)
         {
            DoCancel(e);
         }
         base.OnFormClosing(e);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mPages.ForAllPages(new PageList.PageListDelegate(DisposePage), null);
         }
         base.Dispose(disposing);
      }

      private bool DisposePage(TocWzPage page, object data)
      {
         page.Dispose();
         return false;
      }

      private void InitializeComponent()
      {
         picWatermark = new PictureBox();
         tocTOC = new TreeView();
         mPnlToc = new Panel();
         pnlHeading = new Panel();
         lblTitle = new Label();
         lblSubtitle = new Label();
         mGrayText = new Label();
         pnlButtons = new Panel();
         btnBack = new Button();
         btnNext = new Button();
         BtnCancel = new Button();
         pnlPage = new Panel();
         mPnlWait = new Panel();
         mWait = new ImageAnimator();

         ((ISupportInitialize)picWatermark).BeginInit();
         SuspendLayout();

         picWatermark.Name = "picWatermark";
         picWatermark.Dock = DockStyle.Bottom;
         picWatermark.Height = 0;

         tocTOC.Name = "tocTOC";
         tocTOC.Dock = DockStyle.Fill;
         tocTOC.HideSelection = false;
         tocTOC.ShowLines = false;
         tocTOC.FullRowSelect = true;
         tocTOC.NodeMouseClick += new TreeNodeMouseClickEventHandler(tocTOC_NodeMouseClick);
         tocTOC.BeforeSelect += new TreeViewCancelEventHandler(tocTOC_BeforeSelect);

         mPnlToc.Dock = DockStyle.Left;
         mPnlToc.Width = 180;
         mPnlToc.Controls.Add(tocTOC);
         mPnlToc.Controls.Add(picWatermark);

         lblTitle.Name = "lblTitle";
         lblTitle.Location = new Point(12, 8);
         lblTitle.AutoSize = true;
         lblTitle.Font = new Font(Font, FontStyle.Bold);
         lblSubtitle.Name = "lblSubtitle";
         lblSubtitle.Location = new Point(24, 30);
         lblSubtitle.AutoSize = true;
         pnlHeading.Name = "pnlHeading";
         pnlHeading.Dock = DockStyle.Top;
         pnlHeading.Height = 56;
         pnlHeading.Controls.Add(lblTitle);
         pnlHeading.Controls.Add(lblSubtitle);

         mWait.Name = "mWait";
         mWait.Size = new Size(16, 16);
         mWait.Location = new Point(4, 4);
         mPnlWait.Name = "mPnlWait";
         mPnlWait.Size = new Size(24, 24);
         mPnlWait.Location = new Point(8, 8);
         mPnlWait.Visible = false;
         mPnlWait.Controls.Add(mWait);

         mGrayText.Name = "mGrayText";
         mGrayText.ForeColor = SystemColors.GrayText;
         mGrayText.Location = new Point(40, 14);
         mGrayText.AutoSize = true;

         BtnCancel.Name = "BtnCancel";
         BtnCancel.Text = "Cancel";
         BtnCancel.DialogResult = DialogResult.Cancel;
         BtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         BtnCancel.SetBounds(620, 8, 75, 23);
         btnNext.Name = "btnNext";
         btnNext.Text = "Next >";
         btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         btnNext.SetBounds(536, 8, 75, 23);
         btnNext.Click += new EventHandler(btnNext_Click);
         btnBack.Name = "btnBack";
         btnBack.Text = "< Back";
         btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         btnBack.SetBounds(458, 8, 75, 23);
         btnBack.Click += new EventHandler(btnBack_Click);
         pnlButtons.Name = "pnlButtons";
         pnlButtons.Dock = DockStyle.Bottom;
         pnlButtons.Height = 40;
         pnlButtons.Width = 704;
         pnlButtons.Controls.Add(mPnlWait);
         pnlButtons.Controls.Add(mGrayText);
         pnlButtons.Controls.Add(btnBack);
         pnlButtons.Controls.Add(btnNext);
         pnlButtons.Controls.Add(BtnCancel);

         pnlPage.Name = "pnlPage";
         pnlPage.Dock = DockStyle.Fill;

         // Docked in reverse order: buttons across the bottom, contents down the left, heading
         // over the page.
         ClientSize = new Size(704, 480);
         Controls.Add(pnlPage);
         Controls.Add(pnlHeading);
         Controls.Add(mPnlToc);
         Controls.Add(pnlButtons);
         AcceptButton = btnNext;
         CancelButton = BtnCancel;
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         Name = "TocWizard";

         ((ISupportInitialize)picWatermark).EndInit();
         ResumeLayout(false);
      }
   }
}
