/*
 * A text box used as a search property token control. The constructor registers it with an event
 * aggregator instance and then turns text changes into TokenValueChanged and the Return key into
 * TokenEnterPressed. TokenValue reads and writes Text, HasValue reports whether any text is
 * present, and Flat switches between no border and a 3D border. The explicit IControlView members
 * forward size, position, visibility and layout suspension to the inherited control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Notification;
using EvteTo.SearchControls.Views;

namespace EvteTo.SearchControls
{
    class PropertyTokenTextBox : TextBox, IPropertyTokenControl, ITokenPublisher
    {
        #region Method Definitions
        public PropertyTokenTextBox()
        {
            // Registers this control as a publisher before its events are wired.
            IListener<ITokenPublisher> instance = EventAggregator.CreateInstance();
            instance.Listen(this);

            // Fires on every keystroke, not only when editing is finished.
            TextChanged += (e, g) => OnTokenValueChanged();

            // Only KeyCode is tested, so Shift+Return or Ctrl+Return also raises
            // TokenEnterPressed.
            KeyDown += (sender, e) => { if (e.KeyCode == Keys.Return) OnTokenEnterPressed(); };
        }
        
        protected virtual void OnTokenValueChanged()
        {
            // With no subscribers attached, raising the event does nothing.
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
        /// <summary>
        /// The getter returns Text, so a non-string value comes back as its string form, for
        /// example setting 42 reads back "42".
        /// </summary>
        public object TokenValue
        {
            get
            {
                return Text;
            }
            set
            {
                // A null value throws here; pass an empty string to clear.
                Text = value.ToString();
            }
        }

        public bool HasValue
        {
            // Whitespace-only text still counts as a value.
            get { return (false == String.IsNullOrEmpty(Text)); }
        }

        public bool Flat
        {
            get
            {
                // Only BorderStyle.None counts as flat, so a FixedSingle border set elsewhere
                // reads as not flat.
                return (BorderStyle.None == BorderStyle);
            }
            set
            {
                if (value)
                {
                    BorderStyle = BorderStyle.None;
                }
                else
                {
                    // Turning Flat off sets Fixed3D, whatever border style the box had before.
                    BorderStyle = BorderStyle.Fixed3D;                    
                }
            }
        }

        public event EventHandler<EventArgs> TokenValueChanged;
        public event EventHandler<EventArgs> TokenEnterPressed; 
        #endregion

        #region IControlView Interface Implementation
        /// <summary>
        /// These explicit members pass straight through to the inherited Control properties and
        /// methods.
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
