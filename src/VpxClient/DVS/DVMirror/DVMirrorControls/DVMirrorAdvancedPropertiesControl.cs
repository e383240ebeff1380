/*
 * Edits a mirror session's advanced settings: the Preserve VLAN flag, normal I/O, the
 * encapsulation VLAN ID and the mirrored packet length, plus an optional promiscuous checkbox.
 * Initialize copies a VspanSession into the controls with change events muted. The user edits
 * them, and UpdateSpec writes the settings back into a session spec. Edits raise
 * AdvancedPropertyChanged, but the promiscuous checkbox raises PromiscuousChanged instead.
 * Checkboxes enable or disable the inputs they govern, either through their Tag or through a
 * dedicated handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vmomi.Dvs;
using Vim25Api = Vmomi.Dvs.EvtetoDistributedVirtualSwitch;

namespace VpxClient.DVS.DVMirror.DVMirrorControls
{
   public partial class DVMirrorAdvancedPropertiesControl : UserControl
   {
      /// <summary>
      /// Floor for the mirrored packet length. The designer sets only a maximum of 9000, so the
      /// constructor, Initialize and the Validating handler all apply this floor.
      /// </summary>
      private const int MIN_MIRRORED_PACKET_LENGTH = 60;
      /// <summary>
      /// Set while Initialize loads a session, so its own control changes do not raise events. The
      /// checkbox handlers still run their enable logic while it is set.
      /// </summary>
      private bool mSuspendEvents = false;
      private bool mIsPromiscuousVisible = false;

      #region Events
      public event EventHandler PromiscuousChanged;
      public event EventHandler AdvancedPropertyChanged;
      #endregion

      #region Properties
      /// <summary>
      /// Shows or hides the promiscuous checkbox and its label together. Hiding them does not clear
      /// the checkbox, so PromiscuousEnabled still reports its state.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      [Browsable(true)]
      public bool IsPromiscuousVisible
      {
         get
         {
            return mIsPromiscuousVisible;
         }
         set
         {
            mIsPromiscuousVisible = value;
            mCheckBoxPromiscuous.Visible = value;
            mLabelPromiscuousInfo.Visible = value;
         }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public bool PreserveVLAN
      {
         get
         {
            return mCheckBoxPreserveVLAN.Checked;
         }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public bool AllowNormalIO
      {
         get
         {
            return mCheckBoxAllowIO.Checked;
         }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public bool EncapsulationVLANEnabled
      {
         get
         {
            return mCheckBoxEncapsulationVLAN.Checked;
         }
      }
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public int EncapsulationVLAN
      {
         get
         {
            return (int)mNumEncapsulationVLAN.Value;
         }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public bool MirroredPacketLengthEnabled
      {
         get
         {
            return mCheckBoxMirroredPacketLength.Checked;
         }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public int MirroredPacketLength
      {
         get
         {
            return (int)mNumMirroredPacketLength.Value;
         }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public bool PromiscuousEnabled
      {
         get
         {
            return mCheckBoxPromiscuous.Checked;
         }
      }

      #endregion

      #region Constructor
      public DVMirrorAdvancedPropertiesControl()
      {
         InitializeComponent();
         // Starts the length at MIN_MIRRORED_PACKET_LENGTH rather than the designer's value.
         mNumMirroredPacketLength.Value = MIN_MIRRORED_PACKET_LENGTH;
         // This Tag link lets the shared CheckboxCheckedChanged handler enable or disable the
         // length box when this checkbox toggles.
         mCheckBoxMirroredPacketLength.Tag = mNumMirroredPacketLength;
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// A null session leaves every control as it was.
      /// </summary>
      public void Initialize(Vim25Api.VspanSession dvMirrorSession)
      {
         if (dvMirrorSession != null)
         {
            mSuspendEvents = true;
            try
            {
               // The session stores the inverse flag, so StripOriginalVlan true unchecks Preserve
               // VLAN.
               mCheckBoxPreserveVLAN.Checked = !dvMirrorSession.StripOriginalVlan;
               mCheckBoxAllowIO.Checked = dvMirrorSession.NormalTrafficAllowed;
               // No value, or a value of 0 or less, means no encapsulation VLAN. UpdateSpec writes
               // 0 in that case, so the setting round-trips.
               if (dvMirrorSession.EncapsulationVlanId.HasValue && (dvMirrorSession.EncapsulationVlanId.Value > 0))
               {
                  mCheckBoxEncapsulationVLAN.Checked = true;
                  // Set explicitly because CheckedChanged, which also toggles Enabled, does not
                  // fire when Checked already holds this value.
                  mNumEncapsulationVLAN.Enabled = true;
                  mNumEncapsulationVLAN.Value = dvMirrorSession.EncapsulationVlanId.Value;
               }
               else
               {
                  mCheckBoxEncapsulationVLAN.Checked = false;
                  mNumEncapsulationVLAN.Enabled = false;
               }
               // UpdateSpec writes -1 to mean off, so any value of 0 or more turns the option on.
               if (dvMirrorSession.MirroredPacketLength.HasValue && (dvMirrorSession.MirroredPacketLength.Value > -1))
               {
                  mCheckBoxMirroredPacketLength.Checked = true;
                  mNumMirroredPacketLength.Enabled = true;
                  // Clamps the value into the range [60, Maximum]. For example, 20 becomes 60 and
                  // 12000 becomes 9000.
                  mNumMirroredPacketLength.Value = Math.Min(mNumMirroredPacketLength.Maximum, Math.Max(MIN_MIRRORED_PACKET_LENGTH, dvMirrorSession.MirroredPacketLength.Value));
               }
               else
               {
                  mCheckBoxMirroredPacketLength.Checked = false;
                  mNumMirroredPacketLength.Enabled = false;
               }
            }
            finally
            {
               // Runs in finally, so events resume even if setting a control value throws.
               mSuspendEvents = false;
            }
         }
      }

      /// <summary>
      /// Writes all four settings every time. Disabled options become 0 for the encapsulation VLAN
      /// and -1 for the packet length, which are the values Initialize reads as off. The
      /// promiscuous checkbox is not written to the spec.
      /// </summary>
      public void UpdateSpec(Vim25Api.VspanSession sessionConfigSpec)
      {
         sessionConfigSpec.StripOriginalVlan = !mCheckBoxPreserveVLAN.Checked;
         sessionConfigSpec.NormalTrafficAllowed = mCheckBoxAllowIO.Checked;
         sessionConfigSpec.EncapsulationVlanId = mCheckBoxEncapsulationVLAN.Checked ? (int)mNumEncapsulationVLAN.Value : 0;
         sessionConfigSpec.MirroredPacketLength = mCheckBoxMirroredPacketLength.Checked ? (int)mNumMirroredPacketLength.Value : -1;
      }
      #endregion

      #region Private Methods
      private void DoAdvancedPropertyChanged()
      {
         if (!mSuspendEvents && AdvancedPropertyChanged != null)
         {
            AdvancedPropertyChanged(this, EventArgs.Empty);
         }
      }
      #endregion

      #region Event Handlers
      /// <summary>
      /// Shared by the Allow I/O, Preserve VLAN and mirrored-length checkboxes. A checkbox whose
      /// Tag is a Control (here only the length checkbox) enables that control to match its own
      /// checked state.
      /// </summary>
      private void CheckboxCheckedChanged(object sender, EventArgs e)
      {
         if (sender is CheckBox)
         {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox.Tag is Control)
            {
               Control control = (Control)checkBox.Tag;
               control.Enabled = (checkBox.Checked);
            }
            DoAdvancedPropertyChanged();
         }
      }

      /// <summary>
      /// Toggles both the ID box and the Preserve VLAN checkbox, so Preserve VLAN is editable only
      /// while encapsulation is on. UpdateSpec still writes its Checked value either way.
      /// </summary>
      private void mCheckBoxEncapsulationVLAN_CheckedChanged(object sender, EventArgs e)
      {
         mCheckBoxPreserveVLAN.Enabled = mNumEncapsulationVLAN.Enabled = mCheckBoxEncapsulationVLAN.Checked;
         DoAdvancedPropertyChanged();
      }

      /// <summary>
      /// Raises PromiscuousChanged rather than AdvancedPropertyChanged.
      /// </summary>
      private void mCheckBoxPromiscuous_CheckedChanged(object sender, EventArgs e)
      {
         if( !mSuspendEvents && PromiscuousChanged != null )
         {
            PromiscuousChanged( this, EventArgs.Empty );
         }
      }
      private void NumericUpDownValueChanged(object sender, EventArgs e)
      {
         DoAdvancedPropertyChanged();
      }

      /// <summary>
      /// Raises a value below 60 up to 60 when the box validates. e.Cancel is not set, so focus
      /// still moves on.
      /// </summary>
      private void mNumMirroredPacketLength_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         if (mNumMirroredPacketLength.Value < MIN_MIRRORED_PACKET_LENGTH)
         {
            mNumMirroredPacketLength.Value = MIN_MIRRORED_PACKET_LENGTH;
         }
      }
      #endregion
   }
}
