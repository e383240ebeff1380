using System;
using System.Windows.Forms;

namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// The class to bind the INumericalField together with a track bar.
   /// </summary>
   internal class TrackBarBinder : ITrackBarBinder
   {
      /// <summary>
      /// the model that binded on the trackbar
      /// </summary>
      private INumericalField  mNumericalField;

      /// <summary>
      /// the trackbar that binded with the model.
      /// </summary>
      private TrackBar         mTrackBar;

      /// <summary>
      /// bind the model and the track bar.
      /// </summary>
      /// <param name="numericalField">the model that binded with the numeric field</param>
      /// <param name="trackBar">the track bar to display and change the numerical field</param>
      public void Bind(INumericalField numericalField, TrackBar trackBar)
      {
         // assert condition
         VpxClient.VpxDebug.Assert(null!=numericalField);
         VpxClient.VpxDebug.Assert(null!=trackBar);

         // core code
         mNumericalField = numericalField;
         mTrackBar = trackBar;
         UpdateTrackBarValue();

         HookEvents();
      }

      /// <summary>
      /// hooks up to the necessary events
      /// </summary>
      private void HookEvents()
      {
         if (null != mTrackBar) {
            mTrackBar.ValueChanged += new EventHandler(mTrackBar_ValueChanged);
            // This runs after the first range update, so the steps come from the model's range.
            // For example, 0..100 gives ticks every 10, SmallChange 2 and LargeChange 10. Ranges
            // under 50 give a SmallChange of 0.
            mTrackBar.TickFrequency = (mTrackBar.Maximum - mTrackBar.Minimum)/10;
            mTrackBar.SmallChange = (mTrackBar.Maximum - mTrackBar.Minimum)/50;
            mTrackBar.LargeChange = (mTrackBar.Maximum - mTrackBar.Minimum)/10;
            mTrackBar.TickFrequency = (mTrackBar.Maximum - mTrackBar.Minimum)/10;
         }
         if (null != mNumericalField) {
            mNumericalField.ValueChanged += new EventHandler(mNumericalField_ValueChanged);
         }
      }

      /// <summary>
      /// unbind the binder to make it ready for the next bind. It's not good to create a new binder for the
      /// next bind because numeric need to be bind better seperately.
      /// </summary>
      public void Unbind()
      {
         UnhookEvents();
         mNumericalField = null;
         mTrackBar = null;
      }

      /// <summary>
      /// unhooks the event handlers
      /// </summary>
      private void UnhookEvents()
      {
         if (null != mTrackBar) {
            mTrackBar.ValueChanged -= new EventHandler(mTrackBar_ValueChanged);
         }
         if (null != mNumericalField) {
            mNumericalField.ValueChanged -= new EventHandler(mNumericalField_ValueChanged);
         }
      }

      /// <summary>
      /// numerical field value changed
      /// </summary>
      /// <param name="sender">who effects the change</param>
      /// <param name="e">not used</param>
      private void mNumericalField_ValueChanged(object sender, EventArgs e)
      {
         UpdateTrackBarValue();
      }

      /// <summary>
      /// update the trackbar to display the numerical field value
      /// </summary>
      private void UpdateTrackBarValue()
      {
         if (null != mNumericalField && null != mTrackBar)
         {
            if (mNumericalField.Maximum != mNumericalField.Minimum)
            {
               // Maximum is set first. Setting Minimum above the current Maximum raises Maximum to
               // match, and a Value outside the range throws, so the model value must lie within
               // its bounds.
               mTrackBar.Maximum = mNumericalField.Maximum;
               mTrackBar.Minimum = mNumericalField.Minimum;
               mTrackBar.Value = mNumericalField.Value;
               mTrackBar.TickFrequency = (mNumericalField.Maximum - mNumericalField.Minimum)/10;
               
            }
            else
            {
               // When Minimum equals Maximum, the bar collapses to the single current value, and
               // the stored bounds are ignored.
               mTrackBar.Maximum = mNumericalField.Value;
               mTrackBar.Value = mNumericalField.Value;
               mTrackBar.Minimum = mNumericalField.Value;
            }
         }
      }

      /// <summary>
      /// trackbar value changed
      /// </summary>
      private void mTrackBar_ValueChanged(object sender, EventArgs e)
      {
         if (null != mNumericalField && null != mTrackBar)
         {
            // The model ignores equal values, which stops the echo from the update back to the
            // model.
            mNumericalField.Value = mTrackBar.Value;
         }
      }

   }
}
