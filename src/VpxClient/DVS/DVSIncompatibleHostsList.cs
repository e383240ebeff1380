/*
 * Lists the hosts under a container entity that cannot take a chosen DVS product spec, each beside
 * its fault messages. Init sends an asynchronous compatibility check to the switch manager.
 * OnRetrieveHostsCompatibility keeps only the results that carry errors in
 * mIncompatibleHostsResult and, if any are left, asks the property collector for those hosts'
 * names. OnRetrieveIncompatHostsProps stores the names in mInCompatibleHostPropsMap and calls
 * LoadHostsIncompatibilityList, which reads the result array and the map together. The list's
 * Loading flag is raised in Init and lowered where the chain stops: on errors, on empty results,
 * or after the list is filled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using VpxClientCommon.Util;
using VmomiSupport.MetaTypes;
using Vmomi.Dvs;


namespace VpxClient.DVS
{
   /// <summary>
   /// DVS hosts incompatibility list for upgrade
   /// </summary>
   public partial class DVSIncompatibleHosts : UserControl
   {
      public DVSIncompatibleHosts()
      {
         // Only builds the list, columns and labels; no host data is requested until Init is
         // called.
         InitializeComponent();
      }


      /// <summary>
      /// Initialize DVS productspec, host container 
      /// </summary>
      /// <param name="productInfo">DVS upgrade productspec</param>
      /// <param name="containerEntity">container entity(DC/folder/Cluster) for all hosts associated </param>
      public void Init(Vmomi.Dvs.ProductSpec productInfo, Vmomi.ManagedEntity containerEntity)
      {
         VpxDebug.Assert(productInfo != null);
         VpxDebug.Assert(containerEntity != null);
         // Kept in a field because both callbacks reach the service through it: the property
         // collector in the first callback and the switch manager here.
         mContainerEntity = containerEntity;

         // List View column header icons
         mHostsColumn.AddColumnImage(Common.Localization.Resource.GetImage("icons/host"));
         mIncompatIssuesColumn.AddColumnImage(Common.Localization.Resource.GetImage("icons/error"));

         // Marks the list as loading while the asynchronous check and the name lookup run.
         mIncompatibleHostsList.Loading = true;

         // The switch manager comes from the service instance content of the container's own
         // service connection.
         DistributedVirtualSwitchManager switchManager = 
             mContainerEntity.Service.ServiceInstanceContent.DvSwitchManager;

         // Host container
         DistributedVirtualSwitchManager.HostContainer hostContainer = 
             new DistributedVirtualSwitchManager.HostContainer();
         hostContainer.Container = mContainerEntity;
         // Recursive makes the check cover hosts in nested folders and clusters under the
         // container, not just its direct children.
         hostContainer.Recursive = true;

         // Host container filer spec
         DistributedVirtualSwitchManager.HostContainerFilter hostContainerFilter =
            new DistributedVirtualSwitchManager.HostContainerFilter();
         hostContainerFilter.HostContainer = hostContainer;
         // Inclusive makes the filter select the container's hosts rather than exclude them.
         hostContainerFilter.Inclusive = true;

         // DVS productspec for upgrade
         DistributedVirtualSwitchManager.DvsProductSpec dvsProductInfo = 
             new DistributedVirtualSwitchManager.DvsProductSpec();
         // The caller's target product spec is wrapped as the new switch spec that each host is
         // checked against.
         dvsProductInfo.NewSwitchProductSpec = productInfo;

         // Dvs upgrade operation supported on all hosts due to backward backward
         // compatibility in DVS and DVPortsets
         switchManager.CheckCompatibility(hostContainer,
             dvsProductInfo, new DistributedVirtualSwitchManager.HostDvsFilterSpecArray(
             new DistributedVirtualSwitchManager.HostDvsFilterSpec[] { hostContainerFilter }),
             OnRetrieveHostsCompatibility);
      }

      #region INTERNAL ROUTINES

      /// <summary>
      /// Callback to process the CheckCompatibility result, filter out incompatible hosts
      /// for DVS upgrade and request their properties
      /// </summary>
      private void OnRetrieveHostsCompatibility(QuabeVia.MethodInvocation mi)
      {
         // With no invocation object there is nothing to read, so the method logs and returns
         // without any further request.
         if (mi == null)
         {
             QuabeVia.Utils.Log.Trace("MethodInvocation not returned");
            return;
         }
         if (mi.Error == null)
         {
            Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResultArray hostsCompat =
                    mi.ReturnValue as DistributedVirtualSwitchManager.CompatibilityResultArray;

            // A fresh array is made on each callback, so results from an earlier check are not
            // carried into this one.
            mIncompatibleHostsResult = new DistributedVirtualSwitchManager.CompatibilityResultArray() ;
            if ((hostsCompat != null) && (hostsCompat.Count != 0))
            {
               // filter out incompatible hosts
               foreach (DistributedVirtualSwitchManager.CompatibilityResult hostCompat in hostsCompat)
               {
                  // A result with a null or empty error list counts as compatible and is skipped.
                  // For example, three results where only one has errors leave one entry.
                  if ((hostCompat.Error != null) && (hostCompat.Error.Count > 0))
                  {
                     this.mIncompatibleHostsResult.Append(hostCompat);
                  }
               }
            }
            else
            {
               // Hosts compat call returned no hosts- empty incompatible hostlist
               mIncompatibleHostsList.Loading = false;
               // The check returned no hosts at all, so the list stays empty and the
               // all-compatible label stays hidden.
               return;
            }

            // Names are requested only when at least one host failed, so the property collector is
            // never sent an empty filter array.
            if (this.mIncompatibleHostsResult.Count > 0)
            {
               // Get the properties(Name) of all incompatible hosts and populate to list view
               mContainerEntity.Service.UpdatesManager.PropertyCollector.RetrieveContents(
                   GetIncompatHostsPropsFilter(), this.OnRetrieveIncompatHostsProps);
            }
            else
            {
               mIncompatibleHostsList.Loading = false;
               // Hosts were returned but none had errors, so the label saying all hosts are
               // compatible is shown instead of list rows.
               staticAllHostsCompatible.Visible = true;
            }
         }
         else
         {
             QuabeVia.Utils.Log.Trace(mi.Error);
            // The check itself failed: the error is logged, loading ends, and the list stays
            // empty.
            mIncompatibleHostsList.Loading = false;
         }
      }

      /// <summary>
      /// FilterSpec for incompatible host properties
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpecArray GetIncompatHostsPropsFilter()
      {
          Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecs = 
              new Vmomi.Core.PropertyCollector.FilterSpecArray();
         // Only called after the first callback has set the result array; the null check returns
         // null instead of building specs.
         VpxDebug.Assert(this.mIncompatibleHostsResult != null);
         if (this.mIncompatibleHostsResult == null)
         {
            return null;
         }

         Vmomi.Core.PropertyCollector.FilterSpec filterSpec;
         Vmomi.Core.PropertyCollector.ObjectSpec objectSpec;

         // Retrieve only Name property of each incompatible host
         foreach (DistributedVirtualSwitchManager.CompatibilityResult hostCompat in 
             this.mIncompatibleHostsResult)
         {
             // One filter spec per incompatible host, each holding a single object spec for that
             // host. Three incompatible hosts give three filter specs in one request.
             filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
             objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
             objectSpec.Obj = hostCompat.Host;
             filterSpec.ObjectSet.Append(objectSpec);

             // Only the host's summary.config.name is requested, which is the only property the
             // second callback reads.
             filterSpec.PropSet = 
                 QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(new QuabeVia.PropertyPath[] {
                    VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Config.Name
                 });

             filterSpecs.Append(filterSpec);
         }
         return filterSpecs;
      }


      /// <summary>
      /// Callback function to process retrieved incompatible hosts properties, 
      /// we are only retrieving host names
      /// </summary>
      private void OnRetrieveIncompatHostsProps(QuabeVia.MethodInvocation mi)
      {
         if (mi == null)
         {
            // Unlike an error from the call, this path lowers the loading flag before it logs.
            mIncompatibleHostsList.Loading = false;
             QuabeVia.Utils.Log.Trace("MethodInvocation not returned");
            return;
         }

         if (mi.Error == null)
         {
             Vmomi.Core.PropertyCollector.ObjectContentArray objContentArray =
                    mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
             if (objContentArray != null)
             {
                 foreach (Vmomi.Core.PropertyCollector.ObjectContent obj in objContentArray)
                 {
                     VpxDebug.Assert(obj.Obj is Vmomi.HostSystem);
                     Vmomi.HostSystem host = obj.Obj as Vmomi.HostSystem;

                     // Stays empty if the name property is missing or null; if the name appears
                     // more than once, the last non-null value wins.
                     string hostName = string.Empty;
                     foreach (Vmomi.DynamicProperty prop in obj.PropSet)
                     {
                         if (prop.Val != null && 
                             prop.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Config.Name)
                         {
                             hostName = (string)prop.Val;
                         }
                     }
                     if (host != null)
                     {
                         //if host found in hostpropsmap then report duplicate object added to map exception will be thrown
                         mInCompatibleHostPropsMap.Add(host, hostName);
                     }
                 }
             }
         }
         else
         {
             // A failed name lookup logs the error and ends loading; the list is never filled.
             QuabeVia.Utils.Log.Trace(mi.Error);
            mIncompatibleHostsList.Loading = false;
            return;
         }

         // Populate incompatible hosts to list
         LoadHostsIncompatibilityList();

      }
      #endregion

        #region Methods

        /// <summary>
        /// populate hosts list view
        /// </summary>
        private void LoadHostsIncompatibilityList()
      {
            // Clears any rows already in the list before the current results are added.
            this.mIncompatibleHostsList.RemoveItems(true);
            if ((this.mIncompatibleHostsResult == null) || (this.mIncompatibleHostsResult.Count == 0))
            {
                return;
            }

            foreach (Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult hostCompat in
                this.mIncompatibleHostsResult)
            {
                // Each result's Host must already be a key in mInCompatibleHostPropsMap, filled by
                // OnRetrieveIncompatHostsProps; the indexer throws if a host's name was never
                // returned.
                if (hostCompat != null)
                {
                    //get host name and it's incom
                    string hostName = this.mInCompatibleHostPropsMap[hostCompat.Host];
                    ListViewItem item = this.mIncompatibleHostsList.AddItem(hostName, 0);
                    if (hostCompat.Error != null && hostCompat.Error.Count > 0)
                    {
                        StringBuilder strBuilder = new StringBuilder();
                        // firstPass puts a newline before every message except the first, across
                        // all faults of the host. Two faults with one message each give "A", a
                        // newline, then "B".
                        bool firstPass = true;
                        foreach (QuabeVia.MethodFault error in hostCompat.Error)
                        {
                            VpxDebug.Assert(error.FaultMessage != null, "Localizable message expected");
                            if (error.FaultMessage != null)
                            {
                                // LocalizableMessage is a multi-valued field of type string[]. We concatenate all
                                // the multiple values into the result
                                foreach (Vmomi.LocalizableMessage lmsg in error.FaultMessage)
                                {
                                    if (!firstPass)
                                    {
                                        strBuilder.Append(System.Environment.NewLine);
                                    }
                                    // Each message is localized through the service of the fault
                                    // it came from.
                                    strBuilder.Append(FaultParser.GetLocalizedText(error.Service, lmsg));
                                    firstPass = false;
                                }
                            }
                        }
                        // The issues column gets the joined text only when the host has errors;
                        // otherwise the row shows just the host name.
                        this.mIncompatibleHostsList.AddSubItem(item, strBuilder.ToString(), 0);
                    }

                    this.mIncompatibleHostsList.SetItemTag(item, null);
                    this.mIncompatibleHostsList.Items.Add(item);
                }
            }
            // Loading ends only after every row is added, so the list shows the complete set at
            // once.
            this.mIncompatibleHostsList.Loading = false;
        }

        #endregion
    }
}
