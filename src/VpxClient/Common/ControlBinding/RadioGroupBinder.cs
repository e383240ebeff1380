using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

using VpxClient.Common.ControlBinding;

namespace VpxClient.Common.ControlBinding {
   /// <summary>
   /// RadioGroupBinder binds the IEnum model with the radio group. When a radio button's state changed,
   /// the model will change correspondingly. And when the model state changed, the checked radio
   /// button will also change accordingly.
   /// RadioButton must use the Tag property to store there correspondign state value.
   /// </summary>

   internal class RadioGroupBinder : IRadioGroupBinder
   {
      // fields
      private IEnum mChoiceSwitch;                             // the model binded with the group
      private System.Collections.ArrayList mRadioButtons =
         new System.Collections.ArrayList();                   // the radio buttons list
      private bool mBinded = false;                            // is binded with the routine

      // methods
      /// <summary>
      /// Sets up two-way synchronization between the enumeration model and the radio group.
      /// </summary>
      void IRadioGroupBinder.Bind(IEnum ichoice, params RadioButton[] group)
      {
         // assert preconditions
         VpxDebug.Assert(!mBinded);  // do not allow to bind to a new group once it has been binded

         // core code
         Bind(ichoice, group);
         // mBinded is set only after the private Bind returns, so the asserts there still see it
         // as unbound.
         mBinded = true;

      }

      void IControlBinder.Unbind()
      {
         Unbind();
      }


      /// <summary>
      /// Sets up two-way synchronization between the enumeration model and the radio group.
      /// </summary>
      private void Bind(IEnum ichoice, params RadioButton[] group)
      {
         // assert preconditions
         VpxDebug.Assert(!mBinded);  // do not allow to bind to a new group once it has been binded

         // core code
         mRadioButtons.Clear();
         mChoiceSwitch = ichoice;

         // do some checks.
         if (group.GetLength(0) == 0) {
            // With an empty group, the model and the cleared list are still set, but no handlers
            // are hooked.
            VpxDebug.Assert(false);
            return;
         }
              
         // hook up the events
         ichoice.EnabledChanged += new EventHandler(OnEnabledChanged);
         foreach (RadioButton button in group) {
            VpxDebug.Assert(null != button);
            mRadioButtons.Add(button);
            if (null != button) {	
               VpxDebug.Assert(null != button.Parent);
               // listen for when radio button's state is chagned
               button.CheckedChanged += new EventHandler(radio_CheckedChanged);
            }
         }

         // Updates all radio buttons with correct state
         UpdateButtons();
        
      }

      /// <summary>
      /// Handles updating the UI from the model
      /// </summary>
      private void UpdateButtons()
      {
         int state;
         // the group binder needs to update the radio buttons state
         foreach (RadioButton button in mRadioButtons) {
            if (null!=button && (null != button.Tag)) {
               // Each Tag must hold a boxed int; any other type throws InvalidCastException here,
               // in the checked handler and in OnEnabledChanged.
               state = (int) button.Tag;
               // if the radio button is the state of the model, then the radio button is to be checked
               if (mChoiceSwitch.GetChoice() == state) {
                  // Only the matching button is checked; clearing the others relies on the
                  // WinForms auto-check of radio buttons that share a container.
                  button.Checked = true;
               }
               // if the model says the state is not enabled, then the radio button should be disabled.
               button.Enabled = mChoiceSwitch.IsEnabled(state);
            }
            else {
               VpxDebug.Assert(null != button && (null!=button.Tag));
            }
         }
      }

      /// <summary>
      /// Unbinds the group of radio buttons and the enum model.
      /// </summary>
      private void Unbind() {
         foreach (RadioButton button in mRadioButtons) {
            button.CheckedChanged -= new EventHandler(radio_CheckedChanged);
         }

         mRadioButtons.Clear();
         mChoiceSwitch = null;
         mBinded = false;
      }

      /// <summary>
      /// Handler for checking the radio buttons.
      /// </summary>
      private void radio_CheckedChanged(object sender, System.EventArgs e)
      {
         // A button clears itself when a sibling is checked; only a button that becomes checked
         // updates the model.
         if (mRadioButtons.Contains(sender)) {
            RadioButton changedButton = sender as RadioButton;
            VpxDebug.Assert(null!=changedButton);
			if ((null != changedButton) && (changedButton.Checked)) {
               int state = (int) changedButton.Tag;
               mChoiceSwitch.SetChoice(state);
            }
         }
      }

      /// <summary>
      /// UnRegister the the IEnum when the parent is to be closed.
      /// </summary>
      private void parent_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
         if (mBinded) {
            Unbind();
         }
      }

      /// <summary>
      /// Ahndler for when the IEnum is Enabled.
      /// </summary>
      private void OnEnabledChanged(object sender, System.EventArgs e) {
         foreach (RadioButton button in mRadioButtons) {
            button.Enabled = mChoiceSwitch.IsEnabled((int)button.Tag);
         }
      }
   } // end of class RadioGroupBinder
} //  end of namespace VpxClient.ControlBinding
