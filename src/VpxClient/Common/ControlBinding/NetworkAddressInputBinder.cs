using System;
using EvteTo.CustomControls;
namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// Binds an address string field to a network address input control.
   /// </summary>
   internal class NetworkAddressInputBinder : INetworkAddressInputBinder 
   {
      #region Private Fields
      /// <summary>
      /// The IP Address control.
      /// </summary>
      private NetworkAddressInput mNetworkAddressInput;

      /// <summary>
      /// The Address string field.
      /// </summary>
      private ITextField mTextField;
      #endregion

      #region Public Methods
      /// <summary>
      /// Binds an address string field and an IP Address control
      /// </summary>
      /// <param name="textField">The text field.</param>
      /// <param name="networkAddressInput">The IP address.</param>
      public void Bind(ITextField textField, NetworkAddressInput networkAddressInput) 
      {
         // assert preconditions
         VpxDebug.Assert(null != textField);
         VpxDebug.Assert(null != networkAddressInput);
         
         // core code.
         mNetworkAddressInput = networkAddressInput;
         mTextField = textField;
         // Text is copied here, so the control decides how it handles text it does not accept.
         mNetworkAddressInput.Text = textField.Text;

         HookEvents();
      }
      #endregion // Public Methods

      #region Private Methods
      /// <summary>
      /// Hooks up to the necessary events.
      /// </summary>
      private void HookEvents() 
      {
         if (null != mNetworkAddressInput) 
         {
            mNetworkAddressInput.TextChanged += new EventHandler(mNetworkAddressInput_TextChanged);
         }
         if (null != mTextField) 
         {
            mTextField.TextChanged += new EventHandler(mTextProperty_TextChanged);
         }
      }

      private void UnhookEvents() 
      {
         if (null != mNetworkAddressInput) 
         {
            mNetworkAddressInput.TextChanged -= new EventHandler(mNetworkAddressInput_TextChanged);
         }
         if (null != mTextField) 
         {
            mTextField.TextChanged -= new EventHandler(mTextProperty_TextChanged);
         }
      }
      
      /// <summary>
      /// Event handler for when the IP Address is changed.
      /// </summary>
      private void mNetworkAddressInput_TextChanged(object sender, EventArgs e) 
      {
         if ((null != mTextField) && (null != mNetworkAddressInput)) 
         {
            // Each side only writes when it is changed, and the loop back stops when the other
            // side leaves its Text unchanged.
            mTextField.Text = mNetworkAddressInput.Text;
         }
      }
      /// <summary>
      /// Event handler for when the address string field is changed.
      /// </summary>
      private void mTextProperty_TextChanged(object sender, EventArgs e) 
      {
         if ((null != mTextField) && (null != mNetworkAddressInput)) 
         {
            mNetworkAddressInput.Text = mTextField.Text;
         }
      }

      /// <summary>
      /// Only the handlers are removed; the fields stay set, so a second Unbind unhooks again,
      /// which does nothing.
      /// </summary>
      public void Unbind() {
         UnhookEvents();
      }
      #endregion // Private Methods
   }
}
