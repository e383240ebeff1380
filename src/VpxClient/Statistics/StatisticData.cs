using System.Drawing;

namespace VpxClient.Statistics
{
   /// <summary>
   /// One statistic of a resource panel: drawn as a bar (with its color) or as a marker (with its
   /// icon) in a StackBarGraph, and listed in a Legend with its name, value and unit.
   /// </summary>
   public class StatisticData : IBar, IMarker, ILegendItem
   {
      private readonly string mId;
      private readonly string mName;
      private float? mValue;
      private string mUnit;
      private readonly Color mColor;
      private readonly Bitmap mIcon;
      private Size mIconSize;
      private readonly bool mStrikethrough;
      private readonly Alignment mAlignment;
      private bool mVisible = true;

      /// <summary>
      /// A bar of the given color.
      /// </summary>
      public StatisticData(string id, float? value, string name, string unit, Color color)
      {
         mId = id;
         mValue = value;
         mName = name;
         mUnit = unit;
         mColor = color;
      }

      /// <summary>
      /// A marker showing icon at its value; strikethrough draws the threshold line under it.
      /// </summary>
      public StatisticData(string id, float? value, string name, string unit, Bitmap icon, bool strikethrough, Alignment alignment)
      {
         mId = id;
         mValue = value;
         mName = name;
         mUnit = unit;
         mIcon = icon;
         mStrikethrough = strikethrough;
         mAlignment = alignment;
         mColor = Color.Empty;
         if (icon != null)
         {
            mIconSize = icon.Size;
         }
      }

      public string Id
      {
         get { return mId; }
      }

      public string Name
      {
         get { return mName; }
      }

      public float? Value
      {
         get { return mValue; }
         set { mValue = value; }
      }

      public string Unit
      {
         get { return mUnit; }
         set { mUnit = value; }
      }

      public Color Color
      {
         get { return mColor; }
      }

      /// <summary>
      /// The color darkened to five eighths, as the graph draws the edges of its bars.
      /// </summary>
      public Color BorderColor
      {
         get { return Color.FromArgb(mColor.A, mColor.R * 5 / 8, mColor.G * 5 / 8, mColor.B * 5 / 8); }
      }

      public Bitmap Icon
      {
         get { return mIcon; }
      }

      public Size IconSize
      {
         get { return mIconSize; }
         set { mIconSize = value; }
      }

      public bool Strikethrough
      {
         get { return mStrikethrough; }
      }

      public Alignment Alignment
      {
         get { return mAlignment; }
      }

      public bool Visible
      {
         get { return mVisible; }
         set { mVisible = value; }
      }
   }
}
