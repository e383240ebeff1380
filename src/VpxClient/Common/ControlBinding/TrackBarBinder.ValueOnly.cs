/*
 * Keeps a numerical field and a trackbar in two-way sync. Bind pushes the field's value to the
 * trackbar, and after that each control's ValueChanged copies its value into the other.
 */
namespace VpxClient.Common.ControlBinding {
   using System;
   using System.Windows.Forms;

   internal class TrackBarBinder : ITrackBarBinder {

      public void Bind(INumericalField numericalField, TrackBar trackBar) {

         VpxDebug.Assert(null != numericalField);
         VpxDebug.Assert(null != trackBar);

         mNumericalField = numericalField;
         mTrackBar = trackBar;

         // Setting TrackBar.Value outside its Minimum..Maximum throws ArgumentOutOfRangeException,
         // so the field's value has to be in range already.
         mTrackBar.Value = mNumericalField.Value;

         HookEventHandlers();
      }

      public void Unbind() {
         // Handlers are removed before the fields are cleared, because the removal reads both
         // fields.
         UnookEventHandlers();

         mTrackBar = null;
         mNumericalField = null;
      }

      #region Private Methods

      private void HookEventHandlers() {
         mTrackBar.ValueChanged += new EventHandler(OnValueChanged);
         mNumericalField.ValueChanged += new EventHandler(NumericalField_OnValueChanged);
      }

      private void UnookEventHandlers() {
         mTrackBar.ValueChanged -= new EventHandler(OnValueChanged);
         mNumericalField.ValueChanged -= new EventHandler(NumericalField_OnValueChanged);
      }

      private void OnValueChanged(object sender, EventArgs e) {
         // Writes only when the values differ, which stops an update that came from the field from
         // being copied back into it.
         if(null != mNumericalField && null != mTrackBar && mNumericalField.Value != mTrackBar.Value) {
            mNumericalField.Value = mTrackBar.Value;
         }
      }

      private void NumericalField_OnValueChanged(object sender, EventArgs e) {
         if ((null != mNumericalField) && (null != mTrackBar)) {
            mTrackBar.Value = mNumericalField.Value;
         }
      }

      #endregion

      #region Private Fields

      private INumericalField mNumericalField;
      private TrackBar mTrackBar;

      #endregion
   }
}
