using System;
using System.ComponentModel;
using System.Windows.Forms;

using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.WizardFramework;

namespace VpxClient.AddHostWizard
{
   /// <summary>
   /// This is our most complex wizard so far.  It's a customized schedulable wizard.
   /// We want this to be schedulable, always.  This wizard goes through all the following
   /// steps to add the host to the Vmomi.VcDataCenter object
   /// the collects all the info it needs to form up a task
   /// then it either runs it or schedules it immediately.
   /// </summary>
   public class NWz : SchedulableTocWizard
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      protected static Object mDataCenterObject;     // target parent for Add Host operation

      protected Vmomi.HostSystem mReconnectHost;    // host to allow reconnect (update state)
      protected Object           mConnectInfoObject;    //the connect info for this particular host

      protected VpxClientCommon.WizardFramework.TocWelcomePage   mPageWelcome;          // not used when this unit is part of the Host wizard
      protected NWzSelectFolder           mPageSelectFolder;
      protected NWzConnectionSettings     mPageConnection;
      protected NWzDisableAdminSetting    mPageDisableAdminSetting;
      protected NWzHostSummary            mPageHostSummary;
      protected NWzDRSClusterResourcePool   mPageClusterResourcePool;
      protected NWzVirtualMachineLocation   mPageVirtualMachineLocation;
      protected VpxClientCommon.WizardFramework.TocSummaryPage      mPageSummary;
      protected NWzLicenseInformation     mPageLicenseInformation;

      private String      mHostname;                  // server/host name
      private int         mPort;                      // server/host port
      private String      mSSLThumbprint;             // server/host access via SSL
      private String      mUsername;                  // connection credentials
      private String      mPassword;                  //           "           "
      private Vmomi.Host.ConnectInfo mInfo;            // established connection information for host
      private Vmomi.Folder mFolder;                   // Host Virtual Machine Folder to link to
      private Vmomi.Folder mHostFolder;               // folder to put host under
      private Vmomi.Datacenter mDatacenter;           // data center to put host in
      private Vmomi.ClusterComputeResource mCluster;         // cluster to add it to
      protected Vmomi.HostSystem mClusterHost = null; //host to move into cluster

      private bool   mLicenseInfoPageAdded;
      private bool   mDisableAdmin;
      private bool   mDisableAdminPageAdded;
      private string mLicenseKey;
      private AsyncBlocker mAsyncBlocker = null;
      private bool mAllowChangeToDisableAdmin = true;

      public static string UIPROP_ID_SHOW_WELCOME = "HostAddition.Welcome.Show";
      public static string UIPROP_ID_SHOW_INSTRUCTIONS = "HostAddition.Instructions.Show";

