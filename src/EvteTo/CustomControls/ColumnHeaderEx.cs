using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A column of a ListViewEx. Besides the header text it holds the images its cells draw
   /// (ColumnImage cut into ColumnImageCount pieces, or the images added with AddColumnImage),
   /// the kind of its values (ColumnStyle, which sets how it sorts), whether its cells can be
   /// edited in place and with which editor, whether they are links, and whether the column can
   /// be sorted, hidden or resized.
   /// </summary>
   public class ColumnHeaderEx : ColumnHeader
   {
      private readonly List<Image> mAddedImages = new List<Image>();
      private readonly List<Image> mStripImages = new List<Image>();
      private Bitmap mColumnImage;
      private int mColumnImageCount = 1;
      private ColumnStyle mColumnStyle = ColumnStyle.Text;
      private SortOrder mSortOrder = SortOrder.None;
      private int mWidthEx;
      private bool mHidden;

      public ColumnHeaderEx()
      {
         AllowDuplicateText = true;
         CanDrag = true;
         CanResize = true;
         CanShowHide = true;
         CanSort = true;
         CheckBoxImageCount = 5;
         CollapseExpandImageCount = 2;
         ColumnImageCountEx = 1;
         HdrColumnImageCount = 1;
         ImageOffset = 4;
         LinkBehavior = LinkBehavior.HoverUnderline;
         LinkColor = Color.Blue;
         RadioButtonImageCount = 4;
         TextWrap = true;
         TextEx = string.Empty;
         CheckBoxState = CheckBoxState.None;
         ColumnDrawStyle = HeaderDrawStyle.Normal;
         TextBoxType = TextBoxType.None;
      }

      /// <summary>
      /// A strip of images of equal width, cut into ColumnImageCount images for the cells.
      /// </summary>
      public Bitmap ColumnImage
      {
         get { return mColumnImage; }
         set
         {
            mColumnImage = value;
            mStripImages.Clear();
         }
      }

      /// <summary>
      /// How many images ColumnImage holds side by side.
      /// </summary>
      public int ColumnImageCount
      {
         get { return mColumnImageCount; }
         set
         {
            mColumnImageCount = value;
            mStripImages.Clear();
         }
      }

      /// <summary>
      /// Adds one image for the cells; added images come before those of ColumnImage.
      /// </summary>
      public void AddColumnImage(Image image)
      {
         mAddedImages.Add(image);
      }

      /// <summary>
      /// Image index of the column's images, or null when there is no such image.
      /// </summary>
      public Image GetColumnImage(int index)
      {
         if (index < 0)
         {
            return null;
         }
         if (index < mAddedImages.Count)
         {
            return mAddedImages[index];
         }
         index -= mAddedImages.Count;
         if (mColumnImage == null || mColumnImageCount <= 0)
         {
            return null;
         }
         if (mStripImages.Count == 0)
         {
            // A strip narrower than its count (a blank image) gives each image a slice of it.
            int width = Math.Max(1, mColumnImage.Width / mColumnImageCount);
            for (int i = 0; i < mColumnImageCount; i++)
            {
               int x = Math.Min(i * width, mColumnImage.Width - width);
               mStripImages.Add(mColumnImage.Clone(new Rectangle(x, 0, width, mColumnImage.Height), mColumnImage.PixelFormat));
            }
         }
         return index < mStripImages.Count ? mStripImages[index] : null;
      }

      /// <summary>
      /// The kind of values of the column; it sets how the column sorts, and the Right kind draws
      /// the cells right aligned.
      /// </summary>
      public ColumnStyle ColumnStyle
      {
         get { return mColumnStyle; }
         set { mColumnStyle = value; }
      }

      /// <summary>
      /// The order the list is sorted by this column, None while it sorts by another one.
      /// </summary>
      public SortOrder SortOrder
      {
         get { return mSortOrder; }
         set { mSortOrder = value; }
      }

      /// <summary>
      /// The order the column sorts in on its first click: largest first for numbers shown
      /// largest-first and for meters, smallest first otherwise.
      /// </summary>
      public SortOrder FirstSortOrder
      {
         get
         {
            return (mColumnStyle == ColumnStyle.NumberDescending || mColumnStyle == ColumnStyle.ImageTextMeter)
               ? SortOrder.Descending : SortOrder.Ascending;
         }
      }

      /// <summary>
      /// The width the column has while shown; a hidden column keeps it to come back with.
      /// </summary>
      public int WidthEx
      {
         get { return mWidthEx; }
         set { mWidthEx = value; }
      }

      /// <summary>
      /// A hidden column is shown with no width.
      /// </summary>
      public bool Hidden
      {
         get { return mHidden; }
         set
         {
            if (mHidden == value)
            {
               return;
            }
            mHidden = value;
            if (value)
            {
               if (Width > 0)
               {
                  mWidthEx = Width;
               }
               Width = 0;
            }
            else
            {
               Width = mWidthEx > 0 ? mWidthEx : 60;
            }
         }
      }

      public bool AllowDuplicateText { get; set; }
      public bool AntiAliasedText { get; set; }
      public bool CanCollapseExpand { get; set; }
      public bool CanDrag { get; set; }

      /// <summary>
      /// Whether the cells of the column can be edited in place.
      /// </summary>
      public bool CanEdit { get; set; }
      public bool CanEditMultiSelect { get; set; }
      public bool CanResize { get; set; }
      public bool CanShowHide { get; set; }

      /// <summary>
      /// Whether a click on the header sorts the list by the column.
      /// </summary>
      public bool CanSort { get; set; }
      public bool CanDisposeFont { get; set; }
      public Bitmap CheckBoxImage { get; set; }
      public int CheckBoxImageCount { get; set; }

      /// <summary>
      /// State of the check box in the header of a column with HasCheckBox.
      /// </summary>
      public CheckBoxState CheckBoxState { get; set; }
      public Color CheckBoxTransparentColor { get; set; }
      public Bitmap CollapseExpandImage { get; set; }
      public int CollapseExpandImageCount { get; set; }
      public Color CollapseExpandTransparentColor { get; set; }
      public HeaderDrawStyle ColumnDrawStyle { get; set; }
      public int ColumnImageCountEx { get; set; }
      public Bitmap ColumnImageEx { get; set; }
      public bool Custom { get; set; }
      public bool Disabled { get; set; }

      /// <summary>
      /// The header shows a check box that checks or clears the cells of the column.
      /// </summary>
      public bool HasCheckBox { get; set; }
      public bool HasMultiLineText { get; set; }
      public bool HasRadioButton { get; set; }
      public int HdrColumnImageCount { get; set; }
      public int HdrImageIndex { get; set; }

      /// <summary>
      /// Image drawn in the header beside the text.
      /// </summary>
      public Bitmap HeaderImage { get; set; }
      public int ImageOffset { get; set; }
      public bool IntegralHeight { get; set; }
      public LinkBehavior LinkBehavior { get; set; }
      public Color LinkColor { get; set; }

      /// <summary>
      /// The cells of the column are links.
      /// </summary>
      public bool LinkLabel { get; set; }
      public Bitmap RadioButtonImage { get; set; }
      public int RadioButtonImageCount { get; set; }
      public Color RadioButtonTransparentColor { get; set; }
      public bool Selected { get; set; }
      public ObjectEx TagEx { get; set; }

      /// <summary>
      /// The editor the cells open for in-place editing.
      /// </summary>
      public TextBoxType TextBoxType { get; set; }
      public string TextEx { get; set; }
      public bool TextWrap { get; set; }
      public string ToolTip { get; set; }
      public Color TransparentColor { get; set; }
      public bool ValidateValue { get; set; }
   }
}
