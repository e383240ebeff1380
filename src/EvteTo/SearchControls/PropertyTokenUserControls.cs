/*
 * Two WinForms controls let the search UI treat a read-only label and a numeric input the same
 * way, as token editors. Each control holds a SearchPropertyTokenInfo and exposes its current
 * value as an object. Each also forwards the IControlView size, visibility, location and layout
 * calls to its inherited Control members. The numeric box also raises its own events: in its
 * constructor it passes itself to the listener from EventAggregator.CreateInstance, then raises
 * TokenValueChanged on text changes and TokenEnterPressed when Return is pressed.
 */
using System;
using System.Windows.Forms;
using EvteTo.SearchControls.Configuration;
using EvteTo.CustomControls;
using EvteTo.SearchControls.Views;
using EvteTo.SearchControls.Notification;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Common;

namespace EvteTo.SearchControls
{
   /// <summary>
   /// A label shown as a token. Its value is its Text, and it always reports itself as flat.
   /// </summary>
   internal class PropertyTokenLabel : Label, IPropertyTokenControl
   {
      #region IPropertyTokenControl members
      private SearchPropertyTokenInfo mTokenInfo;
      public SearchPropertyTokenInfo TokenInfo
      {

         get
         {
            return mTokenInfo;
         }
         set
         {
            mTokenInfo = value;
         }
      }

      /// <summary>
      /// The getter returns the string Text. The setter calls ToString on the value, so the value
      /// must not be null.
      /// </summary>
      public object TokenValue
      {
         get
         {
            return Text;
         }
         set
         {
            Text = value.ToString();
         }
      }
      /// <summary>
      /// Reports false for both null and empty Text, so clearing the label counts as having no
      /// value.
      /// </summary>
      public bool HasValue
      {
         get
         {
            return string.IsNullOrEmpty(Text) == false;
         }
      }
      #endregion

      #region IFlatView Members

      /// <summary>
      /// Always true. The setter ignores what it is given, so a label's look never changes through
      /// IFlatView.
      /// </summary>
      public bool Flat
      {
         get
         {
            return true;
         }
         set
         {
         }
      }

      #endregion

      #region IControlView Members

      /// <summary>
      /// These explicit implementations can only be reached through IControlView, and each one
      /// passes straight through to the inherited Control member of the same name.
      /// </summary>
      System.Drawing.Size IControlView.Size
      {
         get
         {
            return Size;
         }
         set
         {
            Size = value;
         }
      }

      bool IControlView.Visible
      {
         get
         {
            return Visible;
         }
         set
         {
            Visible = value;
         }
      }
      System.Drawing.Point IControlView.Location
      {
         get
         {
            return Location;
         }
         set
         {
            Location = value;
         }
      }
      #endregion

      #region IControlView Members

      int IControlView.Width
      {
         get
         {
            return Width;
         }
         set
         {
            Width = value;
         }
      }

      int IControlView.Height
      {
         get
         {
            return Height;
         }
         set
         {
            Height = value;
         }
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

   /// <summary>
   /// A numeric input used as a token editor. It publishes its value changes and Enter presses as
   /// token events.
   /// </summary>
   internal class PropertyTokenNumericBox : NumericUpdownEx, IPropertyTokenControl, ITokenPublisher
   {
      #region IPropertyTokenControl members
      private SearchPropertyTokenInfo mTokenInfo;

      public PropertyTokenNumericBox()
      {
         // Registration happens before the handlers below are attached, so the listener already
         // holds this publisher when its events can first fire.
         IListener<ITokenPublisher> tp = EventAggregator.CreateInstance();
         tp.Listen(this);

         // Raised on every TextChanged, so a value typed one character at a time raises
         // TokenValueChanged once per change.
         TextChanged += delegate(object sender, EventArgs e)
         {
            OnTokenValueChanged();
         };
         // Only Return raises TokenEnterPressed, and every other key is ignored here.
         KeyDown += delegate(object sender, KeyEventArgs e){
             if (e.KeyCode == Keys.Return) {
                 OnTokenEnterPressed();
             }
         };
      }

      protected virtual void OnTokenValueChanged()
      {
         // The null check skips raising the event when nothing has subscribed.
         if (TokenValueChanged != null) TokenValueChanged(this, EventArgs.Empty);
      }

      protected virtual void OnTokenEnterPressed()
      {
         if (TokenEnterPressed != null) TokenEnterPressed(this, EventArgs.Empty);
      }

      public SearchPropertyTokenInfo TokenInfo
      {

         get
         {
            return mTokenInfo;
         }
         set
         {
            mTokenInfo = value;
         }
      }

      public object TokenValue
      {
         get
         {
            return Value;
         }
         set
         {
            // Convert.ToInt32 turns null into 0 and rounds fractional numbers half to even, so a
            // double 2.5 becomes 2 and 3.5 becomes 4, before the result is cast to decimal.
            Value = (decimal)Convert.ToInt32(value);
         }
      }
      /// <summary>
      /// Always true, because a numeric box always holds some number.
      /// </summary>
      public bool HasValue
      {
         get
         {
            return true;
         }
      }
      #endregion

      #region ITokenPublisher Members
      public event EventHandler<EventArgs> TokenValueChanged;
      public event EventHandler<EventArgs> TokenEnterPressed;
      #endregion

      #region IFlatView Members

      /// <summary>
      /// Flat is tied to BorderStyle: None counts as flat, and setting false restores Fixed3D.
      /// </summary>
      public bool Flat
      {
         get
         {
            return BorderStyle.None == this.BorderStyle;
         }
         set
         {
            if (value)
               BorderStyle = BorderStyle.None;
            else
               BorderStyle = BorderStyle.Fixed3D;
         }
      }

      #endregion

      #region IControlView Members

      System.Drawing.Size IControlView.Size
      {
         get
         {
            return Size;
         }
         set
         {
            Size = value;
         }
      }

      bool IControlView.Visible
      {
         get
         {
            return Visible;
         }
         set
         {
            Visible = value;
         }
      }
      System.Drawing.Point IControlView.Location
      {
         get
         {
            return Location;
         }
         set
         {
            Location = value;
         }
      }
      #endregion

      #region IControlView Members

      int IControlView.Width
      {
         get
         {
            return Width;
         }
         set
         {
            Width = value;
         }
      }

      int IControlView.Height
      {
         get
         {
            return Height;
         }
         set
         {
            Height = value;
         }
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
