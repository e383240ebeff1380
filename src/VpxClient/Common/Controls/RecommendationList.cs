/*
 * Displays recommendations as a vertical stack of custom item controls inside a list view
 * subclass. Adding a RecommendationListItem through RecommendationListItemCollection.Add stores it
 * and calls the owning list's AddItem. AddItem builds a RecommendationListItemControl, places it
 * on the background panel and restacks every control with LayoutItems. Each item control keeps its
 * item in Tag and holds a reference back to the list. Clicking its Details or Apply link calls
 * into the list, which raises DetailsClicked or ApplyClicked with that item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using EvteTo.CustomControls;

namespace VpxClient.Common.Controls
{
   public class RecommendationList : ListViewEx
   {

      /// <summary>
      /// Typed list of items that also drives the display, through the list assigned to
      /// RecommendationList.
      /// </summary>
      public class RecommendationListItemCollection : System.Collections.CollectionBase
      {
         private RecommendationList mRecommendationList;

         public RecommendationList RecommendationList
         {
            get { return mRecommendationList; }
            set { mRecommendationList = value; }
         }

         public RecommendationListItem this[int index]
         {
            get { return this.List[index] as RecommendationListItem; }
            // Setting replaces only the stored entry; the control already shown for the old item
            // keeps its text and its Tag.
            set { this.List[index] = value; }
         }

         /// <summary>
         /// RecommendationList must be set before adding, otherwise this throws. Each add also
         /// creates and places an item control on the list.
         /// </summary>
         public int Add(RecommendationListItem item)
         {
            int index = List.Add(item);
            // The item is stored before its control is built, so it stays in the collection even
            // when AddItem fails and swallows the error.
            RecommendationList.AddItem(item);
            return index;
         }


         /// <summary>
         /// Wraps the arguments in a new item, adds it as above and returns the stored instance
         /// read back at the returned index.
         /// </summary>
         public RecommendationListItem Add(string text, string subtext, int rating, int imageIndex, object tag)
         {
            int itemIndex = Add(new RecommendationListItem(text, subtext, rating, imageIndex, tag));
            return this[itemIndex];
         }

         public void Insert(int index, RecommendationListItem item)
         {
            // Stores the item at the given position only: no item control is created or laid out
            // here, unlike Add.
            this.List.Insert(index, item);
         }
      }

      /// <summary>
      /// A single item control for a recommendation
      /// displays a single recommendation
      /// </summary>
      public class RecommendationListItemControl : System.Windows.Forms.UserControl
      {
         private System.Windows.Forms.Panel mBackgroundPanel;
         private System.Windows.Forms.Label mImageLabel;
         private System.Windows.Forms.Label mRankingImageLabel;
         private System.Windows.Forms.Label mTextLabel;
         private EvteTo.CustomControls.LinkLabelEx mDetailsLinkLabel;
         private EvteTo.CustomControls.LinkLabelEx mApplyLinkLabel;
         private System.Windows.Forms.Label mSubTextLabel;
         private System.Windows.Forms.Label mRatingLabel;
         private System.ComponentModel.Container components = null;

         /// <summary>
         /// Holds the five star images, so a rating of r uses index r - 1.
         /// </summary>
         private ImageList mImageList = null;

         public string Text
         {
            get { return mTextLabel.Text; }
            set { mTextLabel.Text = value; }
         }

         public string SubText
         {
            get { return mSubTextLabel.Text; }
            set { mSubTextLabel.Text = value; }
         }


         /// <summary>
         /// Must be 1 to 5 when set, because SetRating reads star image mRating - 1.
         /// </summary>
         private int mRating;
         public int Rating
         {
            get { return mRating; }
            set
            {
               mRating = value;
               SetRating();
            }
         }

         public System.Drawing.Image Image
         {
            get { return mImageLabel.Image; }
            set { mImageLabel.Image = value; }
         }


         private RecommendationList mRecommendationList = null;

         public RecommendationList RecommendationList
         {
            get { return mRecommendationList; }
            set { mRecommendationList = value; }
         }



         /// <summary>
         /// Labels get their localized text, then the star images load; Rating can only be set
         /// after this, because SetRating reads mImageList.
         /// </summary>
         public RecommendationListItemControl()
         {
            InitializeComponent();

            mRatingLabel.Text = Resource.GetString("Controls.RecommendationList.Rating");
            mTextLabel.Text = Resource.GetString("Controls.RecommendationList.Text");
            mApplyLinkLabel.Text = Resource.GetString("Controls.RecommendationList.Apply");
            mDetailsLinkLabel.Text = Resource.GetString("Controls.RecommendationList.Details");

            InitImages();

            mDetailsLinkLabel.Click += new EventHandler( DetailsLinkLabelClick );
            mApplyLinkLabel.Click += new EventHandler( ApplyLinkLabelClick );

         }

         protected void InitImages()
         {
            mImageList = new ImageList();
            mImageList.ImageSize = new Size(46,12);
            mImageList.ColorDepth = ColorDepth.Depth16Bit;
            mImageList.Images.Add(Resource.GetImage("icons/1-star"));
            mImageList.Images.Add(Resource.GetImage("icons/2-star"));
            mImageList.Images.Add(Resource.GetImage("icons/3-star"));
            mImageList.Images.Add(Resource.GetImage("icons/4-star"));
            mImageList.Images.Add(Resource.GetImage("icons/5-star"));
         }

         protected void SetRating()
         {
            // For example, Rating 3 shows index 2, loaded from icons/3-star, while Rating 0 or 6
            // falls outside the list and throws.
            this.mRankingImageLabel.Image = mImageList.Images[mRating-1];
         }

         private void DetailsLinkLabelClick(object sender, EventArgs e)
         {
            // Needs Tag to hold the item and RecommendationList to be set, as AddItem does; the
            // list then raises DetailsClicked.
            this.RecommendationList.DetailsLinkClicked((RecommendationListItem)this.Tag);
         }


         private void ApplyLinkLabelClick(object sender, EventArgs e)
         {
            this.RecommendationList.ApplyLinkClicked((RecommendationListItem)this.Tag);
         }


         protected override void Dispose(bool disposing)
         {
            if (disposing)
            {
               if (components != null)
               {
                  components.Dispose();
               }
            }
            base.Dispose(disposing);
         }

         /// <summary>
         /// Builds a row with the icon and title on the first line and the subtext, rating caption
         /// and stars on the second. Details and Apply are anchored top-right, so they follow the
         /// right edge when AddItem widens the control to the list's width.
         /// </summary>
         private void InitializeComponent()
         {
            System.Resources.ResourceManager resources = new 
               System.Resources.ResourceManager(
                  typeof(RecommendationListItemControl));

            mBackgroundPanel = new System.Windows.Forms.Panel();
            mImageLabel = new System.Windows.Forms.Label();
            mRankingImageLabel = new System.Windows.Forms.Label();
            mTextLabel = new System.Windows.Forms.Label();
            mDetailsLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
            mApplyLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
            mSubTextLabel = new System.Windows.Forms.Label();
            mRatingLabel = new System.Windows.Forms.Label();
            mBackgroundPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mBackgroundPanel
            // 
            this.mBackgroundPanel.Controls.Add(this.mRatingLabel);
            this.mBackgroundPanel.Controls.Add(this.mSubTextLabel);
            this.mBackgroundPanel.Controls.Add(this.mApplyLinkLabel);
            this.mBackgroundPanel.Controls.Add(this.mDetailsLinkLabel);
            this.mBackgroundPanel.Controls.Add(this.mTextLabel);
            this.mBackgroundPanel.Controls.Add(this.mImageLabel);
            this.mBackgroundPanel.Controls.Add(this.mRankingImageLabel);
            this.mBackgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mBackgroundPanel.Location = new System.Drawing.Point(0, 0);
            this.mBackgroundPanel.Name = "mBackgroundPanel";
            this.mBackgroundPanel.Size = new System.Drawing.Size(400, 56);
            this.mBackgroundPanel.TabIndex = 0;
            // 
            // mImageLabel
            // 
            this.mImageLabel.Location = new System.Drawing.Point(16, 10);
            this.mImageLabel.Name = "mImageLabel";
            this.mImageLabel.Size = new System.Drawing.Size(20, 13);
            this.mImageLabel.TabIndex = 0;
            // 
            // mRankingImageLabel
            // 
            this.mRankingImageLabel.Location = new System.Drawing.Point(176, 28);
            this.mRankingImageLabel.Name = "mRankingImageLabel";
            this.mRankingImageLabel.Size = new System.Drawing.Size(46, 12);
            this.mRankingImageLabel.TabIndex = 0;
            //
            // mTextLabel
            //
            mTextLabel.Location = new System.Drawing.Point(40, 10);
            mTextLabel.Name = "mTextLabel";
            mTextLabel.RightToLeft = RightToLeft.No;
            mTextLabel.Size = new System.Drawing.Size(216, 16);
            mTextLabel.TabIndex = 1;
            mTextLabel.Text = "Text";
            //
            // mDetailsLinkLabel
            // 
            this.mDetailsLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); this.mDetailsLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mDetailsLinkLabel.Location = new System.Drawing.Point(280, 10);
            this.mDetailsLinkLabel.Name = "mDetailsLinkLabel";
            this.mDetailsLinkLabel.Size = new System.Drawing.Size(48, 16);
            this.mDetailsLinkLabel.TabIndex = 2;
            this.mDetailsLinkLabel.TabStop = true;
            this.mDetailsLinkLabel.Text = "Details...";

            // 
            // mApplyLinkLabel
            // 
            this.mApplyLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); this.mApplyLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mApplyLinkLabel.Location = new System.Drawing.Point(344, 10);
            this.mApplyLinkLabel.Name = "mApplyLinkLabel";
            this.mApplyLinkLabel.Size = new System.Drawing.Size(40, 16);
            this.mApplyLinkLabel.TabIndex = 3;
            this.mApplyLinkLabel.TabStop = true;
            this.mApplyLinkLabel.Text = "Apply";
            this.mApplyLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mSubTextLabel
            // 
            this.mSubTextLabel.Location = new System.Drawing.Point(40, 26);
            this.mSubTextLabel.Name = "mSubTextLabel";
            this.mSubTextLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mSubTextLabel.Size = new System.Drawing.Size(112, 16);
            this.mSubTextLabel.TabIndex = 4;
            this.mSubTextLabel.Text = "Text";
            // 
            // mRatingLabel
            // 
            this.mRatingLabel.Location = new System.Drawing.Point(132, 26);
            this.mRatingLabel.Name = "mRatingLabel";
            this.mRatingLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mRatingLabel.Size = new System.Drawing.Size(40, 16);
            this.mRatingLabel.TabIndex = 5;
            this.mRatingLabel.Text = "rating:";
            // 
            // RecommendationListItemControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mBackgroundPanel);
            this.Name = "RecommendationListItemControl";
            this.Size = new System.Drawing.Size(400, 40);
            this.mBackgroundPanel.ResumeLayout(false);
            this.ResumeLayout(false);
         }
      }

      /// <summary>
      /// Raised with the item whose Details link was clicked; the sender is the list.
      /// </summary>
      public delegate void DetailsLinkLabelClickedEventHandler(object sender, RecommendationListItem item);
      public event DetailsLinkLabelClickedEventHandler DetailsClicked;

      public delegate void ApplyLinkLabelClickedEventHandler(object sender, RecommendationListItem item);
      public event ApplyLinkLabelClickedEventHandler ApplyClicked;


      private Panel mBackgroundPanel;
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Item controls in the order they were added; LayoutItems stacks them in this order.
      /// </summary>
      private ArrayList mItemControls = null;

      private RecommendationListItemCollection mItems = null;

      /// <summary>
      /// Supplies item icons indexed by RecommendationListItem.ImageIndex, and must be set before
      /// any item is added.
      /// </summary>
      ImageList mImageList = null;
      public ImageList ImageList
      {
         get { return mImageList; }
         set { mImageList = value; }
      }

      public RecommendationList()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         mItemControls = new ArrayList();

         mItems = new RecommendationListItemCollection();
         // Gives the collection the back-reference that its Add needs in order to create controls.
         mItems.RecommendationList = this;
      }

      /// <summary>
      /// create and add a single item to the control, not showing it yet.
      /// </summary>
      protected RecommendationListItemControl AddItem(RecommendationListItem item)
      {
         RecommendationListItemControl itemControl = null;
         // Any failure here is swallowed, such as a null ImageList, an ImageIndex outside it or a
         // rating outside 1 to 5. The method then returns null, or a control that was never
         // placed.
         try
         {
            itemControl = new RecommendationListItemControl();

            // Each control takes the list's current width and a height of 56, which overrides its
            // designed height of 40.
            itemControl.Size = new Size(this.Width, 56);
            itemControl.Text = item.Text;
            itemControl.SubText = item.SubText;
            itemControl.Image = mImageList.Images[item.ImageIndex];
            itemControl.Rating = item.Rating;
            itemControl.Visible = true;
            itemControl.Tag = item;
            itemControl.RecommendationList = this;

            mBackgroundPanel.Controls.Add(itemControl);
            mItemControls.Add(itemControl);

            this.LayoutItems();
         }
         catch (Exception)
         {
         }
         return itemControl;
      }

      public void AddItem()
      {
        // Adds a fixed placeholder row through the base list view's own items and leaves
        // mItemControls untouched.
        ListViewItem item = base.AddItem("test item", 0);
        this.AddSubItem(item, "reason...", -1);
        this.Items.Add(item); 
     }

      /// <summary>
      /// layout all items,
      /// reset the height of the control so that all items are visible
      /// </summary>
      protected  void LayoutItems()
      {
         // For example, with three 56-pixel controls and Height 100, the controls go to 0, 56 and
         // 112. Height becomes 168 once the running bottom passes 100.
         int nextLocation = 0;

         foreach (RecommendationListItemControl itemControl in mItemControls)
         {
            itemControl.Location = new Point(0, nextLocation);
            nextLocation += itemControl.Height;

            if (nextLocation > this.Height)
            {
               // Height only grows here, and the calculation assumes every control is as tall as
               // the current one.
               this.Height = itemControl.Height * mItemControls.Count;
            }
         }
      }

      protected void DetailsLinkClicked(RecommendationListItem item)
      {
         // Does nothing when no handler is subscribed.
         if (DetailsClicked != null)
         {
            DetailsClicked(this, item);
         }
      }

      protected void ApplyLinkClicked(RecommendationListItem item)
      {
         if (ApplyClicked != null)
         {
            ApplyClicked(this, item);
         }
      }


      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The background panel's layout comes from the resource file rather than from code.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new 
            System.ComponentModel.ComponentResourceManager(typeof(RecommendationList));
         this.mBackgroundPanel = new System.Windows.Forms.Panel();
         this.SuspendLayout();
         // 
         // mBackgroundPanel
         // 
         resources.ApplyResources(this.mBackgroundPanel, "mBackgroundPanel");
         this.mBackgroundPanel.Name = "mBackgroundPanel";
         // 
         // RecommendationList
         // 
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mBackgroundPanel);
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }
   }
}