      /// <summary>
      /// ctor
      /// </summary>
      public NWz()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);

         mGrayText.Text = string.Empty;

         // okay...  let's populate our own member options...
         mTocWidth = 230;

         // Built here, before AddPages, because every branch of AddPages ends with this summary
         // page.
         mPageSummary          = new VpxClientCommon.WizardFramework.TocSummaryPage(this,
                                          Resource.GetString("AddHostWizard.PageSummary.BigWelcome"),
                                          Resource.GetString("AddHostWizard.PageSummary.SmallWelcome"));

         // All pages except the cluster resource pool page are created up front; that one is
         // created in AddPages only when a cluster path needs it.
         mPageSelectFolder     = new NWzSelectFolder(this);
         mPageConnection       = new NWzConnectionSettings(this);
         // The lockdown and license pages are built now but are only added to the page list later,
         // once the connect info shows the host supports them.
         mPageDisableAdminSetting = new NWzDisableAdminSetting(this);
         mPageHostSummary      = new NWzHostSummary(this);
         mPageLicenseInformation   = new NWzLicenseInformation(this);
         mPageVirtualMachineLocation   = new NWzVirtualMachineLocation(this);

         mHelpFileName         = VpxClient.Common.Constants.HELP_FILE_NAME;
         mWzContextHelpID      = "IDH_NEW_HOST";

         // Cancel turns off waiting on any running async query so the blocked call can return
         // early.
         BtnCancel.Click += new EventHandler(this.OnCancelClicked);
      }



      /// <summary>
      /// Adds pages to the wizard.
      /// NOTE:  user is responsible for loading the wizard tasks UIProps (see WizardTasks.LoadFromUIPropLibrary)
      /// </summary>
      public override void AddPages()
      {
         // will only add these pages if the dataCenter pic is null...
         if(Datacenter == null)
         {
            // The folder page is only offered when no datacenter was given to the wizard.
            mPages.AddPage(mPageSelectFolder);
         }

         // See if we are trying to move an existing host into a cluster.
         if ((this.mCluster != null) && (this.mClusterHost != null))
         {
            // Moving an existing host into a cluster needs no connection, summary or location
            // pages.
            AddPagesForClusterMoveInto();
         }
         else
         {
            mPages.AddPage(mPageConnection);
            mPages.AddPage(mPageHostSummary);

            if (mCluster != null)
            {
               // The cast assumes the inventory node for a cluster is always a ClusterNode.
               VmomiSupport.ClusterNode cn = (VmomiSupport.ClusterNode)mVimContext.Service.Inventory.GetNode(mCluster);

               // Enabled is read through .Value, so a DRS config whose Enabled has no value throws
               // here.
               if (cn.DrsConfig != null && cn.DrsConfig.Enabled.Value)
               {
                  // The resource pool page exists only when DRS is on, so CreateNewResourcePool
                  // falls back to false when it is absent.
                  mPageClusterResourcePool = new NWzDRSClusterResourcePool(this);
                  mPages.AddPage(mPageClusterResourcePool);
               }
            }

            else
            {
               // The VM location page is only shown for a standalone add; a cluster add never
               // shows it, with or without DRS.
               mPages.AddPage(mPageVirtualMachineLocation);
            }

            mPages.AddPage(mPageSummary);
         }

         // Initialize runs once, after every page for the chosen path has been added.
         mPages.Initialize();
      }

      /// <summary>
      /// Shows or hides the lockdown page to match the host that was just queried. It runs each
      /// time ConnectInfo is set, so it must hold up when the user steps back and queries a
      /// different host.
      /// </summary>
      private void ThreadForDisableAdmin()
      {
         // With no connect info there is no product version to check, so the page set is left as
         // it is.
         if (this.ConnectInfo == null)
         {
            return;
         }

         Vmomi.AboutInfo ai = ConnectInfo.Host.Config.Product;
         HostCalculatedCapability hcc = new HostCalculatedCapability(ai);
         if (mAllowChangeToDisableAdmin && hcc.DisableAdminSupported)
         {
            // The page is added to the list only once, guarded by the flag; after that it is only
            // injected again after the host summary page.
            if (false == mPages.IsReachable(mPageDisableAdminSetting))
            {
               if (false == mDisableAdminPageAdded)
               {
                  mPages.AddPage(mPageDisableAdminSetting);
                  this.mDisableAdminPageAdded = true;
               }

               mPages.InjectPage(mPageDisableAdminSetting, mPageHostSummary);

               RepopulateToc();
            }
         }
         else
         {
            // When the host cannot lock down, or changes are not allowed, a page that an earlier
            // host made reachable is skipped again.
            if (mPages.IsReachable(mPageDisableAdminSetting))
            {
               mPages.SkipPage(mPageDisableAdminSetting);
               RepopulateToc();
            }
         }
      }

      /// <summary>
      /// Same idea as the lockdown page: the license page is shown only for a 4.0-version host
      /// being newly added that is not of the server product line. Any other case skips a page that
      /// was reachable.
      /// </summary>
      private void ThreadForLicenseInfo()
      {
         if (this.ConnectInfo == null)
         {
            return;
         }

         String version = ConnectInfo.Host.Config.Product.Version;

         if (false == Licensing.Util.IsEsxVersion40(version))
         {
            if (mPages.IsReachable(mPageLicenseInformation))
            {
               mPages.SkipPage(mPageLicenseInformation);
               RepopulateToc();
            }

            return;
         }
      
         if (VpxClient.Common.Util.Helper.IsEvteToServerHostProductLine(ConnectInfo.Host.Config.Product.ProductLineId)
               ||
               null != HostToConnect
            )
         {
            if (mPages.IsReachable(mPageLicenseInformation))
            {
               mPages.SkipPage(mPageLicenseInformation);
               RepopulateToc();
            }

            return;
         }

         if (false == mPages.IsReachable(mPageLicenseInformation))
         {
            // Added once, then re-injected after the host summary on later queries, in the same
            // way as the lockdown page.
            if (false == mLicenseInfoPageAdded)
            {
               mPages.AddPage(mPageLicenseInformation);
               mLicenseInfoPageAdded = true;
            }

            // If both pages are injected after the host summary, the one injected last appears
            // first.
            mPages.InjectPage(mPageLicenseInformation, mPageHostSummary);

            RepopulateToc();
         }
      }

      //We want to exclude DRS & Summary page from the wizard
      //if it's Move Host into Cluster operation.
      //Also want to create a new resource pool
      private void AddPagesForClusterMoveInto()
      {
         // A fresh page each time, so the move path always offers the resource pool choice.
         this.mPageClusterResourcePool = new NWzDRSClusterResourcePool(this);
         mPages.AddPage(mPageClusterResourcePool);
         mPages.AddPage(mPageSummary);
      }

      /// <summary>
      /// Blocks for at most 90 on the query. Setting ConnectInfo also rebuilds the optional pages.
      /// mAsyncBlocker is set only while the call runs, so Cancel reaches only a live query.
      /// </summary>
      public void QueryConnectionInfo()
      {
         mAsyncBlocker = new AsyncBlocker( 90 );
         try
         {
            ConnectInfo = mAsyncBlocker.QueryConnectionInfo(Datacenter, Hostname, Port, SSLThumbprint, Username, Password);
         }
         finally
         {
            mAsyncBlocker = null;
         }

      }

      /// <summary>
      /// With no cluster chosen there is nothing to check, so this returns an empty array, which
      /// the connection page treats as a pass.
      /// </summary>
      public Vmomi.Cluster.TransitionalEVCManager.CheckResultArray CheckAddHost()
      {
         if (mCluster != null)
         {
            mAsyncBlocker = new AsyncBlocker (90);
            try
            {
               return mAsyncBlocker.CheckAddHost( GetConnectSpec(), mCluster);
            }
            finally
            {
               mAsyncBlocker = null;
            }
         }
         else
         {
            return new Vmomi.Cluster.TransitionalEVCManager.CheckResultArray();
         }
      }

      private void OnCancelClicked(Object sender, System.EventArgs e)
      {
         if (mAsyncBlocker != null)
         {
            mAsyncBlocker.WaitForCompletionEnabled = false;
         }
      }

      //See VPX362085. Adding local host on ESX3.5u4 complains about username
      //being null and throws invalid argument file tant while username
      //is supported and is not required to be entered by user on vSphere
      //Client.
      public Vmomi.Host.ConnectSpec GetConnectSpec()
      {
         Vmomi.Host.ConnectSpec connectSpec = new Vmomi.Host.ConnectSpec();
         connectSpec.HostName = Hostname;

         // A Port of -1 means the user gave none, so the spec's own port is left unset.
         if (Port != -1)
         {
            connectSpec.Port = this.Port;
         }

         connectSpec.SslThumbprint = SSLThumbprint;
         connectSpec.UserName = Username;
         connectSpec.Password = Password;

         if (ConnectInfo != null)
         {
            // Only for the "gsx" product line are the same credentials also sent as the server
            // account.
            if (ConnectInfo.Host.Config.Product.ProductLineId == "gsx")
            {
               //There should be no issue with username not being specified since
               //the way this wizard is constructed user cannot blank out username.
               connectSpec.VimAccountName = Username;
               connectSpec.VimAccountPassword = Password;
            }
         }

         connectSpec.VmFolder = VMFolder;
         // Force is always set on every spec this wizard builds.
         connectSpec.Force = true;

         return connectSpec;
      }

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

      protected override void SetTaskManagedEntity()
      {
         // The scheduled task is attached to the host folder, not to the datacenter.
         mManagedEntity = HostFolder;
      }

      /// <summary>
      /// MethodAction is the most comprehensive means of placing actions on the queue,
      /// as it allows use to specify the options in the invocation.  Note that it's still
      /// named in a general manner, so we'll use this to set our values.
      /// </summary>
      protected override void SetTaskAction()
      {
       // The four arguments must be appended in this order: spec, resource pool, addConnected,
       // license. InitFromScheduledTaskSpec reads the spec back from index 0.
       Vmomi.Action.MethodActionArgument specParam = new Vmomi.Action.MethodActionArgument();
       Vmomi.Action.MethodActionArgument resourcePoolParam = new Vmomi.Action.MethodActionArgument();
       Vmomi.Action.MethodActionArgument addConnectedParam = new Vmomi.Action.MethodActionArgument();
       Vmomi.Action.MethodActionArgument licenseParam = new Vmomi.Action.MethodActionArgument();

       mMethodAction   = new Vmomi.Action.MethodAction();

       if (DisableAdmin) 
         mMethodAction.Name   = VmomiSupport.MetaTypes.Vmomi.Folder.AddStandaloneHostWithAdminDisabled;
       else
         mMethodAction.Name   = VmomiSupport.MetaTypes.Vmomi.Folder.AddStandaloneHost ;

       specParam.Value      = GetConnectSpec();
       // No resource pool is given for a standalone add.
       resourcePoolParam.Value    = null;
       addConnectedParam.Value    = true;
       licenseParam.Value      = LicenseKey;

       mMethodAction.Argument    = new Vmomi.Action.MethodActionArgumentArray();
       mMethodAction.Argument.Append(specParam);
       mMethodAction.Argument.Append(resourcePoolParam);
       mMethodAction.Argument.Append(addConnectedParam);
       mMethodAction.Argument.Append(licenseParam);
      }

      protected override void InitFromScheduledTaskSpec()
      {
       base.InitFromScheduledTaskSpec();
       // Only the host name and credentials are restored from a stored task. Port, thumbprint and
       // the other options are not.
       if (mMethodAction != null && (0 < mMethodAction.Argument.Count))
         {
            Vmomi.Host.ConnectSpec specParam = mMethodAction.Argument[0].Value as Vmomi.Host.ConnectSpec;
            if (specParam != null)
            {
                mPageConnection.Hostname = specParam.HostName;
                mPageConnection.Username = specParam.UserName;
                mPageConnection.Password = specParam.Password;
            }

         }
      }

      #region Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWz));
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
            this.pnlHeading.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeading
            // 
            resources.ApplyResources(this.pnlHeading, "pnlHeading");
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // lblSubtitle
            // 
            resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
            // 
            // mGrayText
            // 
            resources.ApplyResources(this.mGrayText, "mGrayText");
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            // 
            // pnlPage
            // 
            resources.ApplyResources(this.pnlPage, "pnlPage");
            // 
            // NWz
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "NWz";
            this.NextEnabled = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

      }
      #endregion

      #region Properties

      /// <summary>
      /// This is where the host we are adding should go...
      /// </summary>
      public Vmomi.Datacenter Datacenter
      {
         set
         {
             mDatacenter    = value;
         }

         get
         {
             return mDatacenter;
         }
      }


      /// <summary>
      /// Hostname or ip address used in connection to this server from the client.
      /// </summary>
      public string Hostname
      {
         get
         {
             return mHostname;
         }
         set
         {
             mHostname   = value;
         }
      }

      /// <summary>
      /// Port number used in this connection to the server (-1 if none was given)
      /// </summary>
      public int  Port
      {
         get
         {
             return mPort;
         }
         set
         {
             mPort   = value;
         }
      }

      /// <summary>
      /// SSLThumbprint used in this connection to the server
      /// </summary>
      public string SSLThumbprint
      {
         get
         {
             return mSSLThumbprint;
         }
         set
         {
             mSSLThumbprint = value;
         }
      }

      /// <summary>
      /// Username to be supplied in this connection to the server
      /// </summary>
      public string Username
      {
         get
         {
             return mUsername;
         }
         set
         {
             mUsername   = value;
         }
      }

      /// <summary>
      /// password for username in this connection
      /// </summary>
      public string Password
      {
         get
         {
             return mPassword;
         }
         set
         {
             mPassword   = value;
         }
      }

      /// <summary>
      /// Whether to disable remote accesses to the host
      /// </summary>
      public bool DisableAdmin
      {
         get
         {
            return mDisableAdmin;
         }

         set
         {
            mDisableAdmin = value;
         }
      }

      /// <summary>
      /// Whether to allow change to the disable admin setting
      /// Only used and should only be set to false when adding l2h for host profiles.
      /// </summary>
      public bool AllowChangeToDisableAdminSetting
      {
         get
         {
            return mAllowChangeToDisableAdmin;
         }

         set
         {
            mAllowChangeToDisableAdmin = value;
         }
      }

      /// <summary>
      /// Returns the Host Connection Information that was gleaned from a Query call to the server.
      /// </summary>
      public Vmomi.Host.ConnectInfo ConnectInfo
      {
         get
         {
            return mInfo;
         }

         set
         {
            mInfo = value;
            // Order matters here: mInfo must be set before the page-update methods run, because
            // they read ConnectInfo.
            ThreadForDisableAdmin();
            ThreadForLicenseInfo();
         }
      }

      public string LicenseKey
      {
         get
         {
            return mLicenseKey;
         }

         set
         {
            mLicenseKey = value;
         }
      }

      /// <summary>
      /// Indicates the Virtual Machine Folder on this host to link to.
      /// </summary>
      public Vmomi.Folder VMFolder   // return value of NWzSelectFolder.GetSelectedFolder
      {
         get { return mFolder; }
         set { mFolder = value; }
      }

      /// <summary>
      /// The Folder to Add the Host to - indicated from SelectFolder page
      /// </summary>
      public Vmomi.Folder HostFolder
      {
         get
         {
             return mHostFolder;
         }
         set
         {
             mHostFolder  = value;
         }
      }

      /// <summary>
      /// HostSystem to Reconnect - if available; leave null if using this wizard to add
      /// a new host to the server.
      /// </summary>
      public Vmomi.HostSystem HostToConnect
      {
         get
         {
            return mReconnectHost;
         }

         set
         {
            mReconnectHost = value;

            // The inventory node for the host is cast to TopologyNode, and its name is shown on
            // the connection page.
            if (mPageConnection != null)
               mPageConnection.Hostname = ((VmomiSupport.TopologyNode)mVimContext.Service.Inventory.GetNode(mReconnectHost)).Name;
         }
      }

      
      /// <summary>
      /// Cluster to add the host to. Null value indicates no Cluster was chosen
      /// (standalone add host).
      /// </summary>
     public Vmomi.ClusterComputeResource ClusterToAddHost
      {
         get
         {
             return mCluster;
         }
         set
         {
             mCluster  = value;
         }
      }

      /// <summary>
      /// Host to move into a cluster instead of adding a new host to Vmomi.VirtualCenter.
      /// </summary>
      public Vmomi.HostSystem HostToAddToCluster
      {
         get
         {
            return mClusterHost;
         }

         set
         {
            mClusterHost = value;
         }
      }

      /// <summary>
      /// Indicates if the user decided to create a new resource pool
      /// when adding a host to a cluster
      /// </summary>
      public bool CreateNewResourcePool
      {
         get
         {
            // False when no resource pool page was created, which is the case for a cluster
            // without DRS and for a standalone add.
            return mPageClusterResourcePool != null && mPageClusterResourcePool.CreateNewResourcePool;
         }
      }

      /// <summary>
      /// Name of the new resource pool created when adding a host
      /// to a cluster
      /// </summary>
      public String NewResourcePoolName
      {
         get
         {
            // This throws if no resource pool page was created, so check CreateNewResourcePool
            // before reading it.
            return mPageClusterResourcePool.NewResourcePoolName;
         }
      }
      #endregion  properties
   }
}
