/*
 * Provides a drop-down token editor whose entries pair a display title with a value of any type.
 * Its changes are relayed through the shared event aggregator. The constructor registers the box
 * as a token publisher. It then turns selection changes into TokenValueChanged and Return key
 * presses into TokenEnterPressed. TokenValue reads and writes the selection by item value rather
 * than by index, and the IControlView members forward to the inherited control properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Notification;
using EvteTo.SearchControls.Views;
using VpxDebug = VpxClient.VpxDebug;

namespace EvteTo.SearchControls
{
    #region TokenComboBoxItem class
    /// <summary>
    /// Pairs a display title with the value reported as the token value. ToString returns the
    /// title, which a ComboBox with no DisplayMember shows as the item text.
    /// </summary>
    internal class TokenComboBoxItem
    {
        private readonly string mTitle;
        private readonly object mValue;

        public object Value
        {
            get
            {
                return mValue;
            }
        }

        public string Title
        {
            get
            {
                return mTitle;
            }
        }

        public TokenComboBoxItem(string title, object value)
        {
            mTitle = title;
            mValue = value;
        }

        public override string ToString()
        {
            return mTitle;
        }
    }
    #endregion

    internal class PropertyTokenComboBox : ComboBox, IPropertyTokenControl, ITokenPublisher
    {
        #region Method Definitions

        public PropertyTokenComboBox()
        {
            // Listen attaches the aggregator's handlers to this control's token events, so every
            // registered token observer hears this box's value changes and Enter presses.
            IListener<ITokenPublisher> instance = EventAggregator.CreateInstance();
            instance.Listen(this);

            SelectedValueChanged += (e, g) => OnTokenValueChanged();

            // Only the Return key raises TokenEnterPressed; all other keys are left to the combo
            // box.
            KeyDown += (sender, e) =>{ if (e.KeyCode == Keys.Return) OnTokenEnterPressed();};
        }

        /// <summary>
        /// Compares with object.Equals, so a boxed number or an equal but separate string matches.
        /// An unmatched value gives -1.
        /// </summary>
        private int FindItem(object value)
        {
            // Scans in order and returns the first match, so duplicate values resolve to the
            // earliest item. A null value matches the first item whose value is null.
            for (int i = 0; i < Items.Count; i++)
            {
                if (object.Equals(GetItemValue(i), value))
                {
                    return i;
                }
            }

            return -1;
        }

        private object GetItemValue(int selectedIndex)
        {
            // Indexes outside the list, including -1 for no selection, give null, so an empty box
            // reports a null token value.
            if (selectedIndex >= 0 && selectedIndex < Items.Count)
            {
                VpxDebug.Assert(Items[selectedIndex] is TokenComboBoxItem, "A combo box item must be of type TokenComboBoxItem");
                // The cast requires each item to be a TokenComboBoxItem; any other item type fails
                // here.
                return ((TokenComboBoxItem)Items[selectedIndex]).Value;
            }

            return null;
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
            get { return GetItemValue(SelectedIndex); }
            // A value that no item holds gives SelectedIndex -1, which clears the selection and
            // makes HasValue false. For example, with items valued 1 and 2, setting 3 selects
            // nothing.
            set { SelectedIndex = FindItem(value); }
        }

        public bool HasValue
        {
            get { return SelectedIndex >= 0; }
        }

        public bool Flat
        {
            get
            {
                // Only FlatStyle.Flat reads as flat, so Popup and System also read false. Setting
                // false always restores Standard.
                return (FlatStyle.Flat == FlatStyle);
            }
            set
            {
                if (value)
                {
                    FlatStyle = FlatStyle.Flat;
                }
                else
                {
                    FlatStyle = FlatStyle.Standard;                    
                }
            }
        }

        public event EventHandler<EventArgs> TokenValueChanged;
        public event EventHandler<EventArgs> TokenEnterPressed;
        #endregion

        #region IControlView Interface Implementation

        /// <summary>
        /// These explicit IControlView members only forward to the inherited Control members of the
        /// same name.
        /// </summary>
        Size IControlView.Size
        {
            get { return  Size; }
            set { Size = value; }
        }

        bool IControlView.Visible
        {
            get { return  Visible; }
            set { Visible = value; }
        }

        Point IControlView.Location
        {
            get { return  Location; }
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
