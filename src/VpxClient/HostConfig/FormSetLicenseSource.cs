/*
 * Lets the user choose how a host gets its license: from a license server address, a local license
 * file, a serial number or evaluation mode. Init, or a later set of LicenseSource, stores the
 * current source and lets InitializeValues check the matching radio button and fill its inputs. On
 * an IPv6 host it then disables the server option. The radio buttons share one handler, so each
 * toggle re-runs SetEnabledStates and only the chosen option's inputs stay editable. ValidateForm
 * checks the chosen option and, for the file option, loads mLicenseKeys from the file box.
 * ApplyChanges then builds a new source from those keys, so validation has to run before apply.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;

using sdkTypes = global::Vmomi.Host;
namespace VpxClient.HostConfig
{
   /// <summary>
   /// A FormPropertiesBase dialog; the constructor sets the inherited mHelpID, and ValidateForm and
   /// ApplyChanges override that base class's members.
   /// </summary>
   public class FormSetLicenseSource : FormPropertiesBase
   {
      private PanelEx panelEx1;
      private GroupBox groupLicenseSource;
      private Button mUploadLicenseFile;
      private RadioButton mUseLicenseFile;
      private Label staticLicenseSourceInfo;
      private Label staticLocalLicenseInfo;
      /// <summary>
      /// Holds the source passed in by the caller; ApplyChanges replaces it with a newly built
      /// source, and callers read the result back through LicenseSource.
      /// </summary>
      private Vmomi.LicenseManager.LicenseSource mLicenseSource;
      /// <summary>
      /// Only ApplyChanges writes this flag. Its early returns leave it at whatever it held before.
      /// </summary>
      private bool mNewSourceSelected = false;
      private Label staticFileLabel;
      private Label mLicenseFileStatus;
      private Label label1;
      private TextBox mUploadFile;      
      private Label staticEvaluationModeInfo;
      private RadioButton mUseEvaluationMode;
      private TextBox mSerialNumber;
      private Label staticSerialNumber;
      private RadioButton mUseSerialNumber;
      /// <summary>
      /// A non-empty value passed to Init makes a local license show as a serial number instead of
      /// as a license file.
      /// </summary>
      private string mSerialNumberValue = "";
      private Label staticSerialNumberDesc;
      private Label staticAddress;
      private TextBox mLicenseServer;
      private Label staticLicenseServerInfo;
      private RadioButton mUseLicenseServerRadio;
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// Both network values are used only to decide whether the host is IPv6, which turns off the
      /// license server option.
      /// </summary>
      private sdkTypes.NetworkInfo mNetworkInfo = null;
      private sdkTypes.NetCapabilities mNetCapabilities = null;

      /// <summary>
      /// The four radio buttons sit in one group box, so checking one unchecks the others, and each
      /// change reaches the shared handler.
      /// </summary>
      public FormSetLicenseSource()
      {
         InitializeComponent();
         mUseLicenseServerRadio.CheckedChanged += new System.EventHandler(mUseLicenseSource_CheckedChanged);
         mUseLicenseFile.CheckedChanged += new System.EventHandler(mUseLicenseSource_CheckedChanged);
         mUseEvaluationMode.CheckedChanged += new System.EventHandler(mUseLicenseSource_CheckedChanged);
         mUseSerialNumber.CheckedChanged += new System.EventHandler(mUseLicenseSource_CheckedChanged);

         mUploadLicenseFile.Click+=new EventHandler(mUploadLicenseFile_Click);
         mHelpID = "IDH_HOST_LICENSE_PROP";

      }

      /// <summary>
      /// The network values must be stored before InitializeValues runs, since its IPv6 check reads
      /// them. A later set of LicenseSource reuses the values stored here.
      /// </summary>
      public void Init(Vmomi.LicenseManager.LicenseSource licenseSource, string serialNumber, Vmomi.Host.NetworkInfo networkInfo, Vmomi.Host.NetCapabilities netCapabilities)
      {
         this.mLicenseSource = licenseSource;
         this.mSerialNumberValue = serialNumber;
         this.mNetworkInfo = networkInfo;
         this.mNetCapabilities = netCapabilities;
         InitializeValues();
      }

      /// <summary>
      /// Sets the status label to "not found" first; only the local-license branches below replace
      /// that text.
      /// </summary>
      private void InitializeValues()
      {
         mLicenseFileStatus.Text = Resource.GetString("HostConfig.FormSetLicenseSource.NotFound");
         if (mLicenseSource != null)
         {
            if (mLicenseSource is Vmomi.LicenseManager.LicenseServer)
            {
               Vmomi.LicenseManager.LicenseServer server = mLicenseSource as Vmomi.LicenseManager.LicenseServer;
               // The server string is shown converted from FlexNet form; ApplyChanges converts the
               // text back with LicenseServerToFlexNet before storing it.
               mLicenseServer.Text = Format.LicenseServerFromFlexNet(server.LicenseServer_);
               mUseLicenseServerRadio.Checked = true;
            }
            else if (mLicenseSource is Vmomi.LicenseManager.LocalLicense)
            {
               Vmomi.LicenseManager.LocalLicense localLicense = mLicenseSource as Vmomi.LicenseManager.LocalLicense;
               // A local license holding this marker text counts as not installed, so no radio
               // button is checked.
               if (localLicense.LicenseKeys != UNLICENSED_CONTENT)
               {
                  // show SN if LicenseManager has it.
                  if (!string.IsNullOrEmpty(this.mSerialNumberValue))
                  {
                     mUseSerialNumber.Checked = true;
                     mSerialNumber.Text = mSerialNumberValue;
                  }
                  else
                  {
                     // Keeps the loaded keys for comparison in ApplyChanges. ValidateForm rereads
                     // them from the file box, so accepting with the file option and an empty box
                     // shows the specify-file error.
                     mLicenseKeys = localLicense.LicenseKeys;
                     mUseLicenseFile.Checked = true;

                     if (mLicenseKeys.Length != 0)
                     {
                        mLicenseFileStatus.Text = Resource.GetString("HostConfig.FormSetLicenseSource.Present");
                     }
                  }
               }
               else
               {
                  mLicenseFileStatus.Text = Resource.GetString("HostConfig.LicenseConfig.NotInstalled");
               }

            }
            else if (mLicenseSource is Vmomi.LicenseManager.EvaluationLicense)
            {
               // The other radio buttons are unchecked here as well, so only evaluation mode stays
               // selected.
               mUseLicenseServerRadio.Checked = false;
               mUseLicenseFile.Checked = false;
               mUseEvaluationMode.Checked = true;
            }
         }
         // This check runs after the source is loaded, so on an IPv6 host it overrides a
         // license-server source and clears and disables that option.
         if (VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv6 == VpxClient.HostConfig.EthernetVSwitches.Util.GetNetworkAddressType(mNetworkInfo, mNetCapabilities))
         {
            this.mUseLicenseServerRadio.Checked = false;
            this.mUseLicenseServerRadio.Enabled = false;
            this.staticLicenseServerInfo.Text = Resource.GetString("HostConfig.FormSetLicenseSource.LicenseServerNotApplicable");
            this.staticAddress.Enabled = false;
            this.mLicenseServer.Text = "";
            this.mLicenseServer.Enabled = false;
         }
         // Runs last so that the enabled inputs match whichever radio button ended up checked.
         SetEnabledStates();

      }

      /// <summary>
      /// The designer container is disposed only on an explicit dispose (disposing is true), and
      /// then only if it was created.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }



      public Vmomi.LicenseManager.LicenseSource LicenseSource
      {
         get { return mLicenseSource; }
         // Assigning a source replaces the one given to Init but keeps the serial number and
         // network values stored there.
         set
         {
            mLicenseSource = value;
            // Reloads every control from the new source, including resetting the file status text.
            InitializeValues();
         }
      }
      /// <summary>
      /// Read after ApplyChanges to learn whether a different source was built.
      /// </summary>
      public bool NewSourceSelected
      {
         get
         {
            return mNewSourceSelected;
         }
      }
      /// <summary>
      /// Setting it to false does nothing, so rows hidden by an earlier true are not shown again.
      /// </summary>
      public bool UseOldFormat
      {
         set
         {
            if (value)
            {
               // Shrinks the form by the vertical span from the evaluation row down to the
               // license-server row, which is where the hidden rows sit. Only true has an effect,
               // and setting it true twice shrinks the form twice.
               int size = mUseLicenseServerRadio.Location.Y - mUseEvaluationMode.Location.Y;

               mUseEvaluationMode.Visible = false;
               staticEvaluationModeInfo.Visible = false;

               mUseSerialNumber.Visible = false;
               staticSerialNumberDesc.Visible = false;
               staticSerialNumber.Visible = false;
               mSerialNumber.Visible = false;
               this.Height -= size;
            }
         }
      }

      protected override bool ValidateForm()
      {
         // Only the checked option is validated. Evaluation mode, or no option checked, always
         // passes.
         if( this.mUseLicenseServerRadio.Checked )
         {
            if( this.mLicenseServer.Text.Length == 0 )
            {
               Dialogs.ShowError(Resource.GetString("LicenseManager.LicenseSource.SpecifyServer"));
               return( false );
            }
            //Format is [variableLengthID:int:(1-65535)]@{Hostname|short Hostname| IP | literal strings “localhost” or “localhost.localdomain”}
            try
            {
               // The part before the first '@' of the converted text must parse as a positive
               // integer. For "27000@srv" it passes; for "0@srv" it fails. Text with no number, or
               // a number too large for an int, throws and lands in the catch with the same error.
               string flexNetStyle = Format.LicenseServerToFlexNet( this.mLicenseServer.Text );
               // With no '@' in the text, split[0] is the whole string, so a bare number such as
               // "27000" still passes the prefix check.
               string[] split = flexNetStyle.Split(new char[] { '@' });
               int prefix = Convert.ToInt32(split[0]);
               if (prefix <= 0)
               {
                  Dialogs.ShowError(Resource.GetString("HostConfig.LicensedFeatures.LicenseServerBadFormat") );
                  this.mLicenseServer.Focus();
                  return( false );
               }               
            }
            catch
            {
               Dialogs.ShowError( Resource.GetString("HostConfig.LicensedFeatures.LicenseServerBadFormat") );
               this.mLicenseServer.Focus();
               return( false );
            }            
         }
         else if( this.mUseLicenseFile.Checked )
         {            
            // GetLicenseKeys shows its own error messages, so an empty result here just blocks
            // closing without a second message.
            GetLicenseKeys(mUploadFile.Text);

            // An empty key string means GetLicenseKeys failed and has already shown an error, or
            // the file decoded to no text.
            if (mLicenseKeys.Length == 0)
            {
               return (false);
            }
         }
         else if( this.mUseSerialNumber.Checked && this.mSerialNumber.Text.Length == 0 )
         {
            Dialogs.ShowError(Resource.GetString("LicenseManager.LicenseSource.SpecifySN"));
            return( false );
         }

         return( true );
      }

      protected override void ApplyChanges()
      {
         // NewSourceSelected stays false when the chosen source matches the current one. Callers
         // can use it to skip sending an unchanged source.
         if( this.mUseLicenseServerRadio.Checked )
         {
            // Returns early when the stored server string equals the text box as typed, which
            // leaves both the source and the flag unchanged.
            if( this.mLicenseSource is Vmomi.LicenseManager.LicenseServer  )
            {
               Vmomi.LicenseManager.LicenseServer server = this.mLicenseSource as Vmomi.LicenseManager.LicenseServer;
               if( server.LicenseServer_ == this.mLicenseServer.Text )
               {
                  return;
               }
            }
            Vmomi.LicenseManager.LicenseServer newServer = new Vmomi.LicenseManager.LicenseServer();
            newServer.LicenseServer_ = Format.LicenseServerToFlexNet( this.mLicenseServer.Text );
            mNewSourceSelected = true;
            this.mLicenseSource = newServer;
         }
         else if( this.mUseLicenseFile.Checked )
         {
            if( this.mLicenseSource is Vmomi.LicenseManager.LocalLicense )
            {
               Vmomi.LicenseManager.LocalLicense local = this.mLicenseSource as Vmomi.LicenseManager.LocalLicense;
               // C# string equality compares content, so identical key text read again from a file
               // counts as unchanged.
               if (local.LicenseKeys == mLicenseKeys)
               {
                  return;
               }
            }
            Vmomi.LicenseManager.LocalLicense newLocal = new Vmomi.LicenseManager.LocalLicense();
            newLocal.LicenseKeys = mLicenseKeys;
            mNewSourceSelected = true;
            this.mLicenseSource = newLocal;
         }
         else if( this.mUseSerialNumber.Checked )
         {
            // A serial number always counts as a new source, even if it matches the one already
            // set.
            Vmomi.LicenseManager.LocalLicense newLocal = Vmomi.LicenseManager.LocalLicense.NewInstance();
            mNewSourceSelected = true;
            newLocal.LicenseKeys = this.mSerialNumber.Text;
            this.mLicenseSource = newLocal;
         }
         else if( this.mUseEvaluationMode.Checked )
         {
            // The new evaluation source replaces the old one even when the flag comes out false.
            Vmomi.LicenseManager.EvaluationLicense newEval = Vmomi.LicenseManager.EvaluationLicense.NewInstance();
            // Choosing evaluation mode is new only when switching from some other kind of source.
            mNewSourceSelected = !(this.mLicenseSource is Vmomi.LicenseManager.EvaluationLicense);
            this.mLicenseSource = newEval;
         }
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetLicenseSource));
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.groupLicenseSource = new System.Windows.Forms.GroupBox();
         this.staticAddress = new System.Windows.Forms.Label();
         this.mLicenseServer = new System.Windows.Forms.TextBox();
         this.staticLicenseServerInfo = new System.Windows.Forms.Label();
         this.mUseLicenseServerRadio = new System.Windows.Forms.RadioButton();
         this.staticSerialNumberDesc = new System.Windows.Forms.Label();
         this.mSerialNumber = new System.Windows.Forms.TextBox();
         this.staticSerialNumber = new System.Windows.Forms.Label();
         this.mUseSerialNumber = new System.Windows.Forms.RadioButton();
         this.staticEvaluationModeInfo = new System.Windows.Forms.Label();
         this.mUseEvaluationMode = new System.Windows.Forms.RadioButton();
         this.mUploadFile = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mLicenseFileStatus = new System.Windows.Forms.Label();
         this.staticFileLabel = new System.Windows.Forms.Label();
         this.staticLicenseSourceInfo = new System.Windows.Forms.Label();
         this.mUploadLicenseFile = new System.Windows.Forms.Button();
         this.staticLocalLicenseInfo = new System.Windows.Forms.Label();
         this.mUseLicenseFile = new System.Windows.Forms.RadioButton();
         this.panelEx1.SuspendLayout();
         this.groupLicenseSource.SuspendLayout();
         this.SuspendLayout();
         // 
         // panelEx1
         // 
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.groupLicenseSource);
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // groupLicenseSource
         // 
         resources.ApplyResources(this.groupLicenseSource, "groupLicenseSource");
         this.groupLicenseSource.Controls.Add(this.staticAddress);
         this.groupLicenseSource.Controls.Add(this.mLicenseServer);
         this.groupLicenseSource.Controls.Add(this.staticLicenseServerInfo);
         this.groupLicenseSource.Controls.Add(this.mUseLicenseServerRadio);
         this.groupLicenseSource.Controls.Add(this.staticSerialNumberDesc);
         this.groupLicenseSource.Controls.Add(this.mSerialNumber);
         this.groupLicenseSource.Controls.Add(this.staticSerialNumber);
         this.groupLicenseSource.Controls.Add(this.mUseSerialNumber);
         this.groupLicenseSource.Controls.Add(this.staticEvaluationModeInfo);
         this.groupLicenseSource.Controls.Add(this.mUseEvaluationMode);
         this.groupLicenseSource.Controls.Add(this.mUploadFile);
         this.groupLicenseSource.Controls.Add(this.label1);
         this.groupLicenseSource.Controls.Add(this.mLicenseFileStatus);
         this.groupLicenseSource.Controls.Add(this.staticFileLabel);
         this.groupLicenseSource.Controls.Add(this.staticLicenseSourceInfo);
         this.groupLicenseSource.Controls.Add(this.mUploadLicenseFile);
         this.groupLicenseSource.Controls.Add(this.staticLocalLicenseInfo);
         this.groupLicenseSource.Controls.Add(this.mUseLicenseFile);
         this.groupLicenseSource.Name = "groupLicenseSource";
         this.groupLicenseSource.TabStop = false;
         // 
         // staticAddress
         // 
         resources.ApplyResources(this.staticAddress, "staticAddress");
         this.staticAddress.Name = "staticAddress";
         // 
         // mLicenseServer
         // 
         resources.ApplyResources(this.mLicenseServer, "mLicenseServer");
         this.mLicenseServer.Name = "mLicenseServer";
         // 
         // staticLicenseServerInfo
         // 
         resources.ApplyResources(this.staticLicenseServerInfo, "staticLicenseServerInfo");
         this.staticLicenseServerInfo.Name = "staticLicenseServerInfo";
         // 
         // mUseLicenseServerRadio
         // 
         resources.ApplyResources(this.mUseLicenseServerRadio, "mUseLicenseServerRadio");
         this.mUseLicenseServerRadio.Name = "mUseLicenseServerRadio";
         // 
         // staticSerialNumberDesc
         // 
         resources.ApplyResources(this.staticSerialNumberDesc, "staticSerialNumberDesc");
         this.staticSerialNumberDesc.Name = "staticSerialNumberDesc";
         // 
         // mSerialNumber
         // 
         resources.ApplyResources(this.mSerialNumber, "mSerialNumber");
         this.mSerialNumber.Name = "mSerialNumber";
         // 
         // staticSerialNumber
         // 
         resources.ApplyResources(this.staticSerialNumber, "staticSerialNumber");
         this.staticSerialNumber.Name = "staticSerialNumber";
         // 
         // mUseSerialNumber
         // 
         resources.ApplyResources(this.mUseSerialNumber, "mUseSerialNumber");
         this.mUseSerialNumber.Name = "mUseSerialNumber";
         // 
         // staticEvaluationModeInfo
         // 
         resources.ApplyResources(this.staticEvaluationModeInfo, "staticEvaluationModeInfo");
         this.staticEvaluationModeInfo.Name = "staticEvaluationModeInfo";
         // 
         // mUseEvaluationMode
         // 
         resources.ApplyResources(this.mUseEvaluationMode, "mUseEvaluationMode");
         this.mUseEvaluationMode.Name = "mUseEvaluationMode";
         // 
         // mUploadFile
         // 
         resources.ApplyResources(this.mUploadFile, "mUploadFile");
         this.mUploadFile.Name = "mUploadFile";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mLicenseFileStatus
         // 
         resources.ApplyResources(this.mLicenseFileStatus, "mLicenseFileStatus");
         this.mLicenseFileStatus.Name = "mLicenseFileStatus";
         // 
         // staticFileLabel
         // 
         resources.ApplyResources(this.staticFileLabel, "staticFileLabel");
         this.staticFileLabel.Name = "staticFileLabel";
         // 
         // staticLicenseSourceInfo
         // 
         resources.ApplyResources(this.staticLicenseSourceInfo, "staticLicenseSourceInfo");
         this.staticLicenseSourceInfo.Name = "staticLicenseSourceInfo";
         // 
         // mUploadLicenseFile
         // 
         resources.ApplyResources(this.mUploadLicenseFile, "mUploadLicenseFile");
         this.mUploadLicenseFile.Name = "mUploadLicenseFile";
         // 
         // staticLocalLicenseInfo
         // 
         resources.ApplyResources(this.staticLocalLicenseInfo, "staticLocalLicenseInfo");
         this.staticLocalLicenseInfo.Name = "staticLocalLicenseInfo";
         // 
         // mUseLicenseFile
         // 
         resources.ApplyResources(this.mUseLicenseFile, "mUseLicenseFile");
         this.mUseLicenseFile.Name = "mUseLicenseFile";
         // 
         // FormSetLicenseSource
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.panelEx1);
         this.Name = "FormSetLicenseSource";
         this.ShowInTaskbar = false;
         this.Controls.SetChildIndex(this.panelEx1, 0);
         this.panelEx1.ResumeLayout(false);
         this.groupLicenseSource.ResumeLayout(false);
         this.groupLicenseSource.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
      /// <summary>
      /// Shared by all four radio buttons, so any change of selection updates which inputs can be
      /// edited.
      /// </summary>
      private void mUseLicenseSource_CheckedChanged(object sender, EventArgs e)
      {
         SetEnabledStates();
      }

      /// <summary>
      /// Each input is enabled only while its own radio button is checked. staticAddress is not
      /// touched here, so the IPv6 disabling in InitializeValues stays in effect.
      /// </summary>
      private void SetEnabledStates()
      {
         mLicenseServer.Enabled = mUseLicenseServerRadio.Checked;         
         mUploadLicenseFile.Enabled = mUseLicenseFile.Checked;
         mLicenseFileStatus.Enabled = mUseLicenseFile.Checked;
         mSerialNumber.Enabled = mUseSerialNumber.Checked;
         mUploadFile.Enabled = mUseLicenseFile.Checked;
      }

      /// <summary>
      /// Marker that InitializeValues compares with a local license's key text to detect a host
      /// with no installed license.
      /// </summary>
      private static string UNLICENSED_CONTENT = "Unlicensed content";
      /// <summary>
      /// Filled from the loaded source or by GetLicenseKeys, cleared by the browse button, and
      /// copied into a new local license by ApplyChanges.
      /// </summary>
      private string mLicenseKeys = "";

      /// <summary>
      /// bom must hold at least 4 bytes; the caller rejects shorter files. Anything without a
      /// recognised byte order mark is read as ASCII.
      /// </summary>
      private System.Text.Encoding getEncodingType(byte[] bom)
      {
         // With no recognised mark the bytes decode as ASCII; .NET turns bytes above 0x7F into
         // '?'. For example, a file starting EF BB BF selects UTF-8, and 41 42 43 44 stays ASCII.
         System.Text.Encoding encoding = System.Text.Encoding.ASCII;
         // utf-8 check
         if (bom[0] == 0xEF && bom[1] == 0xBB && bom[2] == 0xBF)
         {
            encoding = System.Text.Encoding.UTF8;
         }
         // unicode check
         else if (bom[0] == 0xFF && bom[1] == 0xFE)
         {
            encoding = System.Text.Encoding.Unicode;
         }
         // big unicode check
         else if (bom[0] == 0xFE && bom[1] == 0xFF)
         {
            encoding = System.Text.Encoding.BigEndianUnicode;
         }
         // utf-32 check
         else if (bom[0] == 0x00 && bom[1] == 0x00 && bom[2] == 0xFE && bom[3] == 0xFF)
         {
            // 00 00 FE FF is the big-endian UTF-32 mark, so the encoding is created big-endian
            // with a byte order mark.
            encoding = new System.Text.UTF32Encoding(true, true);
         }
         return encoding;
      }
      /// <summary>
      /// Always clears mLicenseKeys first, so a failed read leaves it empty, and ValidateForm
      /// treats that as invalid.
      /// </summary>
      private void GetLicenseKeys(string sLicenseFileName)
      {
         mLicenseKeys = "";

         // An empty path skips the file system entirely and only shows the specify-file error.
         if( 0 < sLicenseFileName.Length )
         {
            try
            {
               if( System.IO.File.Exists( sLicenseFileName ) )
               {
                  using( System.IO.FileStream stream = System.IO.File.OpenRead( sLicenseFileName ) )
                  {
                     // Files shorter than 4 bytes are rejected before getEncodingType, which reads
                     // up to 4 bytes.
                     if( stream.Length < 4 )
                     {
                        Dialogs.ShowError(Resource.GetString("LicenseManager.LicenseSource.EmptyInvalidFile"));
                     }
                     else
                     {
                        // The array holds the entire file, not just its mark; getEncodingType
                        // looks at its first bytes, and the whole array is then decoded as the key
                        // text.
                        byte[] bom = new byte[stream.Length];
                        stream.Read(bom, 0, (int)stream.Length);
                        System.Text.Encoding encoding = getEncodingType(bom);
                        mLicenseKeys = encoding.GetString(bom);

                     }
                  }
               }
               else
               {
                  // When the text does not name an existing file, the text itself is taken as the
                  // key content, so pasted key text is accepted as is.
                  mLicenseKeys = sLicenseFileName;
               }
            }
            catch( Exception ex )
            {
               // mLicenseKeys is set only after a successful decode, so any exception during open
               // or read leaves it empty.
               Dialogs.ShowException(ex, Resource.GetString("HostConfig.FormLicenseProperties.UploadLicenseFile"));
            }
         }
         else
         {
            Dialogs.ShowError(Resource.GetString("LicenseManager.LicenseSource.SpecifyFile"));
         }

      }

      /// <summary>
      /// Only fills the path box. The dialog accepts only existing files, and nothing is read until
      /// the form is validated.
      /// </summary>
      private void mUploadLicenseFile_Click(object sender, EventArgs e)
      {
         // Keys are discarded here and read again from the chosen path only when the form is
         // validated.
         mLicenseKeys = "";

         using( OpenFileDialog dlg = new OpenFileDialog() )
         {
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Filter = Resource.GetString("HostConfig.FormLicenseProperties.LicenseFiles");
            if( DialogResult.OK == dlg.ShowDialog() )
            {
               mUploadFile.Text = dlg.FileName;

            }
         }
      }

   }
}
