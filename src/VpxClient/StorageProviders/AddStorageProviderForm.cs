/*
 * Collects a storage provider's name, URL, login, password and optional certificate file, then
 * registers the provider through StorageManager. ApplyChanges sends a spec built from the trimmed
 * fields, and OnRegisterProviderCalled receives the reply. When the reply is a task,
 * SmsTaskManager polls it on a worker thread about once a second and hands the final TaskInfo, or
 * any exception, back to the form's UI thread with BeginInvoke. mProvider is set only when the
 * task succeeds, and OnFormClosing lets an OK close through only after that. A certificate-trust
 * fault leads to a Yes/No prompt and a resend carrying the server's certificate.
 */
namespace VpxClient.StorageProviders {

   using System;
   using System.Collections.Generic;
   using System.Threading;
   using System.Windows.Forms;
   using System.Security.Cryptography.X509Certificates;


   using Vmomi.Fault;
   using Sms;
   using Sms.Fault;
   using Sms.Provider;

   using VpxClient.Common.Localization;

   using VpxClientCommon.Util;
   using VpxClient.Common.Util;

   using EvteTo.CustomControls;

   using QuabeVia;

   using VpxClient.HostConfig;


   /// <summary>
   /// Dialog whose Provider property holds the registered provider after it closes with OK.
   /// </summary>
   public class AddStorageProviderForm : FormPropertiesBase {

      private const string RESOURCE_KEY = "AddStorageProviderForm";
      /// <summary>
      /// Each length limit is compared against the trimmed text and is also passed into its error
      /// message's format string.
      /// </summary>
      private const int PROVIDER_NAME_MAX = 80;
      private const int LOGIN_CHARS_MAX = 255;
      private const int PASSWD_CHARS_MAX = 255;
      /// <summary>
      /// Set only by the two-argument constructor. With the parameterless constructor it stays
      /// null, and ApplyChanges then sends nothing.
      /// </summary>
      private StorageManager mStorageManager;
      /// <summary>
      /// Null until the registration task reports success. OnFormClosing reads it to decide whether
      /// an OK close may proceed.
      /// </summary>
      private Sms.Provider.Provider mProvider;
      /// <summary>
      /// Names already in use, checked by ProviderNameExists to reject a duplicate name.
      /// </summary>
      private List<Sms.Provider.ProviderInfo> mRegisteredProviders;
      /// <summary>
      /// Base64 DER certificate text, or null until one is loaded from a file or accepted at the
      /// trust prompt. CreateProviderSpec sends whatever it holds.
      /// </summary>
      private string mRawCertificateData;
      /// <summary>
      /// Names and logins containing any of these characters are rejected. Passwords are not
      /// checked against them.
      /// </summary>
      private readonly string[] INVALID_CHARACTERS = new string[] { "!", "@", "#", "%", "^", "&", "*" };

      /// <summary>
      /// Private wrapper over mRawCertificateData. ValidateCertificate writes the field directly,
      /// while the other code goes through this property.
      /// </summary>
      private string Certificate {
         get {
            return mRawCertificateData;
         }
         set {
            mRawCertificateData = value;
         }
      }

      /// <summary>
      /// Null unless registration succeeded, so callers should read it only after an OK result.
      /// </summary>
      public Sms.Provider.Provider Provider {
         get {
            return this.mProvider;
         }
      }

      /// <summary>
      /// Control states are set after InitializeComponent because they touch the controls it
      /// creates. The certificate path and Browse start disabled, and OK starts disabled because
      /// every field is blank.
      /// </summary>
      public AddStorageProviderForm() {
         InitializeComponent();
         SetInitialControlStates();
      }

      /// <summary>
      /// Chains to this() so the controls exist before the manager and provider list are stored.
      /// </summary>
      public AddStorageProviderForm(StorageManager manager, List<ProviderInfo> registeredProviders)
         : this() {
         VpxDebug.Assert(manager != null, "Storage manager not initialized!");

         mStorageManager = manager;
         mRegisteredProviders = registeredProviders;
         mHelpID = "IDH_ADD_VENDOR";
      }

