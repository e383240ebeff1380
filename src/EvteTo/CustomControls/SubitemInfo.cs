using System.Drawing;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// How one cell of a ListViewEx is being drawn: its bounds, alignment, font and colours.
   /// </summary>
   public class SubitemInfo
   {
      public Rectangle m_bounds;
      public StringAlignment m_stringAlignment = StringAlignment.Near;
      public Font m_font;
      public Color m_foreColor;
      public Color m_backColor;
      public bool m_selected;
      public int m_col;
      public ColumnHeaderEx m_column;
   }
}
