/*
 * Draws a flat button that sizes itself to an optional icon, its text and an optional caret, and
 * underlines the text while the mouse is over it. The width is recomputed whenever the text, icon,
 * caret or font changes, using the same spacing OnPaint uses to place the parts. On a click, the
 * base handlers run before the menu opens at the button's lower-left corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Home
{
   /// <summary>
   /// A step of the navigation bar: an icon, a text and, with ShowCaret, a caret that tells a
   /// menu opens from it. A click raises Click first, so its handlers can build the menu, and then
   /// opens Menu below the button. The button is as wide as what it shows.
   /// </summary>
   public class NavigationButton : UserControl
   {
      /// <summary>
      /// The gap in pixels before, between and after the parts.
      /// </summary>
      private const int PADDING = 3;
      private const int ICON_SIZE = 16;
      private const int CARET_WIDTH = 9;

      private string mButtonText = string.Empty;
      private Image mIcon;
      private ContextMenuStrip mMenu;
      private bool mShowCaret;
      private bool mHot;

      public NavigationButton()
      {
         SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                  ControlStyles.ResizeRedraw, true);
         // A fixed height; the icon, text and caret are centred vertically within it.
         Height = 17;
         // Starts sized for empty text with no icon or caret.
         UpdateWidth();
      }

      public string ButtonText
      {
         get { return mButtonText; }
         set
         {
            // Null becomes empty, so measuring never sees null.
            mButtonText = value ?? string.Empty;
            UpdateWidth();
            Invalidate();
         }
      }

      public Image Icon
      {
         get { return mIcon; }
         set
         {
            mIcon = value;
            UpdateWidth();
            Invalidate();
         }
      }

      /// <summary>
      /// The menu the button opens when clicked; none when null.
      /// </summary>
      public ContextMenuStrip Menu
      {
         get { return mMenu; }
         set { mMenu = value; }
      }

      public bool ShowCaret
      {
         get { return mShowCaret; }
         set
         {
            mShowCaret = value;
            UpdateWidth();
            Invalidate();
         }
      }

      private void UpdateWidth()
      {
         // Worked example: text 40 pixels wide with an icon and a caret gives 3+40+3, then +16+3,
         // then +9+3, for 77 pixels.
         int width = PADDING + TextRenderer.MeasureText(mButtonText, Font).Width + PADDING;
         if (mIcon != null)
         {
            width += ICON_SIZE + PADDING;
         }
         if (mShowCaret)
         {
            width += CARET_WIDTH + PADDING;
         }
         Width = width;
      }

      protected override void OnFontChanged(EventArgs e)
      {
         base.OnFontChanged(e);
         // The text width depends on the font, so a font change resizes the button.
         UpdateWidth();
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         int x = PADDING;
         if (mIcon != null)
         {
            e.Graphics.DrawImage(mIcon, new Rectangle(x, (Height - ICON_SIZE) / 2, ICON_SIZE, ICON_SIZE));
            x += ICON_SIZE + PADDING;
         }
         // Hot text uses an underlined copy of the font, made for each paint and disposed below.
         // The normal font belongs to the control and is not disposed.
         Font font = mHot ? new Font(Font, FontStyle.Underline) : Font;
         // Measured with the regular font, so positions match UpdateWidth and nothing shifts while
         // hovering.
         Size textSize = TextRenderer.MeasureText(mButtonText, Font);
         TextRenderer.DrawText(e.Graphics, mButtonText, font, new Point(x, (Height - textSize.Height) / 2), ForeColor);
         if (mHot)
         {
            font.Dispose();
         }
         x += textSize.Width + PADDING;
         if (mShowCaret)
         {
            // Worked example: at height 17 the caret's top edge is at y 6 and its tip at y 10, 9
            // pixels wide with the tip 4 pixels in from its left end.
            int y = Height / 2 - 2;
            Point[] caret = { new Point(x, y), new Point(x + CARET_WIDTH - 1, y), new Point(x + CARET_WIDTH / 2, y + 4) };
            using (Brush brush = new SolidBrush(ForeColor))
            {
               e.Graphics.FillPolygon(brush, caret);
            }
         }
      }

      protected override void OnMouseEnter(EventArgs e)
      {
         base.OnMouseEnter(e);
         // The hot state changes only the underline; Invalidate triggers the repaint.
         mHot = true;
         Invalidate();
      }

      protected override void OnMouseLeave(EventArgs e)
      {
         base.OnMouseLeave(e);
         mHot = false;
         Invalidate();
      }

      protected override void OnClick(EventArgs e)
      {
         // Click handlers run first, so they can fill or replace Menu before it is shown.
         base.OnClick(e);
         if (mMenu != null)
         {
            // The point (0, Height) is in the button's own coordinates, so the menu opens just
            // below its left edge.
            mMenu.Show(this, new Point(0, Height));
         }
      }
   }
}