      /// <summary>
      /// Returns as soon as the request is sent; the outcome arrives later in
      /// OnRegisterProviderCalled. RetryProviderRegistration also calls this directly to resend
      /// with a new certificate.
      /// </summary>
      protected override void ApplyChanges() {
         VpxDebug.Assert(mStorageManager != null, "Storage manager not initialized!");

         if (mStorageManager != null) {
            mStorageManager.RegisterProvider(CreateProviderSpec(), OnRegisterProviderCalled);
         }
      }

      /// <summary>
      /// The dialog stays open while registration runs asynchronously: only a successful task
      /// (which sets the provider) closes it with OK.
      /// </summary>
      protected override void OnFormClosing(FormClosingEventArgs e) {
         // Closing with any other DialogResult, such as Cancel, is not blocked.
         if (DialogResult == DialogResult.OK && mProvider == null) {
            e.Cancel = true;
         }
         base.OnFormClosing(e);
      }

      /// <summary>
      /// Stops at the first failing check, so each OK press shows at most one error dialog.
      /// </summary>
      protected override bool ValidateForm() {
         // Order is name, URL, login, password, then certificate, so the certificate file is read
         // only after every text field has passed.
         if (!ValidateProviderName()) {
            return false;
         }

         if (!ValidateProviderURL()) {
            return false;
         }

         if (!ValidateUserLogin()) {
            return false;
         }

         if (!ValidatePassword()) {
            return false;
         }

         if (!ValidateCertificate()) {
            return false;
         }

         return true;
      }

      protected override void DetermineHelpID() {
         base.DetermineHelpID();
      }

      /// <summary>
      /// Focuses and selects the field most likely to need changing for each fault. Unrecognised
      /// faults show the raw exception message.
      /// </summary>
      private void HandleRegistrationError(Exception error) {
         // A trust fault shows no error dialog and goes straight to the trust prompt.
         if (error is CertificateNotTrusted) {
            RetryProviderRegistration(((CertificateNotTrusted) error).Certificate);
         } else if (error is AlreadyExists) {
            Dialogs.ShowError(GetString("RegisterProvider.AlreadyExists"));

            mTxtBxURL.Focus();
            mTxtBxURL.SelectAll();
         } else if (error is IncorrectUsernamePassword) {
            Dialogs.ShowError(GetString("RegisterProvider.IncorrectUsernamePassword"));

            mTxtBxPassword.Focus();
            mTxtBxPassword.SelectAll();
         } else if (error is ProviderRegistrationFault) {
            Dialogs.ShowError(GetString("RegisterProvider.ProviderRegistrationFault"));

            mTxtBxURL.Focus();
            mTxtBxURL.SelectAll();
         } else {
            Dialogs.ShowError(error.Message);
         }
      }

      /// <summary>
      /// Asks the user to trust the certificate the server presented. On Yes, that certificate
      /// replaces any one loaded from a file, and registration is sent again without re-running
      /// validation.
      /// </summary>
      private void RetryProviderRegistration(string certificate) {
         // The fault carries the certificate as base64 DER, the same encoding
         // ReadCertificateFromFile produces. GetCertHashString gives the SHA-1 thumbprint as 40
         // hex characters for the question text.
         X509Certificate cert = new X509Certificate(Convert.FromBase64String(certificate));
         string strCertHash = cert.GetCertHashString();

         DialogResult ret = Dialogs.ShowYesNoQs(
            string.Format(GetString("InvalidCertificate.Question"), strCertHash),
            GetString("InvalidCertificate.Caption"));
         // On No, nothing is sent and the dialog stays open for edits.
         if (ret == DialogResult.Yes) {
            // CreateProviderSpec reads this value during the ApplyChanges call that follows, so
            // the resent spec carries the server's certificate.
            Certificate = certificate;
            ApplyChanges();
         }
      }

      private VasaProviderSpec CreateProviderSpec() {
         // Every text value is trimmed, the password included, so spaces at either end of a
         // password are not sent. Certificate is null when none was loaded or accepted.
         VasaProviderSpec spec = new VasaProviderSpec();
         spec.Name = mTxtBxName.Text.Trim();
         spec.Url = mTxtBxURL.Text.Trim();
         spec.Username = mTxtBxLogin.Text.Trim();
         spec.Password = mTxtBxPassword.Text.Trim();
         spec.Certificate = Certificate;

         return spec;
      }

