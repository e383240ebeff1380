/*
 * A Windows Forms control that shows one legend row: a name label, a value label, and a marker
 * drawn over the bounds of a child panel as a filled oval, a filled triangle or a horizontal line.
 * Setting the marker type, brush or pen invalidates the control so OnPaint redraws the marker.
 * Child layout and fonts come from resources read in InitializeComponent.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace VpxClient {
   public class LegendEntry : UserControl {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label mLabelName;
      private System.Windows.Forms.Label mLabelValue;
      private System.Windows.Forms.ToolTip mTooltip;
      private System.Windows.Forms.Panel mLozenge;
      private Brush mBrush;
      private Pen mPen;
      private LabelType mType;

      public LegendEntry() {
         Init();
      }
      public LegendEntry(string str) {
         Init();
         String = str;
      }
      /// <summary>
      /// Both constructors call this first, because InitializeComponent creates the labels and the
      /// panel that the String setter and OnPaint use.
      /// </summary>
      public void Init() {
         InitializeComponent();

         SetStyle(ControlStyles.DoubleBuffer, true);
         SetStyle(ControlStyles.ResizeRedraw, true);
         SetStyle(ControlStyles.UserPaint, true);
         SetStyle(ControlStyles.AllPaintingInWmPaint, true);
         // Docking to the top stacks sibling entries one under another in their parent.
         Dock = DockStyle.Top;
      }
      public enum LabelType {
         Line, Oval, Triangle
      }
      public LabelType Type {
         get {
            return mType;
         }
         set {
            mType = value;
            Invalidate();
         }
      }
      public Brush Brush {
         get {
            return mBrush;
         }
         set {
            mBrush = value;
            Invalidate();
         }
      }
      public Pen Pen {
         get {
            return mPen;
         }
         set {
            mPen = value;
            Invalidate();
         }
      }
      public string String {
         get {
            return mLabelName.Text;
         }
         set {
            mLabelName.Text = value;
            mTooltip.SetToolTip(mLabelName, value);
         }
      }
      public string Value {
         get {
            return mLabelValue.Text;
         }
         set {
            mLabelValue.Text = value;
            // An empty string hides the value label, and any other text shows it.
            mLabelValue.Visible = (value != "");
         }
      }
      protected override void OnPaint(PaintEventArgs e) {
         Graphics g = e.Graphics;

         base.OnPaint (e);

         // A shape is drawn only when its tool is set: a brush for the oval and the triangle, a
         // pen for the line. Otherwise nothing is drawn.
         if (mType == LabelType.Oval && mBrush != null) {
            RectangleF rectF = new RectangleF (mLozenge.Location, mLozenge.Size);
            g.FillEllipse (mBrush, rectF);
         } else if (mType == LabelType.Triangle && mBrush != null) {
            // For a panel at (0,0) sized 16x12, the base runs from (2,10) to (12,10) and the apex
            // is at (7,1).
            int x1 = mLozenge.Location.X + 2,
               x2 = mLozenge.Location.X + mLozenge.Size.Width - 4,
               y1 = mLozenge.Location.Y + mLozenge.Size.Height - 2,
               y2 = mLozenge.Location.Y + 1;
            PointF [] pts = { new PointF(x1, y1), new PointF(x2, y1), new PointF((x1+x2)/2, y2) };
            g.FillPolygon (mBrush, pts);
         } else if (mType == LabelType.Line && mPen != null) {
            int x1 = mLozenge.Location.X;
            int x2 = x1 + mLozenge.Size.Width;
            // Integer halving centres the line, so a height of 12 puts it at Y+6.
            int y = mLozenge.Location.Y + mLozenge.Size.Height/2;
            g.DrawLine (mPen, x1, y, x2, y);
         }
      }
      protected override void Dispose( bool disposing ) {
         if (disposing) {
            // The container owns the tooltip, so disposing it also disposes the tooltip.
            if (components != null) 
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LegendEntry));
         this.mLabelName = new System.Windows.Forms.Label();
         this.mLabelValue = new System.Windows.Forms.Label();
         this.mLozenge = new System.Windows.Forms.Panel();
         this.mTooltip = new System.Windows.Forms.ToolTip(this.components);
         this.SuspendLayout();
         // 
         // mLabelName
         // 
         this.mLabelName.AccessibleDescription = resources.GetString("mLabelName.AccessibleDescription");
         this.mLabelName.AccessibleName = resources.GetString("mLabelName.AccessibleName");
         this.mLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelName.Anchor")));
         this.mLabelName.AutoSize = ((bool)(resources.GetObject("mLabelName.AutoSize")));
         this.mLabelName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelName.Dock")));
         this.mLabelName.Enabled = ((bool)(resources.GetObject("mLabelName.Enabled")));
         this.mLabelName.Font = ((System.Drawing.Font)(resources.GetObject("mLabelName.Font")));
         this.mLabelName.Image = ((System.Drawing.Image)(resources.GetObject("mLabelName.Image")));
         this.mLabelName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelName.ImageAlign")));
         this.mLabelName.ImageIndex = ((int)(resources.GetObject("mLabelName.ImageIndex")));
         this.mLabelName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelName.ImeMode")));
         this.mLabelName.Location = ((System.Drawing.Point)(resources.GetObject("mLabelName.Location")));
         this.mLabelName.Name = "mLabelName";
         this.mLabelName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelName.RightToLeft")));
         this.mLabelName.Size = ((System.Drawing.Size)(resources.GetObject("mLabelName.Size")));
         this.mLabelName.TabIndex = ((int)(resources.GetObject("mLabelName.TabIndex")));
         this.mLabelName.Text = resources.GetString("mLabelName.Text");
         this.mLabelName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelName.TextAlign")));
         this.mTooltip.SetToolTip(this.mLabelName, resources.GetString("mLabelName.ToolTip"));
         this.mLabelName.Visible = ((bool)(resources.GetObject("mLabelName.Visible")));
         // 
         // mLabelValue
         // 
         this.mLabelValue.AccessibleDescription = resources.GetString("mLabelValue.AccessibleDescription");
         this.mLabelValue.AccessibleName = resources.GetString("mLabelValue.AccessibleName");
         this.mLabelValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelValue.Anchor")));
         this.mLabelValue.AutoSize = ((bool)(resources.GetObject("mLabelValue.AutoSize")));
         this.mLabelValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelValue.Dock")));
         this.mLabelValue.Enabled = ((bool)(resources.GetObject("mLabelValue.Enabled")));
         this.mLabelValue.Font = ((System.Drawing.Font)(resources.GetObject("mLabelValue.Font")));
         this.mLabelValue.Image = ((System.Drawing.Image)(resources.GetObject("mLabelValue.Image")));
         this.mLabelValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelValue.ImageAlign")));
         this.mLabelValue.ImageIndex = ((int)(resources.GetObject("mLabelValue.ImageIndex")));
         this.mLabelValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelValue.ImeMode")));
         this.mLabelValue.Location = ((System.Drawing.Point)(resources.GetObject("mLabelValue.Location")));
         this.mLabelValue.Name = "mLabelValue";
         this.mLabelValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelValue.RightToLeft")));
         this.mLabelValue.Size = ((System.Drawing.Size)(resources.GetObject("mLabelValue.Size")));
         this.mLabelValue.TabIndex = ((int)(resources.GetObject("mLabelValue.TabIndex")));
         this.mLabelValue.Text = resources.GetString("mLabelValue.Text");
         this.mLabelValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelValue.TextAlign")));
         this.mTooltip.SetToolTip(this.mLabelValue, resources.GetString("mLabelValue.ToolTip"));
         this.mLabelValue.Visible = ((bool)(resources.GetObject("mLabelValue.Visible")));
         // 
         // mLozenge
         // 
         this.mLozenge.AccessibleDescription = resources.GetString("mLozenge.AccessibleDescription");
         this.mLozenge.AccessibleName = resources.GetString("mLozenge.AccessibleName");
         this.mLozenge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLozenge.Anchor")));
         this.mLozenge.AutoScroll = ((bool)(resources.GetObject("mLozenge.AutoScroll")));
         this.mLozenge.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mLozenge.AutoScrollMargin")));
         this.mLozenge.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mLozenge.AutoScrollMinSize")));
         this.mLozenge.BackColor = System.Drawing.Color.Transparent;
         this.mLozenge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mLozenge.BackgroundImage")));
         this.mLozenge.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLozenge.Dock")));
         this.mLozenge.Enabled = ((bool)(resources.GetObject("mLozenge.Enabled")));
         this.mLozenge.Font = ((System.Drawing.Font)(resources.GetObject("mLozenge.Font")));
         this.mLozenge.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLozenge.ImeMode")));
         this.mLozenge.Location = ((System.Drawing.Point)(resources.GetObject("mLozenge.Location")));
         this.mLozenge.Name = "mLozenge";
         this.mLozenge.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLozenge.RightToLeft")));
         this.mLozenge.Size = ((System.Drawing.Size)(resources.GetObject("mLozenge.Size")));
         this.mLozenge.TabIndex = ((int)(resources.GetObject("mLozenge.TabIndex")));
         this.mLozenge.Text = resources.GetString("mLozenge.Text");
         this.mTooltip.SetToolTip(this.mLozenge, resources.GetString("mLozenge.ToolTip"));
         this.mLozenge.Visible = ((bool)(resources.GetObject("mLozenge.Visible")));
         // 
         // LegendEntry
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mLabelValue);
         this.Controls.Add(this.mLabelName);
         this.Controls.Add(this.mLozenge);
         this.DockPadding.Left = 1;
         this.DockPadding.Right = 1;
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "LegendEntry";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.mTooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
         this.ResumeLayout(false);

      }
      #endregion
   }
}
