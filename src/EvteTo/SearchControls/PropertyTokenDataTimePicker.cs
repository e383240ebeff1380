/*
 * Extends the date picker into a token editor that, when Flat is set, draws its own border and a
 * flat drop-down button over the native painting. WndProc lets the default painting run first and
 * then draws the overlay through a window device context. When flat, it replaces nonclient
 * painting with erase, print-client and paint requests. Focus, size and value changes invalidate
 * the control so the overlay is redrawn. The drop-down overrides reset the state that limits
 * forced repaints while the calendar is open. Text changes and the Return key reach observers
 * through the shared event aggregator.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Notification;
using EvteTo.SearchControls.Views;

namespace EvteTo.SearchControls
{
    /**
     * Show the border, If the right window of the control is current inactivate.
     */
    internal class PropertyTokenDataTimePicker : DateTimePicker, IPropertyTokenControl, ITokenPublisher
    {
        #region Win32APIs
        /// <summary>
        /// Standard Win32 message identifiers for erase background, paint, nonclient paint, print
        /// client and set cursor.
        /// </summary>
        private const int WM_ERASEBKGND = 0x14;
        private const int WM_PAINT = 0xF;
        private const int WM_NC_PAINT = 0x85;
        private const int WM_PRINTCLIENT = 0x318;
        private const int WM_SETCURSOR = 0x20;

        /// <summary>
        /// Measures the drop-down button of a native combo box; that width sizes the flat button
        /// drawn over this picker.
        /// </summary>
        private class ComboInfoHelper
        {
            // This structure is used to get infomation from a combobox
            private struct ComboBoxInfo
            {
                public int cbSize;
                public RECT rcItem;
                public RECT rcButton;
                public IntPtr stateButton;
                public IntPtr hwndCombo;
                public IntPtr hwndEdit;
                public IntPtr hwndList;
            }

            // A struct present a rectange
            [StructLayout(LayoutKind.Sequential)]
            private struct RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }

            [DllImport("user32", EntryPoint = "GetComboBoxInfo")]
            private static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info);

            public static int GetComboDropDownWidth()
            {
                // The temporary combo box exists only to get a window handle. Reading Handle
                // creates the native window, and the box is disposed once it has been measured.
                ComboBox box = new ComboBox();
                int width = GetComboDropDownWidth(box.Handle);
                box.Dispose();
                return width;
            }

            public static int GetComboDropDownWidth(IntPtr handle)
            {
                ComboBoxInfo info = new ComboBoxInfo();
                // GetComboBoxInfo requires cbSize to hold the structure size before the call.
                info.cbSize = Marshal.SizeOf(info);
                GetComboBoxInfo(handle, ref info);
                // The button width is the horizontal span of rcButton; for example, Left 100 and
                // Right 117 give 17.
                int width = info.rcButton.Right - info.rcButton.Left;
                return width;
            }
        }

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, Object lParam);
        [DllImport("user32", EntryPoint = "GetWindowDC")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        #endregion

        #region Member Variables
        /// <summary>
        /// Pens for the flat border. Both are created gray and 2 pixels wide, so the focused and
        /// unfocused borders look alike.
        /// </summary>
        private readonly Pen mBorderPen;
        private readonly Pen mBorderPenControl;
        /// <summary>
        /// True between OnDropDown and OnCloseUp. WM_SETCURSOR forces repaints only while it is
        /// set.
        /// </summary>
        private bool mDroppedDown;
        /// <summary>
        /// Counts the repaints forced by WM_SETCURSOR since the last drop-down; it stops rising at
        /// 3.
        /// </summary>
        private int mInvalidateSince;

        /// <summary>
        /// Starts at 17, but the static constructor replaces it with the measured native button
        /// width plus 2.
        /// </summary>
        private static readonly int mDropDownButtonWidth = 17;
        #endregion

        #region Method Definitions
        public PropertyTokenDataTimePicker()
        {
            mBorderPen = new Pen(Color.Gray, 2);
            mBorderPenControl = new Pen(Color.Gray, 2);

            // Registers this picker with the aggregator as a token publisher, so observers hear
            // its text changes and Enter presses.
            IListener<ITokenPublisher> instance = EventAggregator.CreateInstance();
            instance.Listen(this);

            // TokenValueChanged is driven by TextChanged rather than by ValueChanged.
            TextChanged += (e, g) => OnTokenValueChanged();

            KeyDown += (sender, e) => { if (e.KeyCode == Keys.Return) OnTokenEnterPressed(); };

            // Double buffering, with all painting done during WM_PAINT, reduces flicker when
            // Invalidate forces repaints.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        static PropertyTokenDataTimePicker()
        {
            // Runs once before the first instance is created; for example, a 17-pixel native
            // button gives 19.
            mDropDownButtonWidth = ComboInfoHelper.GetComboDropDownWidth() + 2;
        }

        private void SendPrintClientMsg()
        {
            // GetHdc locks the Graphics, so the device context is released before the Graphics is
            // disposed.
            var graphics = CreateGraphics();
            var dcp = graphics.GetHdc();
            // WM_PRINTCLIENT asks the control to paint its client area into the supplied device
            // context.
            SendMessage(Handle, WM_PRINTCLIENT, dcp, 0);
            graphics.ReleaseHdc(dcp);
            graphics.Dispose();
        }

        private void OverrideDropDown(Graphics g)
        {
            // In up-down mode the picker shows spin buttons instead of a drop-down button, so no
            // flat button is drawn.
            if (!ShowUpDown)
            {
                // Covers the right edge at full height; for example, Width 120 and a button width
                // of 19 place it at x 101.
                Rectangle r = new Rectangle(Width - mDropDownButtonWidth, 0, mDropDownButtonWidth, Height);
                ControlPaint.DrawComboButton(g, r, ButtonState.Flat);
            }
        }

        private void OverrideControlBorder(Graphics g)
        {
            if (false == Focused || (false == Enabled))
            {
                // Draw the border used when the window has no focus
                g.DrawRectangle(mBorderPenControl, new Rectangle(0, 0, Width, Height));
            }
            else
            {
                // Draw the border used when the window has focus
                g.DrawRectangle(mBorderPen, new Rectangle(0, 0, Width, Height));
            }
        }

        protected virtual void OnTokenValueChanged()
        {
            if (TokenValueChanged != null)
            {
                TokenValueChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnTokenEnterPressed()
        {
            if (TokenEnterPressed != null)
            {
                TokenEnterPressed(this, EventArgs.Empty);
            }
        }
        #endregion

        #region IPropertyTokenControl Interface Implementation
        public SearchPropertyTokenInfo TokenInfo { get; set; }

        public object TokenValue
        {
            get
            {
                return Value;
            }
            set
            {
                // Convert.ToDateTime parses strings with the current culture. A null gives
                // DateTime.MinValue, which lies below the picker's minimum date, and the Value
                // setter rejects it with ArgumentOutOfRangeException.
                Value = Convert.ToDateTime(value);
            }
        }

        public bool HasValue
        {
            // A date picker always holds a date, so it always reports a value.
            get { return true; }
        }

        /// <summary>
        /// Only stored here. WndProc reads it to choose between default and custom painting, so a
        /// change takes effect at the next paint.
        /// </summary>
        private bool mFlat = false;
        public bool Flat
        {
            get
            {
                return mFlat;
            }
            set
            {
                mFlat = value;
            }
        }

        public event EventHandler<EventArgs> TokenValueChanged;
        public event EventHandler<EventArgs> TokenEnterPressed;
        #endregion

        #region Event handler override Methods
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_PAINT:
                    {
                        // The native paint runs first, so the flat button and border are drawn
                        // over it rather than under it.
                        base.WndProc(ref m);

                        if (mFlat == false)
                        {
                            break;
                        }

                        // The window DC covers the whole window, including the nonclient area, and
                        // must be released with ReleaseDC.
                        IntPtr dc = GetWindowDC(m.HWnd);
                        Graphics g = Graphics.FromHdc(dc);
                        OverrideDropDown(g);
                        OverrideControlBorder(g);
                        ReleaseDC(m.HWnd, dc);
                        g.Dispose();
                        return;
                    }
                case WM_SETCURSOR:
                    {
                        base.WndProc(ref m);

                        // Repaints only while flat and dropped down, and for at most three cursor
                        // messages after each drop-down. Counts 0, 1 and 2 invalidate; from 3 on
                        // the message passes through with nothing extra.
                        if (!mFlat || !mDroppedDown || (mInvalidateSince >= 3))
                        {
                            break;
                        }

                        Invalidate();
                        mInvalidateSince++;
                        return;
                    }
                case WM_NC_PAINT:
                    {
                        // When flat, the default nonclient frame is never drawn. Instead the
                        // background, client area and paint are requested, and the border is drawn
                        // in its place.
                        if (mFlat == true)
                        {
                            IntPtr dc = GetWindowDC(m.HWnd);
                            Graphics g = Graphics.FromHdc(dc);

                            // Erase the BackGround
                            SendMessage(Handle, WM_ERASEBKGND, dc, 0);
                            // Draw the nonclient area
                            SendPrintClientMsg();
                            // SendMessage to this window runs WndProc synchronously, so this
                            // enters the WM_PAINT case above, which draws the flat button and
                            // border.
                            SendMessage(Handle, WM_PAINT, IntPtr.Zero, 0);

                            OverrideControlBorder(g);
                            m.Result = new IntPtr(1);
                            ReleaseDC(m.HWnd, dc);

                            g.Dispose();
                            return;
                        }
                        base.WndProc(ref m);
                        break;
                    }
                default:
                    {
                        base.WndProc(ref m);
                        break;
                    }
            }
        }

        protected override void OnDropDown(EventArgs eventargs)
        {
            // Resets the repaint counter, so each opening gets its own three forced repaints.
            mInvalidateSince = 0;
            mDroppedDown = true;
            base.OnDropDown(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            mDroppedDown = false;
            base.OnCloseUp(eventargs);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Repaints so the border is redrawn for the new focus state.
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repaints so the border is redrawn for the new focus state.
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The button position depends on Width, so a resize needs a full repaint.
            Invalidate();
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            // Repaints after each value change so the overlay is drawn again over the new date.
            Invalidate();
        }
        #endregion

        #region IControlView Interface Implementation
        /// <summary>
        /// These explicit IControlView members only forward to the inherited Control members of the
        /// same name.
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
        #endregion
    }
}
