using System;
using EvteTo.CustomControls;

namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// Binds an address string field to an IP address control.
   /// </summary>
   internal class IpAddressBinder : IIpAddressBinder 
   {
      #region Private Fields
      /// <summary>
      /// The IP Address control.
      /// </summary>
      private IPAddressEdit mIPAddress;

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
      /// <param name="ipAddress">The IP address.</param>
      public void Bind(ITextField textField, IPAddressEdit ipAddress) 
      {
         // assert preconditions
         VpxClient.VpxDebug.Assert(null != textField);
         VpxClient.VpxDebug.Assert(null != ipAddress);
         
         // core code.
         mIPAddress = ipAddress;
         mTextField = textField;
         mIPAddress.AddressString = textField.Text;

         HookEvents();
      }
      #endregion // Public Methods

      #region Private Methods
      /// <summary>
      /// Hooks up to the necessary events.
      /// </summary>
      private void HookEvents() 
      {
         if (null != mIPAddress) 
         {
            mIPAddress.IpAddressChanged += new System.EventHandler(mIPAddress_IpAddressChanged);
         }
         if (null != mTextField) 
         {
            mTextField.TextChanged += new EventHandler(mTextProperty_TextChanged);
         }
      }

      private void UnhookEvents() 
      {
         if (null != mIPAddress) 
         {
            mIPAddress.IpAddressChanged -= new System.EventHandler(mIPAddress_IpAddressChanged);
         }
         if (null != mTextField) 
         {
            mTextField.TextChanged -= new EventHandler(mTextProperty_TextChanged);
         }
      }
      
      /// <summary>
      /// Event handler for when the IP Address is changed.
      /// </summary>
      private void mIPAddress_IpAddressChanged(object sender, EventArgs e) 
      {
         if ((null != mTextField) && (null != mIPAddress)) 
         {
            // An address typed into the control reaches the model, and the model's TextChanged
            // then writes it back here.
            mTextField.Text = mIPAddress.AddressString;
         }
      }
      /// <summary>
      /// Event handler for when the address string field is changed.
      /// </summary>
      private void mTextProperty_TextChanged(object sender, EventArgs e) 
      {
         if ((null != mTextField) && (null != mIPAddress)) 
         {
            mIPAddress.AddressString = mTextField.Text;
         }
      }
      /// <summary>
      /// This works like the network address binder: the handlers are removed but the field
      /// references are kept.
      /// </summary>
      public void Unbind() {
         UnhookEvents();
      }
      #endregion // Private Methods
   }
}