      private bool ValidateProviderName() {
         string name = mTxtBxName.Text.Trim();
         // An empty name returns false with no message. UpdateOkButtonState keeps OK disabled
         // while any required field is blank.
         if (string.IsNullOrEmpty(name)) {
            return false;
         }

         // The limit applies after trimming, so 80 visible characters plus surrounding spaces
         // still passes.
         if (name.Length > PROVIDER_NAME_MAX) {
            Dialogs.ShowError(string.Format(GetString("InvalidProviderName.MaxCharacters"), PROVIDER_NAME_MAX),
                              GetString("InvalidProviderName.Caption"));
            mTxtBxName.Focus();
            mTxtBxName.SelectAll();

            return false;
         } else if (ContainsInvalidCharacters(name)) {
            Dialogs.ShowError(GetString("InvalidProviderName.InvalidCharactersMessage"),
                              GetString("InvalidProviderName.Caption"));
            mTxtBxName.Focus();
            mTxtBxName.SelectAll();

            return false;
         } else if (ProviderNameExists(name)) {
            Dialogs.ShowError(GetString("InvalidProviderName.NameExistsMessage"),
                              GetString("InvalidProviderName.Caption"));
            mTxtBxName.Focus();
            mTxtBxName.SelectAll();

            return false;
         }

         return true;
      }

      private bool ValidateProviderURL() {
         // As with the name, a blank URL fails without a message because OK is disabled in that
         // case.
         string str = mTxtBxURL.Text.Trim();
         if (string.IsNullOrEmpty(str)) {
            return false;
         }

         if (!IsValidURL(str)) {
            Dialogs.ShowError(GetString("InvalidProviderURL.Message"),
                              GetString("InvalidProviderURL.Caption"));
            mTxtBxURL.Focus();
            mTxtBxURL.SelectAll();

            return false;
         }

         return true;
      }

      private bool ValidateUserLogin() {
         string login = mTxtBxLogin.Text.Trim();
         if (string.IsNullOrEmpty(login)) {
            return false;
         }

         // Same 255-character limit on trimmed text as the password. Logins are also screened
         // against INVALID_CHARACTERS.
         if (login.Length > LOGIN_CHARS_MAX) {
            Dialogs.ShowError(string.Format(GetString("InvalidUserName.MaxCharacters"), LOGIN_CHARS_MAX),
                              GetString("InvalidUserName.Caption"));
            mTxtBxLogin.Focus();
            mTxtBxLogin.SelectAll();

            return false;
         } else if (ContainsInvalidCharacters(login)) {
            Dialogs.ShowError(GetString("InvalidUserName.InvalidCharactersMessage"),
                              GetString("InvalidUserName.Caption"));
            mTxtBxLogin.Focus();
            mTxtBxLogin.SelectAll();

            return false;
         }

         return true;
      }

      private bool ValidatePassword() {
         // Only length is checked here: 255 characters plus surrounding spaces passes, and the
         // trimmed value is what gets sent.
         string passwd = mTxtBxPassword.Text.Trim();
         if (string.IsNullOrEmpty(passwd)) {
            return false;
         }

         if (passwd.Length > PASSWD_CHARS_MAX) {
            Dialogs.ShowError(string.Format(GetString("InvalidPassword.MaxCharacters"), PASSWD_CHARS_MAX),
                              GetString("InvalidPassword.Caption"));
            mTxtBxPassword.Focus();
            mTxtBxPassword.SelectAll();

            return false;
         }

         return true;
      }

      private bool ValidateCertificate() {
         bool retval = false;
         if (!mChkBxUseCertificate.Checked) {
            retval = true;
         } else {
            // The path is not trimmed, which matches UpdateOkButtonState. The file is read again
            // on every OK press.
            string file = mTxtBxCertificateLocation.Text;
            // Loading a new file replaces any certificate stored by an earlier trust prompt.
            mRawCertificateData = ReadCertificateFromFile(file);
            if (mRawCertificateData != null) {
               retval = true;
            } else {
               // Shown without a caption or focus change, unlike the text-field errors.
               Dialogs.ShowError(GetString("BrowseForCertificate.InvalidFile"));
            }
         }

         return retval;
      }

      private void SetInitialControlStates() {
         EnableBrowseForCertificate(false);
         UpdateOkButtonState();
      }

      private void EnableBrowseForCertificate(bool enable) {
         mTxtBxCertificateLocation.Enabled = enable;
         mBtnBrowse.Enabled = enable;
      }

