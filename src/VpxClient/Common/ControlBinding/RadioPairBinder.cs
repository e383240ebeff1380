using System;
using System.Windows.Forms;

namespace VpxClient.Common.ControlBinding
{

   /// <summary>
   /// RadioPairBinder is bind a boolean switch to two radio buttons
   /// The binding is on both way. Checking a radio button will
   /// change the model, changing the model will change the radio buttons.
   /// </summary>

   internal class RadioPairBinder : IRadioPairBinder
   {
      #region IRadioPairBinder interface
      // methods
      public void Bind(IBoolean iBoolean, RadioButton radioButtonTrue, RadioButton radioButtonFalse)
      {
         // assert preconditions
         VpxClient.VpxDebug.Assert(null != radioButtonTrue);
         VpxClient.VpxDebug.Assert(null != radioButtonFalse);
         
         // core code
         
         mRadioButtonTrue = radioButtonTrue;
         mRadioButtonFalse = radioButtonFalse;
         mBoolean = iBoolean;

         // Allow the boolean to hook up with the controls.
         mBoolean_StateChanged(this, EventArgs.Empty);

         // hook up the events
         HookEvents();

      } // end of Bind
      #endregion IRadioPairBinder interface

      /// <summary>
      /// hooks events
      /// </summary>
      private void HookEvents()
      {
         // When either button is null, nothing is hooked and Binded stays false.
         if ((null != mRadioButtonTrue) && (null != mRadioButtonFalse)) {
            mRadioButtonTrue.CheckedChanged += new EventHandler(mRadioButtonTrue_CheckedChanged);
            mRadioButtonFalse.CheckedChanged += new EventHandler(mRadioButtonFalse_CheckedChanged);
            // The model handlers are never removed in UnhookEvents; after Unbind,
            // UpdateControlsFromData returns early because the fields are null.
            mBoolean.StateChanged += new EventHandler(mBoolean_StateChanged);
            mBoolean.EnabledChanged += new EventHandler(mBoolean_EnabledChanged);
            mBinded = true;
         }

      }

      /// <summary>
      /// unhooks events
      /// </summary>
      private void UnhookEvents()
      {
         if ((null != mRadioButtonTrue) && (null != mRadioButtonFalse)) {
            mRadioButtonTrue.CheckedChanged -= new EventHandler(mRadioButtonTrue_CheckedChanged);
            mRadioButtonFalse.CheckedChanged -= new EventHandler(mRadioButtonFalse_CheckedChanged);
            mBinded = false;
         }
      }

      private bool mBinded = false;
      #region IRadioPairBinder interface
      /// <summary>
      /// Is the binder currently binding the model with the radio buttons?
      /// </summary>
      public bool Binded
      {
         get
         {
            return mBinded;
         }
      }
      #endregion IRadioPairBinder interface

      #region IControlBinder interface
      /// <summary>
      /// UnBind the two radio button with the model.
      /// </summary>
      public void Unbind()
      {
         UnhookEvents();
         mRadioButtonFalse = null;
         mRadioButtonTrue = null;
         mBoolean = null;
      } // end of Unbind
      #endregion IControlBinder interface
      
      /// <summary>
      /// radio button true checked changed.
      /// </summary>
      /// <param name="sender">who effect this change</param>
      /// <param name="e">the extra event arg</param>
      private void mRadioButtonTrue_CheckedChanged(object sender, EventArgs e)
      {
         if ((null != mRadioButtonTrue) && mRadioButtonTrue.Checked 
             && null != mBoolean)
         {
            // This sets State to true; the setter ignores equal values, so the return trip from
            // the model stops here.
            mBoolean.State = true;
         }
      }

      /// <summary>
      /// radio button false checked changed.
      /// </summary>
      /// <param name="sender">who effect this change</param>
      /// <param name="e">the extra event arg</param>
      private void mRadioButtonFalse_CheckedChanged(object sender, EventArgs e)
      {
         if ((null != mRadioButtonFalse) && mRadioButtonFalse.Checked 
             && null != mBoolean)
         {
            mBoolean.State = false;
         }
      }

      /// <summary>
      /// the boolean is changed,update the state
      /// </summary>
      /// <param name="sender">who effects the change</param>
      /// <param name="e">the extra event arg</param>
      private void mBoolean_StateChanged(object sender, EventArgs e)
      {
         UpdateControlsFromData();
      }

      /// <summary>
      /// the boolean's enabled state changed
      /// </summary>
      /// <param name="sender">who effect the change</param>
      /// <param name="e">the extra event arg</param>
      private void mBoolean_EnabledChanged(object sender, EventArgs e)
      {
         UpdateControlsFromData();
      }

      /// <summary>
      /// updates the control state based on the boolean data
      /// </summary>
      private void UpdateControlsFromData()
      {
         if (null != mBoolean)
         {
            if (mBoolean.State)
            {
               if (null != mRadioButtonTrue)
               {
                  // Checking one button before clearing the other means the pair is never left
                  // with both cleared, so the Checked handlers for the cleared button do not fire
                  // a model change.
                  mRadioButtonTrue.Checked = true;
               }
               if (null != mRadioButtonFalse)
               {
                  mRadioButtonFalse.Checked = false;
               }
            }
            else
            {
               if (null != mRadioButtonFalse)
               {
                  mRadioButtonFalse.Checked = true;
               }
               if (null != mRadioButtonTrue)
               {
                  mRadioButtonTrue.Checked = false;
               }
            }
         }
         if ((null != mRadioButtonFalse) && (null != mBoolean))
         {
            // Both buttons follow the single Enabled flag; one choice cannot be disabled alone.
            mRadioButtonFalse.Enabled = mBoolean.Enabled;
         }
         if ((null != mRadioButtonTrue) && (null != mBoolean))
         {
            mRadioButtonTrue.Enabled = mBoolean.Enabled;
         }
      } // end of UpdateControlsFromData
      // fields
      /// <summary>
      /// one of two radio button binded.  This button will be checked when the model is true.
      /// </summary>
      private RadioButton mRadioButtonTrue;

      /// <summary>
      /// one of two radio button binded.  This button will be checked when the model is false.
      /// </summary>
      private RadioButton mRadioButtonFalse;

      /// <summary>
      /// the boolean data model.
      /// </summary>
      private IBoolean mBoolean;

   } // end of RadioPairBinder
} // end of namespce VpxClient.ControlBinding
