/*
 * Edits a mirror session's name, description and enabled status. Initialize loads a VspanSession
 * into the text boxes and radio buttons with events muted, and UpdateSpec copies the trimmed text
 * and the status back into a spec. Each input raises its own event while events are not suspended.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vmomi.Dvs;
using Vim25Api = Vmomi.Dvs.EvtetoDistributedVirtualSwitch;
using QuabeVia.Utils;

namespace VpxClient.DVS.DVMirror.DVMirrorControls
{
   public partial class DVMirrorPropertiesControl : UserControl
   {
      /// <summary>
      /// The status written to the spec when the status row is hidden.
      /// </summary>
      private const bool SESSION_ENABLED_DEFAULT = false;
      
      #region Events
      public event EventHandler SessionNameChanged;
      public event EventHandler DescriptionChanged;
      public event EventHandler StatusChanged;
      #endregion

      #region Properties
      /// <summary>
      /// Set while Initialize fills the controls, so the TextChanged and CheckedChanged handlers
      /// stay silent.
      /// </summary>
      private bool mSuspendEvents = false;

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public string SessionName
      {
         get
         {
            // The text is trimmed, so a name of only whitespace reads as an empty string.
            return mTextBoxSessionName.Text.Trim();
         }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public string Description
      {
         get
         {
            return mTextBoxDescription.Text.Trim();
         }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public bool SessionEnabled
      {
         get
         {
            return mRadioBtnEnabled.Checked;
         }
      }

      private bool mIsStatusVisible = true;
      /// <summary>
      /// Hiding the status row also makes UpdateSpec ignore the radio buttons and write
      /// SESSION_ENABLED_DEFAULT.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      [Browsable(true)]
      public bool IsStatusVisible
      {
        get
        {
          return mIsStatusVisible;
        }

        set
        {
          mIsStatusVisible = value;
          mPanelStatus.Visible = value;
          mLabelStatus.Visible = value;
        }
      }
      #endregion

      #region Constructor
      public DVMirrorPropertiesControl()
      {
         InitializeComponent();
      }
      #endregion

      #region Public Methods
      public void Initialize( Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VspanSession dvMirrorSession )
      {
         if ( dvMirrorSession != null )
         {
            mSuspendEvents = true;
            try
            {
               mTextBoxSessionName.Text = dvMirrorSession.Name;
               // A null description is replaced by an empty string before it is passed to
               // StringOps.ToCrLf.
               mTextBoxDescription.Text = StringOps.ToCrLf( dvMirrorSession.Description ?? string.Empty );
               // Setting Enabled to true unchecks Disabled, because both radio buttons sit in the
               // same panel.
               mRadioBtnEnabled.Checked = dvMirrorSession.Enabled;
            }
            finally
            {
               mSuspendEvents = false;
            }
         }
      }

      /// <summary>
      /// Hides Control.Focus with new, so this version runs only when called through this type. It
      /// puts focus on the name box.
      /// </summary>
      public new void Focus()
      {
         mTextBoxSessionName.Focus();
      }

      public void UpdateSpec(Vim25Api.VspanSession sessionConfigSpec)
      {
         VpxDebug.Assert(sessionConfigSpec != null, "Config spec is missing");

         sessionConfigSpec.Name = SessionName;
         sessionConfigSpec.Description = Description;
         sessionConfigSpec.Enabled = IsStatusVisible ? SessionEnabled : SESSION_ENABLED_DEFAULT;
      }
      #endregion

      #region Event Handlers
      private void mTextBoxSessionName_TextChanged(object sender, EventArgs e)
      {
         if( !mSuspendEvents && SessionNameChanged != null )
         {
            SessionNameChanged( this, EventArgs.Empty );
         }
      }

      private void mTextBoxDescription_TextChanged(object sender, EventArgs e)
      {
         if( !mSuspendEvents && DescriptionChanged != null )
         {
            DescriptionChanged( this, EventArgs.Empty );
         }
      }

      /// <summary>
      /// Only the Enabled button's CheckedChanged is wired. Switching between the two buttons
      /// always changes Enabled, so each switch raises one event.
      /// </summary>
      private void mRadioBtnEnabled_CheckedChanged(object sender, EventArgs e)
      {
         if( !mSuspendEvents && StatusChanged != null )
         {
            StatusChanged( this, EventArgs.Empty );
         }
      }
      #endregion
   }
}
