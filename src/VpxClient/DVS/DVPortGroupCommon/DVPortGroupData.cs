/*
 * Fetches a distributed switch's properties and its port groups' properties asynchronously through
 * the switch's property collector, and hands the parsed results to delegates supplied by the
 * caller. Each public loader first builds a filter spec, then wraps an anonymous completion
 * handler and starts RetrieveContents. The handler shows an error dialog, traces a message when
 * nothing is returned, or parses the object contents and invokes the caller's delegate. The only
 * shared state is the switch given to the constructor, which both filter-spec builders use as
 * their starting object. Results reach the caller only through the delegate, never through a
 * return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using VmomiSupport;
using Vmomi;
using Vmomi.Core;
using Vmomi.Dvs;
using PortGroup = VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup;
using SwitchPath = VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch;

namespace VpxClient.DVS.DVPortGroupCommon
{
    public class DVPortGroupData
    {
        #region Delegate Definine


        /// <summary>
        /// Receives the switch config, capability and network resource pools; any of the three can
        /// be null if the server did not return it or returned a value of another type.
        /// </summary>
        public delegate void DvsDataHandler(EvtetoDistributedVirtualSwitch.ConfigInfo dvsConfigInfo,
                                           Vmomi.DistributedVirtualSwitch.Capability dvsCapability,
                                           NetworkResourcePoolArray resourcePools);

        /// <summary>
        /// Receives the non-uplink port groups that came back with a non-empty key and name; the
        /// list may be empty.
        /// </summary>
        public delegate void DvPortGroupDataHandler(List<PortGroupBindingInfo> portGroupBindingInfos);
        #endregion
        #region Constructor
        public DVPortGroupData(Vmomi.DistributedVirtualSwitch dvs)
        {
            // Rejecting null here is what lets both loaders use mDvs without further checks.
            if (dvs == null)
            {
               throw new ArgumentNullException("dvs");
            }
            mDvs = dvs;
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Returns as soon as the request is issued, and dataHandler runs later from the completion
        /// callback, only when the call succeeded with a non-null result. A null delegate triggers
        /// a debug assertion and returns without sending any request.
        /// </summary>
        public void LoadDvsData(DvsDataHandler dataHandler)
        {
            MethodInvocationReturnHandler retrievePropertyMethodReturnHandler = null;
            if (dataHandler == null)
            {
                VpxDebug.Assert(false ,"Initialized dvsDataHandler must be provided");
                return;
            }
            try
            {
                VpxDebug.Assert(mDvs != null);
                PropertyCollector propertyCollector = mDvs.Service.UpdatesManager.PropertyCollector;
                PropertyCollector.FilterSpecArray filterSpec = CreateDvsFilterSpec(mDvs);
                if (retrievePropertyMethodReturnHandler == null)
                {
                    retrievePropertyMethodReturnHandler = new MethodInvocationReturnHandler(delegate(MethodInvocation mi)
                    {
                        if (mi.Error != null)
                        {
                            // Only the inner exception of the invocation error is displayed, and
                            // the delegate is not called in this case.
                            Dialogs.ShowException(mi.Error.InnerException); 
                        }
                        else
                        {
                            if (mi.ReturnValue != null)
                            {
                                PropertyCollector.ObjectContentArray ocArr = mi.ReturnValue as PropertyCollector.ObjectContentArray;
                                EvtetoDistributedVirtualSwitch.ConfigInfo dvsConfigInfo;
                                Vmomi.DistributedVirtualSwitch.Capability dvsCapability;
                                NetworkResourcePoolArray resourcePools;
                                // The out values are filled from the returned contents, so the
                                // delegate sees null for any property the server left out.
                                ProcessDvsObjectContents(ocArr, out dvsConfigInfo, out dvsCapability, out resourcePools);
                                dataHandler(dvsConfigInfo,dvsCapability,resourcePools);
                            }
                            else
                            {
                                VpxDebug.Log.Trace("No DVS data returned");
                            }
                        }
                    });
                                     
                }
               // Exceptions thrown while building the spec or starting the request are caught
               // below, while failures of the remote call itself arrive later in mi.Error.
               propertyCollector.RetrieveContents(filterSpec, retrievePropertyMethodReturnHandler);
            }
            catch (Exception exception)
            {
                Dialogs.ShowException(exception);            
            }
        }

        /// <summary>
        /// nrpOnly narrows the request to the resource pool key of the default port config instead
        /// of the whole default port config. As a result, each PortGroupBindingInfo gets
        /// NetworkResourcePoolKey when nrpOnly is true and PortGroupPolicy when it is false.
        /// </summary>
        public void LoadPortGroupData(DvPortGroupDataHandler dataHandler, bool nrpOnly)
        {
            MethodInvocationReturnHandler retrievePropertyMethodReturnHandler = null;
            if (dataHandler == null)
            {
                VpxDebug.Assert(false ,"Initialized dvsDataHandler must be provided");
                return;
            }
            try
            {
                VpxDebug.Assert(mDvs != null);
                PropertyCollector propertyCollector = mDvs.Service.UpdatesManager.PropertyCollector;
                PropertyCollector.FilterSpecArray filterSpec = CreatePgFilterSpec(mDvs, nrpOnly);
                if (retrievePropertyMethodReturnHandler == null)
                {
                    retrievePropertyMethodReturnHandler = new MethodInvocationReturnHandler(delegate(MethodInvocation mi)
                    {
                        if (mi.Error != null)
                        {
                            Dialogs.ShowException(mi.Error.InnerException);
                        }
                        else
                        {
                            if (mi.ReturnValue != null)
                            {
                                PropertyCollector.ObjectContentArray ocArr = mi.ReturnValue as PropertyCollector.ObjectContentArray;
                                List<PortGroupBindingInfo> portGroupBindingInfos = new List<PortGroupBindingInfo>();
                                ProcessPGObjectContents(ocArr, portGroupBindingInfos);
                                // The delegate is called even when the list is empty, for example
                                // when every returned port group is an uplink group.
                                dataHandler(portGroupBindingInfos);
                            }
                            else
                            {
                                VpxDebug.Log.Trace("No port groups data returned");
                            }
                        }
                    });

                }
                propertyCollector.RetrieveContents(filterSpec, retrievePropertyMethodReturnHandler);
            }
            catch (Exception exception)
            {
                Dialogs.ShowException(exception);
            }
        }
    
        #endregion

        #region Private Variables
      
        /// <summary>
        /// The switch that every query starts from; set once by the constructor and never null
        /// afterwards.
        /// </summary>
        private readonly Vmomi.DistributedVirtualSwitch mDvs;
        #endregion

        #region Private Functions
        /// <summary>
        /// Builds a one-element filter array that asks for the switch's config, capability and
        /// network resource pool properties.
        /// </summary>
        private static PropertyCollector.FilterSpecArray CreateDvsFilterSpec(Vmomi.DistributedVirtualSwitch dvs)
        {
            VpxDebug.Assert(dvs != null);
            PropertyCollector.FilterSpecArray filterSetArray = new PropertyCollector.FilterSpecArray();
            PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
            filterSpec.ObjectSet = new PropertyCollector.ObjectSpecArray();
            filterSpec.ObjectSet.Append(dvs.ToObjectSpec(PortGroup.PropertyPath.Config.DistributedVirtualSwitch));
           
            filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(SwitchPath.PropertyPath.Config,
                                        SwitchPath.PropertyPath.Capability_,
                                        SwitchPath.PropertyPath.NetworkResourcePool);
            filterSetArray.Append(filterSpec);
            return filterSetArray;
        }

        /// <summary>
        /// The object spec is built from the switch with the Portgroup path;
        /// ProcessPGObjectContents then keeps only the port group objects in the result.
        /// </summary>
        private static PropertyCollector.FilterSpecArray CreatePgFilterSpec(Vmomi.DistributedVirtualSwitch dvs,bool nrpOnly)
        {
            PropertyCollector.FilterSpecArray filterSetArray = new PropertyCollector.FilterSpecArray();
            PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
            filterSpec.ObjectSet = new PropertyCollector.ObjectSpecArray();
            filterSpec.ObjectSet.Append(dvs.ToObjectSpec(SwitchPath.PropertyPath.Portgroup));

            // Both branches request key, name, config version and effective role; only the last
            // entry differs between the two property sets.
            if (nrpOnly)
            {
                filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(PortGroup.PropertyPath.Key,
                                                                      PortGroup.PropertyPath.Name,                                                                    
                                                                      PortGroup.PropertyPath.Config.ConfigVersion,
                                                                      PortGroup.PropertyPath.EffectiveRole,
                                                                      PortGroup.PropertyPath.Config.
                                                                          DefaultPortConfig.NetworkResourcePoolKey);
            }
            else
            {
                filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(PortGroup.PropertyPath.Key,
                                                                          PortGroup.PropertyPath.Name,
                                                                          PortGroup.PropertyPath.Config.ConfigVersion,
                                                                          PortGroup.PropertyPath.EffectiveRole,
                                                                          PortGroup.PropertyPath.Config.DefaultPortConfig);
            }

            filterSetArray.Append(filterSpec);
            return filterSetArray;
        }

        /// <summary>
        /// Walks every returned object and property. For each of the three switch properties it
        /// keeps the last non-null value seen, and the `as` casts turn a value of an unexpected
        /// type into null rather than throwing.
        /// </summary>
        private static void ProcessDvsObjectContents(PropertyCollector.ObjectContentArray ocArr, out EvtetoDistributedVirtualSwitch.ConfigInfo dvsConfigInfo, out Vmomi.DistributedVirtualSwitch.Capability dvsCapability, out NetworkResourcePoolArray resourcePools)
        {
            dvsConfigInfo = null;
            dvsCapability = null;
            resourcePools = null;
            foreach (PropertyCollector.ObjectContent oc in ocArr)
            {
                foreach (DynamicProperty dp in oc.PropSet)
                {
                    // Null property values are skipped, so an out value left at null means the
                    // server returned nothing usable for that property.
                    if (dp.Val == null)
                        continue;
                    
                    // Only results whose object is an EvtetoDistributedVirtualSwitch contribute;
                    // any other object type leaves all three outputs untouched.
                    if (oc.Obj is EvtetoDistributedVirtualSwitch  && dp.Name == SwitchPath.PropertyPath.Config)
                    {
                        dvsConfigInfo = (dp.Val as EvtetoDistributedVirtualSwitch.ConfigInfo);
                    }

                    if (oc.Obj is EvtetoDistributedVirtualSwitch   && dp.Name == SwitchPath.PropertyPath.Capability_)
                    {
                        dvsCapability = (dp.Val as Vmomi.DistributedVirtualSwitch.Capability);
                    }
                    
                    if (oc.Obj is EvtetoDistributedVirtualSwitch  && dp.Name == SwitchPath.PropertyPath.NetworkResourcePool)
                    {
                        resourcePools = (dp.Val as NetworkResourcePoolArray);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one PortGroupBindingInfo per returned port group and appends it to the caller's
        /// list. If either argument is null, the method does nothing.
        /// </summary>
        private static  void ProcessPGObjectContents(PropertyCollector.ObjectContentArray ocArr,
                                                        List<PortGroupBindingInfo> portGroupBindingInfos)
        {
            if (ocArr != null && portGroupBindingInfos!=null)
            {
                foreach (PropertyCollector.ObjectContent oc in ocArr)
                {
                    if (oc.Obj is DistributedVirtualPortgroup && oc.PropSet != null)
                    {
                        // Uplink port groups are excluded before any of their properties are read.
                        if (Helper.IsUplinkPortGroup(oc.Obj as DistributedVirtualPortgroup))
                        {
                            continue;
                        }

                        PortGroupBindingInfo pgBindInfo = new PortGroupBindingInfo();
                        pgBindInfo.PortGroup = (DistributedVirtualPortgroup)oc.Obj;
                        foreach (DynamicProperty dp in oc.PropSet)
                        {
                            if (dp.Val == null)
                            {
                                // A null property value is skipped; the remaining properties and
                                // port groups are still processed.
                                continue;
                            }
                            // Each property name is matched against the known paths in turn, and
                            // `continue` stops at the first match; property names that match none
                            // of them are ignored.
                            if (dp.Name == PortGroup.PropertyPath.Key)
                            {
                                // The direct casts here and for name, version, role and resource
                                // pool key throw InvalidCastException on a value of another type,
                                // while the `as` cast for the default port config yields null
                                // instead.
                                pgBindInfo.PortgroupKey = (string)dp.Val;
                                continue;
                            }

                            if (dp.Name == PortGroup.PropertyPath.Name)
                            {
                                // The name is stored unescaped, so it can differ from the raw
                                // server value when it contains escaped special characters.
                                pgBindInfo.Name = Helper.UnescapeSpecialCharacters((string) dp.Val);
                                continue;
                            }

                            if (dp.Name == PortGroup.PropertyPath.Config.ConfigVersion)
                            {
                                pgBindInfo.ConfigVersion = (string) dp.Val;
                                continue;
                            }

                            if (dp.Name == PortGroup.PropertyPath.EffectiveRole)
                            {
                                pgBindInfo.EffectiveRole = (IntArray) dp.Val;
                                continue;
                            }

                            if (dp.Name == PortGroup.PropertyPath.Config.DefaultPortConfig)
                            {
                                pgBindInfo.PortGroupPolicy = (dp.Val) as EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;
                                continue;
                            }
                            if (dp.Name == PortGroup.PropertyPath.Config.DefaultPortConfig.NetworkResourcePoolKey)
                            {
                                pgBindInfo.NetworkResourcePoolKey = (StringPolicy)dp.Val;
                                continue;
                            }
                            
                        }

                        // Key and Name both default to the empty string, so a port group whose key
                        // or name came back null or empty is dropped. For example, a group with
                        // key "dvportgroup-1" and a null name keeps Name "" and is not added.
                        if (!string.IsNullOrEmpty(pgBindInfo.PortgroupKey) && !string.IsNullOrEmpty(pgBindInfo.Name))
                        {
                            portGroupBindingInfos.Add(pgBindInfo);
                        }
                    }
                }
            }
        }

        #endregion

    }
}
