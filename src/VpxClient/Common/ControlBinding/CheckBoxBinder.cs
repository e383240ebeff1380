/*
 * Keeps a check box and an IBoolean model in step both ways. Bind copies the model's state into
 * the box, stores both references and subscribes to the box's CheckedChanged and the model's
 * StateChanged and EnabledChanged. User clicks write Checked into State, and model changes write
 * State and Enabled back into the box. Unbind detaches the handlers and clears the references.
 */
using System;
using System.Windows.Forms;

namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// CheckBoxBinder is bind a boolean switch to a check box
   /// The binding is on both way. Changing the control will
   /// change the model, changing the model will change the control
   /// </summary>

   internal class CheckBoxBinder : ICheckBoxBinder
   {
      // fields
      private CheckBox mCheckBox;
      private IBoolean mBoolSwitch;

      // property
      private bool mBinded = false;
      public bool Binded
      {
         get
         {
            return mBinded;
         }
      }

      // methods
      public void Bind(IBoolean boolSwitch, CheckBox checkBox)
      {
         // assert precondition
         VpxClient.VpxDebug.Assert(!(null==boolSwitch));
         VpxClient.VpxDebug.Assert(!(null==checkBox));

         // core code
         checkBox.ThreeState = false;
         // The box is set before the handlers are hooked, so this first copy is not sent back into
         // the model.
         checkBox.Checked = boolSwitch.State;

         mCheckBox = checkBox;
         mBoolSwitch = boolSwitch;

         HookEventHandlers();

         mBinded = true;

      }

      private void HookEventHandlers()
      {
         mCheckBox.CheckedChanged += new EventHandler(OnCheckedChanged);
         mBoolSwitch.EnabledChanged += new EventHandler(OnBoolSwitch_EnabledChanged);
         mBoolSwitch.StateChanged += new EventHandler(OnBoolSwitch_StateChanged);
      }

      private void UnookEventHandlers()
      {
         // Removing a new delegate built from the same method and target detaches the one added in
         // HookEventHandlers.
         mCheckBox.CheckedChanged -= new EventHandler(OnCheckedChanged);
         mBoolSwitch.EnabledChanged -= new EventHandler(OnBoolSwitch_EnabledChanged);
         mBoolSwitch.StateChanged -= new EventHandler(OnBoolSwitch_StateChanged);
      }

      /// <summary>
      /// Call only after Bind: UnookEventHandlers dereferences both fields without null checks.
      /// </summary>
      public void Unbind()
      {
         UnookEventHandlers();
         mCheckBox = null;
         mBoolSwitch = null;
         mBinded = false;
      }

      private void OnCheckedChanged(object sender, EventArgs e)
      {
         if ((null != mBoolSwitch) && (null != mCheckBox))
         {
            // Writing only on a difference stops an echo: the model's StateChanged sets Checked to
            // the value it already holds, so no second CheckedChanged is raised.
            if (mBoolSwitch.State != mCheckBox.Checked)
            {
               mBoolSwitch.State = mCheckBox.Checked;
            }
         }
      }
      private void OnBoolSwitch_EnabledChanged(object sender, EventArgs e)
      {
         if ((null != mBoolSwitch) && (null != mCheckBox))
         {
            mCheckBox.Enabled = mBoolSwitch.Enabled;
         }
      }

      private void OnBoolSwitch_StateChanged(object sender, EventArgs e)
      {
         if ((null != mBoolSwitch) && (null != mCheckBox))
         {
            mCheckBox.Checked = mBoolSwitch.State;
         }
      }
   } // end of CheckBoxBinder
} // end of namespce VpxClient.ControlBinding
