/*
 * Declares binders that tie a data-field object to a Windows Forms control, one interface per
 * control kind. Each adds a Bind method taking the field and the control on top of the shared
 * Unbind. The checkbox, combo box and radio pair binders also expose a Binded flag.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace VpxClient.Common.ControlBinding
{
   internal interface IControlBinder
   {
      /// <summary>
      /// The one member every binder shares, so code holding any binder can detach it.
      /// </summary>
      void Unbind();
   }

   internal interface ICheckBoxBinder : IControlBinder
   {
      void Bind(IBoolean boolSwitch, CheckBox checkBox);
      bool Binded { get; }
   }

   internal interface IComboBoxBinder : IControlBinder
   {
      /// <summary>
      /// Argument order is reversed here, control first and data second; every other Bind method
      /// takes the data field first.
      /// </summary>
      void Bind(ComboBox combo, ISingleSelection data);
      bool Binded { get; }
      /// <summary>
      /// Handlers of a CancelEventHandler can set Cancel to veto validation.
      /// </summary>
      event CancelEventHandler Validating;
   }

   internal interface IDigitsBoxBinder : IControlBinder
   {
      void Bind(INumericalField numericalField, TextBox textBox);
   }

   internal interface IIpAddressBinder : IControlBinder
   {
      void Bind(ITextField textField, EvteTo.CustomControls.IPAddressEdit ipAddress);
   }

   internal interface INetworkAddressInputBinder : IControlBinder
   {
      void Bind(ITextField textField, EvteTo.CustomControls.NetworkAddressInput networkAddressInput);
   }

   internal interface INumericUpDownBinder : IControlBinder
   {
      void Bind(INumericalField numericalField, NumericUpDown numericUpDown);
   }

   internal interface IRadioGroupBinder : IControlBinder
   {
      /// <summary>
      /// params lets the radio buttons be passed as separate arguments or as one array.
      /// </summary>
      void Bind(IEnum ichoice, params RadioButton[] group);
   }

   internal interface IRadioPairBinder : IControlBinder
   {
      /// <summary>
      /// Two buttons stand for the true and false states of one IBoolean.
      /// </summary>
      void Bind(IBoolean iBoolean, RadioButton radioButtonTrue, RadioButton radioButtonFalse);
      bool Binded { get; }
   }

   internal interface ITextBoxBinder : IControlBinder
   {
      void Bind(ITextField textField, TextBox textBox);
      /// <summary>
      /// Same as the two-argument overload plus an autoTrim flag.
      /// </summary>
      void Bind(ITextField textField, TextBox textBox, bool autoTrim);
   }

   internal interface ITrackBarBinder : IControlBinder
   {
      void Bind(INumericalField numericalField, TrackBar trackBar);
   }
}
