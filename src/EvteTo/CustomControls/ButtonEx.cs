using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A toolbar and tab button. Its look comes from BackgroundImageEx, a strip of ImageCount
   /// images (normal, hot, pressed, disabled) drawn with its text as ButtonTextOptions says. State
   /// says whether it is up, pressed or disabled; a Toggle button, or one of a GroupID group,
   /// stays pressed when clicked (in a group the others come up). ViewIDs name the views a tab
   /// button shows. A click raises ButtonClicked; the view whose Buttons hold it also gets it.
   /// </summary>
   public class ButtonEx : Button
   {
      private ButtonState mState = ButtonState.Normal;
      private ButtonStyle mStyle = ButtonStyle.Normal;
      private ButtonTextOptions mButtonTextOptions = ButtonTextOptions.None;
      private Bitmap mBackgroundImageEx;
      private int mImageCount = 1;
      private readonly List<ViewIDObject> mViewIDs = new List<ViewIDObject>();
      private bool mHot;
      private bool mVisibleSet = true;

      public event ButtonClickedEventHandler ButtonClicked;

      public ButtonEx()
      {
         FlatStyle = FlatStyle.Flat;
         FlatAppearance.BorderSize = 0;
         HasText = true;
         HasBorder = true;
         AutoArrange = true;
         BorderColor = SystemColors.ControlDark;
         NormalStateColor = SystemColors.Control;
         DownStateColor = SystemColors.ControlLight;
         TextDisableStateColor = SystemColors.GrayText;
         TextDownStateColor = SystemColors.ControlText;
         TextOverStateColor = SystemColors.ControlText;
         GapBorder = 4;
         ID = string.Empty;
         Tooltip = string.Empty;
      }

      /// <summary>
      /// Up (Normal), pressed (Down) or Disabled; a disabled button does not take clicks.
      /// </summary>
      public ButtonState State
      {
         get { return mState; }
         set
         {
            mState = value;
            base.Enabled = value != ButtonState.Disabled;
            Invalidate();
         }
      }

      public new bool Enabled
      {
         get { return base.Enabled; }
         set { State = value ? (mState == ButtonState.Disabled ? ButtonState.Normal : mState) : ButtonState.Disabled; }
      }

      public ButtonStyle Style
      {
         get { return mStyle; }
         set { mStyle = value; }
      }

      public ButtonTextOptions ButtonTextOptions
      {
         get { return mButtonTextOptions; }
         set
         {
            mButtonTextOptions = value;
            Invalidate();
         }
      }

      /// <summary>
      /// A strip of ImageCount images side by side: normal, hot, pressed, disabled.
      /// </summary>
      public Bitmap BackgroundImageEx
      {
         get { return mBackgroundImageEx; }
         set
         {
            mBackgroundImageEx = value;
            Invalidate();
         }
      }

      public int ImageCount
      {
         get { return mImageCount; }
         set
         {
            mImageCount = Math.Max(1, value);
            Invalidate();
         }
      }

      /// <summary>
      /// The views a tab button shows; the first is the one activated.
      /// </summary>
      public List<ViewIDObject> ViewIDs
      {
         get { return mViewIDs; }
      }

      /// <summary>
      /// Whether the code shows the button (its own Visible): Visible reads false as well while
      /// what holds the button is not shown.
      /// </summary>
      public bool VisibleSet
      {
         get { return mVisibleSet; }
      }

      protected override void SetVisibleCore(bool value)
      {
         mVisibleSet = value;
         base.SetVisibleCore(value);
      }

      /// <summary>
      /// Name the view finds the button by (EnableButton).
      /// </summary>
      public string ID { get; set; }

      /// <summary>
      /// Buttons with the same GroupID above 0 act as one choice: one of them stays pressed.
      /// </summary>
      public int GroupID { get; set; }
      public string Tooltip { get; set; }
      public bool AcceptButton { get; set; }
      public bool AntiAliasedText { get; set; }
      public bool AutoArrange { get; set; }
      public Color BorderColor { get; set; }
      public Bitmap DownArrowImage { get; set; }
      public Color DownStateColor { get; set; }
      public bool DropDownHitTestAll { get; set; }
      public int DXRgn { get; set; }
      public int GapBorder { get; set; }
      public int GapEx { get; set; }
      public int GapParent { get; set; }
      public bool HasBorder { get; set; }
      public bool HasRaisedBorder { get; set; }
      public bool HasSeparator { get; set; }
      public bool HasText { get; set; }
      public string ImageResid { get; set; }
      public Color NormalStateColor { get; set; }
      public ButtonRgnStyle RgnStyle { get; set; }
      public long StyleEx { get; set; }
      public bool TabStyleButton { get; set; }
      public Color TextDisableStateColor { get; set; }
      public Color TextDownStateColor { get; set; }
      public bool TextOnRight { get; set; }
      public Color TextOverStateColor { get; set; }
      public Color TransparentColor { get; set; }
      public bool UseAlphaOnMouseOver { get; set; }

      protected override void OnClick(EventArgs e)
      {
         if (mState == ButtonState.Disabled)
         {
            return;
         }
         if (GroupID > 0 && Parent != null)
         {
            foreach (Control control in Parent.Controls)
            {
               ButtonEx other = control as ButtonEx;
               if (other != null && other != this && other.GroupID == GroupID && other.State == ButtonState.Down)
               {
                  other.State = ButtonState.Normal;
               }
            }
            State = ButtonState.Down;
         }
         else if (mStyle == ButtonStyle.Toggle)
         {
            State = mState == ButtonState.Down ? ButtonState.Normal : ButtonState.Down;
         }
         base.OnClick(e);
         if (ButtonClicked != null)
         {
            ButtonClicked(this);
         }
      }

      protected override void OnMouseEnter(EventArgs e)
      {
         base.OnMouseEnter(e);
         mHot = true;
         Invalidate();
      }

      protected override void OnMouseLeave(EventArgs e)
      {
         base.OnMouseLeave(e);
         mHot = false;
         Invalidate();
      }

      /// <summary>
      /// Which image of the strip stands for the current state.
      /// </summary>
      private int StateImageIndex
      {
         get
         {
            int index = mState == ButtonState.Disabled ? 3 : (mState == ButtonState.Down ? 2 : (mHot ? 1 : 0));
            return index < mImageCount ? index : 0;
         }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         if (mBackgroundImageEx == null)
         {
            base.OnPaint(e);
            if (mState == ButtonState.Down)
            {
               ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Inset);
            }
            return;
         }
         Color back = mState == ButtonState.Down ? DownStateColor : (Parent != null ? Parent.BackColor : BackColor);
         using (Brush brush = new SolidBrush(back))
         {
            e.Graphics.FillRectangle(brush, ClientRectangle);
         }
         int width = mBackgroundImageEx.Width / mImageCount;
         Rectangle source = new Rectangle(StateImageIndex * width, 0, width, mBackgroundImageEx.Height);
         Rectangle image = new Rectangle(GapBorder, (Height - source.Height) / 2, source.Width, source.Height);
         e.Graphics.DrawImage(mBackgroundImageEx, image, source, GraphicsUnit.Pixel);
         if (HasText && !string.IsNullOrEmpty(Text))
         {
            Color color = mState == ButtonState.Disabled ? TextDisableStateColor
                          : (mState == ButtonState.Down ? TextDownStateColor : (mHot ? TextOverStateColor : ForeColor));
            Rectangle text = new Rectangle(image.Right + 2, 0, Math.Max(0, Width - image.Right - 2), Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, text, color,
                                  TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
         }
         if (HasBorder && (mHot || mState == ButtonState.Down) && mState != ButtonState.Disabled)
         {
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
         }
      }
   }
}
