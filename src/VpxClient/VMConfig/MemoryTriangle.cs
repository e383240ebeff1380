/*
 * Draws a small triangle marker, 13 by 11 pixels, that sits under a track bar. When clicked, it
 * writes a fixed value into that track bar and into a linked numeric up-down. The control's Region
 * clips it to the triangle shape. Painting fills that region with the normal or hover brush and
 * outlines it through a closed point list. Associate stores the linked controls and the value, and
 * can work out the marker's position from the bar's geometry. The color setters rebuild their
 * brush or pen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

namespace VpxClient.VMConfig 
{
	/// <summary>
	/// Small clickable triangle marker that sets an associated track bar
	/// and up-down control to a fixed value.
	/// </summary>
	public class MemoryTriangle : System.Windows.Forms.UserControl
	{
      #region Properties
      /// <summary>
      /// Setting the fill color builds a new brush and repaints the control.
      /// </summary>
      public Color Color
      {
         get { return mColor; }
         set 
         {
            mColor = value;
            mBrush= new SolidBrush (value);
            Invalidate ();
         }
      }
      public Color BorderColor
      {
         get { return mBorderColor; }
         set 
         {
            mBorderColor = value;
            mBorderPen = new Pen (value);
            Invalidate ();
         }
      }
      /// <summary>
      /// Changes the hover brush without repainting; the new brush is used from the next mouse
      /// enter.
      /// </summary>
      public Color HoverColor
      {
         get { return mHoverColor; }
         set 
         {
            mHoverColor = value;
            mHoverBrush = new SolidBrush (value);
         }
      }
      #endregion

      #region Local variables
      protected Color mColor = Color.Yellow;
      protected Brush mBrush = new SolidBrush (Color.Yellow);
      protected Color mBorderColor= Color.Black;
      protected Pen mBorderPen = new Pen (Color.Black);
      /// <summary>
      /// Color.Empty means no hover effect, and both mouse handlers test for it.
      /// </summary>
      protected Color mHoverColor = Color.Empty;
      protected Brush mHoverBrush = new SolidBrush (Color.Empty);

      /// <summary>
      /// Three corners plus a copy of the first, so that DrawLines closes the outline.
      /// </summary>
      protected Point [] mPoints = new Point [4];

      /// <summary>
      /// Value written to the linked controls on click; Associate replaces it.
      /// </summary>
      protected int mValue = 44;

      private System.ComponentModel.Container components = null;
      #endregion

      #region Initialization
      public MemoryTriangle()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

         // Create the shape of the control...
         GraphicsPath path = new GraphicsPath ();
         // The triangle's base runs along y+11 from x to x+13, with the apex at x+6, y+0. The path
         // is built from Location as it stands when this constructor runs.
         path.AddLine (
            Location.X, 
            Location.Y+11, 
            Location.X+6, 
            Location.Y+0);
         path.AddLine (
            Location.X+6, 
            Location.Y+0, 
            Location.X+13, 
            Location.Y+11);
         path.AddLine (
            Location.X+13, 
            Location.Y+11, 
            Location.X, 
            Location.Y+11);

         // Clipping the control to the triangle confines painting to the shape and keeps mouse
         // hits outside it from reaching the control.
         Region = new Region (path);

         // Size can only be set after the region and location
         Size = new Size (13, 11);

         for (int i=0; i < 4; i++) {
            mPoints [i] = new Point (0, 0);
         }
         UpdatePoints ();

         // The Tab key skips the marker.
         TabStop = false;

		}

      /// <summary>
      /// Color and HoverColor are set through their properties so that their brushes are rebuilt.
      /// </summary>
      public MemoryTriangle (int x, int y, Color color, Color hoverColor) : this ()
      {
         Color = color;
         HoverColor = hoverColor;
         Location = new Point (x, y);
      }

      /// <summary>
      /// The outline points sit one pixel inside the region's corners, at (1,10), (6,1) and (12,10)
      /// against (0,11), (6,0) and (13,11), so the border is drawn inside the clipped area.
      /// </summary>
      protected void UpdatePoints ()
      {
         mPoints [0].X = Location.X + 1;
         mPoints [0].Y =Location.Y+10;

         mPoints [1].X = Location.X +6;
         mPoints [1].Y = Location.Y+1;
         
         mPoints [2].X = Location.X+12;
         mPoints [2].Y = Location.Y+10;

         mPoints [3] = mPoints [0];
      }

      #region association
      public void Associate (
         TrackBar bar, 
         NumericUpDown updown, 
         int val, 
         bool placeOnBar,
         SizeF scalesize)
      {
         // Same as the full overload, with minVal set to 0.
         Associate (bar, updown, 0, val, placeOnBar, scalesize);
      }

      public void Associate (
         TrackBar bar, 
         NumericUpDown updown, 
         int minVal,
         int maxVal, 
         bool placeOnBar,
         SizeF scalesize)
      {
         mRelatedBar = bar;
         mRelatedUpDown = updown;
         // The click value is maxVal, not minVal.
         mValue = maxVal;
         
         // Example: with the bar at X 10, width 230, range 0 to 100, minVal 0 and maxVal 50, the
         // offset is 50 * (230 - 30) / 100 + 8 = 108, so x = 118, and y is 3 pixels below the
         // bar's bottom edge. Without placeOnBar, Location is left unchanged.
         if (placeOnBar) {
            VpxDebug.Assert (bar != null);

            // offsets based on visual appearance
            double selfOffsetX = 30;
            double selfOffsetY = 8d;

            // horizontal position is the track bar position adjusted 
            // for its max value.
            int x = bar.Location.X + 
               (int) ((maxVal-minVal) * (bar.Width-selfOffsetX)/(bar.Maximum-bar.Minimum) + selfOffsetY);
            int yPad = 3;
            int y = bar.Location.Y + bar.Size.Height + yPad;
            Location = new Point (x, y);
         }
      }

      #endregion
      #endregion

      protected TrackBar mRelatedBar;
      protected NumericUpDown mRelatedUpDown;

      /// <summary>
      /// Does the work of painting the control - giving a parameter that is
      /// the brush allows the OnMouseEnter/OnMouseLeave methods to each use
      /// their own brush - no footprint cost since both are always allocated
      /// anyway.
      /// </summary>
      /// <param name="g"></param>
      /// <param name="b"></param>
      protected void DoPaint (Graphics g, Brush b)
      {
         // Turn on AA for the shape property so he moves nicely
         SmoothingMode old = g.SmoothingMode;
         // Anti-aliasing is switched on only for this drawing and then restored, since g may
         // belong to a paint event.
         g.SmoothingMode = SmoothingMode.AntiAlias;

         g.FillRegion (b, Region);
         // The border is drawn through the closed point list.
         g.DrawLines (mBorderPen, mPoints);

         g.SmoothingMode = old;

      }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MemoryTriangle));
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Cursor = System.Windows.Forms.Cursors.Hand;
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "MemoryTriangle";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion


      #region Overrides

      // Event overrides...
      protected override void OnPaint (PaintEventArgs pe)
      {
         // Normal paints use the base brush.
         DoPaint (pe.Graphics, mBrush);
      }

      protected override void OnMouseEnter (EventArgs e)
      {
         // Paints with the hover brush at once through a temporary Graphics, which is disposed
         // after use. Nothing happens when no hover color is set.
         if (mHoverColor != Color.Empty) {
            Graphics painter = CreateGraphics ();
            DoPaint (painter, mHoverBrush);
            painter.Dispose ();
         }
      }

      protected override void OnMouseLeave (EventArgs e)
      {
         // Repaints with the base brush to undo the hover fill.
         if (mHoverColor != Color.Empty) {
            Graphics painter = CreateGraphics ();
            DoPaint (painter, mBrush);
            painter.Dispose ();
         }
      }

      protected override void OnClick (EventArgs e)
      {
         // Disabled controls are left as they are. mValue must lie within each control's Minimum
         // and Maximum, or setting Value throws ArgumentOutOfRangeException.
         if ((mRelatedBar != null) && mRelatedBar.Enabled) {
            mRelatedBar.Value = mValue;
         }
         if ((mRelatedUpDown != null) && mRelatedUpDown.Enabled) {
            mRelatedUpDown.Value = mValue;
         }
      }

      #endregion

	}
}
