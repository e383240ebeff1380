#region Using Directives
using System;
#endregion Using Directives

namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// With no tag passed, Tag starts as the empty string inherited from IDataFieldImpl.
   /// </summary>
   internal class IBooleanImpl : IDataFieldImpl, IBoolean {
      /// <summary>
      /// The boolean switch state.
      /// </summary>
      private bool mState = true;

      private bool mEnabled = true;

      public IBooleanImpl(bool initial) {
         this.mState = initial;
      }
      public IBooleanImpl(bool initial, System.Object tag) : base(tag) {
         this.mState = initial;
      }
      #region IBoolean interface
      /// <summary>
      /// Gets/sets the boolean state.
      /// </summary>
      public bool State
      {
         get
         {
            return mState;
         }
         set
         {
            if (value != mState)
            {
               mState = value;
               Modified = true;
               FireStateChanged();
            }
         }
      }
      #endregion IBoolean interface

      #region IBoolean interface
      /// <summary>
      /// Gets/sets the enabled state.
      /// </summary>
      public bool Enabled
      {
         get
         {
            return mEnabled;
         }
         set
         {
            // Only a real change raises EnabledChanged; Enabled does not touch Modified.
            if (value != mEnabled)
            {
               mEnabled = value;
               FireEnabledChanged();
            }
         }
      }
      #endregion IBoolean interface

      #region IBoolean interface
      /// <summary>
      /// Raised when the state is changed.
      /// </summary>
      public event EventHandler StateChanged;
      #endregion IBoolean interface

      #region IBoolean interface
      /// <summary>
      /// Raised when the enabled state is changed.
      /// </summary>
      public event EventHandler EnabledChanged;
      #endregion IBoolean interface
      #region Private Methods

      /// <summary>
      /// Call this method when when the boolean flag is changed.
      /// </summary>
      private void FireStateChanged()
      {
         if (null != StateChanged) {
            StateChanged(this, EventArgs.Empty);
         }
      }

      private void FireEnabledChanged()
      {
         if (null != EnabledChanged) {
            EnabledChanged(this, EventArgs.Empty);
         }
      }
      #endregion // Private Methods

   } // end of IBooleanImpl class
} // end of VpxClient.ControlBinding
