namespace VpxClient.Statistics
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Text;
   using System.Windows.Forms;
   using System.Drawing;
   using VpxClient.Common.Localization;
   using VpxClient.Common.Util;
   using EvteTo.CustomControls.Util;
   using System.Drawing.Drawing2D;
   using System.Drawing.Text;

   /// <summary>
   /// This class implements a StackBarGraph.
   /// StackBarGraph allows you to build one bar per stack.
   /// First you call AddBar for each stack and then set the right values.
   /// </summary>
   public class StackBarGraph :
      System.Windows.Forms.UserControl
   {
      #region Private Constant Fields
      // Width of the separator between bars.
      private const int SEPARATOR_WIDTH = 2;
      // Height of the bar.
      private const int BAR_HEIGHT = 6;
      // Vertical distance of separation between bars.
      private const int BAR_VERTICAL_SPACE_SEPARATOR = 2;
      // Horizontal offset at the beginning of the graph.
      private const int BASE_X_OFFSET = 0;
      // All Markers need the same Y-Offset.
      private const int ADDITIONAL_MARKER_Y_OFFSET = 2;
      // Length of the line, composed by the stacks heights, lines distance to bars and lines height.
      private const int LINE_HEIGHT_OFFSET = 4;
      // Color values for each channel.
      private const int DEFAULT_COLOR_COMPONENT = 231;
      // Location of scale by default.
      private const int DEFAULT_PADDING_LEFT = 5;
      private const int DEFAULT_PADDING_RIGHT = 5;
      // Spacing between the scale and the Marks or bars.
      private const int DEFAULT_SCALE_Y_OFFSET = 17;

      #endregion

      #region Private Fields
      // Vertical offset (always calculated)
      private bool mOffsetsInitialized = false;
      /// <summary>
      /// These three offsets are only read through the getters below, which compute their own
      /// values.
      /// </summary>
      private int mHeaderYOffset;
      private int mMarkersYOffset;
      private int mStackBarYOffset;
      // Minimum represented value.
      private float mValueMin;
      // Maximum represented value.
      private float mValueMax;
      // Unit of the stack graph.
      private string mUnit;
      // Header string.
      private string mHeader = "";
      // Y-offset of the scale.
      private int mScaleYOffset = DEFAULT_SCALE_Y_OFFSET;
      // Left and right padding for bars and scale.
      private int mPaddingLeft = DEFAULT_PADDING_LEFT;
      private int mPaddingRight = DEFAULT_PADDING_RIGHT;
      // A Bitmap used to buffer the images.
      Bitmap mGraphImage = null;

      private bool mDisplayScale = true;

      private System.ComponentModel.IContainer components;
      #endregion

      #region Private Constants
      /// <summary>
      /// Outer list is one row per stack, inner list the bars of that stack drawn left to right; a
      /// stack is dropped as soon as its last bar is removed.
      /// </summary>
      private List<List<IBar>> mBarStacks = new List<List<IBar>>();
      private List<IMarker> mMarkers = new List<IMarker>();
      #endregion

      #region Public properties

      /// <summary>
      /// Offset
      /// </summary>
      public int HeaderYOffset
      {
         set
         {
            mHeaderYOffset = value;
         }
         get
         {
            return mHeaderYOffset;
         }
      }

      /// <summary>
      /// Header
      /// </summary>
      public String Header
      {
         set
         {
            mHeader = value;
         }
         get
         {
            return mHeader;
         }
      }

      /// <summary>
      /// Y-offset of the stack.
      /// </summary>
      public int StackBarYOffset
      {
         set
         {
            mStackBarYOffset = value;
         }
         get
         {
            return mStackBarYOffset;
         }
      }

      /// <summary>
      /// Y-offset of the scale.
      /// </summary>
      public int ScaleYOffset
      {
         set
         {
            mScaleYOffset = value;
         }
         get
         {
            return mScaleYOffset;
         }
      }

      /// <summary>
      /// Left padding of the graph (bars and scale).
      /// </summary>
      public int PaddingLeft
      {
         set
         {
            mPaddingLeft = value;
         }
         get
         {
            return mPaddingLeft;
         }
      }

      /// <summary>
      /// Right padding of the graph (bars and scale).
      /// </summary>
      public int PaddingRight
      {
         set
         {
            mPaddingRight = value;
         }
         get
         {
            return mPaddingRight;
         }
      }

      /// <summary>
      /// Minimum represented value (default 0)
      /// </summary>
      [Category("Appearance"), Description("Minimum represented value (default 0)")]
      public float Minimum
      {
         set
         {
            mValueMin = value;
         }
         get
         {
            return mValueMin;
         }
      }

      /// <summary>
      /// Maximum represented value  (default 100)
      /// </summary>
      [Category("Appearance"), Description("Maximum represented value  (default 100)")]
      public float Maximum
      {
         set
         {
            // A maximum not above the current minimum is ignored, so raising Minimum first can
            // make a later Maximum assignment silently keep the old value.
            if (value > mValueMin)
            {
               mValueMax = value;
            }
         }
         get
         {
            return mValueMax;
         }
      }

      /// <summary>
      /// Unit of the stack graph
      /// </summary>
      [Category("Appearance"), Description("Unit of the stack graph")]
      public String Unit
      {
         set
         {
            mUnit = value;
         }
         get
         {
            return mUnit;
         }
      }

      /// <summary>
      /// Enable or disable the draw of the scale that shows the maximum and the minimum values.
      /// </summary>
      [Category("Appearance"), Description("Scale of the graph that displays maximum and minimum values.")]
      public bool DisplayScale
      {
         set
         {
            mDisplayScale = value;
            // Hiding the scale also collapses its reserved vertical space, so bars and markers
            // move up.
            ScaleYOffset = mDisplayScale ? DEFAULT_SCALE_Y_OFFSET : 0;
            // The cached bitmap is thrown away so the next paint recomposes with the new layout.
            CleanGraphImage();
         }
         get
         {
            return mDisplayScale;
         }
      }

      /// <summary>
      /// Number of stacks.
      /// </summary>
      public int StacksCount
      {
         get
         {
            // mBarStacks is assigned at construction and never set to null in this class, so this
            // returns its count in practice.
            if (mBarStacks != null)
            {
               return mBarStacks.Count;
            }
            return 0;
         }
      }

      #endregion

      #region Constructor
      public StackBarGraph()
      {
         InitializeComponent();
         HeaderYOffset = BASE_X_OFFSET;
         // The stack offset reuses the bar height as the gap between the marker row and the first
         // bar.
         StackBarYOffset = BAR_HEIGHT;
         Minimum = 0;
         // Minimum is set before Maximum because the Maximum setter compares against the current
         // minimum.
         Maximum = 100;
      }
      #endregion

      #region Offsets calculation

      /// <summary>
      /// Compute the vertical offset.
      /// </summary>
      /// <returns>The vertical offset</returns>
      private int GetHeaderYOffset()
      {
         // No header means no vertical space is reserved for it.
         if (Header.Length == 0)
         {
            return 0;
         }
         // Header height is the configured offset plus the bold font height, truncated to whole
         // pixels.
         return (int)(HeaderYOffset + Helper.CreateDefaultFont(FontStyle.Bold).GetHeight());
      }

      /// <summary>
      /// Compute the markers offset.
      /// </summary>
      /// <returns>The markers offset</returns>
      private int GetMarkersYOffset()
      {
         // The result is cached on first use and never recomputed, so later changes to Header,
         // ScaleYOffset or the marker list do not move the markers.
         if (!mOffsetsInitialized)
         {
            int height = GetHeaderYOffset();
            if (mMarkers != null && mMarkers.Count > 0)
            {
               // Markers present add a small extra gap above them.
               height += ADDITIONAL_MARKER_Y_OFFSET;
            }
            mMarkersYOffset = height + ScaleYOffset;
            mOffsetsInitialized = true;
         }
         return mMarkersYOffset;
      }

      /// <summary>
      /// Compute the stack vertical offset.
      /// </summary>
      /// <returns>The stack base offset</returns>
      private int GetStackBarYOffset()
      {
         return GetMarkersYOffset() + StackBarYOffset;
      }

      /// <summary>
      /// Get the line height of the lines joining the plan and bars.
      /// </summary>
      /// <returns>The height of the line</returns>
      private int GetLineHeight()
      {
         // Example: three stacks give 3 * 6 + 4 = 22 pixels of marker line.
         return mBarStacks.Count * BAR_HEIGHT + LINE_HEIGHT_OFFSET;
      }
      #endregion

      #region Public Method
      /// <summary>
      /// Add a graphic component.
      /// </summary>
      /// <param name="stackNumber">Stack number</param>
      /// <param name="aBar">Bar of the stack</param>
      public void AddBar(int stackNumber, IBar aBar)
      {
         AddBar(stackNumber, -1, aBar);
      }

      /// <summary>
      /// Add a graphic component.
      /// </summary>
      /// <param name="stackNumber">Stack number</param>
      /// <param name="sequenceNumber">Position of the bar in the stack</param>
      /// <param name="aBar">Bar of the stack</param>
      public void AddBar(int stackNumber, int sequenceNumber, IBar aBar)
      {
         // A stackNumber at or beyond the current count always appends exactly one new stack, so a
         // gap in numbering does not create empty stacks.
         List<IBar> barList = null;
         // The target stack is taken before the removal below can drop an emptied stack.
         List<IBar> targetStack = stackNumber < mBarStacks.Count ? mBarStacks[stackNumber] : null;

         // Replace component if exist some with same key.
         RemoveGraphicComponent(aBar.Id);

         if (targetStack == null)
         {
            // A new stack is added at the end of stacks list.
            barList = new List<IBar>();
            mBarStacks.Add(barList);
         }
         else
         {
            barList = targetStack;
            if (!mBarStacks.Contains(barList))
            {
               mBarStacks.Insert(stackNumber, barList);
            }
         }
         // An out-of-range or negative sequence number appends to the end of the stack.
         if (sequenceNumber >= 0 && sequenceNumber < barList.Count)
         {
            barList.Insert(sequenceNumber,aBar);
         }
         else
         {
            barList.Add(aBar);
         }
      }
      
      /// <summary>
      /// Remove a graphic component.
      /// </summary>
      /// <param name="id">The id of the graphic component to remove.</param>
      public void RemoveGraphicComponent(String id)
      {
         List<List<IBar>> toRemove = new List<List<IBar>>();
         foreach (List<IBar> stack in mBarStacks)
         {
            // The lookup finds the first matching component across all stacks, so only that
            // instance is removed from whichever stack holds it.
            IBar graphicComponent = GetGraphicComponent(id) as IBar;
            stack.Remove(graphicComponent);
            if (stack.Count == 0)
            {
               toRemove.Add(stack);
            }
         }

         // We cannot remove lists in the foreach loop above. A second loop is needed.
         foreach (List<IBar> stack in toRemove)
         {
            // Removing a stack shifts the index of every later stack down by one.
            mBarStacks.Remove(stack);
         }

         // The same id is also removed from the markers, so one id cannot be both a bar and a
         // marker.
         IMarker graphicMarker = GetGraphicComponent(id) as IMarker;
         mMarkers.Remove(graphicMarker);
      }

      /// <summary>
      /// Find a graphic component based on the id.
      /// </summary>
      /// <param name="id">The id to search for.</param>
      /// <returns>The sought movable object if it was found, null otherwise.</returns>
      public IStackBarGraphicComponent GetGraphicComponent(String id)
      {
         foreach (List<IBar> stack in mBarStacks)
         {
            foreach (IBar bar in stack)
            {
               if (bar.Id == id)
               {
                  return bar;
               }
            }
         }
         foreach (IMarker marker in mMarkers)
         {
            if (marker.Id == id)
            {
               return marker;
            }
         }
         return null;
      }
      /// <summary>
      /// Add a marker.
      /// </summary>
      /// <param name="aMarker">marker</param>
      public void AddMarker(IMarker aMarker)
      {
         // Replace component if exist one with same name.
         RemoveGraphicComponent(aMarker.Id);
         mMarkers.Add(aMarker);
      }
      #endregion

      #region Overwritten Methods

      /// <summary>
      /// Paint the current components
      /// </summary>
      /// <param name="e">PaintEventArgs</param>
      protected override void OnPaint(PaintEventArgs e)
      {
         // An invalid range would give a zero or negative divisor for the pixel ratio, so nothing
         // is painted.
         if (Maximum <= Minimum)
         {
            return;
         }

         // The composed bitmap is reused across paints until CleanGraphImage discards it; data
         // changes are not visible until then.
         if (mGraphImage == null)
         {
            ComposeGraphImage();
         }

         // This disposes the Graphics supplied by the paint event.
         using (Graphics g = e.Graphics)
         {
            g.DrawImage(mGraphImage, 0, 0);
         }
      }
      #endregion

      #region Drawing Stacks

      /// <summary>
      /// Compose the Graph Image
      /// </summary>
      private void ComposeGraphImage()
      {
         mGraphImage = new Bitmap(ClientSize.Width, ClientSize.Height);

         // Computes the graph width to be printed.
         double widthPrint = ClientSize.Width - PaddingLeft - PaddingRight;
         // Computes the resize ratio.
         double ratio = widthPrint / (Maximum - Minimum);

         // Get the new drawing zone of the off screen buffer created.
         Graphics graphics = Graphics.FromImage(mGraphImage);
         try
         {
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            if (DisplayScale)
            {
               DrawScale(graphics, BASE_X_OFFSET, GetHeaderYOffset());
            }

            DrawStackBars(graphics, ratio);

            foreach (IMarker marker in mMarkers)
            {
               // Negative or missing marker values are skipped.
               if (marker.Value.HasValue == true && marker.Value >= 0)
               {
                  DrawMarker(graphics
                              , marker
                              , (int)(marker.Value * ratio).Value + PaddingLeft
                              , GetMarkersYOffset());
               }
            }
         }
         finally
         {
            graphics.Dispose();
         }
      }

      /// <summary>
      /// Draw all stacks
      /// </summary>
      /// <param name="graphics">Graphics</param>
      /// <param name="ratio">pixel's ratio</param>
      private void DrawStackBars(Graphics graphics, double ratio)
      {
         int positionY = BASE_X_OFFSET;
         int positionX = PaddingLeft;

         {
            // Drawing Header.
            if (Header != null && Header.Length > 0)
            {
               graphics.DrawString(Header, Helper.CreateDefaultFont(FontStyle.Bold), StockResources.SolidBrush(Color.Gray), new PointF(0, HeaderYOffset));
            }
            
            // Bars start below the header, the marker row and the scale.
            positionY = GetStackBarYOffset();
         }

         foreach (List<IBar> barStack in mBarStacks)
         {
            // Each stack restarts at the left padding so stacks line up vertically.
            positionX = PaddingLeft;
            foreach (IBar bar in barStack)
            {
               // Zero, negative and missing values take no horizontal space and get no separator.
               if (bar.Value > 0 && bar.Value.HasValue)
               {
                  // Drawing Value.
                  int usedSize = DrawBar(graphics, bar, positionX, positionY, ratio);
                  // Each drawn bar is followed by a fixed 2 pixel gap.
                  positionX += usedSize + SEPARATOR_WIDTH;
               }
            }
            int barWidth = this.ClientSize.Width - PaddingRight;
            // The remaining width up to the right padding is filled with a neutral gray
            // background.
            if (positionX <= barWidth)
            {
               DrawRest(graphics, positionX, positionY, barWidth - positionX);
            }
            positionY += BAR_HEIGHT + BAR_VERTICAL_SPACE_SEPARATOR;
         }
      }
      /// <summary>
      /// Draw a bar
      /// </summary>
      /// <param name="graphics">Graphics</param>
      /// <param name="bar">Bar to draw</param>
      /// <param name="offsetX">Top left position X</param>
      /// <param name="offsetY">Top left position Y</param>
      /// <param name="ratio">pixel's ratio</param>
      /// <returns>width used to draw</returns>
      private int DrawBar(Graphics graphics, IBar bar, int offsetX, int offsetY, double ratio)
      {
         int width;
         int availableWidth;
         Rectangle rectangle;

         // Example: a value of 50 at 1.9 pixels per unit gives a 95 pixel bar, truncated toward
         // zero.
         width = (int)(bar.Value * ratio).Value;
         // Tiny positive values that would truncate to zero still get one visible pixel.
         if (width == 0) // Ensure at least one pixel is drawn if value > 0
         {
            if (bar.Value > 0 && bar.Value != null)
            {
               width++;
            }
         }

         availableWidth = this.ClientRectangle.Width - PaddingRight - offsetX;
         // Bars are clipped at the right padding so the stack never exceeds the control width; the
         // width can become zero or negative when a previous bar already reached the edge.
         if (width > availableWidth)
         {
            width = availableWidth;
         }

         rectangle = new Rectangle(offsetX, offsetY, width, BAR_HEIGHT);
         graphics.FillRectangle(StockResources.SolidBrush(bar.Color), rectangle);
         graphics.DrawRectangle(StockResources.Pen(bar.BorderColor), rectangle);

         return width;
      }
      /// <summary>
      /// Clear the space between stack bars with a common color.
      /// </summary>
      /// <param name="graphics"></param>
      /// <param name="positionX"></param>
      /// <param name="positionY"></param>
      /// <param name="width"></param>
      private void DrawRest(Graphics graphics, int positionX, int positionY, int width)
      {
         Rectangle clear = new Rectangle(positionX, positionY, width, BAR_HEIGHT);
         Color color = Color.FromArgb(DEFAULT_COLOR_COMPONENT, DEFAULT_COLOR_COMPONENT, DEFAULT_COLOR_COMPONENT);
         graphics.FillRectangle(StockResources.SolidBrush(color), clear);
         // The border is the fill color darkened to five eighths per channel: 231 * 5 / 8 = 144.
         graphics.DrawRectangle(StockResources.Pen(Color.FromArgb(color.R * 5 / 8, color.G * 5 / 8, color.B * 5 / 8)), clear);
      }
      #endregion

      #region Drawing markers

      /// <summary>
      /// Draw a marker
      /// </summary>
      /// <param name="graphics">graphics</param>
      /// <param name="marker">marker to draw</param>
      /// <param name="offsetX">Top left poistion X</param>
      /// <param name="offsetY">Top left position Y</param>
      private void DrawMarker(Graphics graphics, IMarker marker, int offsetX, int offsetY)
      {

         int x = offsetX;
         // LEFT puts the icon to the left of the value point, MIDDLE centers it, RIGHT starts it
         // at the point.
         switch (marker.Alignment)
         {
            case Alignment.LEFT: x -= marker.Icon.Width; break;
            case Alignment.MIDDLE: x -= marker.Icon.Width / 2; break;
            case Alignment.RIGHT: break;
         }

         graphics.DrawImageUnscaled(marker.Icon, x, offsetY);

         if (marker.Strikethrough)
         {
            int y = offsetY + marker.Icon.Height;
            // The threshold line starts below the icon at the exact value position, not the
            // shifted icon position.
            DrawLine(graphics, offsetX, y);
         }
      }

      /// <summary>
      /// Draw a vertical line from the baseline of the markers to the bottom of the bars.
      /// </summary>
      /// <param name="graphics">Graphics</param>
      /// <param name="offsetX">Horizontal position</param>
      /// <param name="offsetY">Vertical position</param>
      private void DrawLine(Graphics graphics, int offsetX, int offsetY)
      {
         // Set high quality rendering
         graphics.SmoothingMode = SmoothingMode.AntiAlias;
         using (Pen pen = new Pen(Color.FromArgb(206, 101, 0))) // Treshold color
         {
            graphics.DrawLine(pen, offsetX, offsetY, offsetX, offsetY + GetLineHeight());
         }
      }

      /// <summary>
      /// Draw plan along the graph.
      /// </summary>
      /// <param name="graphics">Graphics</param>
      /// <param name="offsetX">Horizontal position</param>
      /// <param name="offsetY">Vertical position</param>
      private void DrawScale(Graphics graphics, int offsetX, int offsetY)
      {
         // Set high quality rendering.
         graphics.SmoothingMode = SmoothingMode.AntiAlias;

         Font scaleFont = Helper.CreateDefaultFont(FontStyle.Regular);
         Color scaleColor = Color.FromArgb(102, 102, 102);

         // Building up maximum and minimum of the scale.
         String minimum = String.Format(Resource.GetString("VpxClient.Statistics.StackBarGraph.Params"), mValueMin, Unit);
         String maximum = String.Format(Resource.GetString("VpxClient.Statistics.StackBarGraph.Params"), mValueMax, Unit);

         // Vertical line length depends on stack bar quantity.
         int lineLength = mBarStacks.Count * BAR_HEIGHT + (BAR_VERTICAL_SPACE_SEPARATOR * (mBarStacks.Count - 1));

         // Determine the width and height of the scale labels.
         SizeF minimumTextSize = Helper.GetTextExtent(graphics, scaleFont, minimum, false);
         SizeF maximumTextSize = Helper.GetTextExtent(graphics, scaleFont, maximum, false);

         // Determines the label offsets.
         int scaleTextTopAnchor = offsetY + LINE_HEIGHT_OFFSET;
         int scaleHeight = (int)minimumTextSize.Height;

         int leftLabelLeftAnchor = offsetX;
         // The maximum label is right-aligned against the control width, then shifted by the right
         // padding.
         int rightLabelLeftAnchor = offsetX + this.ClientSize.Width - (int)maximumTextSize.Width + PaddingRight;

         int leftLabelVerticalLineAnchor = offsetX + PaddingLeft;
         int labelVerticalLineTopAnchor = scaleTextTopAnchor + scaleHeight;

         // The end lines sit at the inner edges of the padding, matching where bars begin and end.
         int rightLabelVerticalLineAnchor = offsetX + this.ClientSize.Width - PaddingRight;
         int rightLabelVerticalLineTopAnchor = scaleTextTopAnchor + scaleHeight;

         using (Pen pen = new Pen(scaleColor))
         {
            // Drawing minimum.
            graphics.DrawString(minimum, scaleFont, StockResources.SolidBrush(scaleColor), leftLabelLeftAnchor, scaleTextTopAnchor);
            graphics.DrawLine(pen, leftLabelVerticalLineAnchor, labelVerticalLineTopAnchor, leftLabelVerticalLineAnchor, labelVerticalLineTopAnchor + lineLength);

            // Drawing maximum.
            graphics.DrawString(maximum, scaleFont, StockResources.SolidBrush(scaleColor), rightLabelLeftAnchor, scaleTextTopAnchor);
            graphics.DrawLine(pen, rightLabelVerticalLineAnchor, rightLabelVerticalLineTopAnchor, rightLabelVerticalLineAnchor, rightLabelVerticalLineTopAnchor + lineLength);
         }
      }
      #endregion

      /// <summary>
      /// Set the image to null, to allow the graph image to be recreated.
      /// </summary>
      public void CleanGraphImage()
      {
         if (mGraphImage != null)
         {
            mGraphImage.Dispose();
            mGraphImage = null;
         }
         // Invalidating forces a repaint, which recomposes the bitmap.
         Invalidate();
      }

      /// <summary>
      /// Set all bars in all stacks to 0
      /// </summary>
      public void ClearStacksData()
      {
         foreach (List<IBar> stack in mBarStacks)
         {
            foreach (IBar bar in stack)
            {
               // Bars remain in their stacks with value zero, so later drawing skips them but the
               // stack rows stay.
               bar.Value = 0;
            }
         }

         CleanGraphImage();
      }

      /// <summary>
      /// Dispose of the component's resources.
      /// </summary>
      /// <param name="disposing">True if managed resources should be disposed, otherwise false</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         if (mGraphImage != null)
         {
            // The cached bitmap reference is dropped here without calling Dispose on it.
            mGraphImage = null;
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         // 
         // StackBarGraph
         // 
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StackBarGraph));
         this.SuspendLayout();
         resources.ApplyResources(this, "$this");
         this.Name = "StackBarGraph";
         this.ResumeLayout(false);

      }
      #endregion
   }
}
