/*
 * Shows a host's DNS name, domain, DNS method, DNS servers, search domains and default gateways,
 * and opens an edit dialog from a link. RefreshManagedObjectRelatedData first splits the name that
 * the client's own DNS resolves for the host, then asynchronously fetches network info, then
 * capabilities. It then picks which gateway rows to show and registers a property filter for the
 * DNS and route configurations. OnUpdates stores each delivered value and calls UpdatePage, which
 * redraws every row and re-evaluates the link through SetLinkState.
 * CleanupManagedObjectRelatedData removes the filters and clears this shared state, so callbacks
 * that arrive late do nothing.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;
using VmomiSupport;
using EvteTo.Vim.Ui.Framework;
using Util = VpxClient.HostConfig.EthernetVSwitches.Util;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClient.Common;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.HostConfig
{
   public class DNSConfig : HostConfigPage
   {
      /// <summary>
      /// Captions are set after InitializeComponent because the controls only exist once it has
      /// run. sNoData is loaded here because later refreshes both display it and compare against
      /// it.
      /// </summary>
      public DNSConfig()
      {
         InitializeComponent();

         #region Resource
         headerLabel1.Caption = Resource.GetString("HostConfig.DNSConfig.HostIdentification");
         headerLabel4.Caption = Resource.GetString("HostConfig.DNSConfig.DNSandRouting");
         headerLabel2.Caption = Resource.GetString("HostConfig.DNSConfig.DNSServers");
         headerLabel5.Caption = Resource.GetString("HostConfig.DNSConfig.SearchDomains");
         headerLabel3.Caption = Resource.GetString("HostConfig.DNSConfig.DefaultGateways");
         mRowName.RowName = Resource.GetString("HostConfig.DNSConfig.DNSName");
         mRowDomain.RowName = Resource.GetString("HostConfig.DNSConfig.Domain");
         mRowDNSMethod.RowName = Resource.GetString("HostConfig.DNSConfig.Method");
         mRowDNS1.RowName = Resource.GetString("HostConfig.DNSConfig.PrefDNSServer");
         mRowDNS2.RowName = Resource.GetString("HostConfig.DNSConfig.AltDNSServer");
         mRowConsoleGatewayIPv4.RowName = Resource.GetString("HostConfig.DNSConfig.ServiceConsoleIPv4");
         mRowVmkGatewayIPv4.RowName = Resource.GetString("HostConfig.DNSConfig.VMkernelIPv4");
         mRowConsoleGatewayIPv6.RowName = Resource.GetString("HostConfig.DNSConfig.ServiceConsoleIPv6");
         mRowVmkGatewayIPv6.RowName = Resource.GetString("HostConfig.DNSConfig.VMkernelIPv6");
         #endregion

         // Makes the whole text clickable, not just part of it; for example, a 10-character
         // caption yields the link area 0..10.
         mPropertiesLinkButton.LinkArea = new LinkArea(0, mPropertiesLinkButton.Text.Length);
         mMinSize = Size;
         sNoData = Resource.GetString("vpxClient.NoData");
      }

      /// <summary>
      /// Builds a new spec on each get, requesting only the HostSystem property id for this page's
      /// context.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      /// <summary>
      /// False when no managed object is set; otherwise the result of the Host.Config.Network
      /// privilege check on that entity. SetLinkState evaluates it last.
      /// </summary>
      private bool HasModifyPrivilege
      {
         get
         {
            return ManagedObject != null && Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.ManagedEntity, VmomiSupport.PrivilegeIds.Host.Config.Network);
         }
      }

      /// <summary>
      /// Does nothing beyond the base call and disabling the link when the host has no config
      /// manager; otherwise the network data arrives later through nested callbacks.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();

         try
         {
            Vmomi.Host.ConfigManager hostConfigManager = HostConfigManager;
            if (hostConfigManager != null)
            {
               VmomiSupport.HostSystemNode hsn = (VmomiSupport.HostSystemNode)ManagedObject.Service.Inventory.GetNode(ManagedObject);
               try
               {
                  Vmomi.Host.Summary summary = hsn.Summary;
                  string hostName = summary.Config.Name;
                  // Blocking lookup from the client machine, not from the host; any failure here
                  // lands in the inner catch and both names become sNoData.
                  System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(hostName);
                  string fqdnName = hostEntry.HostName;
                  if (!Util.IsIpAddressValid(fqdnName))
                  {
                    // Splits at the first dot: "host1.example.com" gives host "host1" and domain
                    // "example.com". A name with no dot makes IndexOf return -1, Substring(0, -1)
                    // throws, and the catch below sets both to sNoData.
                    mHostName = fqdnName.Substring(0, fqdnName.IndexOf('.'));
                    mDomainName = fqdnName.Substring(fqdnName.IndexOf('.') + 1);
                  }
                  else
                  {
                    // A resolved IP address cannot be split into name and domain; sNoData here
                    // also suppresses the restart warnings in UpdatePage.
                    mHostName = sNoData;
                    mDomainName = sNoData;
                  }
               }
               catch (System.Exception)
               {
                  mHostName = sNoData;
                  mDomainName = sNoData;
               }

               // Stored before the request so that the callbacks can detect a cleanup that nulled
               // it while the call was pending.
               mNetworkSystem = hostConfigManager.NetworkSystem;
               mNetworkSystem.GetNetworkInfo(delegate(PropertyInvocation pi)
               {
                  if (pi.Error != null)
                  {
                     VpxClientCommon.Util.Dialogs.ShowException(pi.Error);
                     return;
                  }
                  // The page may have been disposed or cleaned up before the reply arrived; in
                  // that case the result is dropped.
                  if (IsDisposed || mNetworkSystem == null) return;

                  mNetworkInfo = pi.ReturnValue as Vmomi.Host.NetworkInfo;

                  // GetCapability takes advantage of the same information but checks whether the host is
                  // capable of a given feature rather than what has been configured for it.
                  // It does not require a property spec which would potentially add even more io.
                  // In this operation we get the capability to find out if:
                  // - hosts with an esx service console support defaultconsolepropertiesgateway
                  //   and conversely if they do not they will have a value of false.
                  // - verify if the host has IP 6 support.
                  mNetworkSystem.GetCapabilities(delegate(PropertyInvocation pii)
                  {
                     if (pii.Error != null)
                     {
                        VpxClientCommon.Util.Dialogs.ShowException(pii.Error);
                        return;
                     }
                     // Unlike the outer callback, this one does not check mNetworkSystem here; the
                     // null test after the assignment stops the filter setup instead.
                     if (IsDisposed)
                        return;
                     mNetCapabilities = pii.ReturnValue as Vmomi.Host.NetCapabilities;

                     // If any of these is missing, no filter is created, so the rows keep their
                     // designer "--" values and the link stays disabled.
                     if (mNetCapabilities == null || mNetworkInfo == null || mNetworkSystem == null)
                        return;

                     // The address type decides which of the four gateway rows are visible and how
                     // they are labelled. A value outside the three handled types leaves
                     // visibility and labels as they were.
                     Util.NetworkAddressType addressType = VpxClient.HostConfig.EthernetVSwitches.Util.GetNetworkAddressType(mNetworkInfo, mNetCapabilities);
                     bool hasServiceConsole = mNetCapabilities.UsesServiceConsoleNic;

                     // Update the interface based on the network address type supported on the host.
                     if (addressType == Util.NetworkAddressType.IPv4)
                     {
                        // With a single address family, the rows use the short labels without an
                        // IPv4/IPv6 suffix. The service console row is shown only when the host
                        // uses a service console NIC.
                        mRowConsoleGatewayIPv4.Visible = hasServiceConsole;
                        mRowVmkGatewayIPv4.Visible = true;
                        mRowConsoleGatewayIPv6.Visible = false;
                        mRowVmkGatewayIPv6.Visible = false;
                        mRowConsoleGatewayIPv4.RowName = Resource.GetString("HostConfig.DNSConfig.ServiceConsole");
                        mRowVmkGatewayIPv4.RowName = Resource.GetString("HostConfig.DNSConfig.VMkernel");
                     }
                     else if (addressType == Util.NetworkAddressType.IPv6)
                     {
                        mRowConsoleGatewayIPv4.Visible = false;
                        mRowVmkGatewayIPv4.Visible = false;
                        mRowConsoleGatewayIPv6.Visible = hasServiceConsole;
                        mRowVmkGatewayIPv6.Visible = true;
                        mRowConsoleGatewayIPv6.RowName = Resource.GetString("HostConfig.DNSConfig.ServiceConsole");
                        mRowVmkGatewayIPv6.RowName = Resource.GetString("HostConfig.DNSConfig.VMkernel");
                     }
                     else if (addressType == Util.NetworkAddressType.Mixed)
                     {
                        // Restores the suffixed labels, since an earlier refresh of a
                        // single-family host may have replaced them with the short ones.
                        mRowConsoleGatewayIPv4.Visible = hasServiceConsole;
                        mRowVmkGatewayIPv4.Visible = true;
                        mRowConsoleGatewayIPv6.Visible = hasServiceConsole;
                        mRowVmkGatewayIPv6.Visible = true;
                        mRowConsoleGatewayIPv4.RowName = Resource.GetString("HostConfig.DNSConfig.ServiceConsoleIPv4");
                        mRowVmkGatewayIPv4.RowName = Resource.GetString("HostConfig.DNSConfig.VMkernelIPv4");
                        mRowConsoleGatewayIPv6.RowName = Resource.GetString("HostConfig.DNSConfig.ServiceConsoleIPv6");
                        mRowVmkGatewayIPv6.RowName = Resource.GetString("HostConfig.DNSConfig.VMkernelIPv6");
                     }

                     // These are exactly the three property paths that OnUpdates looks for when it
                     // matches change names.
                     PropertyPathArray ppa = new PropertyPathArray();
                     ppa.Append(VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo.DnsConfig);
                     ppa.Append(VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.ConsoleIpRouteConfig);
                     ppa.Append(VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.IpRouteConfig);

                     CreateFilter(mNetworkSystem, ppa);
                  });
               });
            }
            else
            {
               // Without a config manager nothing is fetched, so the dialog could not be filled.
               mPropertiesLinkButton.Enabled = false;
            }
         }
         catch (System.Exception ex)
         {
            // Catches failures outside the name lookup, such as the HostSystemNode cast or the
            // GetNetworkInfo call, and shows them to the user.
            VpxClientCommon.Util.Dialogs.ShowException(ex); 
         }
      }

      /// <summary>
      /// Filters are removed before the fields are cleared, so that no update can repopulate state
      /// after it is reset. Nulling mNetworkSystem also makes a pending GetNetworkInfo callback
      /// return early.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         UpdatesManager updatesManager = mVimContext.Service.UpdatesManager;
         updatesManager.RemoveAssociatedFilters(OnUpdates);

         mPropertiesLinkButton.Enabled = false;
         mDnsConfig = null;
         mConsoleRouteConfig = null;
         mHostRouteConfig = null;
         mNetCapabilities = null;
         mNetworkSystem = null;
         mNetworkInfo = null;

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Walks each filter update, then each object update, then each change. A change whose value
      /// is null is ignored, so the previous value is kept. UpdatePage runs once per recognized
      /// change, so the page fills in as values arrive.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray objUpdates = fUpdate.ObjectSet;
            for (int j = 0; j < objUpdates.Count; j++)
            {
               Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate = objUpdates[j];
               foreach (Vmomi.Core.PropertyCollector.Change change in objUpdate.ChangeSet)
               {
                  if (change.Name == MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo.DnsConfig && change.Val != null)
                  {
                     mDnsConfig = (Vmomi.Host.DnsConfig)change.Val;
                     UpdatePage();
                  }
                  else if (change.Name == MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.ConsoleIpRouteConfig && change.Val != null)
                  {
                     mConsoleRouteConfig = (Vmomi.Host.IpRouteConfig)change.Val;
                     UpdatePage();
                  }
                  else if (change.Name == MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.IpRouteConfig && change.Val != null)
                  {
                     mHostRouteConfig = (Vmomi.Host.IpRouteConfig)change.Val;
                     UpdatePage();
                  }
               }
            }
         }

         // Tested once per batch, after all changes have been applied, so a console route value
         // delivered in the same batch wins over the empty placeholder.
         if (mConsoleRouteConfig == null)
         {
            // the first time the object updates, because of the ensure accessability call, the 
            // property collector fails to retrieve the console route configuration.  
            // we should be able to retrieve it in the next round of property collector calls.
            mConsoleRouteConfig = Vmomi.Host.IpRouteConfig.NewInstance();
            UpdatePage();
         }
      }

      protected override void SetLinkState()
      {
         // All eight conditions must hold; for example, with the DNS config and host route
         // received but the console route still null, the link stays disabled.
         mPropertiesLinkButton.Enabled =
            IsHostConnected &&
            mNetworkSystem != null &&
            mNetworkInfo != null &&
            mNetCapabilities != null &&
            mDnsConfig != null &&
            mConsoleRouteConfig != null &&
            mHostRouteConfig != null &&
            HasModifyPrivilege;
      }

      /// <summary>
      /// Rebuilds every row from the current fields rather than only the one that changed, so
      /// calling it repeatedly is harmless.
      /// </summary>
      private void UpdatePage()
      {
         try
         {
            SetLinkState();
            // The last data point to be collected will update all at the
            // same time.

            if (mDnsConfig != null)
            {
               mRowName.RowValue = mDnsConfig.HostName;
               mRowDomain.RowValue = mDnsConfig.DomainName;
               // Warns when the name or domain reported by the host differs from what client DNS
               // resolved. For example, "host2" against a resolved "host1" shows the warning. The
               // comparison is case-sensitive and is skipped when the lookup gave sNoData.
               if (!Helper.IsEmbeddedESXHost(ManagedObject as Vmomi.HostSystem))
               {
                  mRowName.ShowRestartWarning(mHostName != sNoData && mRowName.RowValue != mHostName);
                  mRowDomain.ShowRestartWarning(mDomainName != sNoData && mRowDomain.RowValue != mDomainName);
               }
               else
               {
                  // Embedded hosts never show the restart warning.
                  mRowName.ShowRestartWarning(false);
                  mRowDomain.ShowRestartWarning(false);
               }
               if (mDnsConfig.Dhcp)
               {
                  mRowDNSMethod.RowValue = "DHCP";
               }
               else
               {
                  mRowDNSMethod.RowValue = Resource.GetString("HostConfig.DNSConfig.Static");
               }
               StringArray servers = mDnsConfig.Address;
               // Cleared first so that a shorter server list leaves no stale entry; a single
               // server fills DNS1 and leaves DNS2 blank.
               mRowDNS1.RowValue = string.Empty;
               mRowDNS2.RowValue = string.Empty;
               if (servers.Count > 0) mRowDNS1.RowValue = servers[0];
               if (servers.Count > 1) mRowDNS2.RowValue = servers[1];

               // Replace the text in the search domains control.
               mLabelSearchDomains.Text = String.Empty;
               // Joins the domains with ", ": ["a.example", "b.example"] becomes "a.example,
               // b.example". An empty list leaves the label blank.
               foreach (string searchDomain in mDnsConfig.SearchDomain)
               {
                  if (mLabelSearchDomains.Text != String.Empty)
                     mLabelSearchDomains.Text = mLabelSearchDomains.Text + ", ";
                  mLabelSearchDomains.Text = mLabelSearchDomains.Text + searchDomain;
               }
            }
            else
            {
               // Until the DNS config arrives, every DNS row shows sNoData and neither restart
               // warning is shown.
               mRowName.RowValue = sNoData;
               mRowDomain.RowValue = sNoData;
               mRowName.ShowRestartWarning(false);
               mRowDomain.ShowRestartWarning(false);
               mRowDNSMethod.RowValue = sNoData;
               mRowDNS1.RowValue = sNoData;
               mRowDNS2.RowValue = sNoData;
               mLabelSearchDomains.Text = string.Empty;
            }

            if (mConsoleRouteConfig != null)
            {
               // Both address families are written whatever their visibility; hidden rows simply
               // keep their values.
               mRowConsoleGatewayIPv4.RowValue = mConsoleRouteConfig.DefaultGateway;
               mRowConsoleGatewayIPv6.RowValue = mConsoleRouteConfig.IpV6DefaultGateway;
            }
            else
            {
               mRowConsoleGatewayIPv4.RowValue = sNoData;
               mRowConsoleGatewayIPv6.RowValue = sNoData;
            }

            if (mHostRouteConfig != null)
            {
               mRowVmkGatewayIPv4.RowValue = mHostRouteConfig.DefaultGateway;
               mRowVmkGatewayIPv6.RowValue = mHostRouteConfig.IpV6DefaultGateway;
            }
            else
            {
               mRowVmkGatewayIPv4.RowValue = sNoData;
               mRowVmkGatewayIPv6.RowValue = sNoData;
            }
         }
         catch (System.Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Disposes the designer container only on explicit disposal, then lets the base release the
      /// rest.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DNSConfig));
         this.mPropertiesLinkButton = new VpxClient.HostConfig.LinkButton();
         this.headerLabel1 = new VpxClient.HeaderLabel();
         this.headerLabel4 = new VpxClient.HeaderLabel();
         this.mRowName = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mRowDomain = new VpxClient.HostConfig.ConfigSummaryRow();
         this.headerLabel2 = new VpxClient.HeaderLabel();
         this.mRowDNS1 = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mRowDNSMethod = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mRowDNS2 = new VpxClient.HostConfig.ConfigSummaryRow();
         this.headerLabel5 = new VpxClient.HeaderLabel();
         this.mRowVmkGatewayIPv4 = new VpxClient.HostConfig.ConfigSummaryRow();
         this.headerLabel3 = new VpxClient.HeaderLabel();
         this.mLabelSearchDomains = new EvteTo.CustomControls.LabelEx();
         this.mRowConsoleGatewayIPv4 = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mRowConsoleGatewayIPv6 = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mRowVmkGatewayIPv6 = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mDefaultGatewaysTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mDefaultGatewaysTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPropertiesLinkButton
         // 
         resources.ApplyResources(this.mPropertiesLinkButton, "mPropertiesLinkButton");
         this.mPropertiesLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mPropertiesLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLinkButton.Name = "mPropertiesLinkButton";
         this.mPropertiesLinkButton.TabStop = true;
         this.mPropertiesLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLinkButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mPropertiesLinkButton_LinkClicked);
         // 
         // headerLabel1
         // 
         resources.ApplyResources(this.headerLabel1, "headerLabel1");
         this.headerLabel1.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
         this.headerLabel1.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.headerLabel1.Closed = false;
         this.headerLabel1.Name = "headerLabel1";
         // 
         // headerLabel4
         // 
         resources.ApplyResources(this.headerLabel4, "headerLabel4");
         this.headerLabel4.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
         this.headerLabel4.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.headerLabel4.Closed = false;
         this.headerLabel4.Name = "headerLabel4";
         // 
         // mRowName
         // 
         resources.ApplyResources(this.mRowName, "mRowName");
         this.mRowName.Name = "mRowName";
         this.mRowName.NameLeft = 16;
         this.mRowName.NameWidth = 250;
         this.mRowName.RowValue = "--";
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
         this.headerLabel2.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
         this.headerLabel2.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.headerLabel2.Closed = false;
         this.headerLabel2.Name = "headerLabel2";
         // 
         // mRowDNS1
         // 
         resources.ApplyResources(this.mRowDNS1, "mRowDNS1");
         this.mRowDNS1.Name = "mRowDNS1";
         this.mRowDNS1.NameLeft = 16;
         this.mRowDNS1.NameWidth = 250;
         this.mRowDNS1.RowValue = "--";
         // 
         // mRowDNSMethod
         // 
         resources.ApplyResources(this.mRowDNSMethod, "mRowDNSMethod");
         this.mRowDNSMethod.Name = "mRowDNSMethod";
         this.mRowDNSMethod.NameLeft = 16;
         this.mRowDNSMethod.NameWidth = 250;
         this.mRowDNSMethod.RowValue = "--";
         // 
         // mRowDNS2
         // 
         resources.ApplyResources(this.mRowDNS2, "mRowDNS2");
         this.mRowDNS2.Name = "mRowDNS2";
         this.mRowDNS2.NameLeft = 16;
         this.mRowDNS2.NameWidth = 250;
         this.mRowDNS2.RowValue = "--";
         // 
         // headerLabel5
         // 
         resources.ApplyResources(this.headerLabel5, "headerLabel5");
         this.headerLabel5.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
         this.headerLabel5.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.headerLabel5.Closed = false;
         this.headerLabel5.Name = "headerLabel5";
         // 
         // mRowVmkGatewayIPv4
         // 
         resources.ApplyResources(this.mRowVmkGatewayIPv4, "mRowVmkGatewayIPv4");
         this.mRowVmkGatewayIPv4.Name = "mRowVmkGatewayIPv4";
         this.mRowVmkGatewayIPv4.NameLeft = 16;
         this.mRowVmkGatewayIPv4.NameWidth = 250;
         this.mRowVmkGatewayIPv4.RowValue = "--";
         // 
         // headerLabel3
         // 
         resources.ApplyResources(this.headerLabel3, "headerLabel3");
         this.headerLabel3.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
         this.headerLabel3.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.headerLabel3.Closed = false;
         this.headerLabel3.Name = "headerLabel3";
         // 
         // mLabelSearchDomains
         // 
         this.mLabelSearchDomains.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelSearchDomains, "mLabelSearchDomains");
         this.mLabelSearchDomains.Name = "mLabelSearchDomains";
         // 
         // mRowConsoleGatewayIPv4
         // 
         resources.ApplyResources(this.mRowConsoleGatewayIPv4, "mRowConsoleGatewayIPv4");
         this.mRowConsoleGatewayIPv4.Name = "mRowConsoleGatewayIPv4";
         this.mRowConsoleGatewayIPv4.NameLeft = 16;
         this.mRowConsoleGatewayIPv4.NameWidth = 250;
         this.mRowConsoleGatewayIPv4.RowValue = "--";
         // 
         // mRowConsoleGatewayIPv6
         // 
         resources.ApplyResources(this.mRowConsoleGatewayIPv6, "mRowConsoleGatewayIPv6");
         this.mRowConsoleGatewayIPv6.Name = "mRowConsoleGatewayIPv6";
         this.mRowConsoleGatewayIPv6.NameLeft = 16;
         this.mRowConsoleGatewayIPv6.NameWidth = 250;
         this.mRowConsoleGatewayIPv6.RowValue = "--";
         // 
         // mRowVmkGatewayIPv6
         // 
         resources.ApplyResources(this.mRowVmkGatewayIPv6, "mRowVmkGatewayIPv6");
         this.mRowVmkGatewayIPv6.Name = "mRowVmkGatewayIPv6";
         this.mRowVmkGatewayIPv6.NameLeft = 16;
         this.mRowVmkGatewayIPv6.NameWidth = 250;
         this.mRowVmkGatewayIPv6.RowValue = "--";
         // 
         // mDefaultGatewaysTableLayoutPanel
         // 
         resources.ApplyResources(this.mDefaultGatewaysTableLayoutPanel, "mDefaultGatewaysTableLayoutPanel");
         this.mDefaultGatewaysTableLayoutPanel.Controls.Add(this.mRowVmkGatewayIPv6, 0, 3);
         this.mDefaultGatewaysTableLayoutPanel.Controls.Add(this.mRowVmkGatewayIPv4, 0, 2);
         this.mDefaultGatewaysTableLayoutPanel.Controls.Add(this.mRowConsoleGatewayIPv6, 0, 1);
         this.mDefaultGatewaysTableLayoutPanel.Controls.Add(this.mRowConsoleGatewayIPv4, 0, 0);
         this.mDefaultGatewaysTableLayoutPanel.Name = "mDefaultGatewaysTableLayoutPanel";
         // 
         // DNSConfig
         // 
         this.Controls.Add(this.mDefaultGatewaysTableLayoutPanel);
         this.Controls.Add(this.mLabelSearchDomains);
         this.Controls.Add(this.headerLabel3);
         this.Controls.Add(this.headerLabel5);
         this.Controls.Add(this.mRowDNS2);
         this.Controls.Add(this.mRowDNS1);
         this.Controls.Add(this.mRowDNSMethod);
         this.Controls.Add(this.headerLabel2);
         this.Controls.Add(this.mRowDomain);
         this.Controls.Add(this.mRowName);
         this.Controls.Add(this.headerLabel1);
         this.Controls.Add(this.mPropertiesLinkButton);
         this.Controls.Add(this.headerLabel4);
         resources.ApplyResources(this, "$this");
         this.Name = "DNSConfig";
         this.mDefaultGatewaysTableLayoutPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// The asserts mirror SetLinkState, which enables the link only when these values are set.
      /// The dialog receives the fetched objects and the embedded flag, and the using block
      /// disposes it after the modal dialog closes.
      /// </summary>
      private void mPropertiesLinkButton_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         VpxDebug.Assert(mDnsConfig != null);
         VpxDebug.Assert(mConsoleRouteConfig != null);
         VpxDebug.Assert(mHostRouteConfig != null);

         using (FormDNSConfig dlg = new FormDNSConfig())
         {
            dlg.Init(mNetworkSystem, mDnsConfig, mConsoleRouteConfig, mHostRouteConfig, mNetworkInfo, mNetCapabilities, Helper.IsEmbeddedESXHost(ManagedObject as Vmomi.HostSystem));
            dlg.ShowDialog();
         }
      }

      private LinkButton mPropertiesLinkButton;
      private HeaderLabel headerLabel1;
      private HeaderLabel headerLabel4;
      private ConfigSummaryRow mRowName;
      private ConfigSummaryRow mRowDomain;
      private HeaderLabel headerLabel2;
      private ConfigSummaryRow mRowDNS1;
      private ConfigSummaryRow mRowDNSMethod;
      private ConfigSummaryRow mRowDNS2;
      private HeaderLabel headerLabel5;
      private HeaderLabel headerLabel3;
      private System.Windows.Forms.TableLayoutPanel mDefaultGatewaysTableLayoutPanel;
      private ConfigSummaryRow mRowVmkGatewayIPv4;
      private ConfigSummaryRow mRowConsoleGatewayIPv4;
      private ConfigSummaryRow mRowVmkGatewayIPv6;
      private ConfigSummaryRow mRowConsoleGatewayIPv6;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Set in RefreshManagedObjectRelatedData and cleared on cleanup; the callbacks null-check it
      /// to detect a cleanup that happened meanwhile.
      /// </summary>
      private Vmomi.Host.NetworkSystem mNetworkSystem;
      /// <summary>
      /// These three are filled only by OnUpdates from the property filter, except for the empty
      /// console route placeholder.
      /// </summary>
      private Vmomi.Host.DnsConfig mDnsConfig;
      private Vmomi.Host.IpRouteConfig mConsoleRouteConfig;
      private Vmomi.Host.IpRouteConfig mHostRouteConfig;

      /// <summary>
      /// Results of the GetNetworkInfo and GetCapabilities calls; both are passed on to the dialog.
      /// </summary>
      private Vmomi.Host.NetworkInfo mNetworkInfo;
      private Vmomi.Host.NetCapabilities mNetCapabilities;

      /// <summary>
      /// Names split from the client-side DNS lookup; they are used only for the restart warning
      /// comparison and hold sNoData when the lookup failed.
      /// </summary>
      private string mHostName;
      private string mDomainName;
      private EvteTo.CustomControls.LabelEx mLabelSearchDomains;
      /// <summary>
      /// Placeholder text loaded once in the constructor; it is both displayed and used as a
      /// sentinel in comparisons.
      /// </summary>
      private string sNoData;
   }
}
