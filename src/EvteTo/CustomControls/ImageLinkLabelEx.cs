/*
 * Draws a label as an image on the left and underlined text after it, greyed when disabled, and
 * raises LinkClicked on clicks while enabled. OnPaint does all the drawing itself instead of
 * calling the Label painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// An image followed by a link text. A click on either, while enabled, raises LinkClicked.
   /// </summary>
   public class ImageLinkLabelEx : Label
   {
      public event EventHandler LinkClicked;

      public ImageLinkLabelEx()
      {
         ImageAlign = ContentAlignment.MiddleLeft;
         TextAlign = ContentAlignment.MiddleRight;
         ForeColor = Color.Blue;
         Cursor = Cursors.Hand;
      }

      protected override void OnEnabledChanged(EventArgs e)
      {
         base.OnEnabledChanged(e);
         // The hand cursor shows only while the link can be clicked.
         Cursor = Enabled ? Cursors.Hand : Cursors.Default;
      }

      protected override void OnClick(EventArgs e)
      {
         base.OnClick(e);
         if (Enabled && LinkClicked != null)
         {
            LinkClicked(this, EventArgs.Empty);
         }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         if (Image != null)
         {
            // Example: a 16 x 16 image in a label 24 px high is drawn at its own size at (0, 4),
            // and the text starts at x 19.
            Rectangle image = new Rectangle(0, (Height - Image.Height) / 2, Image.Width, Image.Height);
            if (Enabled)
            {
               e.Graphics.DrawImage(Image, image);
            }
            else
            {
               ControlPaint.DrawImageDisabled(e.Graphics, Image, image.X, image.Y, BackColor);
            }
         }
         int x = Image != null ? Image.Width + 3 : 0;
         Rectangle text = new Rectangle(x, 0, Math.Max(0, Width - x), Height);
         Color color = Enabled ? ForeColor : SystemColors.GrayText;
         // The underlined font is created and disposed on every paint.
         using (Font font = new Font(Font, Font.Style | FontStyle.Underline))
         {
            TextRenderer.DrawText(e.Graphics, Text, font, text, color,
                                  TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
         }
      }
   }
}
