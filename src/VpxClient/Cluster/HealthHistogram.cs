/*
 * Plain data holders for a histogram display. A block carries a label, a value, layout defaults
 * and its list of bars. A separator carries a label, a unit and a translucent black background.
 * Tooltip data carries a possibly absent active value, a maximum, a unit and a group flag. Nothing
 * here draws or validates, and values are stored exactly as set.
 */
using System.Collections.Generic;
using System.Drawing;
using QuabeVia;
using VpxClient.Common;

namespace VpxClient.Cluster
{
   /// <summary>
   /// Layout fields start at fixed defaults: height 14, width 100, location 15,25 and a white
   /// background. Both constructors keep these defaults.
   /// </summary>
   public class HistogramBlock
   {          
      private string id;
      private string label = "";
      private double value;
      private int height = 14;
      private int width = 100;
      private int xLocation = 15;
      private int yLocation = 25;
      private Color backgroundColor = Color.White;
      /// <summary>
      /// Starts as an empty list, so AddBar works on a new block without calling SetBars first.
      /// </summary>
      private List<HistogramBar> bars = new List<HistogramBar>(); 

      public HistogramBlock()
      {
      }
      public HistogramBlock(string label, double value)
      {
         this.value = value;
         this.label = label;
      }

      public string Id
      {
         get { return id; }
         set { id = value; }
      }

      public string Label
      {
         get { return label; }
         set { label = value; }
      }

      public double Value
      {
         get { return value; }
         set { this.value = value; }
      }

      public int Height
      {
         get { return height; }
         set { height = value; }
      }

      public int Width
      {
         get { return width; }
         set { width = value; }
      }

      public int XLocation
      {
         get { return xLocation; }
         set { xLocation = value; }
      }

      public int YLocation
      {
         get { return yLocation; }
         set { yLocation = value; }
      }

      public Color BackgroundColor
      {
         get { return backgroundColor; }
         set { backgroundColor = value; }
      }

      public void SetBars(List<HistogramBar> newBars)
      {
         // Stores the caller's list itself, not a copy, so later changes to that list show through
         // Bars. A null argument makes a later AddBar throw.
         this.bars = newBars;
      }

      public void AddBar(HistogramBar newBar)
      {
         this.bars.Add(newBar);
      }

      public List<HistogramBar> Bars
      {
         // Returns the live list, so callers can change the bars directly.
         get { return this.bars; }
      }
   }

   public class HistogramSeparator
   {
      private string label = "";
      private string unit = "";
      /// <summary>
      /// Black with alpha 45 of 255, a mostly transparent shade.
      /// </summary>
      private Color backgroundColor = Color.FromArgb(45, Color.Black);

      public HistogramSeparator() {}
      public HistogramSeparator(string label) {
         this.label = label;
      }
      public HistogramSeparator(string label, string unit)
      {
         this.label = label;
         this.unit = unit;
      }

      public Color BackgroundColor {
         get { return backgroundColor; }
         set { backgroundColor = value; }
      }

      public string Label
      {
         get { return label; }
         set { label = value; }
      }

      public string Unit
      {
         get { return unit; }
         set { unit = value; }
      }
   }

   public class HistogramBarTooltipData
   {
      /// <summary>
      /// Nullable so the tooltip can say that no active value is known, which is distinct from
      /// zero.
      /// </summary>
      private int? activeValue;
      private int maxValue;
      private string unit;
      private bool isGroupBar;

      public int? ActiveValue
      {
         get { return activeValue; }
         set { this.activeValue = value; }
      }

      public int MaxValue
      {
         get { return maxValue; }
         set { this.maxValue = value; }
      }

      public string Unit
      {
         get { return unit; }
         set { this.unit = value; }
      }

      public bool GroupBar
      {
         get { return isGroupBar; }
         set { isGroupBar = value; }
      }
   }
}