      /// <summary>
      /// Requires the same non-blank fields that the validators check. The certificate path is
      /// required only while the checkbox is ticked, and it is not trimmed.
      /// </summary>
      private void UpdateOkButtonState() {
         // OK is cleared first, so every early return leaves it disabled.
         OkEnabled = false;
         if (string.IsNullOrEmpty(mTxtBxName.Text.Trim())) {
            return;
         }
         if (string.IsNullOrEmpty(mTxtBxURL.Text.Trim())) {
            return;
         }
         if (string.IsNullOrEmpty(mTxtBxLogin.Text.Trim())) {
            return;
         }
         if (string.IsNullOrEmpty(mTxtBxPassword.Text.Trim())) {
            return;
         }
         // When the checkbox is unticked, the path field is ignored even if it holds text.
         if (mChkBxUseCertificate.Checked &&
             string.IsNullOrEmpty(mTxtBxCertificateLocation.Text)) {
            return;
         }

         OkEnabled = true;
      }

      private void BrowseForCertificate() {
         VpxDebug.Assert(mChkBxUseCertificate.Checked, "Browse for certificate must not be allowed!");

         // If the user cancels the file dialog, the current path is left unchanged.
         using (OpenFileDialog ofd = new OpenFileDialog()) {
            DialogResult result = ofd.ShowDialog();
            if (result == DialogResult.OK) {
               // Setting Text raises TextChanged, which also calls UpdateOkButtonState.
               mTxtBxCertificateLocation.Text = ofd.FileName;
            }
         }
      }

      /// <summary>
      /// Any SystemException returns null, including file-access and certificate-parsing failures.
      /// ValidateCertificate shows the invalid-file error for null.
      /// </summary>
      private string ReadCertificateFromFile(string location) {
         try {
            X509Certificate cert = X509Certificate.CreateFromCertFile(location);
            return Convert.ToBase64String(cert.GetRawCertData());
         } catch (SystemException) {
            return null;
         }
      }

      private bool ProviderNameExists(string name) {
         if (mRegisteredProviders != null) {
            foreach (ProviderInfo pi in mRegisteredProviders) {
               // Uses an ordinal, case-sensitive comparison. A null list skips the duplicate
               // check.
               if (pi.Name == name) {
                  return true;
               }
            }
         }

         return false;
      }

