/*
 * Gathers names, SSL thumbprints, VMX paths and manifest lists for selected hosts and virtual
 * machines so their logs can be found and fetched. Data comes first from the client's local
 * inventory. Whatever is missing there is requested from each server's property collector, batched
 * per service. CollectVmData resolves VMs, then passes their distinct hosts to CollectHostData,
 * which ends by querying each host's manifest CGI on its own thread. Before each such request the
 * host's expected thumbprint is stored in a static map, which the certificate callback installed
 * by the static constructor reads to accept the certificate or defer the decision.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Net;
using System.Net.Security;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Remoting.Messaging;
using VirtualInfraUtils = QuabeVia.Utils;
using VpxClient.Common;

namespace VpxClient.Admin.SystemLogs
{
   public class DataCollector
   {
      /// <summary>
      /// Cookie name under which a generic service ticket id is sent to the host CGI;
      /// RetrieveSessionCookie pairs it with the ticket.
      /// </summary>
      private const string EVTETO_CGI_TICKET = "evteto_cgi_ticket";
      /// <summary>
      /// Filled with a host name already formatted for URLs; the sThumbprints key is built from
      /// this URL's authority and path, so the query string never affects the lookup.
      /// </summary>
      private const string GET_MANIFESTS_URL = "https://{0}/cgi-bin/vm-support.cgi?listmanifests=1";

      // keep a map of service urls to expected SSL thumbprints; only matters when connecting to a vCenter
      private static Dictionary<string, string> sThumbprints;

      /// <summary>
      /// Static constructor to initialize members and to register Ssl thumbprint certificate validator.
      /// </summary>
      static DataCollector()
      {
         // Runs once, on first use of the type; the map is always created, but the validator is
         // installed only when the application is not connected to a single host, so single-host
         // sessions keep whatever validation was already registered.
         sThumbprints = new Dictionary<string, string>();
         if (!Globals.TheApp.VimContext.Service.Inventory.IsSingleHost)
         {
            // The earlier process-wide callback is captured so the new delegate chains to it
            // rather than discarding it; every HTTPS request in the process passes through this
            // wrapper from now on.
            RemoteCertificateValidationCallback previousCallback = ServicePointManager.ServerCertificateValidationCallback;
            ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
               // A true or false here is a final answer from the thumbprint map; null means the
               // map has no opinion on this request.
               bool? result = CheckCertificate(sender, certificate, chain, sslPolicyErrors);
               if (result.HasValue)
               {
                  return result.Value;
               }
               // no decision here; defer to the validator that was registered before
               if (previousCallback != null)
               {
                  return previousCallback(sender, certificate, chain, sslPolicyErrors);
               }
               // with no earlier validator, apply the standard chain and name validation
               return sslPolicyErrors == SslPolicyErrors.None;
            };
         }
      }

      /// <summary>
      /// Returns true when the certificate hash, formatted by ByteArrayToThumbprint, equals the
      /// thumbprint registered for the request's authority and path. It returns the
      /// standard-validation result when the registered value is null or empty, and null when the
      /// URL is not registered, the thumbprints differ, or anything throws.
      /// </summary>
      private static bool? CheckCertificate(object sender, X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
      {
         // A sender that is not an HttpWebRequest makes the cast throw, which lands in the catch
         // and yields null, so other TLS connections fall through to the chained validators.
         try
         {
            // the only way to get connection info is to get the HttpWebRequest passed in as the request sender
            HttpWebRequest req = (HttpWebRequest)sender;

            string thumbprint = ByteArrayToThumbprint(certificate.GetCertHash());
            // Must match the key format written in CollectManifestInfoForHost (authority then
            // absolute path, no query); any difference there would make every lookup miss.
            string key = string.Format("{0}{1}", req.RequestUri.Authority, req.RequestUri.AbsolutePath);
            // Locked because manifest threads write the map while certificate callbacks for other
            // requests may be reading it.
            lock (sThumbprints)
            {
               if (sThumbprints.ContainsKey(key))
               {
                  string expected = sThumbprints[key];
                  if (string.IsNullOrEmpty(expected))
                  {
                     // no thumbprint recorded for this host; rely on standard chain and name validation
                     return sslPolicyErrors == SslPolicyErrors.None;
                  }
                  if (expected == thumbprint)
                  {
                     return true;
                  }
                  // A mismatched thumbprint is not rejected here; the decision passes to the
                  // previous validator, and with none registered the standard validation decides.
                  return null;
               }
            }
         }
         catch (Exception ex)
         {
            VpxDebug.Log.Trace("Unable to validate certificate", ex);
         }
         // no decision could be made; leave it to other validators
         return null;
      }

      /// <summary>
      /// Formats a hash as uppercase hex pairs separated by colons, e.g. bytes 0x0A, 0xFF give
      /// "0A:FF"; null and an empty array both give an empty string. The result is compared with
      /// plain string equality, so stored thumbprints must use the same case and separators.
      /// </summary>
      private static string ByteArrayToThumbprint(byte[] bytes)
      {
         if (bytes == null)
         {
            return String.Empty;
         }
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         for (int i = 0; i < bytes.Length; i++)
         {
            // X2 pads single-digit values, so 0x05 becomes "05" rather than "5".
            sb.AppendFormat("{0:X2}", bytes[i]);
            // Skipping the separator after the last byte avoids a trailing colon.
            if (i != bytes.Length - 1)
            {
               sb.Append(':');
            }
         }
         return sb.ToString();
      }

      #region Collect Host data

      /// <summary>
      /// Signature used only to run CollectHostData through the delegate's BeginInvoke and
      /// EndInvoke.
      /// </summary>
      delegate List<HostData> CollectHostDataDelegate(Vmomi.HostSystemArray hosts, out List<Exception> errors);
      /// <summary>
      /// Asynchronous version of Collect Host Data
      /// </summary>
      /// <param name="hosts"></param>
      /// <param name="callback"></param>
      /// <returns></returns>
      public IAsyncResult BeginCollectHostData(Vmomi.HostSystemArray hosts, AsyncCallback callback)
      {
         // With BeginInvoke the out argument is only a placeholder; the real error list comes back
         // from EndInvoke in EndCollectHostData.
         List<System.Exception> errs = null;
         CollectHostDataDelegate del = new CollectHostDataDelegate(CollectHostData);
         // Queues CollectHostData on a thread-pool thread; the callback receives the IAsyncResult,
         // and no state object is passed.
         IAsyncResult res = del.BeginInvoke(hosts, out errs, callback, null);

         return res;
      }

      /// <summary>
      /// Method for ending the Asynchronous execution CollectHostData
      /// </summary>
      /// <param name="errors"></param>
      /// <param name="result"></param>
      /// <returns></returns>
      public List<HostData> EndCollectHostData(out List<Exception> errors, IAsyncResult result)
      {
         // Recovers the delegate from the AsyncResult, so the argument must come from
         // BeginCollectHostData; EndInvoke blocks until the work finishes and rethrows any
         // exception CollectHostData raised.
         CollectHostDataDelegate del = (CollectHostDataDelegate)((AsyncResult)result).AsyncDelegate;
         List<HostData> hostData = del.EndInvoke(out errors, result);

         return hostData;
      }

      /// <summary>
      /// Collects info about the selected hosts. No name resolution will happen.
      /// </summary>
      /// <param name="hosts">the selected hosts</param>
      /// <returns></returns>
      public List<HostData> CollectHostData(Vmomi.HostSystemArray hosts, out List<Exception> errors)
      {
         // Hosts resolved locally are added in input order; hosts fetched from servers are
         // appended after them.
         List<HostData> all = new List<HostData>();
         // managed objects that don't exist in the inventory
         Vmomi.ManagedEntityArray notInInventory = new Vmomi.ManagedEntityArray();
         errors = new List<Exception>();
         foreach (Vmomi.HostSystem host in hosts)
         {
            string name = string.Empty;
            string thumbprint = null;
            bool known = false;
            // A direct single-host connection takes the name from the connection URL and leaves
            // the thumbprint null, so its manifest request is judged by standard certificate
            // validation.
            if (host.Service.Inventory.IsSingleHost)
            {
               name = host.Service.ConnectionInfo.Url.Host;
               known = true;
            }
            else if (host.Service.Inventory.Contains(host))
            {
               // The node supplies the name, but the host only counts as resolved when its summary
               // config exists; otherwise it joins the server lookup below so the thumbprint can
               // be fetched.
               VmomiSupport.HostSystemNode node = host.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(host);
               name = node.Name;
               if (node.Summary != null && node.Summary.Config != null)
               {
                  thumbprint = node.Summary.Config.SslThumbprint;
                  known = true;
               }
            }

            if (known)
            {
               HostData data = new HostData(host);
               data.Name = name;
               data.Thumbprint = thumbprint;
               all.Add(data);
            }
            else
            {
               // Unresolved hosts are gathered so that one property-collector call per service
               // covers all of them.
               notInInventory.Append(host);
            }
         }

         // the ones left in notInInventory are not available in the inventory for some reason.
         // will need to collect them manually
         if (notInInventory.Count > 0)
         {
            // Requests the same two fields the inventory pass fills in.
            var missingDataProps = new QuabeVia.PropertyPath[]
                                       {
                                          Vmomi.HostSystem.PropertyPath.Name,
                                          Vmomi.HostSystem.PropertyPath.Summary.Config.SslThumbprint
                                       };

            List<Exception> moreErrors = null;
            Dictionary<VmomiSupport.Service, Vmomi.Core.PropertyCollector.ObjectContentArray> propDataSets =
                  CollectDataThroughPropertyCollector(notInInventory, VirtualInfraUtils.PropertyCollectorOps.ToPropSpecs(missingDataProps), out moreErrors);

            // Failures for a whole service are recorded while other services are still processed;
            // hosts of a failed service are absent from the result.
            if (moreErrors.Count > 0)
            {
               errors.AddRange(moreErrors);
            }

            foreach (VmomiSupport.Service service in propDataSets.Keys)
            {
               Vmomi.Core.PropertyCollector.ObjectContentArray propSets = propDataSets[service];
               foreach (Vmomi.Core.PropertyCollector.ObjectContent content in propSets)
               {
                  // Properties the server does not return leave the matching HostData field at its
                  // default; unmatched property names are ignored.
                  HostData data = new HostData(content.Obj as Vmomi.ManagedEntity);
                  foreach (Vmomi.DynamicProperty prop in content.PropSet)
                  {
                     if (prop.Name == Vmomi.HostSystem.PropertyPath.Name.Top)
                     {
                        data.Name = (string)prop.Val;
                     }
                     else if (prop.Name == Vmomi.HostSystem.PropertyPath.Summary.Config.SslThumbprint)
                     {
                        data.Thumbprint = (string)prop.Val;
                     }
                  }
                  all.Add(data);
               }
            }
         }

         // collect manifest info in parallel for all hosts
         List<Exception> cmiErrors = null;
         // Runs after both passes so every host has its Name and Thumbprint before its manifest
         // URL and certificate key are built; this call blocks until all per-host threads have
         // finished.
         CollectManifestInfo(all, out cmiErrors);

         return all;
      }

      #endregion

      #region Collect VM data

      /// <summary>
      /// Same role as CollectHostDataDelegate, for CollectVmData.
      /// </summary>
      delegate List<VmData> CollectVmDataDelegate(Vmomi.VirtualMachineArray vms, out List<Exception> errors);

      /// <summary>
      /// Asynchronous version of Collect Vm Data
      /// </summary>
      /// <param name="vms"></param>
      /// <param name="callback"></param>
      /// <returns></returns>
      public IAsyncResult BeingCollectVmData(Vmomi.VirtualMachineArray vms, AsyncCallback callback)
      {
         List<System.Exception> errs = null;
         CollectVmDataDelegate del = new CollectVmDataDelegate(CollectVmData);
         // Queues CollectVmData on a thread-pool thread; the out list is a placeholder and
         // EndCollectVmData returns the real one.
         IAsyncResult res = res = del.BeginInvoke(vms, out errs, callback, null);

         return res;
      }

      /// <summary>
      /// Method for ending the Asynchronous execution CollectVmData
      /// </summary>
      /// <param name="errors"></param>
      /// <param name="result"></param>
      /// <returns></returns>
      public List<VmData> EndCollectVmData(out List<Exception> errors, IAsyncResult result)
      {
         // The result must come from BeingCollectVmData; EndInvoke blocks until completion and
         // rethrows any exception from CollectVmData.
         CollectVmDataDelegate del = (CollectVmDataDelegate)((AsyncResult)result).AsyncDelegate;
         List<VmData> allVmData = del.EndInvoke(out errors, result);

         return allVmData;
      }

      /// <summary>
      /// Collects info about the selected vms. No name resolution will happen.
      /// </summary>
      /// <param name="vms">the selected vms</param>
      /// <returns></returns>
      public List<VmData> CollectVmData(Vmomi.VirtualMachineArray vms, out List<Exception> errors)
      {
         // Cache of Vm data to look up hosts for and such
         // key is the VirtualMachine to avoid collisions between different vCenter instances
         Dictionary<Vmomi.VirtualMachine, VmData> vmDataCache = new Dictionary<Vmomi.VirtualMachine, VmData>();
         // managed objects that don't exist in the inventory
         Vmomi.ManagedEntityArray notInInventory = new Vmomi.ManagedEntityArray();
         errors = new List<Exception>();
         // hosts to look up
         Vmomi.HostSystemArray hosts = new Vmomi.HostSystemArray();
         // vms wer dealing with. Used when passing to CollectproertyInfo
         Vmomi.ManagedEntityArray vmsAsEntities = new Vmomi.ManagedEntityArray();
         foreach (Vmomi.VirtualMachine vm in vms)
         {
            // Every VM is queued for the server query, found locally or not, because its VMX path
            // always comes from the server.
            vmsAsEntities.Append(vm);

            bool vmInInventory = vm.Service.Inventory.Contains(vm);
            if (vmInInventory)
            {
               // Host here is a bare wrapper of the inventory host; it is replaced by the fully
               // populated HostData near the end.
               VmData data = new VmData(vm);
               VmomiSupport.VirtualMachineNode node = vm.Service.Inventory.GetNode<VmomiSupport.VirtualMachineNode>(vm);
               data.Name = node.Name;
               data.Host = new HostData(node.Host);
               // Duplicate VMs in the input collapse into a single entry.
               if (!vmDataCache.ContainsKey(vm))
               {
                  vmDataCache.Add(vm, data);
               }
               // Each distinct host is listed once, so CollectHostData and its manifest query run
               // once per host even when many VMs share it.
               if (!hosts.Contains(data.Host.Entity))
               {
                  hosts.Append(data.Host.Entity as Vmomi.HostSystem);
               }
            }
            else
            {
               notInInventory.Append(vm);
            }
         }

         QuabeVia.PropertyPath[] requestedPropPaths = null;
         // When every VM was found locally only the VMX-related paths are fetched; a single
         // missing VM switches the request to the wider set for all VMs.
         if (notInInventory.Count == 0)
         {
            // all vms are in the inventory, only the vmx location has to be collected
            requestedPropPaths = new QuabeVia.PropertyPath[]
            {
               Vmomi.VirtualMachine.PropertyPath.Summary.Config.VmPathName,
               Vmomi.VirtualMachine.PropertyPath.Config.DatastoreUrl
            };
         }
         else
         {
            // some vms are not in the inventory, we'll have to collect it all manually
            requestedPropPaths = new QuabeVia.PropertyPath[]
            {
               Vmomi.VirtualMachine.PropertyPath.Name,
               Vmomi.VirtualMachine.PropertyPath.Runtime.Host,
               Vmomi.VirtualMachine.PropertyPath.Summary.Config.VmPathName,
               Vmomi.VirtualMachine.PropertyPath.Config.DatastoreUrl
            };
         }

         List<Exception> collectionErrors = null;
         // One RetrieveContents call per service covers all VMs; if a service's call fails, its
         // VMs get no VmxPath, and those absent from the inventory get no entry at all.
         Dictionary<VmomiSupport.Service, Vmomi.Core.PropertyCollector.ObjectContentArray> propDataSets =
               CollectDataThroughPropertyCollector(vmsAsEntities, VirtualInfraUtils.PropertyCollectorOps.ToPropSpecs(requestedPropPaths), out collectionErrors);

         if (collectionErrors.Count > 0)
         {
            errors.AddRange(collectionErrors);
         }

         foreach (VmomiSupport.Service service in propDataSets.Keys)
         {
            Vmomi.Core.PropertyCollector.ObjectContentArray propSets = propDataSets[service];
            foreach (Vmomi.Core.PropertyCollector.ObjectContent content in propSets)
            {
               VmData vmData = null;
               // VMs from the inventory reuse their cached entry; VMs seen only now get a new one
               // under the same VirtualMachine key.
               if (!vmDataCache.TryGetValue(content.Obj as Vmomi.VirtualMachine, out vmData))
               {
                  vmData = new VmData(content.Obj as Vmomi.ManagedEntity);
                  vmDataCache.Add(vmData.Entity as Vmomi.VirtualMachine, vmData);
               }

               string vmPathName = null;
               Vmomi.Vm.ConfigInfo.DatastoreUrlPairArray datastoreUrls = null;
               foreach (Vmomi.DynamicProperty prop in content.PropSet)
               {
                  if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Name.Top)
                  {
                     vmData.Name = prop.Val.ToString();
                  }
                  else if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Runtime.Host)
                  {
                     // Runtime.Host is only requested when some VM was missing locally; for
                     // inventory VMs this swaps in an equivalent host wrapper.
                     vmData.Host = new HostData(prop.Val as Vmomi.HostSystem);
                     if (!hosts.Contains(vmData.Host.Entity))
                     {
                        hosts.Append(vmData.Host.Entity as Vmomi.HostSystem);
                     }
                  }
                  else if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Summary.Config.VmPathName)
                  {
                     vmPathName = (string)prop.Val;
                  }
                  else if (prop.Name == Vmomi.VirtualMachine.PropertyPath.Config.DatastoreUrl)
                  {
                     datastoreUrls = prop.Val as Vmomi.Vm.ConfigInfo.DatastoreUrlPairArray;
                  }
               }

               // get the folder
               string vmxLocaPath = GetLocalPathToVmx(vmPathName, datastoreUrls);
               // Empty when the path or datastore list is missing or no datastore name matched.
               vmData.VmxPath = vmxLocaPath;
            }
         }

         List<Exception> moreErrors = null;
         // Called after all VMs are resolved so that each distinct host, including hosts learned
         // from the server, is looked up exactly once.
         List<HostData> allHosts = CollectHostData(hosts, out moreErrors);
         if (moreErrors.Count > 0)
         {
            errors.AddRange(moreErrors);
         }
         // bring in all the host data
         foreach (HostData data in allHosts)
         {
            foreach (VmData vmData in vmDataCache.Values)
            {
               // Entities are compared with ==, so all VMs on one host end up sharing the same
               // HostData instance.
               if (vmData.Host.Entity == data.Entity)
               {
                  vmData.Host = data;
               }
            }
         }

         // Output order follows vmDataCache's enumeration, not the order of vms.
         List<VmData> vmDatas = new List<VmData>();
         foreach (VmData data in vmDataCache.Values)
         {
            vmDatas.Add(data);
         }

         return vmDatas;
      }

      #endregion

      #region Utilities
      /// <summary>
      /// Groups entities by service, builds one filter spec per service sharing the given property
      /// specs, and makes one RetrieveContents call per service. The map holds only services whose
      /// call succeeded; a failing service is traced, its exception added to errors and its
      /// entities left unanswered. Empty input yields an empty map and no errors.
      /// </summary>
      private Dictionary<VmomiSupport.Service, Vmomi.Core.PropertyCollector.ObjectContentArray> CollectDataThroughPropertyCollector(Vmomi.ManagedEntityArray entities,
                  Vmomi.Core.PropertyCollector.PropertySpecArray propSet, out List<Exception> errors)
      {
         errors = new List<Exception>();
         Dictionary<VmomiSupport.Service, Vmomi.Core.PropertyCollector.ObjectContentArray> propDataSets = new Dictionary<VmomiSupport.Service, Vmomi.Core.PropertyCollector.ObjectContentArray>();

         // build a filter spec
         Dictionary<VmomiSupport.Service, Vmomi.Core.PropertyCollector.FilterSpec> filterSpecs = new Dictionary<VmomiSupport.Service, Vmomi.Core.PropertyCollector.FilterSpec>();
         foreach (Vmomi.ManagedEntity entity in entities)
         {
            Vmomi.Core.PropertyCollector.ObjectSpec os = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            os.Obj = entity;
            Vmomi.Core.PropertyCollector.FilterSpec spec = null;
            // Entities of the same service accumulate in one spec, so five VMs spread over two
            // services produce two calls.
            if (filterSpecs.ContainsKey(entity.Service))
            {
               spec = filterSpecs[entity.Service];
            }
            else
            {
               spec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
               spec.PropSet = propSet;

               filterSpecs.Add(entity.Service, spec);
            }

            spec.ObjectSet.Append(os);
         }

         foreach (VmomiSupport.Service service in filterSpecs.Keys)
         {
            // Each call carries a single spec, so a failure on one service does not affect the
            // others.
            Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray = new Vmomi.Core.PropertyCollector.FilterSpecArray();
            filterSpecArray.Append(filterSpecs[service]);
            try
            {
               Vmomi.Core.PropertyCollector.ObjectContentArray propDataSet = service.ServiceInstanceContent.PropertyCollector.RetrieveContents(filterSpecArray);
               propDataSets.Add(service, propDataSet);
            }
            catch (Exception e)
            {
               VpxDebug.Log.Trace(e);
               errors.Add(e);
            }
         }

         return propDataSets;
      }

      /// <summary>
      /// Extracts the local path to a vmx file from its datastore and name
      /// </summary>
      /// <param name="vmPathName"></param>
      /// <param name="datastoreUrls"></param>
      /// <returns></returns>
      private string GetLocalPathToVmx(string vmPathName, Vmomi.Vm.ConfigInfo.DatastoreUrlPairArray datastoreUrls)
      {
         // Stays empty whenever parsing or datastore matching fails.
         string localPath = string.Empty;
         if (!string.IsNullOrEmpty(vmPathName) && datastoreUrls != null)
         {
            // For a path such as "[ds1] vm1/vm1.vmx" this captures "ds1", the text between the
            // brackets.
            string nameRegExStr = @"(?<=\s*\[).+(?=\]\s+)";
            // Captures everything after "] ", here "vm1/vm1.vmx"; the Trim below removes
            // surrounding whitespace.
            string folderRegExStr = @"(?<=\s*\[.+\]\s+).+";

            Regex nameRx = new Regex(nameRegExStr);
            Regex folderRx = new Regex(folderRegExStr);

            Match nameMatch = nameRx.Match(vmPathName);
            Match folderMatch = folderRx.Match(vmPathName);

            if (nameMatch.Success && folderMatch.Success)
            {
               string datastoreName = nameMatch.Value;
               string folder = folderMatch.Value.Trim();

               foreach (Vmomi.Vm.ConfigInfo.DatastoreUrlPair p in datastoreUrls)
               {
                  // Names are compared exactly; with several pairs of the same name the last one
                  // wins, since the loop never stops early.
                  if (p.Name == datastoreName)
                  {
                     string url = p.Url.Trim();
                     // Adds a separator when missing, so URL "/ds/root" and "vm1/vm1.vmx" give
                     // "/ds/root/vm1/vm1.vmx".
                     if (!url.EndsWith("/")) url += "/";

                     localPath = url + folder;
                  }
               }
            }
         }

         return localPath;
      }

      /// <summary>
      /// Tries to get list of manifests
      /// </summary>
      /// <param name="hosts"></param>
      private void CollectManifestInfo(List<HostData> hosts, out List<Exception> errors)
      {
         // Null or empty input returns at once with an empty error list.
         errors = new List<Exception>();
         if (hosts != null && hosts.Count > 0)
         {
            // prep all threads to do in parallel
            List<Thread> ts = new List<Thread>();
            // Shared by all worker threads; CollectManifestInfoForHost locks it before adding.
            List<Exception> cmiErrors = new List<Exception>();
            foreach (HostData h in hosts)
            {
               // Copies the loop variable so each thread's closure holds its own host even where
               // the foreach variable is shared across iterations.
               HostData copyRef = h;
               Thread t = new Thread(new ThreadStart(
                  delegate
                  {
                     CollectManifestInfoForHost(copyRef, cmiErrors);
                  }));
               // Background threads do not keep the process alive if it exits while a host is
               // still answering.
               t.IsBackground = true;
               t.Start();
               ts.Add(t);
            }
            // wait for all threads to finish
            foreach (Thread t in ts)
            {
               // Joining every thread makes this method synchronous: it returns only when the
               // slowest host has finished or failed.
               t.Join();
            }

            errors.AddRange(cmiErrors);
         }
      }

      /// <summary>
      /// Gets the session cookie on the host for a query
      /// </summary>
      /// <param name="service">The service that we're connecting to.</param>
      /// <param name="url">The complete URL to retrieve the cookie for.</param>
      /// <returns></returns>
      public static Cookie RetrieveSessionCookie(VmomiSupport.Service service, string url)
      {
         // Stays null when no cookie can be obtained.
         Cookie sessionCookie = null;

         if (service.Inventory.IsSingleHost)
         {
            // A direct host connection reuses the session's own cookie and ignores url.
            sessionCookie = service.SessionCookie;
         }
         else
         {
            try
            {
               Vmomi.SessionManager.HttpServiceRequestSpec sessionManagerConstraints = new Vmomi.SessionManager.HttpServiceRequestSpec();
               // The ticket spec gets the decoded URL, and the cookie domain below is taken from
               // the same decoded string.
               url = HttpUtility.UrlDecode(url);
               sessionManagerConstraints.Url = url;
               // Through the managing server, a generic service ticket is requested for this URL;
               // its id becomes the cookie value.
               Vmomi.SessionManager.GenericServiceTicket ticket = service.ServiceInstanceContent.SessionManager.AcquireGenericServiceTicket(sessionManagerConstraints);
               if (ticket != null)
               {
                  sessionCookie = new Cookie(EVTETO_CGI_TICKET, ticket.Id, "/");
                  //The cookie needs a specific domain value associated with it.
                  sessionCookie.Domain = new Uri(url).Host;
               }
            }
            catch (Exception re)
            {
               // Any failure, including a malformed URL, is traced and yields a null cookie, so
               // the request goes out without one.
               VpxDebug.Log.Trace(re);
            }
         }
         return sessionCookie;
      }

      /// <summary>
      /// Tries to get the list of manifests on a host
      /// </summary>
      /// <param name="host"></param>
      /// <param name="errors"></param>
      private void CollectManifestInfoForHost(HostData host, List<Exception> errors)
      {
         // The host name goes through the factory's formatter before being placed in the URL.
         string hostName = DownloadItemFactory.FormatHostNameForUrl(host.Name);

         string url = string.Format(GET_MANIFESTS_URL, hostName);
         Exception ex = null;
         try
         {
            Uri manifestUri = new Uri(url);
            // Same key format CheckCertificate builds from the request, so the callback finds this
            // host's thumbprint.
            string authority = string.Format("{0}{1}", manifestUri.Authority, manifestUri.AbsolutePath);
            // Registration happens before the request so the certificate callback, which runs
            // during the TLS handshake, can see it; a null thumbprint is stored as is and leads
            // the callback to standard validation.
            lock (sThumbprints)
            {
               if (!sThumbprints.ContainsKey(authority))
               {
                  sThumbprints.Add(authority, host.Thumbprint);
               }
               else
               {
                  sThumbprints[authority] = host.Thumbprint;
               }
            }
            VirtualInfraUtils.WebDownload wd = new VirtualInfraUtils.WebDownload(manifestUri);
            // Each host gets its own cookie; a null result just sends the request without one.
            Cookie sessionCookie = RetrieveSessionCookie(host.Entity.Service, url);
            if (sessionCookie != null)
            {
               if (wd.Request.CookieContainer == null)
               {
                  wd.Request.CookieContainer = new CookieContainer();
               }
               wd.Request.CookieContainer.Add(sessionCookie);
            }
            // The connection timeout follows the host service's default asynchronous timeout.
            wd.ConnetionTimeoutSecs = host.Entity.Service.DefaultAsyncTimeoutSecs;
            ManifestXml m;
            using (StreamReader reader = new StreamReader(wd.ResponseStream))
            {
               XmlReaderSettings settings = new XmlReaderSettings();
               // Ignore skips DTDs instead of failing on them, and a null resolver stops external
               // resources from being fetched while parsing.
               settings.DtdProcessing = DtdProcessing.Ignore;
               settings.XmlResolver = null;
               using (XmlReader xmlReader = XmlReader.Create(reader, settings))
               {
                  XmlSerializer serializer = new XmlSerializer(typeof(ManifestXml));
                  m = ((ManifestXml)serializer.Deserialize(xmlReader));
               }
            }

            // A response without a manifest list leaves any earlier manifests untouched.
            if (m.Manifests != null)
            {
               host.Manifests.Clear();
               foreach (ManifestInfo mi in m.Manifests)
               {
                  host.Manifests.Add(mi);
               }
            }

            // Derived from the current list, so the flag matches whatever manifests the host now
            // holds.
            host.SupportsManifests = host.Manifests.Count > 0;
         }
         catch (WebException ex2)
         {
            // if this is a 404 we dont' want to report it, the vm-support script doesn't exist on this target
            bool notFound = ex2.Response is HttpWebResponse && (ex2.Response as HttpWebResponse).StatusCode == HttpStatusCode.NotFound;
            // Other web failures, such as timeouts or rejected certificates, are reported.
            if (!notFound)
            {
               ex = ex2;
            }
         }
         catch (Exception e)
         {
            // Any other failure, including malformed XML, is reported too.
            ex = e;
         }

         if (ex != null)
         {
            // Locked because every manifest thread adds to the same list.
            lock (errors)
            {
               errors.Add(ex);
            }
            // trace it
            VpxDebug.Log.Trace("Error occured while trying to colect manifest info.", ex, "CollectManifestInfoForHost Error");
         }
      }

      #endregion
   }
}
