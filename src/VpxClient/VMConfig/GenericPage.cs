/*
 * Base user control for pages in the configuration editor. A page keeps the ConfigEditor passed to
 * its constructor, a display name returned by Title and an optional help ID. Activate records the
 * list view and item the page belongs to, and Deactivate clears them along with the activation
 * flag. GetSummary has to be overridden, since the base version asserts and returns an empty
 * string.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VpxClient.VMConfig {
   public class GenericPage : System.Windows.Forms.UserControl
   {
      #region fields

      private System.ComponentModel.Container components = null;


      #endregion
      #region properties
      public string Title { get { return this.mName; } }

      public virtual string GetSummary()
      {
         VpxDebug.Assert(false, this.GetType().Name + " did not override GetSummary for '" + this.mName + "'");
         return string.Empty;
      }

      protected string mHelpID = string.Empty;
      #endregion

      protected ConfigEditor mCE;

      protected bool mIsActivated;
      protected string mName = "XXX MISSING NAME XXX";
      protected EvteTo.CustomControls.ListViewEx mList;
      protected System.Windows.Forms.ListViewItem mListItem;
      public GenericPage()
      {
         InitializeComponent();
      }
      public GenericPage(ConfigEditor ce) 
      {
         InitializeComponent();
         this.mCE = ce;
      }
      /// <summary>
      /// The base version does not set mIsActivated; subclasses manage that flag, and Deactivate
      /// resets it to false and returns true.
      /// </summary>
      public virtual void Activate(EvteTo.CustomControls.ListViewEx list, System.Windows.Forms.ListViewItem item)
      {
         this.mList = list;
         this.mListItem = item;
      }

      public virtual bool Deactivate()
      {
         this.mListItem = null;
         this.mList = null;
         this.mIsActivated = false;

         return true;
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      #region Windows Form Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericPage));
         this.SuspendLayout();
         // 
         // GenericPage
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "GenericPage";
         this.ResumeLayout(false);

      }
      #endregion

      public virtual string GetHelpID()
      {
         // A null or empty page help ID falls back to the editor's help ID, which needs mCE, set
         // only by the ConfigEditor constructor.
         if ( string.IsNullOrEmpty(this.mHelpID) )
         {
            return this.mCE.GetHelpID();
         }

         return this.mHelpID;
      }
   }
}
