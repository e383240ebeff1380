/*
 * Writes a one-off summary report of a host, as HTML or through ExcelFile when the extension is
 * "xls". The constructor snapshots the host summary and hands a callback to Helper.GetHostInfo,
 * and the report is only created once that callback delivers the banner text. Generate then writes
 * the General, Resources, Datastores and Networks sections in that order and saves the file.
 * Hardware, runtime and usage figures come from the constructor's snapshot, while VM count,
 * running tasks, alarm setting, datastores and networks are queried from the server during
 * generation. The two usage calculations are static and need no instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vmomi;
using EvteTo.CustomControls;
using VmomiSupport;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using MetaTypes = VmomiSupport.MetaTypes;


namespace VpxClient
{
    public class HostSummaryFile
    {
        /// <summary>
        /// Null until the summary callback runs; replaced with a new file object each time it runs.
        /// </summary>
        VpxClientCommon.HtmlFile mSummary;
        private string mFileName = string.Empty;
        private string mExtension = string.Empty;

        Vmomi.HostSystem mHost;
        /// <summary>
        /// Snapshot taken once in the constructor; Generate and the usage calculations read only
        /// this copy.
        /// </summary>
        Vmomi.Host.Summary mHostSumm;

        public HostSummaryFile( string fileName, string extension, HostSystem host)
        {
            mFileName = fileName;
            mExtension = extension;
            mHost = host;
            mHostSumm = mHost.GetSummary();
            // The callback is what builds and saves the file, so nothing is written unless
            // GetHostInfo invokes it.
            VpxClient.Common.Util.Helper.GetHostInfo(mHostSumm,
                (SyncNotifier<string>)new NotifyHandler<string>(OnSummaryNotification));
        }
        
        void OnSummaryNotification(string text)
        {
            string headerColor = string.Empty;
            string extension;
            VpxClientCommon.HtmlFile.HtmlBanner banner = 
                new VpxClientCommon.HtmlFile.HtmlBanner(text, "black", "+1", "left");

            extension = mExtension;
            // Only the exact lowercase "xls" selects ExcelFile with its own header colour; any
            // other extension, including empty, produces an HTML file.
            switch (extension)
            {
                case "xls":
                    headerColor = "#003063";
                    mSummary = new ExcelFile(mFileName, 2, false, banner);
                    break;
                default:
                    headerColor = "#39516B";
                    mSummary = new VpxClientCommon.HtmlFile(mFileName, 2, false, banner);
                    break;
            }
            mSummary.SetHeaderStyle(new CSS("headerCell", headerColor, "white",
                                            "x-small", "small-caps", "arial", "left"));
            // Each callback builds a fresh file object and regenerates the whole report into
            // mFileName.
            Generate();
        }

        /// <summary>
        /// Fields the collector does not set keep their defaults: null name, not accessible, zero
        /// sizes.
        /// </summary>
        private class DatastoreProperties
        {
            public string Name;
            public bool Accessible;
            public long Capacity;
            public long FreeSpace;
        }

        /// <summary>
        /// Fetches the name, accessibility, capacity and free space of the host's datastores in one
        /// RetrieveContents call. It uses a filter that starts at the host and traverses its
        /// datastore property.
        /// </summary>
        private List<DatastoreProperties> GetDatastoreProperties()
        {
            Vmomi.Core.PropertyCollector.FilterSpec args;
            Vmomi.Core.PropertyCollector.ObjectSpec objSpec;
            Vmomi.Core.PropertyCollector.TraversalSpec selectSet;
            Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecs;
            Vmomi.Core.PropertyCollector.ObjectContentArray propCollArray;

            args = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
            objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            selectSet = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
            filterSpecs = new Vmomi.Core.PropertyCollector.FilterSpecArray();
            List<DatastoreProperties> datastoreProperties = new List<DatastoreProperties>();

            objSpec.Obj = mHost;
            objSpec.SelectSet.Append(PropertyCollectorOps.ToTraversalSpec(
                MetaTypes.Vmomi.HostSystem.PropertyPath.Datastore));
            args.ObjectSet.Append(objSpec);
            args.PropSet = PropertyCollectorOps.ToPropSpecs(
                MetaTypes.Vmomi.Datastore.PropertyPath.Name,
                MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.Accessible,
                MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.Capacity,
                MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.FreeSpace);
            filterSpecs.Append(args);

            propCollArray = mHost.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecs);
            // Each returned object becomes one entry. Properties are matched by path name, and any
            // outside the four requested paths are ignored.
            foreach (Vmomi.Core.PropertyCollector.ObjectContent propCol in propCollArray)
            {
                DatastoreProperties dsProperties = new DatastoreProperties();

                foreach (Vmomi.DynamicProperty prop in propCol.PropSet)
                {
                    if (prop.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Name)
                    {
                        dsProperties.Name = (string)prop.Val;
                    }
                    else if (prop.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.Accessible)
                    {
                        dsProperties.Accessible = (bool)prop.Val;
                    }
                    else if (prop.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.Capacity)
                    {
                        dsProperties.Capacity = (long)prop.Val;
                    }
                    else if (prop.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.FreeSpace)
                    {
                        dsProperties.FreeSpace = (long)prop.Val;
                    }
                }

                datastoreProperties.Add(dsProperties);
            }

            return datastoreProperties;
        }

        /// <summary>
        /// Returns CPU use as a whole percent of total capacity, which is cores times MHz per core.
        /// For example, 6000 used on 4 cores at 2500 gives 6000*100/10000 = 60. Any missing or zero
        /// input returns 0, which also keeps the divisor non-zero, and integer division truncates.
        /// </summary>
        internal static int CaculateCPUUsage(Vmomi.Host.Summary hostSummary)
        {
            int CPUUsage = 0;
            if (hostSummary != null && hostSummary.QuickStats_.OverallCpuUsage != null && hostSummary.QuickStats_.OverallCpuUsage !=  0 &&
                hostSummary.Hardware != null && hostSummary.Hardware.CpuMhz != 0 && hostSummary.Hardware.NumCpuCores != 0)
            {
                int hostMHZ = hostSummary.Hardware.CpuMhz;
                int totalNumCpus = hostSummary.Hardware.NumCpuCores;
                CPUUsage = hostSummary.QuickStats_.OverallCpuUsage.Value * 100 / (totalNumCpus * hostMHZ);
            }
            return CPUUsage;
        }

        /// <summary>
        /// Returns memory use as a whole percent after MemorySize is divided by 1024 twice. For
        /// example, usage 4096 on 17179869184 bytes gives 4096*100/16384 = 25. Missing or zero
        /// inputs return 0, and the result truncates.
        /// </summary>
        internal static int CalculateMemoryUsage(Vmomi.Host.Summary hostSummary)
        {
            int memoryUsage = 0;
            if (hostSummary != null && hostSummary.QuickStats_.OverallMemoryUsage != null && hostSummary.QuickStats_.OverallMemoryUsage != 0 &&
                hostSummary.Hardware != null && hostSummary.Hardware.MemorySize != 0)
            {
                long hostMemory = hostSummary.Hardware.MemorySize;
                memoryUsage = hostSummary.QuickStats_.OverallMemoryUsage.Value;
                memoryUsage = Convert.ToInt32((memoryUsage * 100) / (hostMemory / 1024 / 1024));
            }
            return memoryUsage;
        }

        /// <summary>
        /// Appends fields in the order they appear in the report and ends with SaveFile; it needs
        /// mSummary already created by the summary callback.
        /// </summary>
        private void Generate()
        {
            mSummary.AddHeader(Resource.GetString("vpxClient.HostSummaryFile.General"));
            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.Manufacturer"),
                mHostSumm.Hardware.Vendor);
            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.Model"),
                mHostSumm.Hardware.Model);

            // MHz to GHz for display, e.g. 2400 becomes 2.4.
            float hostCpuGhz = (float)mHostSumm.Hardware.CpuMhz / 1000f;
            string cpuGHz = String.Format(Resource.GetString("vpxClient.HostSummary.CPUGHz"),
                mHostSumm.Hardware.NumCpuCores.ToString(), hostCpuGhz.ToString());
            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.Processor"),
                cpuGHz);
            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.ProcessorType"),
                mHostSumm.Hardware.CpuModel);

            //Hyperthreading
            string hyperThreadingStatus = string.Empty;
            Vmomi.Host.ConfigManager configManager = mHost.GetConfigManager();
            Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo hyperTheadInfo = null;
            if (configManager != null && configManager.CpuScheduler !=null)
            {
                hyperTheadInfo = configManager.CpuScheduler.GetHyperthreadInfo();
            }
            // Reported inactive whenever the config manager, CPU scheduler or hyperthread info is
            // missing, not only when the info says it is off.
            if (hyperTheadInfo != null && hyperTheadInfo.Active)
            {
                hyperThreadingStatus = Resource.GetString("HostSummary.HyperThreading.Active");
            }
            else
            {
                hyperThreadingStatus = Resource.GetString("HostSummary.HyperThreading.Inactive");
            }
            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.Hyperthreading"),
                hyperThreadingStatus);
            //Hyperthreading End


            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.TotalMemory"),
                Format.Storage((float)mHostSumm.Hardware.MemorySize,
                2, null, null, "B", 1024));
            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.NumofNics"),
                mHostSumm.Hardware.NumNics + "");
            string curState = VpxClient.Common.Util.Helper.FormatHostConnectionState(
                mHostSumm.Runtime);
            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.State"),
                curState);
            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.VM"),
                mHost.GetVm().Count + "");
            mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.VMotionEnabled"),
                mHostSumm.Config.VmotionEnabled ?
                Resource.GetString("vpxClient.HostSummaryFile.Yes"):
                Resource.GetString("vpxClient.HostSummaryFile.No"));

            // A single-host inventory gets an empty Active Tasks field instead of a task query.
            if (mHost.Service.Inventory.IsSingleHost)
            {
                mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.ActiveTasks"),
                    string.Empty);
            }
            else
            {
                //add running task
                Vmomi.TaskFilterSpec tfSpec = new Vmomi.TaskFilterSpec();

                // The filter matches tasks in the running state on the host and its children.
                tfSpec.State = new Vmomi.TaskInfo.StateArray();
                tfSpec.Entity = new Vmomi.TaskFilterSpec.ByEntity();
                tfSpec.Entity.Entity = mHost;
                tfSpec.Entity.Recursion = Vmomi.TaskFilterSpec.RecursionOption.children;
                tfSpec.State.Append(Vmomi.TaskInfo.State.running);

                Vmomi.TaskManager taskMgr = Common.Globals.Vmomi.ServiceContent.TaskManager;
                var collector = taskMgr.CreateCollector(tfSpec);
                List<Vmomi.TaskInfo> result = new List<Vmomi.TaskInfo>();
                // Reads the collector one task at a time until an empty page comes back, then
                // removes the collector.
                for (Vmomi.TaskInfoArray page = collector.ReadNext(1); page.Count > 0; page = collector.ReadNext(1))
                {
                    result.Add(page[0]);
                }
                collector.Remove();
                if (result.Count == 0)
                {
                    mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.ActiveTasks"),
                        Resource.GetString("vpxClient.HostSummaryFile.ActiveTasks.No"));
                }
                else
                {
                    StringBuilder builder = new StringBuilder();
                    for (int i = 0; i < result.Count; ++i)
                    {
                        // Task labels are looked up by description id and joined with ", ".
                        builder.Append((mHost.Service as VcService).TaskMetaData.GetTaskMetaDataLabel(result[i].DescriptionId));
                        if (i < result.Count - 1)
                            builder.Append(", ");
                    }
                    mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.ActiveTasks"),
                        builder.ToString());
                }
            }

            object isAlarmActionEnalbed = mHost.GetAlarmActionsEnabled();
            // The field appears only when the value is a bool equal to false; null, a non-bool or
            // true adds nothing.
            if (isAlarmActionEnalbed != null && isAlarmActionEnalbed is bool)
            {
                if (!(bool)isAlarmActionEnalbed)
                {
                    mSummary.AddField(Resource.GetString("vpxClient.HostSummaryFile.AlarmActions"),
                        Resource.GetString("vpxClient.HostSummaryFile.AlarmActions.Disabled"));
                }
            }

            mSummary.AddHeader(Resource.GetString("vpxClient.HostSummaryFile.Resources"));
            mSummary.Add(Resource.GetString("vpxClient.HostSummaryFile.CPUUtil"));
            // The meters show percentages computed from the constructor snapshot, not values
            // fetched now.
            VpxClientCommon.HtmlFile.HtmlMeter CPUMeter = 
                new VpxClientCommon.HtmlFile.HtmlMeter(CaculateCPUUsage(mHostSumm).ToString() + "%", null, true, true);
            mSummary.Add(CPUMeter);

            mSummary.Add(Resource.GetString("vpxClient.HostSummaryFile.MemoryUtil"));
            VpxClientCommon.HtmlFile.HtmlMeter memoryMeter =
                new VpxClientCommon.HtmlFile.HtmlMeter(CalculateMemoryUsage(mHostSumm).ToString() + "%", null, true, true);
            mSummary.Add(memoryMeter);

            mSummary.AddHeader(Resource.GetString("vpxClient.HostSummaryFile.Datastores"));
            List<DatastoreProperties> dsProperties = GetDatastoreProperties();
            foreach (DatastoreProperties ds in dsProperties)
            {
                // Inaccessible datastores show an italic marker built with HTML tags in the value;
                // the others show capacity and free space formatted in base 1024.
                if (!ds.Accessible)
                    mSummary.AddField(ds.Name,
                        "<i>" + Resource.GetString("vpxClient.HostSummaryFile.inactive") + "</i>");
                else
                    mSummary.AddField(ds.Name,
                        string.Format(Resource.GetString("vpxClient.HostSummaryFile.CapacityFree"),
                            Format.Storage((float)ds.Capacity, 2, null, null, "B", 1024),
                            Format.Storage((float)ds.FreeSpace, 2, null, null, "B", 1024)));
            }

            mSummary.AddHeader(Resource.GetString("vpxClient.HostSummaryFile.Networks"));

            foreach (Vmomi.Network net in mHost.GetNetwork())
            {
                // Only networks whose inventory node is a NetworkNode are listed, each under its
                // topology name with an empty value.
                NetworkNode node = net.Service.Inventory.GetNode(net) as NetworkNode;
                if (node != null)
                {
                    
                    string name = net.Service.Inventory.Topology.NameOf(net);
                    mSummary.AddField(name, "");

                }
            }

            // Saving comes last, so every section added above is in the written file.
            mSummary.SaveFile();
        }
    }
}
