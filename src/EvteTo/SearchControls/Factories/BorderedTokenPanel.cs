/*
 * Wraps a token input control in a panel with one pixel of padding and, in flat mode, draws a grey
 * border inside that padding. The panel tracks the inner control's size; the token interface
 * members forward to the wrapped control, while the view interface members forward to the panel
 * itself.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Views;

#endregion

namespace EvteTo.SearchControls.Factories
{
    internal class BorderedTokenPanel :    Panel, IPropertyTokenControl
    {
        private readonly IPropertyTokenControl mTokenControl;
        private readonly Color mBorderColor = Color.Gray;

        public Color BorderColor
        {
            get { return mBorderColor; }
        }

        /// <summary>
        /// The panel is sized as the inner control plus padding, e.g. 100 by 20 becomes 102 by 22,
        /// and the docked control fills the rest. A wrapped object that is not a Control is not
        /// shown, but token members still forward to it.
        /// </summary>
        public BorderedTokenPanel(IPropertyTokenControl tokenControl)
        {
            mTokenControl = tokenControl;
            var control = tokenControl as Control;
            if (control != null)
            {
                Padding = new Padding(1, 1, 1, 1);
                Width = control.Width + Padding.Left + Padding.Right;
                Height = control.Height + Padding.Top + Padding.Bottom;
                control.Dock = DockStyle.Fill;
                control.Resize += control_Resize;
                Controls.Add(control);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Flat)
            {
                using (var pen = new Pen(BorderColor, 1))
                {
                    // Width and height are reduced by one because a one-pixel outline drawn this
                    // way covers one extra pixel on the right and bottom; this keeps the border
                    // inside the panel.
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        #region IPropertyTokenControl Members

        public SearchPropertyTokenInfo TokenInfo
        {
            get { return mTokenControl.TokenInfo; }
            set { mTokenControl.TokenInfo = value; }
        }

        public object TokenValue
        {
            get { return mTokenControl.TokenValue; }
            set { mTokenControl.TokenValue = value; }
        }

        public bool HasValue
        {
            get { return mTokenControl.HasValue; }
        }

        public bool Flat
        {
            get { return mTokenControl.Flat; }
            set { mTokenControl.Flat = value; }
        }

        #endregion

        /// <summary>
        /// Keeps the panel one pixel larger on each side whenever the inner control resizes.
        /// </summary>
        private void control_Resize(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control != null)
            {
                Width = control.Width + Padding.Left + Padding.Right;
                Height = control.Height + Padding.Top + Padding.Bottom;
            }
        }

        /// <summary>
        /// These explicit IControlView members map the view interface onto the panel's own size,
        /// visibility, location and layout methods.
        /// </summary>
        Size IControlView.Size
        {
            get { return Size; }
            set { Size = value; }
        }

        bool IControlView.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        Point IControlView.Location
        {
            get { return Location; }
            set { Location = value; }
        }

        int IControlView.Width
        {
            get { return Width; }
            set { Width = value; }
        }

        int IControlView.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        void IControlView.SuspendLayout()
        {
            SuspendLayout();
        }

        void IControlView.ResumeLayout()
        {
            ResumeLayout();
        }
    }
}
