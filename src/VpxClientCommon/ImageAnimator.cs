/*
 * Draws one frame of a horizontal filmstrip image and steps through the frames on a timer. Start
 * and Stop run the timer. OnTick advances the shared frame index and invalidates, and OnPaint
 * copies that frame from the strip to the top left corner. Stop and a new Image both return to
 * frame 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClientCommon
{
   /// <summary>
   /// A wait animation: Image holds NumFrames frames side by side, each FrameWidth pixels wide
   /// and DitherOffset pixels apart; while started, the next frame is drawn every TimerInterval
   /// milliseconds.
   /// </summary>
   public class ImageAnimator : Control
   {
      private Image mImage;
      private int mFrameWidth = 16;
      private int mNumFrames = 1;
      private int mDitherOffset;
      private int mFrame;
      private readonly Timer mTimer = new Timer();

      public ImageAnimator()
      {
         SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                  ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
         mTimer.Interval = 100;
         mTimer.Tick += new EventHandler(OnTick);
      }

      public Image Image
      {
         get { return mImage; }
         set
         {
            mImage = value;
            // Restarting at frame 0 keeps an old index from pointing past the end of the new
            // strip.
            mFrame = 0;
            Invalidate();
         }
      }

      public int FrameWidth
      {
         get { return mFrameWidth; }
         set { mFrameWidth = value; }
      }

      public int NumFrames
      {
         get { return mNumFrames; }
         // At least one frame, so the modulo in OnTick never divides by zero.
         set { mNumFrames = Math.Max(1, value); }
      }

      public int DitherOffset
      {
         get { return mDitherOffset; }
         set { mDitherOffset = value; }
      }

      public int TimerInterval
      {
         get { return mTimer.Interval; }
         set { mTimer.Interval = value; }
      }

      public void Start()
      {
         mTimer.Start();
      }

      public void Stop()
      {
         mTimer.Stop();
         mFrame = 0;
         Invalidate();
      }

      private void OnTick(object sender, EventArgs e)
      {
         // Wraps around: with 8 frames, frame 7 is followed by frame 0.
         mFrame = (mFrame + 1) % mNumFrames;
         Invalidate();
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         if (mImage != null)
         {
            // Example: frame 2 with FrameWidth 16 and DitherOffset 2 starts at x = 2 * 18 = 36.
            Rectangle source = new Rectangle(mFrame * (mFrameWidth + mDitherOffset), 0, mFrameWidth, mImage.Height);
            e.Graphics.DrawImage(mImage, new Rectangle(0, 0, mFrameWidth, mImage.Height), source, GraphicsUnit.Pixel);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // The timer is disposed with the control, so its ticks stop.
            mTimer.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
