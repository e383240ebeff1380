#region Using Directives
using System;
using System.Collections;

#endregion Using Directives
namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// IEnumImpl represents an enumeration model whose choices can be enabled or disabled.
   /// </summary>
   internal class IEnumImpl : IEnum
   {
      public IEnumImpl(int initState)
      {
         mState = initState;
      }

      #region IEnum interface
      /// <summary>
      /// Gets/sets the state of the enumeration.
      /// </summary>
      public int State
      {
         get
         {
            return mState;
         }
         set
         {
            // The State setter raises no event and does not set Modified, while SetChoice does
            // both.
            mState = value;
         }
      }
      #endregion IEnum interface

      
      #region IEnum interface
      /// <summary>
      /// The property to check if the model has been modified.
      /// </summary>
      public bool  Modified
      {
         get
         {
            return mModified;
         }
         set
         {
            mModified = value;
         }
      }
      #endregion IEnum interface
      #region IEnum interface
      /// <summary>
      /// Gets the current choice.
      /// </summary>
      public int GetChoice()
      {
         return mState;
      }
      #endregion IEnum interface

      #region IEnum interface
      /// <summary>
      /// Sets the state of the choice based on an enum value.
      /// </summary>
      public void SetChoice(int state)
      {
         if (state != mState)
         {
            mState = state;
            Modified = true;
            FireChoiceChanged();
         }
      }
      #endregion IEnum interface

      #region IEnum interface
      /// <summary>
      /// Gets whether a given choice is enabled.
      /// </summary>
      public bool IsEnabled(int state)
      {
         // A choice that was never added counts as enabled.
         if (!mStates.ContainsKey(state)) {
            return true;
         }
         else {
            return (bool) mStates[state];
         }
      }
      #endregion IEnum interface

      #region IEnum interface
      /// <summary>
      /// Sets whether a given choice is enabled.
      /// </summary>
      public void SetEnabled(int state, bool enabled)
      {
         // SetEnabled ignores a choice that was not added with AddState first, and raises nothing.
         if (!mStates.ContainsKey(state)) {
            return;
         }
         if (enabled != (bool)mStates[state]) {
            mStates[state] = enabled;
            if (EnabledChanged != null) {
               // The event does not say which choice changed, so listeners must query every choice
               // again.
               EnabledChanged(this, EventArgs.Empty);
            }
         }
      }
      #endregion IEnum interface

      #region IEnum interface
      /// <summary>
      /// Add a state into the hashtable to store a unique state and its initial value.
      /// </summary>
      public void AddState(int state, bool enabled)
      {
         // Adding a choice twice keeps the first enabled value; the second call is ignored.
         if (!mStates.ContainsKey(state)) {
            mStates.Add(state, enabled);
         }
      }
      #endregion IEnum interface

      #region IEnum interface
      /// <summary>
      /// Raised when the choice is changed.
      /// </summary>
      public event EventHandler ChoiceChanged;
      #endregion IEnum interface

      #region IEnum interface
      /// <summary>
      /// Raised when the enabled state of a choice is changed.
      /// </summary>
      public event EventHandler EnabledChanged;
      #endregion IEnum interface

      private void FireChoiceChanged()
      {
         EventHandler handler = ChoiceChanged;
         if (null != handler) {
            // The null check tests a local copy, but the call goes through the field again, so a
            // handler removed in between can still cause a NullReferenceException.
            ChoiceChanged(this, EventArgs.Empty);         
         }
      }

      /// <summary>
      /// The enumeration state.
      /// </summary>
      private int mState;

      /// <summary>
      /// has this object been modified?
      /// </summary>
      private bool mModified = false;

      /// <summary>
      /// Store the states in a hashtable to support states lists can be changed dynamically.
      /// </summary>
      private Hashtable mStates = new Hashtable();

   } // end of IEnumImpl class
} // end of VpxClient.ControlBinding
