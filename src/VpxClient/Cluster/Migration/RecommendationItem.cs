using System;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Cluster.Migration
{
   /// <summary>
   /// One action of a recommendation. It keeps the action's check state: RecommendationTable
   /// stacks these items as rows, DRSRecommendationView links each to the list row that shows it
   /// (ListViewItem). The row shows the reason text; rating and siblings are drawn by the list.
   /// Unchecked until CheckCheckbox is called; the checkbox is hidden and disabled
   /// until ShowCheckbox and EnableCheckbox turn it on.
   /// </summary>
   public class RecommendationItem : UserControl
   {
      private Vmomi.Cluster.Action mAction;
      private RecommendationTable.RecInfo mRecInfo;
      private ListViewItem mListViewItem;
      private bool mChecked;
      private bool mTopLine;
      private bool mBottomLine;
      private string mTooltipText = string.Empty;

      private CheckBox mCheckBox;
      private Label mReasonLabel;
      private ToolTip mToolTip;

      public RecommendationItem(Vmomi.Cluster.Action action, int rating, string reasonText, bool hasSibling,
                                RecommendationTable.RecInfo recInfo)
      {
         mAction = action;
         mRecInfo = recInfo;

         mCheckBox = new CheckBox();
         mCheckBox.AutoSize = true;
         mCheckBox.Location = new Point(4, 4);
         mCheckBox.Visible = false;
         mCheckBox.Enabled = false;
         mCheckBox.CheckedChanged += new EventHandler(OnCheckBoxCheckedChanged);

         mReasonLabel = new Label();
         mReasonLabel.AutoSize = true;
         mReasonLabel.Location = new Point(24, 6);
         mReasonLabel.Text = reasonText;

         mToolTip = new ToolTip();

         BackColor = Color.White;
         Controls.Add(mCheckBox);
         Controls.Add(mReasonLabel);
      }

      public Vmomi.Cluster.Action ItemAction
      {
         get { return mAction; }
      }

      /// <summary>
      /// The list row that shows this action, or null while it is not drawn.
      /// </summary>
      public ListViewItem ListViewItem
      {
         get { return mListViewItem; }
         set { mListViewItem = value; }
      }

      public bool IsChecked
      {
         get { return mChecked; }
      }

      public void CheckCheckbox(bool check)
      {
         mChecked = check;
         if (mCheckBox.Checked != check)
         {
            mCheckBox.Checked = check;
         }
      }

      public void EnableCheckbox(bool enable)
      {
         mCheckBox.Enabled = enable;
      }

      public void ShowCheckbox(bool show)
      {
         mCheckBox.Visible = show;
      }

      /// <summary>
      /// Draws a line at the top and/or the bottom edge of the row.
      /// </summary>
      public void SetTopAndBottomLines(bool top, bool bottom)
      {
         mTopLine = top;
         mBottomLine = bottom;
         Invalidate();
      }

      /// <summary>
      /// Appends a line to the tooltip of the row.
      /// </summary>
      public void AddToTooltip(string line)
      {
         mTooltipText = mTooltipText.Length == 0 ? line : mTooltipText + Environment.NewLine + line;
         mToolTip.SetToolTip(this, mTooltipText);
         mToolTip.SetToolTip(mReasonLabel, mTooltipText);
      }

      private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
      {
         mChecked = mCheckBox.Checked;
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         if (mTopLine)
         {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width - 1, 0);
         }
         if (mBottomLine)
         {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width - 1, Height - 1);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mListViewItem = null;
            mRecInfo = null;
            mAction = null;
            mToolTip.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
