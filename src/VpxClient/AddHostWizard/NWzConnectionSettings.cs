/*
 * Collects the host address and credentials for the add-host wizard, and decides whether the
 * wizard may leave this page. Each edit of the address, username or password runs ValidateText,
 * which turns the wizard's Next button on or off. When Next is pressed, ValidateData copies the
 * values into the owning NWz and asks it to query the host. If the host's SSL certificate is
 * rejected and the user accepts the shown thumbprint, the query is repeated. It then runs the
 * wizard's add-host check and fails the page if any check result is returned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.AddHostWizard;

namespace VpxClient.AddHostWizard
{
	/// <summary>
	/// Page to settle connection parameters.
	/// </summary>
   public class NWzConnectionSettings : TocWzPage
   {
      private System.Windows.Forms.GroupBox staticGroupBoxConnection;
      public EvteTo.CustomControls.NetworkAddressInput mNetworkAddressHost;
      private System.Windows.Forms.GroupBox staticGroupBoxAuthorization;
      private System.Windows.Forms.Label staticLabelAuthInfo;
      private System.Windows.Forms.Label staticLabelPassword;
      private System.Windows.Forms.Label staticLabelUsername;
      private System.Windows.Forms.TextBox mTextUsername;
      private System.Windows.Forms.TextBox mTextPassword;
      private System.Windows.Forms.Label staticLabelHost;
      private System.Windows.Forms.Label staticLabelConnectionInstruction;
      private System.Windows.Forms.Button mButtonBrowse;
      private System.ComponentModel.Container components      = null;

      #region Constructors..

      /// <summary>
      /// Returned by Port when the user typed no explicit port; NWz.GetConnectSpec leaves the
      /// spec's port unset when it sees this value.
      /// </summary>
      public const int DEFAULT_PORT = -1;

      public NWzConnectionSettings()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      /// <summary>
      /// constructs the Connection settings page (overloaded)
      /// </summary>
      /// <param name="myBoss">the Two Step Wizard to which we are attached</param>
      public NWzConnectionSettings(TocWizard myBoss) : base(myBoss)
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         // our page settings
         mGroupDepth    = 0;

         //
         // Header Information
         //
         mTocEntry      = Resource.GetString("AddHostWizard.PageConnectionSettings.TOCEntry");
         mTitle         = Resource.GetString("AddHostWizard.PageConnectionSettings.Title");
         mSubtitle      = Resource.GetString("AddHostWizard.PageConnectionSettings.Subtitle");

         //
         // non-lbl-text separate from SummaryPage
         // 
         staticLabelConnectionInstruction.Text = Resource.GetString("AddHostWizard.NWzConnectionSettings.HostName");
         // The localized text takes the client name as its only format argument.
         staticLabelAuthInfo.Text = String.Format(Resource.GetString("AddHostWizard.NWzConnectionSettings.AdministratorDetails"), "vSphere Client");
      }
      #endregion

      #region public properties...

      /// <summary>
      /// Our collected Hostname
      /// </summary>
      public string Hostname
      {
         get
         {
            // Parses the typed address as a URI and returns only its host part, so any port typed
            // after the name is dropped here and reported by Port instead.
            System.Uri netAddress = EvteTo.CustomControls.Util.NetworkAddress.ToUri(mNetworkAddressHost.NetworkAddress);
            return netAddress.Host;
         }
         set
         {
            // The setter writes the raw value into the address control; NWz uses it to prefill the
            // host when reconnecting or when loading a scheduled task.
            mNetworkAddressHost.NetworkAddress = value;
         }
      }

      /// <summary>
      /// Our collected port number (or -1, if no parameter)
      /// </summary>
      public int Port
      {
         get
         {
            System.Uri netAddress = EvteTo.CustomControls.Util.NetworkAddress.ToUri(mNetworkAddressHost.NetworkAddress);
            // A parsed port equal to the scheme's default is reported only if the text literally
            // ends with ":" and that port. For a scheme whose default is 443, "esx1:443" gives
            // 443, while "esx1" gives -1. Any other port, such as "esx1:902", is returned as
            // parsed.
            if (netAddress.IsDefaultPort)
               if(mNetworkAddressHost.NetworkAddress.EndsWith(":" + netAddress.Port))
                  return (int)netAddress.Port;
               else
                  return DEFAULT_PORT;
            else
               return (int)netAddress.Port;
         }
      }

      /// <summary>
      /// Our collected username
      /// </summary>
      public string Username
      {
         get
         {
            // Username is trimmed, while Password below is returned exactly as typed, spaces
            // included.
            return this.mTextUsername.Text.Trim();
         }
         set
         {
            mTextUsername.Text  = value;
         }
      }

      /// <summary>
      /// our collected password
      /// </summary>
      public string Password
      {
         get
         {
            return mTextPassword.Text;
         }
         set
         {
            mTextPassword.Text  = value;
         }
      }
      #endregion

      #region public utility functions...

      /// <summary>
      /// enable/disable the controls on this page (used with async operation)
      /// </summary>
      /// <param name="bState">true to enable, false to disable</param>
      void SetControlState(bool bState)
      {
         // Inputs are locked while the blocking host query runs, so the values already copied into
         // the wizard cannot drift from what is shown.
         mNetworkAddressHost.Enabled = bState;
         mTextUsername.Enabled = bState;
         mTextPassword.Enabled = bState;

         if (bState)
            Cursor = Cursors.Default;
         else
            Cursor = Cursors.WaitCursor;
      }

      /// <summary>
      /// Validates the contents of this page
      /// </summary>
      /// <returns>true to allow this page to turn, false to disallow.</returns>
      public override PageValidationResult ValidateData()
      {
         //
         // 1) validate state of host connect, ssl, user creds...
         //    go get Ticket from QueryConnectInfo
         //

         if (!mNetworkAddressHost.ValidateNetworkAddress())
         {
            // A malformed address stops here with a warning and focus back on the field, before
            // any server call is made.
            Dialogs.ShowWarning(Resource.GetString("AddHostWizard.NWzConnectionSettings.InvalidHostName"),
                                Resource.GetString("AddHostWizard.NWzConnectionSettings.InvalidHostNameCaption"),
                                MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            mNetworkAddressHost.Focus();
            return PageValidationResult.Failure;
         }

         // QueryConnectionInfo and CheckAddHost read these wizard properties, so the copies must
         // be made before either call.
         NWz myWizard   = mWizard as NWz;
         myWizard.Hostname    = this.Hostname;
         myWizard.Port        = this.Port;
         myWizard.Username    = this.Username;
         myWizard.Password    = this.Password;
         // Every return path below re-enables the controls, so a new exit path must call
         // SetControlState(true) as well.
         SetControlState(false);

         // The loop repeats only after the user accepts an untrusted certificate's thumbprint;
         // every other outcome leaves it after one pass.
         bool queryAgain;
         do
         {
            queryAgain = false;

            try
            {
               VpxDebug.Assert(myWizard.Datacenter != null, "AddHostWizard: need Datacenter property set for connection settings page");

               // The query stores its result through NWz.ConnectInfo, whose setter may insert the
               // disable-admin and license pages after the host summary page and rebuild the table
               // of contents.
               myWizard.QueryConnectionInfo();

            }
            catch (AsyncBlocker.InterruptedBeforeCompletionException)
            {
               // bail on VC search cancelation, with the fields turned back on
               SetControlState(true);
               // Reached when the wizard's Cancel button stops the wait on the query; the page
               // stays put with no message.
               return PageValidationResult.Failure;
            }
            catch (Exception e)
            {
               SetControlState(true);

               Vmomi.Fault.SSLVerifyFault sslFault;
               // An InvalidArgument fault is shown to the user as a missing-password warning.
               if(e is Vmomi.Fault.InvalidArgument)
               {
                  Dialogs.ShowWarning(Resource.GetString("AddHostWizard.NWzConnectionSettings.NoPSWD"),
                                        Resource.GetString("AddHostWizard.NWzConnectionSettings.NoPswdCaption"),
                                        MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
               }
               else if(e is Vmomi.Fault.SSLVerifyFault)
               {
                  sslFault = (Vmomi.Fault.SSLVerifyFault)e;
                  string bad =
                     Resource.GetString("AddHostWizard.NWzConnectionSettings.BadCert_top") + "\n\n"
                     + sslFault.Thumbprint + "\n\n"
                     + Resource.GetString("AddHostWizard.NWzConnectionSettings.BadCert_bottom");

                  // On Yes the thumbprint is kept in the wizard so that the repeated query and the
                  // later connect spec both send it; continue jumps to the loop test, which is now
                  // true.
                  if( Dialogs.ShowYesNoQs(bad, Resource.GetString("AddHostWizard.NWzConnectionSettings.SecurityAlert")) == DialogResult.Yes)
                  {
                     myWizard.SSLThumbprint  = sslFault.Thumbprint;
                     queryAgain = true;  // query again with the accepted thumbprint...
                     continue;
                  }

                  // Declining the certificate shows an error, and the page fails.
                  Dialogs.ShowError(Resource.GetString("AddHostWizard.NWzConnectionSettings.SSLCertifValidated"));
               }
               else
               {
                  Dialogs.ShowException(e);
               }

               return PageValidationResult.Failure;
            }
         } while (queryAgain);

         //
         // 2) call CheckAddHost to ensure possibility of add...
         //
         Vmomi.Cluster.TransitionalEVCManager.CheckResultArray results;
         try
         {
            // With no target cluster, CheckAddHost returns an empty array without calling the
            // server, so the loop below adds nothing and the page succeeds.
            results = myWizard.CheckAddHost();
         }
         catch(AsyncBlocker.InterruptedBeforeCompletionException)
         {
            // bail on VC search cancelation, with the fields turned back on
            SetControlState(true);
            return PageValidationResult.Failure;
         }
         catch(Exception e)
         {
            SetControlState(true);

            Dialogs.ShowException(e);
            return PageValidationResult.Failure;
         }

         SetControlState(true);

         string strResult = string.Empty;
         // Joins the error messages with newlines: two results carrying "A" and "B" give "A\nB",
         // with no leading or trailing newline.
         foreach (Vmomi.Cluster.TransitionalEVCManager.CheckResult result in results)
         {
            if (!String.IsNullOrEmpty(strResult))
            {
               strResult += "\n";
            }
            strResult += result.Error.Message;
         }

         // Any single check result blocks the page, and all of them are shown in one dialog.
         if (!String.IsNullOrEmpty(strResult))
         {
            Dialogs.ShowError(strResult);
            return PageValidationResult.Failure;
         }
         return PageValidationResult.Success;
      }

      void ValidateText()
      {
         // Next is enabled only when both the address and the username contain non-blank text; the
         // password may be empty.
         if(this.mNetworkAddressHost.NetworkAddress.Trim() == String.Empty ||
            this.mTextUsername.Text.Trim() == String.Empty)
         {
            mWizard.NextEnabled = false;
         }
         else
         {
            mWizard.NextEnabled = true;
         }
      }
      #endregion

      #region onBeforeDisplay/onBeforeRemove implementation

      public override void OnActivate()
      {
         // When reconnecting a known host, its name is already filled in, so focus goes straight
         // to the username.
         Vmomi.HostSystem hostToConnect = ((NWz)mWizard).HostToConnect;
         if (hostToConnect != null)
         {
            mTextUsername.Focus();
            mTextUsername.Select  (  );
         }
         else
         {
            mNetworkAddressHost.Focus  (  );
            mNetworkAddressHost.Select (  );
         }

         ValidateText();

         // Assigning Text raises TextChanged, which runs ValidateText again on the trimmed value.
         this.mTextUsername.Text = this.mTextUsername.Text.Trim();
      }
      #endregion

      #region summary help
      /// <summary>
      /// Host details are not added to the summary list from this page.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         // nothing to add..
      }
      #endregion


      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if( components != null )
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzConnectionSettings));
            this.staticGroupBoxConnection = new System.Windows.Forms.GroupBox();
            this.mButtonBrowse = new System.Windows.Forms.Button();
            this.staticLabelConnectionInstruction = new System.Windows.Forms.Label();
            this.mNetworkAddressHost = new EvteTo.CustomControls.NetworkAddressInput();
            this.staticLabelHost = new System.Windows.Forms.Label();
            this.staticGroupBoxAuthorization = new System.Windows.Forms.GroupBox();
            this.mTextPassword = new System.Windows.Forms.TextBox();
            this.mTextUsername = new System.Windows.Forms.TextBox();
            this.staticLabelPassword = new System.Windows.Forms.Label();
            this.staticLabelUsername = new System.Windows.Forms.Label();
            this.staticLabelAuthInfo = new System.Windows.Forms.Label();
            this.staticGroupBoxConnection.SuspendLayout();
            this.staticGroupBoxAuthorization.SuspendLayout();
            this.SuspendLayout();
            // 
            // staticGroupBoxConnection
            // 
            resources.ApplyResources(this.staticGroupBoxConnection, "staticGroupBoxConnection");
            this.staticGroupBoxConnection.Controls.Add(this.mButtonBrowse);
            this.staticGroupBoxConnection.Controls.Add(this.staticLabelConnectionInstruction);
            this.staticGroupBoxConnection.Controls.Add(this.mNetworkAddressHost);
            this.staticGroupBoxConnection.Controls.Add(this.staticLabelHost);
            this.staticGroupBoxConnection.Name = "staticGroupBoxConnection";
            this.staticGroupBoxConnection.TabStop = false;
            // 
            // mButtonBrowse
            // 
            resources.ApplyResources(this.mButtonBrowse, "mButtonBrowse");
            this.mButtonBrowse.Name = "mButtonBrowse";
            // 
            // staticLabelConnectionInstruction
            // 
            resources.ApplyResources(this.staticLabelConnectionInstruction, "staticLabelConnectionInstruction");
            this.staticLabelConnectionInstruction.Name = "staticLabelConnectionInstruction";
            // 
            // mNetworkAddressHost
            // 
            resources.ApplyResources(this.mNetworkAddressHost, "mNetworkAddressHost");
            this.mNetworkAddressHost.Name = "mNetworkAddressHost";
            this.mNetworkAddressHost.NetworkAddress = "";
            this.mNetworkAddressHost.Type = EvteTo.CustomControls.Util.NetworkAddressType.None | EvteTo.CustomControls.Util.NetworkAddressType.HostName | EvteTo.CustomControls.Util.NetworkAddressType.IPv4 | EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
            this.mNetworkAddressHost.NetworkAddressChanged += new System.EventHandler(this.ConnectionTextChanged);
            // 
            // staticLabelHost
            // 
            resources.ApplyResources(this.staticLabelHost, "staticLabelHost");
            this.staticLabelHost.Name = "staticLabelHost";
            // 
            // staticGroupBoxAuthorization
            // 
            resources.ApplyResources(this.staticGroupBoxAuthorization, "staticGroupBoxAuthorization");
            this.staticGroupBoxAuthorization.Controls.Add(this.mTextPassword);
            this.staticGroupBoxAuthorization.Controls.Add(this.mTextUsername);
            this.staticGroupBoxAuthorization.Controls.Add(this.staticLabelPassword);
            this.staticGroupBoxAuthorization.Controls.Add(this.staticLabelUsername);
            this.staticGroupBoxAuthorization.Controls.Add(this.staticLabelAuthInfo);
            this.staticGroupBoxAuthorization.Name = "staticGroupBoxAuthorization";
            this.staticGroupBoxAuthorization.TabStop = false;
            // 
            // mTextPassword
            // 
            resources.ApplyResources(this.mTextPassword, "mTextPassword");
            this.mTextPassword.Name = "mTextPassword";
            this.mTextPassword.TextChanged += new System.EventHandler(this.ConnectionTextChanged);
            // 
            // mTextUsername
            // 
            resources.ApplyResources(this.mTextUsername, "mTextUsername");
            this.mTextUsername.Name = "mTextUsername";
            this.mTextUsername.TextChanged += new System.EventHandler(this.ConnectionTextChanged);
            // 
            // staticLabelPassword
            // 
            resources.ApplyResources(this.staticLabelPassword, "staticLabelPassword");
            this.staticLabelPassword.Name = "staticLabelPassword";
            // 
            // staticLabelUsername
            // 
            resources.ApplyResources(this.staticLabelUsername, "staticLabelUsername");
            this.staticLabelUsername.Name = "staticLabelUsername";
            // 
            // staticLabelAuthInfo
            // 
            resources.ApplyResources(this.staticLabelAuthInfo, "staticLabelAuthInfo");
            this.staticLabelAuthInfo.Name = "staticLabelAuthInfo";
            // 
            // NWzConnectionSettings
            // 
            this.Controls.Add(this.staticGroupBoxAuthorization);
            this.Controls.Add(this.staticGroupBoxConnection);
            this.Name = "NWzConnectionSettings";
            resources.ApplyResources(this, "$this");
            this.staticGroupBoxConnection.ResumeLayout(false);
            this.staticGroupBoxAuthorization.ResumeLayout(false);
            this.staticGroupBoxAuthorization.PerformLayout();
            this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Wired to the address control and both text boxes, so the Next button state follows every
      /// edit.
      /// </summary>
      private void ConnectionTextChanged(object sender, System.EventArgs e)
      {
         ValidateText();
      }
   }
}
