/*
 * Keeps a TextBox and an ITextField showing the same text in both directions. Bind copies the
 * field's text into the box and then subscribes to TextChanged on both sides, so an edit on either
 * side is written to the other. When the box loses focus, its text is trimmed if autoTrim was
 * requested, and the trimmed text then reaches the field through the box's TextChanged. Unbind
 * removes the handlers.
 */
using System;
using System.Windows.Forms;

namespace VpxClient.Common.ControlBinding {
   internal class TextBoxBinder : ITextBoxBinder, IControlBinder {
      #region ITextBoxBinder Members

      public void Bind( ITextField textField, TextBox textBox ) {
         Bind( textField, textBox, true );
      }

      /// <summary>
      /// The box is filled before HookEvents so that this first copy is not written back to the
      /// field. Each call subscribes again, so the binder should be unbound before it is bound a
      /// second time.
      /// </summary>
      public void Bind( ITextField textField, TextBox textBox, bool autoTrim ) {
         mAutoTrim = autoTrim;
         VpxDebug.Assert( null != textField );
         VpxDebug.Assert( null != textBox );
         mTextBox = textBox;
         mTextField = textField;

         mTextBox.Text = textField.Text;

         HookEvents();
      }
      private void HookEvents() {
         if (null != mTextBox) {
            mTextBox.TextChanged += new EventHandler( mTextBox_TextChanged );
            mTextBox.Leave += new EventHandler( mTextBox_Leave );
         }

         if (null != mTextField) {
            mTextField.TextChanged += new EventHandler( mTextProperty_TextChanged );
         }
      }

      /// <summary>
      /// A freshly built delegate removes the earlier one because delegate equality compares the
      /// target and the method.
      /// </summary>
      private void UnhookEvents() {
         if (null != mTextBox) {
            mTextBox.TextChanged -= new EventHandler( mTextBox_TextChanged );
            mTextBox.Leave -= new EventHandler( mTextBox_Leave );
         }

         if (null != mTextField) {
            mTextField.TextChanged -= new EventHandler( mTextProperty_TextChanged );
         }
      }

      private void mTextBox_TextChanged( object sender, EventArgs e ) {
         if (null != mTextField && null != mTextBox) {
            mTextField.Text = mTextBox.Text;
         }
      }

      /// <summary>
      /// With TextField, whose setter does nothing when the text is unchanged, writing back and
      /// forth stops after one echo.
      /// </summary>
      private void mTextProperty_TextChanged( object sender, EventArgs e ) {
         if (null != mTextField && null != mTextBox) {
            mTextBox.Text = mTextField.Text;
         }
      }
      #endregion

      #region IBinder Members

      public void Unbind() {
         UnhookEvents();
      }
      #endregion

      private void mTextBox_Leave( object sender, EventArgs e ) {
         TrimTextBoxSpaces();
      }

      /// <summary>
      /// The assignment fires the box's TextChanged, so the trimmed text is also stored in the
      /// field.
      /// </summary>
      private void TrimTextBoxSpaces() {
         if (null != mTextBox && this.mAutoTrim) {
            mTextBox.Text = mTextBox.Text.Trim();
         }
      }

      #region member variables
      TextBox mTextBox = null;
      ITextField mTextField = null;
      bool mAutoTrim = true;
      #endregion
   } // internal class TextBoxBinder
} // namespace VpxClient.Common.ControlBinding
