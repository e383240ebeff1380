using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// What a cell of a ListViewEx shows beside its text (a text line, a link, an image, a check
   /// box, a meter). The list keeps it in the Tag of the cell and draws the cell through it.
   /// </summary>
   public class ObjectEx
   {
      private ListViewEx mOwner;
      private ListViewItem mItem;
      private int mCol = -1;
      private object mTag;
      private object mTagRow;
      private bool mTagRowSet;
      private object mID;
      private bool mDisabled;
      private int mImageIndex = -1;
      private readonly StringCollection mTextList = new StringCollection();
      private int mMultiLineIndex;

      public ObjectEx()
      {
      }

      /// <summary>
      /// The list the cell belongs to.
      /// </summary>
      public ListViewEx Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      /// <summary>
      /// The row of the cell.
      /// </summary>
      public ListViewItem Item
      {
         get { return mItem; }
      }

      /// <summary>
      /// Index of the row in the list, or -1 while the row is not in it.
      /// </summary>
      public int Row
      {
         get { return mItem != null && mItem.ListView != null ? mItem.ListView.Items.IndexOf(mItem) : -1; }
      }

      /// <summary>
      /// Column of the cell.
      /// </summary>
      public int Col
      {
         get { return mCol; }
      }

      /// <summary>
      /// The caller's object for the cell; while its link's click is handled, the header of its
      /// column, whose Tag is then the cell's object (see ListViewEx.OnMouseClick).
      /// </summary>
      public object Tag
      {
         get { return mTag; }
         set { mTag = value; }
      }

      /// <summary>
      /// The caller's object for the row; unless set here it is the tag of the row.
      /// </summary>
      public object TagRow
      {
         get
         {
            if (mTagRowSet)
            {
               return mTagRow;
            }
            return (mOwner != null && mItem != null) ? mOwner.GetItemTag(mItem) : null;
         }
         set
         {
            mTagRow = value;
            mTagRowSet = true;
         }
      }

      public object ID
      {
         get { return mID; }
         set { mID = value; }
      }

      /// <summary>
      /// A disabled cell is drawn greyed, and its check box, link and editor do not react.
      /// </summary>
      public bool Disabled
      {
         get { return mDisabled; }
         set { mDisabled = value; }
      }

      /// <summary>
      /// Index of the image of the column drawn in the cell, -1 for none.
      /// </summary>
      public int ImageIndex
      {
         get { return mImageIndex; }
         set { mImageIndex = value; }
      }

      /// <summary>
      /// The cell's bounds in the list, empty while the row is not shown.
      /// </summary>
      public Rectangle Bounds
      {
         get
         {
            if (mOwner == null || mItem == null || mItem.ListView != mOwner || mCol < 0)
            {
               return Rectangle.Empty;
            }
            return mOwner.GetSubItemBounds(mItem, mCol);
         }
      }

      /// <summary>
      /// The column header of the cell.
      /// </summary>
      protected ColumnHeaderEx Column
      {
         get { return mOwner != null ? mOwner.GetColumnHeader(mCol) : null; }
      }

      internal void Bind(ListViewEx owner, ListViewItem item, int col)
      {
         mOwner = owner;
         mItem = item;
         mCol = col;
      }

      /// <summary>
      /// The text of the cell, or the choices of a drop-down cell.
      /// </summary>
      public StringCollection TextList
      {
         get { return mTextList; }
      }

      /// <summary>
      /// Which entry of TextList the cell shows.
      /// </summary>
      public int MultiLineIndex
      {
         get { return mMultiLineIndex; }
         set { mMultiLineIndex = value; }
      }

      /// <summary>
      /// Adds a line of text (or a choice) to TextList.
      /// </summary>
      public void Add(string text)
      {
         mTextList.Add(text ?? string.Empty);
      }

      /// <summary>
      /// The text of the cell: the entry MultiLineIndex of TextList, else the text of its cell.
      /// </summary>
      public virtual string Text
      {
         get
         {
            if (mMultiLineIndex >= 0 && mMultiLineIndex < mTextList.Count)
            {
               return mTextList[mMultiLineIndex];
            }
            if (mItem != null && mCol >= 0 && mCol < mItem.SubItems.Count)
            {
               return mItem.SubItems[mCol].Text;
            }
            return string.Empty;
         }
      }

      /// <summary>
      /// The value the list sorts the cell's column by: the text, unless a kind of cell has a
      /// value of its own.
      /// </summary>
      public virtual object SortKey
      {
         get { return Text; }
      }

      /// <summary>
      /// As Invalidate(); a cell holds no child cells, so invalidateChildren changes nothing.
      /// </summary>
      public void Invalidate(bool invalidateChildren)
      {
         Invalidate();
      }

      /// <summary>
      /// Copies the cell's value into the text of its cell and repaints the cell.
      /// </summary>
      public virtual void Invalidate()
      {
         if (mItem != null && mCol >= 0 && mCol < mItem.SubItems.Count)
         {
            string text = Text;
            if (mItem.SubItems[mCol].Text != text)
            {
               mItem.SubItems[mCol].Text = text;
            }
         }
         Rectangle bounds = Bounds;
         if (!bounds.IsEmpty)
         {
            mOwner.Invalidate(bounds);
         }
      }

      /// <summary>
      /// Switches between the first two images of the column; the cell kinds that can be toggled
      /// do so.
      /// </summary>
      public void ToggleImage()
      {
         ToggleImage(2);
      }

      /// <summary>
      /// Moves to the next of the first count images of the column, after the last back to the
      /// first; only the cell kinds that can be toggled do so.
      /// </summary>
      public virtual void ToggleImage(int count)
      {
      }

      /// <summary>
      /// Where the text of the cell is drawn, in list coordinates.
      /// </summary>
      public virtual Rectangle GetTextRectangle()
      {
         Rectangle bounds = Bounds;
         Rectangle check, glyph, image, text;
         Layout(bounds, out glyph, out check, out image, out text);
         return text;
      }

      /// <summary>
      /// Splits the cell into its parts, left to right: indentation and expand glyph, check box,
      /// image, text. Parts the cell does not have are empty.
      /// </summary>
      public virtual void Layout(Rectangle bounds, out Rectangle glyph, out Rectangle check,
                                 out Rectangle image, out Rectangle text)
      {
         int x = bounds.X + 2;
         glyph = Rectangle.Empty;
         check = Rectangle.Empty;
         image = Rectangle.Empty;
         if (HasImage)
         {
            image = new Rectangle(x, bounds.Y + (bounds.Height - 16) / 2, 16, 16);
            x += 18;
         }
         text = new Rectangle(x, bounds.Y, System.Math.Max(0, bounds.Right - x), bounds.Height);
      }

      protected bool HasImage
      {
         get
         {
            ColumnHeaderEx column = Column;
            return mImageIndex >= 0 && column != null && column.GetColumnImage(mImageIndex) != null;
         }
      }

      /// <summary>
      /// Draws the cell; the list has already filled its background.
      /// </summary>
      public virtual void DoDraw(Graphics g, ItemInfo itemInfo, SubitemInfo subitemInfo)
      {
         Rectangle glyph, check, image, text;
         Layout(subitemInfo.m_bounds, out glyph, out check, out image, out text);
         DrawImage(g, image);
         DrawText(g, Text, text, subitemInfo, false);
      }

      protected void DrawImage(Graphics g, Rectangle image)
      {
         if (image.IsEmpty)
         {
            return;
         }
         Image img = Column.GetColumnImage(mImageIndex);
         if (img != null)
         {
            g.DrawImage(img, image);
         }
      }

      protected void DrawText(Graphics g, string text, Rectangle bounds, SubitemInfo subitemInfo, bool link)
      {
         if (string.IsNullOrEmpty(text) || bounds.Width <= 0)
         {
            return;
         }
         Color color = subitemInfo.m_foreColor;
         if (mDisabled)
         {
            color = SystemColors.GrayText;
         }
         else if (link && !subitemInfo.m_selected)
         {
            ColumnHeaderEx column = Column;
            color = column != null && !column.LinkColor.IsEmpty ? column.LinkColor : Color.Blue;
         }
         Font font = subitemInfo.m_font;
         bool underline = link && (Column == null || Column.LinkBehavior == LinkBehavior.AlwaysUnderline);
         if (underline)
         {
            font = new Font(font, font.Style | FontStyle.Underline);
         }
         using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
         using (Brush brush = new SolidBrush(color))
         {
            sf.Alignment = subitemInfo.m_stringAlignment;
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            g.DrawString(text, font, brush, bounds, sf);
         }
         if (underline)
         {
            font.Dispose();
         }
      }
   }
}
