using System;
using System.Windows.Forms;

namespace VpxClientCommon.WizardFramework
{
   /// <summary>
   /// One page of a TocWizard. A page names itself in the table of contents (mTocEntry, nested by
   /// mGroupDepth), in the heading (mTitle, mSubtitle) and on the summary page (mSummaryOption,
   /// mSummaryValue). The wizard calls OnActivate each time the page is shown, ValidateData on
   /// Next, OnBack on Back and AddSummaryItems when the summary is built.
   /// </summary>
   public class TocWzPage : UserControl
   {
      protected TocWizard mWizard;

      protected string mTitle = string.Empty;
      protected string mSubtitle = string.Empty;
      protected string mTocEntry = string.Empty;
      protected int mGroupDepth;

      protected string mSummaryOption = string.Empty;
      protected string mSummaryValue = string.Empty;

      protected string mPageContextID;

      private VmomiSupport.Service mService;
      private bool mComplete;

      // The page's place in its wizard's page list: the index of the page that follows it in the
      // current thread and of the one before it (-1 for none).
      private int mNextIndex = -1;
      private int mBackIndex = -1;

      /// <summary>
      /// Raised on Next before ValidateData; a handler that returns true defers the validation
      /// until it calls EndValidateData on the args.
      /// </summary>
      public event ValidatePageDataEventHandler BeginValidateData;

      public TocWzPage()
      {
         Dock = DockStyle.Fill;
      }

      public TocWzPage(TocWizard myBoss) : this()
      {
         mWizard = myBoss;
      }

      public string Title
      {
         get { return mTitle; }
         set { mTitle = value; }
      }

      public virtual string Subtitle
      {
         get { return mSubtitle; }
         set { mSubtitle = value; }
      }

      public string TocEntry
      {
         get { return mTocEntry; }
         set { mTocEntry = value; }
      }

      internal int GroupDepth
      {
         get { return mGroupDepth; }
      }

      /// <summary>
      /// True once the page has validated on Next. Setting it false on a page that was complete
      /// devalidates the page and, through the wizard, every page after it.
      /// </summary>
      public bool Complete
      {
         get { return mComplete; }
         set
         {
            bool wasComplete = mComplete;
            mComplete = value;
            if (wasComplete && !value)
            {
               OnDevalidate();
               if (mWizard != null)
               {
                  mWizard.ForceRedoAfter(this);
               }
            }
         }
      }

      /// <summary>
      /// The server connection the page works on: the one set on the page, else its wizard's.
      /// </summary>
      public VmomiSupport.Service Service
      {
         get
         {
            if (mService != null)
            {
               return mService;
            }
            if (mWizard != null && mWizard.VimContext != null)
            {
               return mWizard.VimContext.Service;
            }
            return null;
         }
         set { mService = value; }
      }

      public int NextIndex
      {
         get { return mNextIndex; }
         set { mNextIndex = value; }
      }

      public int BackIndex
      {
         get { return mBackIndex; }
         set { mBackIndex = value; }
      }

      internal TocWizard Wizard
      {
         get { return mWizard; }
      }

      /// <summary>
      /// Called once, when the wizard starts with its server connection.
      /// </summary>
      protected virtual void InitWithVIService()
      {
      }

      internal void InitService()
      {
         InitWithVIService();
      }

      /// <summary>
      /// Called each time the page is shown.
      /// </summary>
      public virtual void OnActivate()
      {
      }

      /// <summary>
      /// Called on Next. Success lets the wizard move on; any other result holds it on this page.
      /// </summary>
      public virtual PageValidationResult ValidateData()
      {
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Marks the page as not done and gives the result that holds the wizard on it.
      /// </summary>
      public virtual PageValidationResult InValidateData()
      {
         Complete = false;
         return PageValidationResult.Failure;
      }

      /// <summary>
      /// Called when the page is left through Back.
      /// </summary>
      public virtual void OnBack()
      {
      }

      /// <summary>
      /// Called when a page that had validated has to be done again.
      /// </summary>
      public virtual void OnDevalidate()
      {
      }

      /// <summary>
      /// Adds the page's row (option, value) to the summary list; a page with no option adds none.
      /// </summary>
      public virtual void AddSummaryItems(ListView list)
      {
         if (!String.IsNullOrEmpty(mSummaryOption))
         {
            ListViewItem item = new ListViewItem(mSummaryOption);
            item.SubItems.Add(mSummaryValue);
            list.Items.Add(item);
         }
      }

      /// <summary>
      /// Called before each OnActivate, so a page can keep the values it first showed.
      /// </summary>
      protected virtual void StoreInitialSettings()
      {
      }

      internal void StoreSettings()
      {
         StoreInitialSettings();
      }

      public virtual void RestoreInitialSettings()
      {
      }

      public void SetPageHelpContext(string contextID)
      {
         mPageContextID = contextID;
      }

      public virtual string GetPageHelpContext()
      {
         return mPageContextID;
      }

      internal bool OnBeginValidateData(ValidatePageDataArgs args)
      {
         bool deferred = false;
         ValidatePageDataEventHandler handlers = BeginValidateData;
         if (handlers != null)
         {
            foreach (ValidatePageDataEventHandler h in handlers.GetInvocationList())
            {
               deferred |= h(args);
            }
         }
         return deferred;
      }
   }
}
