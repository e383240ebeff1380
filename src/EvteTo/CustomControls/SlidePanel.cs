using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A titled panel of a summary page: a header band with HeaderText (and HeaderLink on its
   /// right) above the controls it holds. A click on the header collapses it to the band and
   /// back. While Loading is set the content is covered by a loading note. ShrinkWrap fits the
   /// height to the content.
   /// </summary>
   public class SlidePanel : Panel
   {
      private const int HEADER_HEIGHT = 20;
      private const int MARGIN = 4;

      private string mHeaderText;
      private LinkLabel mHeaderLink;
      private bool mLoading;
      private bool mCollapsed;
      private int mExpandedHeight;

      public SlidePanel()
      {
         Padding = new Padding(0, HEADER_HEIGHT, 0, 0);
         DoubleBuffered = true;
      }

      public string HeaderText
      {
         get { return mHeaderText; }
         set
         {
            mHeaderText = value;
            Invalidate();
         }
      }

      /// <summary>
      /// A link shown on the right of the header, or null.
      /// </summary>
      public LinkLabel HeaderLink
      {
         get { return mHeaderLink; }
         set
         {
            if (mHeaderLink != null)
            {
               Controls.Remove(mHeaderLink);
            }
            mHeaderLink = value;
            if (value != null)
            {
               value.AutoSize = true;
               value.Anchor = AnchorStyles.Top | AnchorStyles.Right;
               value.Location = new Point(Width - value.Width - MARGIN, (HEADER_HEIGHT - value.Height) / 2);
               Controls.Add(value);
            }
         }
      }

      public bool SlideDownOnCollapse { get; set; }

      public bool Loading
      {
         get { return mLoading; }
         set
         {
            mLoading = value;
            foreach (Control control in Controls)
            {
               if (control != mHeaderLink)
               {
                  control.Visible = !value;
               }
            }
            Invalidate();
         }
      }

      public bool Collapsed
      {
         get { return mCollapsed; }
         set
         {
            if (mCollapsed == value)
            {
               return;
            }
            mCollapsed = value;
            if (value)
            {
               mExpandedHeight = Height;
               Height = HEADER_HEIGHT;
            }
            else
            {
               Height = Math.Max(mExpandedHeight, HEADER_HEIGHT);
            }
         }
      }

      /// <summary>
      /// Makes the panel as high as the header and the lowest control it holds. While the panel is
      /// not shown (its view hidden), its controls read as hidden too, and each counts.
      /// </summary>
      public void ShrinkWrap()
      {
         int bottom = HEADER_HEIGHT;
         foreach (Control control in Controls)
         {
            if ((control.Visible || !Visible) && control != mHeaderLink)
            {
               bottom = Math.Max(bottom, control.Bottom);
            }
         }
         Height = bottom + MARGIN;
      }

      protected override void OnMouseClick(MouseEventArgs e)
      {
         base.OnMouseClick(e);
         if (e.Y < HEADER_HEIGHT && e.Button == MouseButtons.Left)
         {
            Collapsed = !Collapsed;
         }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         Rectangle header = new Rectangle(0, 0, Width, HEADER_HEIGHT);
         e.Graphics.FillRectangle(SystemBrushes.Control, header);
         using (Font font = new Font(Font, FontStyle.Bold))
         {
            TextRenderer.DrawText(e.Graphics, mHeaderText, font, new Rectangle(MARGIN, 0, Width - MARGIN * 2, HEADER_HEIGHT),
                                  SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
         }
         e.Graphics.DrawLine(SystemPens.ControlDark, 0, HEADER_HEIGHT - 1, Width, HEADER_HEIGHT - 1);
         if (mLoading)
         {
            TextRenderer.DrawText(e.Graphics, "...", Font, new Rectangle(MARGIN, HEADER_HEIGHT, Width - MARGIN * 2, Math.Max(0, Height - HEADER_HEIGHT)),
                                  SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.Top);
         }
      }
   }
}
