/*
 * Shows whether a host uses local authentication or is joined to a domain through an
 * ActiveDirectoryInfo store, with the joined domain and its trusted domain controllers, on a host
 * configuration page. RefreshManagedObjectRelatedData asks the host's AuthenticationManager for
 * its info asynchronously. OnGetAuthMgrInfo receives the result, chooses local or domain mode and
 * calls UpdatePage to fill the summary rows. Property updates for the manager or its info, the
 * Refresh link and a confirmed properties dialog all go back through that refresh path. The fields
 * mAuthMgr, mAuthMgrInfo, mCurrStoreInfo and LocalAuth are shared across these steps and are reset
 * by CleanupManagedObjectRelatedData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;
using LinkBehavior = System.Windows.Forms.LinkBehavior;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon;
using VpxClientCommon.Util;
using VmomiSupport;

namespace VpxClient.HostConfig
{
   public class AuthSettings : HostConfigPage
   {
      private Vmomi.Host.AuthenticationManagerInfo mAuthMgrInfo;
      private Vmomi.Host.AuthenticationManager mAuthMgr;
      private HostSystemNode mHNode;
      /// <summary>
      /// The enabled store with a joined domain that UpdatePage reads for the domain rows; it is
      /// set together with LocalAuth = false.
      /// </summary>
      private Vmomi.Host.ActiveDirectoryInfo mCurrStoreInfo;
      private IContainer components;
      private HeaderLabel headerLabelPowerMngt;
      private LinkButton mPropertiesLinkButton;
      private LinkButton mRefreshLinkButton;
      private LinkButton mImportCertLinkButton;
      private ConfigSummaryRow mRowDomainControllers;
      private ConfigSummaryRow mRowDomain;
      private HeaderLabel headerLabel2;
      private ConfigSummaryRow mRowName;
      private HeaderLabel headerLabel1;
      /// <summary>
      /// True means local authentication; only OnGetAuthMgrInfo sets it to false, so each refresh
      /// sets it back to true before fetching.
      /// </summary>
      private bool LocalAuth = true;

      public AuthSettings()
      {
         InitializeComponent();
         headerLabelPowerMngt.Caption = Resource.GetString("HostConfig.AuthSettings.Title");
         // The link areas are sized from the text after InitializeComponent has applied the
         // resources, so the whole caption is clickable.
         mRefreshLinkButton.LinkArea = new LinkArea(0, mRefreshLinkButton.Text.Length);
         mPropertiesLinkButton.LinkArea = new LinkArea(0, mPropertiesLinkButton.Text.Length);
         mImportCertLinkButton.LinkArea = new LinkArea(0, mImportCertLinkButton.Text.Length);
         // The size the designer laid out becomes the page's minimum size.
         mMinSize = this.Size;
      }

      /// <summary>
      /// Joins the controller names with single spaces, for example {"dc1", "dc2"} gives "dc1 dc2";
      /// an empty array gives String.Empty.
      /// </summary>
      public static string ParseTrustedDCs(QuabeVia.StringArray trustedDCs)
      {
         String trustedDomainControllers = String.Empty;
         if (trustedDCs.Count > 0)
            trustedDomainControllers = String.Join(" ", (string[])trustedDCs.ToArray());
         return trustedDomainControllers;
      }

      #region Implementation of ManagedObjectContext

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl ctxSpec = new DynamicPropertySpecImpl();
            ctxSpec.AddPropertyId(typeof(Vmomi.HostSystem));
            return ctxSpec;
         }
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();

         //Handler as completion handler
         QuabeVia.PropertyInvocationReturnHandler handler =
             new QuabeVia.PropertyInvocationReturnHandler(OnGetAuthMgrInfo);
         // Stays disabled until the info arrives and UpdatePage checks the privilege again.
         mPropertiesLinkButton.Enabled = false;
         try
         {
            Vmomi.Host.ConfigManager configManager = HostConfigManager;
            if (configManager != null)
            {
               // Reset before the asynchronous call because the completion handler can only clear
               // this flag, never set it.
               LocalAuth = true;
               if (configManager.AuthenticationManager != null)
               {
                  //Call the PropertyInvocation.
                  mAuthMgr = configManager.AuthenticationManager;
                  // Returns at once; the result arrives in OnGetAuthMgrInfo. If the config manager
                  // or authentication manager is null, nothing is fetched and the button stays
                  // disabled.
                  mAuthMgr.GetInfo(handler);
               }
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      //Called when the PropertyInvocation is finished.
      private void OnGetAuthMgrInfo(QuabeVia.PropertyInvocation handle)
      {
         // The 'as' cast yields null for any other return type, and then the page is left
         // unchanged.
         mAuthMgrInfo = handle.ReturnValue as Vmomi.Host.AuthenticationManagerInfo;
         mHNode = (HostSystemNode)base.ManagedObject.Service.Inventory.GetNode(base.ManagedObject);
         if (mAuthMgrInfo != null)
         {
            // An ActiveDirectoryInfo store counts only when it is enabled and has a non-empty
            // joined domain; if several qualify, the last one ends up in mCurrStoreInfo.
            foreach (Vmomi.Host.AuthenticationStoreInfo storeInfo in mAuthMgrInfo.AuthConfig)
                {
                   if (storeInfo is Vmomi.Host.ActiveDirectoryInfo)
                   {
                      Vmomi.Host.ActiveDirectoryInfo adInfo = (Vmomi.Host.ActiveDirectoryInfo)storeInfo;
                      if (adInfo.Enabled && !String.IsNullOrEmpty(adInfo.JoinedDomain))
                      {
                         LocalAuth = false;
                         mCurrStoreInfo = adInfo;
                      }
                   }
                }

            try
                  {
                     // Reached only with non-null info, so UpdatePage's check of mAuthMgrInfo
                     // passes here unless mAuthMgr is null.
                     UpdatePage();
                  }
                  catch (Exception e)
                  {
                     Dialogs.ShowException(e);
            }
         }
      }

      #endregion

      #region Virtual Infrastructure Hooks

      protected override void SetObject(QuabeVia.ManagedObject obj)
      {
         // Setting the same object again returns early so the current state is not rebuilt.
         if (obj == base.ManagedObject)
            return;

         base.SetObject(obj);

         if (obj != null)
         {
            try
            {
               //Set the wanted property paths.
               QuabeVia.PropertyPathArray propertiesNeeded = new QuabeVia.PropertyPathArray();
               // Lists the two property paths that OnUpdates compares change names against.
               propertiesNeeded.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem
                                       .PropertyPath.Config.AuthenticationManagerInfo);

               propertiesNeeded.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager
                                 .AuthenticationManager);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         // Removes the filters bound to OnUpdates so updates for the old object stop reaching this
         // page.
         QuabeVia.UpdatesManager updateMgr = mVimContext.Service.UpdatesManager;
         updateMgr.RemoveAssociatedFilters(new QuabeVia.UpdatesHandler(this.OnUpdates));
         mPropertiesLinkButton.Enabled = false;
         mAuthMgr = null;
         mAuthMgrInfo = null;
         LocalAuth = true;
         mCurrStoreInfo = null;
         // Base cleanup runs after the local fields are cleared.
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Implementaion of OnUpdates.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         // Each matching change stores the new value and starts a new fetch, so an update that
         // touches both paths starts two fetches.
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray oUpdates = fUpdate.ObjectSet;
            for (int i = 0; i < oUpdates.Count; i++)
            {
               Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate = oUpdates[i];
               foreach (Vmomi.Core.PropertyCollector.Change fChange in oUpdate.ChangeSet)
                {
                   if (fChange.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager
                                      .AuthenticationManager)
                   {
                      mAuthMgr = (Vmomi.Host.AuthenticationManager)fChange.Val;
                      RefreshManagedObjectRelatedData();
                   }
                   else if (fChange.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem
                                            .PropertyPath.Config.AuthenticationManagerInfo)
                   {
                      mAuthMgrInfo = (Vmomi.Host.AuthenticationManagerInfo)fChange.Val;
                      RefreshManagedObjectRelatedData();
                   }
                }
            }
         }
      }

      #endregion

      #region Private Methods
      private void UpdatePage()
      {
         try
         {
            // Both values are needed; otherwise the domain rows are blanked and mRowName keeps its
            // previous text.
            if (mAuthMgrInfo != null && mAuthMgr != null)
            {
               if (LocalAuth)
               {
                  mRowName.RowValue = Resource.GetString("HostConfig.AuthSettings.LocalAuth");
                  mRowDomain.RowValue = String.Empty;
                  mRowDomainControllers.RowValue = String.Empty;
               }
               else
               {
                  mRowName.RowValue = Resource.GetString("HostConfig.AuthSettings.ADAuth");
                  // mCurrStoreInfo is non-null here because it is assigned in the same step that
                  // sets LocalAuth to false.
                  mRowDomain.RowValue = mCurrStoreInfo.JoinedDomain;
                  // With an empty trusted list the controllers row is not written and keeps its
                  // earlier value.
                  if (mCurrStoreInfo.TrustedDomain.Count > 0)
                     mRowDomainControllers.RowValue = ParseTrustedDCs(mCurrStoreInfo.TrustedDomain);
               }
               // The Properties link is enabled only when the user holds the authentication store
               // privilege on the host.
               mPropertiesLinkButton.Enabled = HasAuthenticationStorePrivilege();
            }
            else
            {
               mPropertiesLinkButton.Enabled = false;
               mRowDomain.RowValue = String.Empty;
               mRowDomainControllers.RowValue = String.Empty;
            }
         }
            catch(System.Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }
      /// <summary>
      /// Same rule as OnGetAuthMgrInfo, but it calls GetInfo synchronously and returns false at the
      /// first qualifying store; it needs mAuthMgr to be non-null.
      /// </summary>
      private bool IsLocalAuth()
      {
         foreach (Vmomi.Host.AuthenticationStoreInfo storeInfo in mAuthMgr.GetInfo().AuthConfig)
         {
            if (storeInfo is Vmomi.Host.ActiveDirectoryInfo)
            {
               Vmomi.Host.ActiveDirectoryInfo adInfo = (Vmomi.Host.ActiveDirectoryInfo)storeInfo;
               if (adInfo.Enabled && !String.IsNullOrEmpty(adInfo.JoinedDomain))
                  return false;
            }
         }

         return true;
      }

      private bool HasAuthenticationStorePrivilege()
      {
         bool result = false;

         // When the managed object is not a HostSystem, the result stays false.
         Vmomi.HostSystem hs = mManagedObject as Vmomi.HostSystem;

         if (hs != null)
         {
            result = Helper.CheckPrivilegeOnEntity(hs, 
               VmomiSupport.PrivilegeIds.Host.Config.AuthenticationStore);
         }

         return result;
      }


      #endregion


      #region Private Events
      private void mRefreshLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Both the certificate path and the server must be filled in; the server is passed as the
      /// second argument to ImportCertificateForCAM.
      /// </summary>
      private void mImportCertLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // call form and retrieve server and cert
         using (FormImportCert formImportCert = new FormImportCert())
         {
            DialogResult result = formImportCert.ShowDialog();
            if (result == DialogResult.OK)
            {

               string certPath = formImportCert.CertPath;
               string key = formImportCert.Server;
               if (String.IsNullOrEmpty(certPath) || String.IsNullOrEmpty(key))
               {
                  Dialogs.ShowError(Resource.GetString("NonOptionalFields.Empty"));
                  return;
               }
               try
               {
                  Vmomi.Host.ConfigManager configManager = HostConfigManager;
                  if (configManager != null && configManager.AuthenticationManager != null)
                  {
                     mAuthMgr = configManager.AuthenticationManager;
                     // Imports into each supported store that is an ActiveDirectoryAuthentication;
                     // other store types are skipped, and the page is not refreshed afterwards.
                     foreach (Vmomi.Host.AuthenticationStore store in mAuthMgr.GetSupportedStore())
                     {
                        if (store is Vmomi.Host.ActiveDirectoryAuthentication)
                        {
                           ((Vmomi.Host.ActiveDirectoryAuthentication)store).ImportCertificateForCAM(
                                       certPath,
                                       key);
                        }
                     }
                  }
               }
               catch (Exception ex)
               {
                  // A failure in any import is shown, and the remaining stores are not tried.
                  Dialogs.ShowException(ex);
               }
            }
         }
      }

      private void mPropertiesLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The cast below requires a HostSystem managed object; the dialog gets the same manager
         // this page fetched.
         VpxDebug.Assert(mManagedObject != null);
         using (FormAuthSettings form = new FormAuthSettings())
         {
            form.Init((Vmomi.HostSystem)mManagedObject, mAuthMgr);
            if (form.ShowDialog() == DialogResult.OK)
            {
               // Only an OK result re-reads the settings, because changes made in the dialog are
               // not pushed back to the page.
               RefreshManagedObjectRelatedData();
            }
         }
      }

      #endregion

      protected override void Dispose(bool disposing)
      {
         // Releases the designer component container along with the control.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Creates and lays out the headers, summary rows and link buttons. Resources supply
      /// positions and texts, and each row shows "--" until UpdatePage writes it.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(AuthSettings));
         this.headerLabelPowerMngt = new HeaderLabel();
         this.mPropertiesLinkButton = new LinkButton();
         this.mRefreshLinkButton = new LinkButton();
         this.mImportCertLinkButton = new LinkButton();
         this.mRowDomainControllers = new ConfigSummaryRow();
         this.mRowDomain = new ConfigSummaryRow();
         this.headerLabel2 = new HeaderLabel();
         this.mRowName = new ConfigSummaryRow();
         this.headerLabel1 = new HeaderLabel();
         this.SuspendLayout();
         // 
         // headerLabelPowerMngt
         // 
         resources.ApplyResources(this.headerLabelPowerMngt, "headerLabelPowerMngt");
         this.headerLabelPowerMngt.BorderStyle_ = HeaderLabel.Style.Line;
         this.headerLabelPowerMngt.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.headerLabelPowerMngt.Closed = false;
         this.headerLabelPowerMngt.Name = "headerLabelPowerMngt";
         // 
         // mPropertiesLinkButton
         // 
         resources.ApplyResources(this.mPropertiesLinkButton, "mPropertiesLinkButton");
         this.mPropertiesLinkButton.LinkBehavior = LinkBehavior.NeverUnderline;
         this.mPropertiesLinkButton.LinkColor = Color.FromArgb(0, 102, 255);
         this.mPropertiesLinkButton.Name = "mPropertiesLinkButton";
         ((Label)this.mPropertiesLinkButton).TabStop = true;
         this.mPropertiesLinkButton.VisitedLinkColor = Color.FromArgb(0, 102, 255);
         this.mPropertiesLinkButton.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mPropertiesLinkButton_LinkClicked);
         // 
         // mRefreshLinkButton
         // 
         resources.ApplyResources(this.mRefreshLinkButton, "mRefreshLinkButton");
         this.mRefreshLinkButton.LinkBehavior = LinkBehavior.NeverUnderline;
         this.mRefreshLinkButton.LinkColor = Color.FromArgb(0, 102, 255);
         this.mRefreshLinkButton.Name = "mRefreshLinkButton";
         ((Label)this.mRefreshLinkButton).TabStop = true;
         this.mRefreshLinkButton.UseCompatibleTextRendering = true;
         this.mRefreshLinkButton.VisitedLinkColor = Color.FromArgb(0, 102, 255);
         this.mRefreshLinkButton.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mRefreshLinkButton_LinkClicked);
         // 
         // mImportCertLinkButton
         // 
         resources.ApplyResources(this.mImportCertLinkButton, "mImportCertLinkButton");
         this.mImportCertLinkButton.LinkBehavior = LinkBehavior.NeverUnderline;
         this.mImportCertLinkButton.LinkColor = Color.FromArgb(0, 102, 255);
         this.mImportCertLinkButton.Name = "mImportCertLinkButton";
         ((Label)this.mImportCertLinkButton).TabStop = true;
         this.mImportCertLinkButton.UseCompatibleTextRendering = true;
         this.mImportCertLinkButton.VisitedLinkColor = Color.FromArgb(0, 102, 255);
         this.mImportCertLinkButton.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mImportCertLinkButton_LinkClicked);
         // 
         // mRowDomainControllers
         // 
         resources.ApplyResources(this.mRowDomainControllers, "mRowDomainControllers");
         this.mRowDomainControllers.Name = "mRowDomainControllers";
         this.mRowDomainControllers.NameLeft = 16;
         this.mRowDomainControllers.NameWidth = 250;
         this.mRowDomainControllers.RowValue = "--";
         // 
         // mRowDomain
         // 
         resources.ApplyResources(this.mRowDomain, "mRowDomain");
         this.mRowDomain.Name = "mRowDomain";
         this.mRowDomain.NameLeft = 16;
         this.mRowDomain.NameWidth = 250;
         this.mRowDomain.RowValue = "--";
         // 
         // headerLabel2
         // 
         resources.ApplyResources(this.headerLabel2, "headerLabel2");
         this.headerLabel2.BorderStyle_ = HeaderLabel.Style.DottedLine;
         this.headerLabel2.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.headerLabel2.Closed = false;
         this.headerLabel2.Name = "headerLabel2";
         // 
         // mRowName
         // 
         resources.ApplyResources(this.mRowName, "mRowName");
         this.mRowName.Name = "mRowName";
         this.mRowName.NameLeft = 16;
         this.mRowName.NameWidth = 250;
         this.mRowName.RowValue = "--";
         // 
         // headerLabel1
         // 
         resources.ApplyResources(this.headerLabel1, "headerLabel1");
         this.headerLabel1.BorderStyle_ = HeaderLabel.Style.DottedLine;
         this.headerLabel1.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.headerLabel1.Closed = false;
         this.headerLabel1.Name = "headerLabel1";
         // 
         // AuthSettings
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.mRowDomainControllers);
         this.Controls.Add(this.mRowDomain);
         this.Controls.Add(this.headerLabel2);
         this.Controls.Add(this.mRowName);
         this.Controls.Add(this.headerLabel1);
         this.Controls.Add(this.mRefreshLinkButton);
         this.Controls.Add(this.mImportCertLinkButton);
         this.Controls.Add(this.mPropertiesLinkButton);
         this.Controls.Add(this.headerLabelPowerMngt);
         this.Name = "AuthSettings";
         this.ResumeLayout(false);
      }

      #endregion
   }
}
