using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClient.Common.ControlBinding;

namespace VpxClient.Common.ControlBinding {
   ///<summary>
   /// Facilitate the binding of a single select data model to a combo box.
   /// The combo binding is between the Model and View.
   /// It also provides a function to bind a check box to a boolean model.
   ///</summary>
   internal class ControlBinder {
      #region Private Fields
      /// <summary>
      /// the list of the mediators
      /// </summary>
      private System.Collections.ArrayList mMediators = new System.Collections.ArrayList();
      #endregion


      #region Public Methods
      /// <summary>
      /// Sets up two-way synchronization between the model and the combo box.
      /// </summary>
      public IComboBoxBinder Bind(ISingleSelection data, ComboBox combo)
      {
         // Bind is called through the interface because ComboBoxBinder implements it explicitly;
         // the class type has no public Bind.
         IComboBoxBinder binder = new ComboBoxBinder();
         binder.Bind(combo, data);
         // Keeping the binder in the list is what lets UnbindAll unhook it later, so a binder left
         // out of the list stays subscribed after UnbindAll.
         mMediators.Add(binder);
         return binder;
      }

      /// <summary>
      /// Sets up two-way synchronization between the model and the check box.
      /// </summary>
      /// <param name="iBool">The model is binded on the check box.</param>
      /// <param name="checkBox">The check box binded with the model.</param>
      public ICheckBoxBinder Bind(IBoolean iBool, CheckBox checkBox)
      {
         // The check box binder is listed as well, so UnbindAll removes its handlers from both the
         // control and the model.
         ICheckBoxBinder binder = new CheckBoxBinder();
         binder.Bind(iBool, checkBox);
         mMediators.Add(binder);
         return binder;
      }

      /// <summary>
      /// Sets up two-way synchronization between the boolean model and the radio buttons.
      /// </summary>
      /// <param name="iBool">The boolean model gets synchronized to the radio buttons.</param>
      /// <param name="buttonTrue">One of two radio buttons that the boolean model gets
      /// synchronized to.</param>
      /// <param name="buttonFalse">One of two radio buttons that the boolean model gets
      /// synchronized to.</param>
      public IRadioPairBinder Bind(IBoolean iBool, RadioButton buttonTrue, RadioButton buttonFalse)
      {
         // The radio pair is listed like the other binders, so it is released along with the rest
         // when the dialog closes.
         IRadioPairBinder binder = new RadioPairBinder();
         binder.Bind(iBool, buttonTrue, buttonFalse);
         mMediators.Add(binder);
         return binder;
      }

      /// <summary>
      /// Sets up two-way synchronization between the enumeration model and the radio buttons.
      /// </summary>
      /// <param name="iEnum">The enumeration model gets synchronized to the radio buttons.</param>
      /// <param name="group">The radio buttons that the enumeration model gets
      /// synchronized to.</param>
      public IRadioGroupBinder Bind(IEnum iEnum, params RadioButton[] group)
      {
         // The params array reaches the binder unchanged; an empty group only trips a debug assert
         // in the binder, and nothing gets hooked.
         IRadioGroupBinder binder = new RadioGroupBinder();
         binder.Bind(iEnum, group);
         mMediators.Add(binder);
         return binder;
      }

      /// <summary>
      /// Binds a ITextField model and a textFiled control
      /// </summary>
      /// <param name="textField">ITextField model</param>
      /// <param name="textBox">Text control</param>
      public ITextBoxBinder Bind(ITextField textField, TextBox textBox)
      {
         ITextBoxBinder binder = new TextBoxBinder();
         binder.Bind(textField,textBox);
         mMediators.Add(binder);
         return binder;

      }

      /// <summary>
      /// The text field and the address control are synchronized both ways, and the binder is kept
      /// for UnbindAll.
      /// </summary>
      public IIpAddressBinder Bind(ITextField textField, IPAddressEdit ipAddress) {
         IIpAddressBinder binder = new IpAddressBinder();
         binder.Bind(textField, ipAddress);
         mMediators.Add(binder);
         return binder;
      }

      /// <summary>
      /// This works like the IP address overload, but the control's Text property is copied instead
      /// of AddressString.
      /// </summary>
      public INetworkAddressInputBinder Bind(ITextField textField, NetworkAddressInput networkAddressInput) {
         INetworkAddressInputBinder binder = new NetworkAddressInputBinder();
         binder.Bind(textField, networkAddressInput);
         mMediators.Add(binder);
         return binder;
      }


      public INumericUpDownBinder Bind(
         INumericalField numericalField, 
         System.Windows.Forms.NumericUpDown numericUpDown
         )
      {
          // The variable has the concrete type here, while the other overloads use the interface;
          // either way the binder is added to the list.
          NumericUpDownBinder binder = new NumericUpDownBinder();
          binder.Bind(numericalField,numericUpDown);
          mMediators.Add(binder);
          return binder;
      }

      public IDigitsBoxBinder Bind(
         INumericalField numericalField,
         System.Windows.Forms.TextBox textBox
         )
      {
          // This binder is added to mMediators, so UnbindAll reaches it as well.
          IDigitsBoxBinder binder = new DigitsBoxBinder();
          binder.Bind(numericalField, textBox);
          mMediators.Add(binder);
          return binder;
      }

      public ITrackBarBinder Bind(
         INumericalField numericalField,
         System.Windows.Forms.TrackBar trackBar
         )
      {
          // This binder is added to mMediators too, so UnbindAll unhooks it from the track bar
          // and the model.
          ITrackBarBinder binder = new TrackBarBinder();
          binder.Bind(numericalField, trackBar);
          mMediators.Add(binder);
          return binder;
      }
      /// <summary>
      /// Unbind all controls.
      /// </summary>
      public void UnbindAll()
      {
         // this will cause all mdeiator disconnect from their models and controls.
         foreach (object o in mMediators) {
            // The list holds plain objects, so each entry is checked against IControlBinder before
            // Unbind is called; other entries are skipped.
            if (o is IControlBinder) {
               IControlBinder mediator = o as IControlBinder;
               if (mediator != null) {
                  mediator.Unbind();
               }
            }
         }
      }

      #endregion // Public Methods
   } // end of ControlBinder
} // end of namespace VpxClient.Common.ControlBinding
