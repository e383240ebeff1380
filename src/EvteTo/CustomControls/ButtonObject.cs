using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A small image button drawn on its Owner control (not a control itself). Its images come
   /// from strips of square images (AddImage); SetImageIndex picks the image a state shows (state
   /// 0 normal, 1 pressed). It keeps its place when the owner is resized, as Anchor says, and a
   /// click on it raises Click.
   /// </summary>
   public class ButtonObject
   {
      private readonly List<Image> mImages = new List<Image>();
      private readonly int[] mStateImage = new int[2];
      private Control mOwner;
      private Point mLocation;
      private Size mSize = new Size(16, 16);
      private AnchorStyles mAnchor = AnchorStyles.Top | AnchorStyles.Left;
      private int mRightGap;
      private int mBottomGap;
      private bool mPressed;

      public event ClickEventHandler Click;

      public ButtonObject()
      {
         GapEdge = 2;
      }

      public Control Owner
      {
         get { return mOwner; }
         set
         {
            if (mOwner != null)
            {
               mOwner.Paint -= OnOwnerPaint;
               mOwner.MouseDown -= OnOwnerMouseDown;
               mOwner.MouseUp -= OnOwnerMouseUp;
               mOwner.Resize -= OnOwnerResize;
            }
            mOwner = value;
            if (mOwner != null)
            {
               mOwner.Paint += OnOwnerPaint;
               mOwner.MouseDown += OnOwnerMouseDown;
               mOwner.MouseUp += OnOwnerMouseUp;
               mOwner.Resize += OnOwnerResize;
            }
         }
      }

      public AnchorStyles Anchor
      {
         get { return mAnchor; }
         set { mAnchor = value; }
      }

      public Point Location
      {
         get { return mLocation; }
         set
         {
            mLocation = value;
            Invalidate();
         }
      }

      public int Width
      {
         get { return mSize.Width; }
      }

      public int Height
      {
         get { return mSize.Height; }
      }

      /// <summary>
      /// Space kept between the button and the owner's edge.
      /// </summary>
      public int GapEdge { get; set; }

      /// <summary>
      /// Adds the square images of a strip (as high as wide); the button takes their size.
      /// </summary>
      public void AddImage(Image strip)
      {
         if (strip == null)
         {
            return;
         }
         int side = strip.Height;
         mSize = new Size(side, side);
         Bitmap bitmap = new Bitmap(strip);
         for (int x = 0; x + side <= bitmap.Width; x += side)
         {
            mImages.Add(bitmap.Clone(new Rectangle(x, 0, side, side), bitmap.PixelFormat));
         }
      }

      /// <summary>
      /// Shows image index of the images while in state (0 normal, 1 pressed).
      /// </summary>
      /// <summary>
      /// Adds the m_imageCount images of the strip, with its transparent colour left out.
      /// </summary>
      public void AddImage(ImageEx strip)
      {
         if (strip == null || strip.m_image == null || strip.m_imageCount <= 0)
         {
            return;
         }
         int width = strip.m_image.Width / strip.m_imageCount;
         int height = strip.m_image.Height;
         if (width <= 0 || height <= 0)
         {
            return;
         }
         mSize = new Size(width, height);
         Bitmap bitmap = new Bitmap(strip.m_image);
         for (int i = 0; i < strip.m_imageCount; i++)
         {
            Bitmap image = bitmap.Clone(new Rectangle(i * width, 0, width, height), bitmap.PixelFormat);
            if (strip.m_transparentColor != Color.Empty)
            {
               image.MakeTransparent(strip.m_transparentColor);
            }
            mImages.Add(image);
         }
      }

      public void SetImageIndex(int state, int index)
      {
         if (state >= 0 && state < mStateImage.Length)
         {
            mStateImage[state] = index;
            if (state == 0)
            {
               mStateImage[1] = index;
            }
         }
         Invalidate();
      }

      /// <summary>
      /// Takes the distances to the owner's edges, which Anchor keeps on resizing.
      /// </summary>
      public void SetLayout()
      {
         if (mOwner == null)
         {
            return;
         }
         mRightGap = mOwner.Width - mLocation.X;
         mBottomGap = mOwner.Height - mLocation.Y;
      }

      private Rectangle Bounds
      {
         get { return new Rectangle(mLocation, mSize); }
      }

      private void Invalidate()
      {
         if (mOwner != null)
         {
            mOwner.Invalidate(Bounds);
         }
      }

      private void OnOwnerResize(object sender, System.EventArgs e)
      {
         int x = mLocation.X;
         int y = mLocation.Y;
         if ((mAnchor & AnchorStyles.Right) != 0 && (mAnchor & AnchorStyles.Left) == 0)
         {
            x = mOwner.Width - mRightGap;
         }
         if ((mAnchor & AnchorStyles.Bottom) != 0 && (mAnchor & AnchorStyles.Top) == 0)
         {
            y = mOwner.Height - mBottomGap;
         }
         mLocation = new Point(x, y);
         mOwner.Invalidate();
      }

      private void OnOwnerPaint(object sender, PaintEventArgs e)
      {
         int index = mStateImage[mPressed ? 1 : 0];
         if (index >= 0 && index < mImages.Count)
         {
            e.Graphics.DrawImage(mImages[index], Bounds);
         }
      }

      private void OnOwnerMouseDown(object sender, MouseEventArgs e)
      {
         if (e.Button == MouseButtons.Left && Bounds.Contains(e.Location))
         {
            mPressed = true;
            Invalidate();
         }
      }

      private void OnOwnerMouseUp(object sender, MouseEventArgs e)
      {
         bool wasPressed = mPressed;
         mPressed = false;
         Invalidate();
         if (wasPressed && Bounds.Contains(e.Location) && Click != null)
         {
            Click(this);
         }
      }
   }
}
