using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A text cell of a ListViewEx (its text is in TextList, see ObjectEx). The cell can also carry a check box, an expand
   /// glyph for a row with child rows, an image, and a link.
   /// </summary>
   public class TextObject : ObjectEx
   {
      private const int INDENT_WIDTH = 16;
      private const int GLYPH_SIZE = 9;
      private const int CHECK_SIZE = 13;

      private CheckBoxState mCheckBoxState = CheckBoxState.None;
      private int mIndentation;
      private string mCustomToolTipText;
      private bool mExpanded = true;
      private string mLinkLabelText = string.Empty;
      private string mLinkLabelTextEx = string.Empty;
      private object mLinkData;
      private readonly List<LinkLabel.Link> mLinks = new List<LinkLabel.Link>();

      public event LinkLabelClickedEventHandler LinkLabelClicked;

      public TextObject()
      {
      }

      public TextObject(string text)
      {
         Add(text);
      }

      public CheckBoxState CheckBoxState
      {
         get { return mCheckBoxState; }
         set { mCheckBoxState = value; }
      }

      /// <summary>
      /// Whether the cell shows its check box: it does while its state is not None, unless this is
      /// cleared.
      /// </summary>
      public bool CheckboxVisible
      {
         get { return !mCheckboxHidden && mCheckBoxState != CheckBoxState.None; }
         set { mCheckboxHidden = !value; }
      }
      private bool mCheckboxHidden;

      /// <summary>
      /// Sets the check box state; with invalidate the cell is repainted. With notify the list
      /// raises its check box events as if the box had been clicked.
      /// </summary>
      public void SetCheckBoxState(CheckBoxState state, bool invalidate, bool notify)
      {
         if (notify && Owner != null && Item != null)
         {
            Owner.SetCheckBoxState(Item, state, Owner.PropagateCheckboxStates);
            return;
         }
         mCheckBoxState = state;
         if (invalidate)
         {
            Invalidate();
         }
      }

      /// <summary>
      /// Levels of indentation of the text (one level per row-tree level).
      /// </summary>
      public int Indentation
      {
         get { return mIndentation; }
         set { mIndentation = value; }
      }

      /// <summary>
      /// Tool tip shown for the cell instead of its text.
      /// </summary>
      public string CustomToolTipText
      {
         get { return mCustomToolTipText; }
         set { mCustomToolTipText = value; }
      }

      /// <summary>
      /// Whether the child rows of the row are shown.
      /// </summary>
      public bool Expanded
      {
         get { return mExpanded; }
         set { mExpanded = value; }
      }

      /// <summary>
      /// Text shown as a link; while the cell text is empty the link text is shown in its place.
      /// </summary>
      public string LinkLabelText
      {
         get { return mLinkLabelText; }
         set { mLinkLabelText = value ?? string.Empty; }
      }

      /// <summary>
      /// A second form of the link text, kept with the cell.
      /// </summary>
      public string LinkLabelTextEx
      {
         get { return mLinkLabelTextEx; }
         set { mLinkLabelTextEx = value ?? string.Empty; }
      }

      /// <summary>
      /// The object the link stands for.
      /// </summary>
      public object LinkData
      {
         get { return mLinkData; }
         set { mLinkData = value; }
      }

      /// <summary>
      /// Links over parts of the text, each with its own data.
      /// </summary>
      public List<LinkLabel.Link> Links
      {
         get { return mLinks; }
      }

      public LinkLabel.Link FirstLink
      {
         get { return mLinks.Count > 0 ? mLinks[0] : null; }
      }

      public void AddLink(int start, int length, object linkData)
      {
         mLinks.Add(new LinkLabel.Link(start, length, linkData));
      }

      public void ClearLinks()
      {
         mLinks.Clear();
      }

      /// <summary>
      /// True when the cell shows a link.
      /// </summary>
      public bool HasLink
      {
         get { return mLinkLabelText.Length > 0 || mLinks.Count > 0; }
      }

      /// <summary>
      /// The text drawn: the cell text, or the link text while the cell text is empty.
      /// </summary>
      public string DisplayText
      {
         get
         {
            string text = Text;
            return string.IsNullOrEmpty(text) ? mLinkLabelText : text;
         }
      }

      internal bool HasExpandGlyph
      {
         get
         {
            if (Col != 0 || Item == null)
            {
               return false;
            }
            ItemInfo info = Item.Tag as ItemInfo;
            return info != null && Owner != null && Owner.IsTreeItem(Item) && info.ChildItemCount > 0;
         }
      }

      public override void Layout(Rectangle bounds, out Rectangle glyph, out Rectangle check,
                                  out Rectangle image, out Rectangle text)
      {
         int x = bounds.X + 2 + mIndentation * INDENT_WIDTH;
         glyph = Rectangle.Empty;
         check = Rectangle.Empty;
         image = Rectangle.Empty;
         if (Owner != null && Owner.IsTreeItem(Item) && Col == 0)
         {
            if (HasExpandGlyph)
            {
               glyph = new Rectangle(x, bounds.Y + (bounds.Height - GLYPH_SIZE) / 2, GLYPH_SIZE, GLYPH_SIZE);
            }
            x += INDENT_WIDTH;
         }
         if (CheckboxVisible)
         {
            check = new Rectangle(x, bounds.Y + (bounds.Height - CHECK_SIZE) / 2, CHECK_SIZE, CHECK_SIZE);
            x += CHECK_SIZE + 3;
         }
         if (HasImage)
         {
            image = new Rectangle(x, bounds.Y + (bounds.Height - 16) / 2, 16, 16);
            x += 18;
         }
         text = new Rectangle(x, bounds.Y, Math.Max(0, bounds.Right - x), bounds.Height);
      }

      public override void DoDraw(Graphics g, ItemInfo itemInfo, SubitemInfo subitemInfo)
      {
         Rectangle glyph, check, image, text;
         Layout(subitemInfo.m_bounds, out glyph, out check, out image, out text);
         if (!glyph.IsEmpty)
         {
            g.FillRectangle(SystemBrushes.Window, glyph);
            g.DrawRectangle(SystemPens.ControlDark, glyph);
            int mid = glyph.Y + glyph.Height / 2;
            g.DrawLine(SystemPens.ControlText, glyph.X + 2, mid, glyph.Right - 2, mid);
            if (!mExpanded)
            {
               int c = glyph.X + glyph.Width / 2;
               g.DrawLine(SystemPens.ControlText, c, glyph.Y + 2, c, glyph.Bottom - 2);
            }
         }
         if (!check.IsEmpty)
         {
            System.Windows.Forms.ButtonState state = System.Windows.Forms.ButtonState.Normal;
            if (mCheckBoxState == CheckBoxState.Checked || mCheckBoxState == CheckBoxState.CheckedStateDisable)
            {
               state |= System.Windows.Forms.ButtonState.Checked;
            }
            if (Disabled || mCheckBoxState == CheckBoxState.Disabled || mCheckBoxState == CheckBoxState.CheckedStateDisable
                || (itemInfo != null && !itemInfo.Enabled))
            {
               state |= System.Windows.Forms.ButtonState.Inactive;
            }
            ControlPaint.DrawCheckBox(g, check, state | System.Windows.Forms.ButtonState.Flat);
            if (mCheckBoxState == CheckBoxState.Mixed)
            {
               Rectangle inner = Rectangle.Inflate(check, -3, -3);
               g.FillRectangle(SystemBrushes.ControlDark, inner);
            }
         }
         DrawImage(g, image);
         DrawText(g, DisplayText, text, subitemInfo, HasLink || this is LinkObject && mLinkData != null);
      }

      /// <summary>
      /// The link of the cell was clicked (clickedLink, the one of its Links under the mouse):
      /// raises LinkLabelClicked, and the list's own handling for a LinkObject.
      /// </summary>
      public void OnLinkClicked(LinkLabel.Link clickedLink)
      {
         if (Disabled)
         {
            return;
         }
         if (LinkLabelClicked != null)
         {
            LinkLabelClicked(this, new LinkLabelClickedEventArgs(this, clickedLink));
         }
      }
   }
}
