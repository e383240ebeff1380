/*
 * A header strip that paints either a gradient box or a single bottom line, draws a caption, and
 * can add a button that collapses its parent to the header's own height and expands it again. The
 * button click and ParentSizeChanged both treat the parent as collapsed when Parent.Height equals
 * the header's Height, then set Closed, which raises HeaderLabelClosed. ShowCloseButton needs the
 * control to already have a parent, because it saves that parent's height for the later expand.
 */
namespace VpxClient {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.Resources;

    using EvteTo.CustomControls;
    using VpxClient.Common.Util;
    using VpxClient.Common.Localization;

    public class HeaderLabel : UserControl {
        public enum Style {
            Box,
            Line,
            DottedLine
        }

        public enum TextAlign {
            Left,
            Rigth
        }

        private string mCaption;
        private Style mStyle;
        private TextAlign mCaptionTextAlign;

        private Color mColorTop;
        private Color mColorBottom;
        private Color mColorBorder;

        private Pen mPen;
        private Pen mPenBevel;
        private LinearGradientBrush mBrush;

        private ButtonObject mCloseBtn;
        private int mParentHeight;
        private bool mClosed;

        #region Events
        public event HeaderLabelClosedEventHandler HeaderLabelClosed;
        #endregion Events

        #region Constructors
        public HeaderLabel()
            : base() {
            InitializeComponent();

            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.Selectable, false);

            mColorTop = Color.FromArgb(192, 192, 192);
            mColorBottom = Color.FromArgb(255, 255, 255);
            mColorBorder = Color.FromArgb(192, 192, 192);

            mPen = new Pen(mColorBorder);
            mPenBevel = new Pen(mColorBottom);
            mBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), mColorTop, mColorBottom);

            mStyle = Style.Box;
            mCaptionTextAlign = TextAlign.Left;
        }
        #endregion Constructors

        #region Properties
        [Localizable(true)]
        public string Caption {
            get { return mCaption; }
            set {
                mCaption = value;
                Invalidate();
            }
        }

        public Style BorderStyle_ {
            get { return mStyle; }

            set {
                mStyle = value;
                // Only DottedLine gets a dashed pen. Box also draws its border with this pen, so
                // switching back to Box resets the dash style to solid.
                mPen.DashStyle = (mStyle == Style.DottedLine ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Solid);
            }
        }

        public TextAlign CaptionTextAlign {
            get { return mCaptionTextAlign; }
            set { mCaptionTextAlign = value; }
        }

        public bool Closed {
            get { return mClosed; }
            set {
                // Setting false while already false returns without raising the event. Any other
                // assignment stores the value and raises HeaderLabelClosed, including setting true
                // when it is already true.
                if (!mClosed && value == false) {
                    return;
                }

                mClosed = value;

                if (HeaderLabelClosed != null) {
                    HeaderLabelClosed();
                }
            }
        }
        #endregion Properties

        #region Public Methods
        public void ShowCloseButton() {
            ImageEx img = new ImageEx();
            img.m_imageCount = 2;
            img.m_image = Resource.GetImage("icons/slidepanel/up_down");
            img.m_transparentColor = Color.White;

            mCloseBtn = new ButtonObject();
            mCloseBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mCloseBtn.Click += new ClickEventHandler(OnCloseBtnClick);
            mCloseBtn.Owner = this;
            mCloseBtn.AddImage(img);
            // Places the button against the right edge, inset by GapEdge, and centres it
            // vertically. For example, Width 200, a 16x16 button, GapEdge 4 and Height 20 give the
            // point (180, 2).
            mCloseBtn.Location = new Point(Width - mCloseBtn.Width - mCloseBtn.GapEdge, (Height - mCloseBtn.Height) / 2);
            mCloseBtn.SetLayout();

            // This saved height is what the parent expands back to. It needs Parent to be non-null
            // here.
            mParentHeight = Parent.Height;
        }

        public void ParentSizeChanged() {
            // Syncs the button image and Closed with a parent resized elsewhere. Index 1 is the
            // collapsed image and index 0 the expanded one, matching OnCloseBtnClick.
            if (Parent.Height == Height) {
                mCloseBtn.SetImageIndex(0, 1);
                Closed = true;
            } else {
                mCloseBtn.SetImageIndex(0, 0);
                Closed = false;
            }
        }
        #endregion Public Methods

        #region Private Methods
        private void InitializeComponent() {
            ResourceManager resources = new System.Resources.ResourceManager(typeof(HeaderLabel));
            AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            AccessibleName = resources.GetString("$this.AccessibleName");
            AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            Name = "HeaderLabel";
            RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            Resize += new EventHandler(HeaderLabel_Resize);
            Paint += new PaintEventHandler(HeaderLabel_Paint);
        }



        private void HeaderLabel_Paint(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;

            if (mStyle == Style.Box) {
                g.FillRectangle(mBrush, ClientRectangle);
                // Draws a highlight line one pixel below the top, in the bottom gradient colour.
                g.DrawLine(mPenBevel, new Point(0, 1), new Point(Width, 1));
                // Uses Width - 1 and Height - 1 so the border stays inside the client area.
                g.DrawRectangle(mPen, 0, 0, Width - 1, Height - 1);
            } else {
                // Line and DottedLine draw only the bottom edge.
                g.DrawLine(mPen, 0, Height - 1, Width - 1, Height - 1);
            }

            Single x = 5;
            Single y = 3;

            // Right alignment also drops the caption to the bottom edge. For example, Width 200,
            // Height 20 and a 60x13 caption give x = 135 and y = 4.
            if (mCaptionTextAlign == TextAlign.Rigth) {
                SizeF sz = Helper.GetTextExtent(g, Font, mCaption, false);
                x = Width - 5 - sz.Width;
                y = Height - 3 - sz.Height;
            }

            g.DrawString(mCaption, Font, Brushes.Black, x, y);
        }

        private void HeaderLabel_Resize(object sender, EventArgs e) {
            // Rebuilds the brush so the gradient ends at the new Height.
            mBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), mColorTop, mColorBottom);
        }

        private void OnCloseBtnClick(object sender) {
            // When collapsed, this restores the saved height. Otherwise it saves the current
            // height before shrinking the parent, so a later expand returns to the expanded size.
            if (Parent.Height == Height) {
                mCloseBtn.SetImageIndex(0, 0);
                Parent.Height = mParentHeight;
                Closed = false;
            } else {
                mCloseBtn.SetImageIndex(0, 1);
                mParentHeight = Parent.Height;
                Parent.Height = Height;
                Closed = true;
            }
        }
        #endregion Private Methods
    }
}
