/*
 * Keeps a text field and a network address input in two-way sync. While the pair is bound, each
 * control's change event copies its value into the other.
 */
namespace VpxClient.Common.ControlBinding {
   using System;
   using EvteTo.CustomControls;
      
   internal class NetworkAddressInputBinder : INetworkAddressInputBinder {

      public void Bind(ITextField textField, NetworkAddressInput networkAddressInput) {

         VpxDebug.Assert(null != textField);
         VpxDebug.Assert(null != networkAddressInput);

         // Detaches handlers from any previously bound pair first, so rebinding leaves no stale
         // subscriptions on the old controls.
         UnhookEvents();

         mNetworkAddressInput = networkAddressInput;
         mTextField = textField;

         // This first copy runs before the handlers are attached, so it is not echoed back through
         // this binder.
         mNetworkAddressInput.NetworkAddress = textField.Text;

         HookEvents();
      }

      private void HookEvents() {
         if(null != mNetworkAddressInput ) {
            mNetworkAddressInput.NetworkAddressChanged += new EventHandler(mNetworkAddressInput_NetworkAddressChanged);
         }

         if(null != mTextField) {
            mTextField.TextChanged += new EventHandler(mTextProperty_TextChanged);
         }
      }

      private void UnhookEvents() {
         if(null != mNetworkAddressInput ) {
            // Removing a freshly created delegate works because delegates for the same method and
            // target compare equal.
            mNetworkAddressInput.NetworkAddressChanged -= new EventHandler(mNetworkAddressInput_NetworkAddressChanged);
         }

         if(null != mTextField) {
            mTextField.TextChanged -= new EventHandler(mTextProperty_TextChanged);
         }
      }

      private void mNetworkAddressInput_NetworkAddressChanged(object sender, EventArgs e) {
         if(null != mTextField && null != mNetworkAddressInput) {
            mTextField.Text = mNetworkAddressInput.NetworkAddress;
         }
      }

      private void mTextProperty_TextChanged(object sender, EventArgs e) {
         if(null != mTextField && null != mNetworkAddressInput) {
            mNetworkAddressInput.NetworkAddress = mTextField.Text;
         }
      }

      public void Unbind() {
         UnhookEvents();
         // Cleared after unhooking so that the null checks in the handlers and in
         // HookEvents/UnhookEvents skip all work once unbound.
         mNetworkAddressInput = null;
         mTextField = null;
      }

      private NetworkAddressInput mNetworkAddressInput;
      private ITextField mTextField;
   }
}
