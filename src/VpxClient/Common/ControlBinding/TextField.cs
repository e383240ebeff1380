/*
 * Holds a string that starts empty and can carry an optional tag, which is passed to the base.
 * Assigning different text sets Modified and raises TextChanged, and assigning the same text does
 * nothing.
 */
using System;

namespace VpxClient.Common.ControlBinding {
   internal class TextField : IDataFieldImpl, ITextField {
      public TextField() {
      }

      public TextField( string mText ) {
         this.mText = mText;
      }

      public TextField( string mText, object tag )
         : base( tag ) {

         this.mText = mText;
      }
      #region ITextField Members

      public string Text {
         get {
            return mText;
         }

         set {
            // String != compares by value, so assigning equal text raises no event. That is what
            // ends the echo between a bound box and this field.
            if (value != mText) {
               mText = value;
               Modified = true;
               FireTextChanged();
            }
         }
      }

      private void FireTextChanged() {
         EventHandler handler = mTextChanged;

         if (null != handler) {
            handler( this, EventArgs.Empty );
         }
      }

      /// <summary>
      /// The accessors lock on the instance, and FireTextChanged copies the delegate to a local
      /// before testing it for null.
      /// </summary>
      private EventHandler mTextChanged;
      public event EventHandler TextChanged {
         add {
            lock (this) {
               mTextChanged += value;
            }
         }

         remove {
            lock (this) {
               mTextChanged -= value;
            }
         }
      }

      #endregion

      #region member variables
      string mText = String.Empty;
      #endregion
   } // internal class TextField
} // namespace VpxClient.Common.ControlBinding