      /// <summary>
      /// Matches single characters anywhere in the value, so "a#b" is rejected.
      /// </summary>
      private bool ContainsInvalidCharacters(string value) {
         // Returns at the first listed character found. An empty value contains none of them and
         // returns false.
         foreach (string invChar in INVALID_CHARACTERS) {
            if (value.Contains(invChar)) {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// The Uri constructor throws for relative strings, so only an absolute URI passes. Any
      /// scheme is accepted.
      /// </summary>
      private bool IsValidURL(string value) {
         try {
            // Only UriFormatException is caught. The value comes from trimmed TextBox text, so it
            // is not null here.
            new Uri(value);
         } catch (UriFormatException) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Builds keys such as "AddStorageProviderForm.RegisterProvider.AlreadyExists".
      /// </summary>
      private string GetString(string partialKey) {
         return Resource.GetString(String.Format("{0}.{1}", RESOURCE_KEY, partialKey));
      }

      #region Event Handlers

      /// <summary>
      /// Errors raised before a task exists go to the shared async handler, not
      /// HandleRegistrationError. OK stays disabled and the wait cursor shows until one of the task
      /// callbacks restores them.
      /// </summary>
      private void OnRegisterProviderCalled(MethodInvocation mi) {
         // In this case OK has not been disabled yet, so the form stays editable.
         if (mi.Error != null) {
            AsyncError.Handler(mi);
            return;
         }

         if (mi.ReturnValue is Sms.Task) {
            Sms.Task t = (Sms.Task) mi.ReturnValue;
            // The form is passed as owner so the callbacks run on its UI thread and polling stops
            // once it is disposed.
            SmsTaskManager m = new SmsTaskManager(
               this,
               t,
               new NotifyHandler<TaskInfo>(OnRegisterTaskComplete),
               new NotifyHandler<Exception>(OnRegistrationError));
            m.Start();

            // Keeps a second registration from being sent while this task is still being polled.
            OkEnabled = false;
            Cursor = Cursors.WaitCursor;
         } else {
            VpxDebug.Assert(false, "Invalid return type!");
         }
      }

      private void OnRegisterTaskComplete(TaskInfo ti) {
         // Restored before the state is examined, so error outcomes leave the form ready for
         // another attempt.
         OkEnabled = true;
         Cursor = Cursors.Default;

         if (!IsDisposed) {
            switch (ti.State_) {
            case SmsTaskManager.TASK_STATE_SUCCESS:
               // The provider must be stored before Close, otherwise OnFormClosing would cancel
               // the OK close.
               mProvider = (Sms.Provider.Provider) ti.Result;
               DialogResult = DialogResult.OK;
               Close();

               break;
            case SmsTaskManager.TASK_STATE_ERROR:
               // A trust fault handled here can call ApplyChanges again, which starts a new task
               // and a new poller.
               HandleRegistrationError(ti.Error);

               break;
            // Any terminal state other than success or error closes the dialog without setting
            // DialogResult to OK.
            default:
               VpxDebug.Assert(false, "Invalid task state detected!");
               Close();

               break;
            }
         }
      }

      /// <summary>
      /// Receives exceptions thrown while polling, for example by QueryInfo, rather than task
      /// faults. The task's final state is unknown, and the dialog stays open.
      /// </summary>
      private void OnRegistrationError(Exception exception) {
         OkEnabled = true;
         Cursor = Cursors.Default;

         Dialogs.ShowError(exception.Message);
      }

      private void OnToggleBrowseForCertificate(object sender, EventArgs e) {
         // Unticking only disables the path controls; the path text and any loaded certificate
         // stay as they are.
         EnableBrowseForCertificate(mChkBxUseCertificate.Checked);
         UpdateOkButtonState();
      }

      private void OnBrowseForCertificate(object sender, EventArgs e) {
         BrowseForCertificate();
         UpdateOkButtonState();
      }

      /// <summary>
      /// Each of these text handlers only recomputes whether OK may be enabled.
      /// </summary>
      private void OnVendorNameChanged(object sender, EventArgs e) {
         UpdateOkButtonState();
      }

      private void OnVendorURLChanged(object sender, EventArgs e) {
         UpdateOkButtonState();
      }

      private void OnLoginChanged(object sender, EventArgs e) {
         UpdateOkButtonState();
      }

      private void OnPasswordChanged(object sender, EventArgs e) {
         UpdateOkButtonState();
      }

      private void OnCertificateLocationChanged(object sender, EventArgs e) {
         UpdateOkButtonState();
      }

      #endregion

      #region Auto-generated code

      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The four field labels are locals here, so only the controls stored in fields can be
      /// reached afterwards. The password box masks input with "*".
      /// </summary>
      private void InitializeComponent() {
         this.grpBxProvider = new System.Windows.Forms.GroupBox();
         this.mTxtBxCertificateLocation = new System.Windows.Forms.TextBox();
         this.mBtnBrowse = new System.Windows.Forms.Button();
         this.lblCertificateLocation = new System.Windows.Forms.Label();
         this.mChkBxUseCertificate = new System.Windows.Forms.CheckBox();
         this.mTxtBxPassword = new System.Windows.Forms.MaskedTextBox();
         this.mTxtBxLogin = new EvteTo.CustomControls.ValidatingTextBox();
         this.mTxtBxURL = new EvteTo.CustomControls.ValidatingTextBox();
         this.mTxtBxName = new EvteTo.CustomControls.ValidatingTextBox();
         System.Windows.Forms.Label lblName;
         System.Windows.Forms.Label lblURL;
         System.Windows.Forms.Label lblLogin;
         System.Windows.Forms.Label lblPassword;
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddStorageProviderForm));
         this.grpBxProvider.SuspendLayout();
         this.SuspendLayout();
         // 
         // lblName
         // 
         lblName = new System.Windows.Forms.Label();
         resources.ApplyResources(lblName, "lblName");
         lblName.Name = "lblName";
         // 
         // lblURL
         // 
         lblURL = new System.Windows.Forms.Label();
         resources.ApplyResources(lblURL, "lblURL");
         lblURL.Name = "lblURL";
         // 
         // lblLogin
         // 
         lblLogin = new System.Windows.Forms.Label();
         resources.ApplyResources(lblLogin, "lblLogin");
         lblLogin.Name = "lblLogin";
         // 
         // lblPassword
         // 
         lblPassword = new System.Windows.Forms.Label();
         resources.ApplyResources(lblPassword, "lblPassword");
         lblPassword.Name = "lblPassword";
         // 
         // grpBxProvider
         // 
         resources.ApplyResources(this.grpBxProvider, "grpBxProvider");
         this.grpBxProvider.Controls.Add(this.mTxtBxCertificateLocation);
         this.grpBxProvider.Controls.Add(this.mBtnBrowse);
         this.grpBxProvider.Controls.Add(this.lblCertificateLocation);
         this.grpBxProvider.Controls.Add(this.mChkBxUseCertificate);
         this.grpBxProvider.Controls.Add(this.mTxtBxPassword);
         this.grpBxProvider.Controls.Add(this.mTxtBxLogin);
         this.grpBxProvider.Controls.Add(this.mTxtBxURL);
         this.grpBxProvider.Controls.Add(this.mTxtBxName);
         this.grpBxProvider.Controls.Add(lblPassword);
         this.grpBxProvider.Controls.Add(lblLogin);
         this.grpBxProvider.Controls.Add(lblURL);
         this.grpBxProvider.Controls.Add(lblName);
         this.grpBxProvider.Name = "grpBxProvider";
         this.grpBxProvider.TabStop = false;
         // 
         // mTxtBxCertificateLocation
         // 
         resources.ApplyResources(this.mTxtBxCertificateLocation, "mTxtBxCertificateLocation");
         this.mTxtBxCertificateLocation.Name = "mTxtBxCertificateLocation";
         this.mTxtBxCertificateLocation.TextChanged += new System.EventHandler(this.OnCertificateLocationChanged);
         // 
         // mBtnBrowse
         // 
         resources.ApplyResources(this.mBtnBrowse, "mBtnBrowse");
         this.mBtnBrowse.Name = "mBtnBrowse";
         this.mBtnBrowse.UseVisualStyleBackColor = true;
         this.mBtnBrowse.Click += new System.EventHandler(this.OnBrowseForCertificate);
         // 
         // lblCertificateLocation
         // 
         resources.ApplyResources(this.lblCertificateLocation, "lblCertificateLocation");
         this.lblCertificateLocation.Name = "lblCertificateLocation";
         // 
         // mChkBxUseCertificate
         // 
         resources.ApplyResources(this.mChkBxUseCertificate, "mChkBxUseCertificate");
         this.mChkBxUseCertificate.Name = "mChkBxUseCertificate";
         this.mChkBxUseCertificate.UseVisualStyleBackColor = true;
         this.mChkBxUseCertificate.CheckedChanged += new System.EventHandler(this.OnToggleBrowseForCertificate);
         // 
         // mTxtBxPassword
         // 
         resources.ApplyResources(this.mTxtBxPassword, "mTxtBxPassword");
         this.mTxtBxPassword.Name = "mTxtBxPassword";
         this.mTxtBxPassword.PasswordChar = '*';
         this.mTxtBxPassword.TextChanged += new System.EventHandler(this.OnPasswordChanged);
         // 
         // mTxtBxLogin
         // 
         resources.ApplyResources(this.mTxtBxLogin, "mTxtBxLogin");
         this.mTxtBxLogin.FinalFormat = "";
         this.mTxtBxLogin.InputFormat = "";
         this.mTxtBxLogin.Name = "mTxtBxLogin";
         this.mTxtBxLogin.TextChanged += new System.EventHandler(this.OnLoginChanged);
         // 
         // mTxtBxURL
         // 
         resources.ApplyResources(this.mTxtBxURL, "mTxtBxURL");
         this.mTxtBxURL.FinalFormat = "";
         this.mTxtBxURL.InputFormat = "";
         this.mTxtBxURL.Name = "mTxtBxURL";
         this.mTxtBxURL.TextChanged += new System.EventHandler(this.OnVendorURLChanged);
         // 
         // mTxtBxName
         // 
         resources.ApplyResources(this.mTxtBxName, "mTxtBxName");
         this.mTxtBxName.FinalFormat = "";
         this.mTxtBxName.InputFormat = "";
         this.mTxtBxName.Name = "mTxtBxName";
         this.mTxtBxName.TextChanged += new System.EventHandler(this.OnVendorNameChanged);
         // 
         // AddStorageProviderForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.grpBxProvider);
         this.Name = "AddStorageProviderForm";
         this.Controls.SetChildIndex(this.grpBxProvider, 0);
         this.grpBxProvider.ResumeLayout(false);
         this.grpBxProvider.PerformLayout();
         this.ResumeLayout(false);

      }

      private GroupBox grpBxProvider;
      private MaskedTextBox mTxtBxPassword;
      private CheckBox mChkBxUseCertificate;
      private Label lblCertificateLocation;
      private Button mBtnBrowse;
      private TextBox mTxtBxCertificateLocation;
      private ValidatingTextBox mTxtBxName;
      private ValidatingTextBox mTxtBxURL;
      private ValidatingTextBox mTxtBxLogin;

      #endregion
   }

   /// <summary>
   /// Polls a single SMS task until its state leaves running, then reports back to the owner
   /// control. Each Start call creates its own polling thread.
   /// </summary>
   internal class SmsTaskManager {
      /// <summary>
      /// Compared with ordinary string equality against TaskInfo.State_. Only RUNNING keeps the
      /// poll loop going.
      /// </summary>
      public const string TASK_STATE_ERROR = "error";
      public const string TASK_STATE_SUCCESS = "success";
      public const string TASK_STATE_RUNNING = "running";

      /// <summary>
      /// Used both to detect that the dialog has gone and to marshal callbacks onto its UI thread.
      /// </summary>
      readonly Control mOwner;
      readonly Sms.Task mTask;
      readonly NotifyHandler<Sms.TaskInfo> mResultCallback;
      /// <summary>
      /// May be null, in which case polling exceptions are dropped. mResultCallback has no such
      /// check.
      /// </summary>
      readonly NotifyHandler<Exception> mErrback;
      /// <summary>
      /// Target interval between the starts of successive polls.
      /// </summary>
      readonly TimeSpan POLL_SUSPEND_SPAN = TimeSpan.FromMilliseconds(1000);

      public SmsTaskManager(Control owner,
                            Sms.Task task,
                            NotifyHandler<Sms.TaskInfo> resultCallback,
                            NotifyHandler<Exception> errback) {
         mOwner = owner;
         mTask = task;
         mResultCallback = resultCallback;
         mErrback = errback;
      }

      /// <summary>
      /// Returns immediately; all querying happens on the new thread.
      /// </summary>
      public void Start() {
         // A new Thread is a foreground thread by default, so it keeps the process alive until
         // this loop ends.
         Thread thread = new Thread(ThreadProc);
         thread.Start();
      }

      private void ThreadProc() {
         try {
            while (true) {
               // Stops polling once the dialog is gone, since BeginInvoke on a disposed control
               // would throw.
               if (mOwner.IsDisposed) {
                  return;
               }

               // Taken before the query so the sleep below can subtract the query's duration.
               DateTime currentTime = DateTime.UtcNow;
               // Blocking remote call. Any exception it throws leaves the loop and goes to the
               // catch block.
               Sms.TaskInfo ti = mTask.QueryInfo();

               if (ti.State_ != TASK_STATE_RUNNING) {
                  // Any state other than running ends polling. BeginInvoke runs the callback on
                  // the owner's UI thread, because this worker thread must not touch the form's
                  // controls.
                  mOwner.BeginInvoke(mResultCallback, new Object[] { ti });
                  break;
               }

               // Subtracts the time QueryInfo took so polls start about once a second. For
               // example, a 300 ms query leaves a 700 ms sleep, and a query over 1000 ms gives no
               // sleep at all.
               TimeSpan actuatlTimeSpan = POLL_SUSPEND_SPAN - (DateTime.UtcNow - currentTime);

               if (actuatlTimeSpan > TimeSpan.Zero) {
                  Thread.Sleep(actuatlTimeSpan);
               }
            }
         } catch (Exception e) {
            // The disposal check and BeginInvoke are not atomic, and the owner can close between
            // them; the inner catch covers that case. An exception from the result BeginInvoke
            // above also ends up here.
            if (mErrback != null && !mOwner.IsDisposed) {
               try {
                  mOwner.BeginInvoke(mErrback, new Object[] { e });
               } catch (InvalidOperationException) {
                  // The owner closed meanwhile, so no form remains to show the error.
               }
            }
         }
      }
   }
}
