/*
 * Decides whether the import wizard needs an IP allocation step and, when it does, lets the user
 * pick the allocation policy and IP protocol through an embedded IPAllocationControl.
 * ShowPageInWizard looks at the parsed OVF data, the network mapping and the IP pools. When there
 * is only one choice, it writes that policy and protocol into the shared NWz and returns false.
 * When the page is shown, OnActivate loads the mapped networks and the current NWz choices into
 * the control. The control's change event then writes the user's selection back into NWz, and
 * AddSummaryItems reads those same NWz values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Ovf;
using VpxClient.Ovf.Import;
using static Vmomi.OvfManager;
using Vmomi.VApp;
using Vmomi;
using VpxClient.Common.Util;
using VpxClient.Voe;

namespace VpxClient.VMConfig
{
   public class NWzImportIpAllocationPage : TocWzPage
   {
      /// <summary>
      /// Shared wizard state that this page reads and writes. Only the constructor that takes the
      /// wizard sets it, so pages built with the parameterless constructor have no NWz.
      /// </summary>
      private NWz mNWz;
      private IContainer components;
      private IPAllocationControl mIPAllocationControl;

      // We need default constructor to show the designer.
      public NWzImportIpAllocationPage()
      {
         InitializeComponent();
      }

      public NWzImportIpAllocationPage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         // The owning wizard must be an NWz, or this cast throws.
         mNWz = (NWz)myBoss;

         // Set the captions and help file context
         mTitle = Resource.GetString("NWz.ImportIpAllocationPage.Title");
         mSubtitle = Resource.GetString("NWz.ImportIpAllocationPage.Subtitle");
         mTocEntry = Resource.GetString("NWz.ImportIpAllocationPage.TOCentry");

         mPageContextID = "IDH_IMPORTVM_IP_ALLOCATION";

         // Without this subscription, selections made in the control would never reach
         // ImportIpAllocationPolicy and ImportIpProtocol.
         mIPAllocationControl.IpAllocationChangedEvent += new IPAllocationControl.IpAllocationChanged(IpAllocationChanged);
      }

      public bool ShowPageInWizard(OvfParseInfo parseInfo, NetworkMappingArray mapping, IpPoolMap ipPoolMap)
      {
         if (parseInfo == null || mapping == null)
         {
            // Returns here without writing any default policy or protocol into NWz.
            return false;
         }
         

         OvfUtils.Protocol protocols = OvfUtils.ArrayToIpProtocol(parseInfo.IpProtocols);
         OvfUtils.AssignmentScheme scheme = OvfUtils.ArrayToAssignment(parseInfo.IpAllocationScheme);

         bool needShowPage;

         // Show this page if have more than one choice to make
         if (scheme == OvfUtils.AssignmentScheme.Dhcp)   
         {
            // With the DHCP scheme, the page is needed only if at least one mapped network has no
            // pool or no DHCP server.
            needShowPage = !HasDhcpOnNetworks(mapping, ipPoolMap);
         }
         else
         {
            // For any other scheme, the page is needed only if some user-configurable property has
            // an "IP:" or "ip:" type.
            needShowPage = HasNetworkIpToAssign(parseInfo);
         }

         if (protocols == (OvfUtils.Protocol.Ipv4|OvfUtils.Protocol.Ipv6))
         {
            // The protocol is a choice only when both the IPv4 and IPv6 flags are set. Then a
            // user-configurable property typed exactly "ip" also forces the page.
            needShowPage |= HasExternalIpToAssign(parseInfo);
         } 

         if (needShowPage)
         {
            return true;
         }

         // Otherwise, there is only one choice. Use it and don't show the page.
         if (scheme == OvfUtils.AssignmentScheme.Dhcp)
         {
            // Any scheme other than exactly Dhcp falls back to the fixed policy below.
            mNWz.ImportIpAllocationPolicy = "dhcpPolicy";
         }
         else
         {
            mNWz.ImportIpAllocationPolicy = "fixedPolicy";
         }

         if (protocols == OvfUtils.Protocol.Ipv6)
         {
            // IPv6 is chosen only when it is the sole protocol. Both protocols, IPv4 alone, or no
            // flags all give "IPv4".
            mNWz.ImportIpProtocol = "IPv6";  
         }
         else
         {
             mNWz.ImportIpProtocol = "IPv4";
         }


         return false;
      }

      /// <summary>
      /// Return true if all the networks in the networkMapping have DHCP sever available
      /// returns false if any of them don't
      /// </summary>
      private bool HasDhcpOnNetworks(NetworkMappingArray mapping, IpPoolMap poolMap)
      {
         if (mapping == null)
         {
            return false;
         }

         // An empty mapping never enters the loop and returns true.
         foreach (NetworkMapping n in mapping)
         {
            IpPool pool = poolMap[n.Network];
            if (pool == null)
            {
               // A network with no pool in the map counts as having no DHCP server.
               return false;
            }

            IpPool.IpPoolConfigInfo config;
            // Uses whatever protocol NWz holds at call time, so the result depends on what an
            // earlier step stored there.
            if (mNWz.ImportIpProtocol == "IPv6")
            {
               config = pool.Ipv6Config;
            }
            else
            {
               config = pool.Ipv4Config;
            }
            // Any value other than true counts as no DHCP server.
            if (config.DhcpServerAvailable != true)
            {
               return false;
            }
         }

         return true;
      }

      public override void OnActivate()
      {
         // Networks are loaded first, then the policy and protocol already in NWz. This lets the
         // control show choices made earlier or defaults set by ShowPageInWizard.
         InvestigateNetworkConfiguration();

         IPAssignmentInfo assignmentInfo = new IPAssignmentInfo();
         assignmentInfo.IpAllocationPolicy_ = mNWz.ImportIpAllocationPolicy;
         assignmentInfo.SupportedAllocationScheme = mNWz.OvfParseInfo.IpAllocationScheme;
         assignmentInfo.IpProtocol = mNWz.ImportIpProtocol;
         assignmentInfo.SupportedIpProtocol = mNWz.OvfParseInfo.IpProtocols;
         mIPAllocationControl.SetIPAssignmentInfo(assignmentInfo);

         mWizard.FocusNext();      
      }

      public override void AddSummaryItems(ListView list)
      {
         // Show only if the user has the choice
         if (!HasNetworkIpToAssign(mNWz.OvfParseInfo) && !HasExternalIpToAssign(mNWz.OvfParseInfo))
         {
            // No summary row unless some user-configurable IP property exists, even when the page
            // was shown only because a network lacked DHCP.
            return;
         }

         string mapping = mIPAllocationControl.VmodlToUiMapping(mNWz.ImportIpAllocationPolicy);
         string protocol = mNWz.ImportIpProtocol;
         // For example, the UI text for "fixedPolicy" with "IPv4" gives that text followed by ",
         // IPv4".
         string value = mapping + ", " + protocol;

         string key = Resource.GetString("NWz.ImportIpAllocationPage.Summary");
         ListViewItem item = new ListViewItem(key); // first column
         item.SubItems.Add(value);
         list.Items.Add(item);
      }
      
      public override PageValidationResult ValidateData()
      {
         return PageValidationResult.Success;
      }

      private void IpAllocationChanged(string policy, string protocol)
      {
         // Handler for the control's change event; it keeps NWz in step with every change the user
         // makes.
         mNWz.ImportIpAllocationPolicy = policy;
         mNWz.ImportIpProtocol = protocol;
      }

      private void InvestigateNetworkConfiguration()
      {
         VpxDebug.Assert(mNWz.ImportNetworkMapping != null);
         VpxDebug.Assert(mNWz.Networks != null);
         using (new HourglassCursor())
         {
            // Initialize the IPAllocationControl with all the networks we need.
            NetworkArray networks = new NetworkArray();
            foreach (NetworkMapping map in mNWz.ImportNetworkMapping)
            {
               // One entry per mapping row, so a network mapped twice is appended twice.
               networks.Append(map.Network);
            }
            mIPAllocationControl.Initialize(networks);
         }
      }

      private bool HasNetworkIpToAssign(OvfParseInfo parseInfo)
      {
         if (parseInfo == null)
         {
            return false;
         }

         if (parseInfo.Property == null)
         {
            return false;
         }

         foreach (PropertyInfo prop in parseInfo.Property)
         {
            if (prop.Type != null)
            {
               // The prefix test is case-sensitive, so only "IP:" and the lowercase "ip:" below
               // match, and "Ip:" does not.
               if (prop.Type.StartsWith("IP:"))
               {
                  if (prop.UserConfigurable==true)
                  {
                     return true;
                  }
               }

               // ESX doesn't strictly parse ovf according to spec. 
               // The exact spec says it should be 'IP:'. However, ESX 
               // does the extra mile and also recognize 'ip:'
               if (prop.Type.StartsWith("ip:"))
               {
                  if (prop.UserConfigurable==true)
                  {
                     return true;
                  }
               }
            }
         }

         return false;
      }

      private bool HasExternalIpToAssign(OvfParseInfo parseInfo)
      {
         if (parseInfo == null)
         {
            return false;
         }

         if (parseInfo.Property == null)
         {
            return false;
         }

         foreach (PropertyInfo prop in parseInfo.Property)
         {
            if (prop.Type != null)
            {
               // Matches only the bare type "ip" in any case. Types such as "ip:eth0" are left to
               // HasNetworkIpToAssign.
               if (prop.Type.Equals("ip", StringComparison.InvariantCultureIgnoreCase))
               {
                  if (prop.UserConfigurable == true)
                  {
                     return true;
                  }
               }
            }
         }

         return false;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(NWzImportIpAllocationPage));
         this.mIPAllocationControl = new IPAllocationControl();
         this.SuspendLayout();
         // 
         // mIPAllocationControl
         // 
         resources.ApplyResources(this.mIPAllocationControl, "mIPAllocationControl");
         this.mIPAllocationControl.Name = "mIPAllocationControl";
         // 
         // NWzImportIpAllocationPage
         // 
         this.Controls.Add(this.mIPAllocationControl);
         this.Name = "NWzImportIpAllocationPage";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }
   }
}
