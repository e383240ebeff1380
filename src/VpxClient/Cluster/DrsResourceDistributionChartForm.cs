/*
 * Shows a cluster's per-host CPU and memory use, with bars for each running VM, in one of four
 * designer-built charts: CPU or memory, in percent or MHz/MB. The constructor builds a
 * property-collector filter over a container view of the cluster's hosts and VMs, and ShowChart
 * initializes all four charts and loads the one selected by mType and mUnit. Loading queries the
 * property collector synchronously, turns host summaries into blocks and VM summaries into bars,
 * and links them by host Suid. The two stat lists are cached and shared by all four charts until
 * the refresh link clears them.
 */
using System.Collections.Generic;
using System.Drawing;
using QuabeVia;
using EvteTo.CustomControls;
using static Vmomi.Core.PropertyCollector;
using Vmomi.Host;
using Vmomi.View;
using Vmomi.Vm;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon.Util;

namespace VpxClient.Cluster {
   public partial class DrsResourceDistributionChartForm : System.Windows.Forms.Form {
      /// <summary>
      /// One color serves as the back, normal and down color of all four toggle buttons.
      /// </summary>
      private Color DRS_CHART_BUTTON_COLOR = Color.FromArgb(57, 81, 107);
      private Vmomi.ClusterComputeResource mCluster;
      /// <summary>
      /// Kept so that CreateFilter can hand it to GetViewOnlyObjectSpec as the root object of the
      /// filter.
      /// </summary>
      private ContainerView mContainerView;
      /// <summary>
      /// Built once in CreateFilter and reused by every data retrieval in LoadChart.
      /// </summary>
      private FilterSpecArray mFilterSpecArray;

      private ButtonEx mDrsChartCpuButton;
      private ButtonEx mDrsChartMemoryButton;
      private ButtonEx mDrsChartPercentButton;
      private ButtonEx mDrsChartMhzButton;

      private DrsResourceDistributionChart mDrsChartCpuMhz;
      private DrsResourceDistributionChart mDrsChartCpuPercentage;
      private DrsResourceDistributionChart mDrsChartMemoryMB;
      private DrsResourceDistributionChart mDrsChartMemoryPercentage;
      /// <summary>
      /// mType and mUnit together pick the visible chart through GetDrsChart, and they also decide
      /// which buttons EnableControlStateWhileLoadingChart toggles.
      /// </summary>
      private DrsResourceDistributionChart.DrsResourceChartType mType;
      private DrsResourceDistributionChart.DrsResourceChartUnit mUnit;

      /// <summary>
      /// Shared by both CPU charts; null means the data must be retrieved before a chart can be
      /// loaded.
      /// </summary>
      private List<HistogramBlock> mHostsCpuStats;
      /// <summary>
      /// Shared by both memory charts, with the same null rule as mHostsCpuStats.
      /// </summary>
      private List<HistogramBlock> mHostsMemoryStats;

      /// <summary>
      /// When true, LoadChart fills the stats from generated hosts and VMs and makes no server
      /// query.
      /// </summary>
      private bool mUseDummyData;

      /// <summary>
      /// Needs a cluster whose Service gives access to the inventory, the view manager and the
      /// property collector.
      /// </summary>
      public DrsResourceDistributionChartForm(Vmomi.ClusterComputeResource cluster) {
         if (cluster == null) {
            // With a null cluster the constructor stops here, so none of the steps below run.
            return;
         }

         this.mCluster = cluster;
         // The default of CPU in percent matches the initial button states: the CPU and Percent
         // buttons start Down.
         this.mType = DrsResourceDistributionChart.DrsResourceChartType.CPU;
         this.mUnit = DrsResourceDistributionChart.DrsResourceChartUnit.Percentage;

         // Must run before InitializeDrsChartButtons, which adds the buttons to
         // mDrsChartFlowPanel, and the designer creates that panel here.
         InitializeComponent();
         InitializeDrsChartButtons();

         // The title is a localized format string filled with the cluster's inventory name.
         this.Text = string.Format(Resource.GetString("DrsResourceDistributionChartForm.Title"), cluster.Service.Inventory.Topology.NameOf(cluster));

         DialogsDisplayParams.SetDialogDisplayParams(this);

         // Create an filter to collect the necessary properties about the needed VM-s and Hosts
         CreateFilter();
      }

      /// <summary>
      /// Must be called after construction to draw anything, because the constructor retrieves no
      /// data.
      /// </summary>
      public void ShowChart() {
         this.Refresh();

         // Init the charts
         mDrsChartCpuPercentage.InitChart();
         // All four charts are initialized, not just the visible one, so a later switch through
         // ViewDrsChart finds each one ready.
         mDrsChartCpuMhz.InitChart();
         mDrsChartMemoryPercentage.InitChart();
         mDrsChartMemoryMB.InitChart();

         // It will automatically retrieve DRS stats and load the chart
         RefreshDrsChart();
      }

      /// <summary>
      /// Builds two toggle pairs: CPU/Memory picks the resource and Percent/MHz picks the unit. In
      /// each pair exactly one button starts Down, and the click handlers keep it that way.
      /// </summary>
      private void InitializeDrsChartButtons() {
         mDrsChartCpuButton = new ButtonEx { 
            BackColor = DRS_CHART_BUTTON_COLOR, 
            DownStateColor = DRS_CHART_BUTTON_COLOR, 
            ForeColor = Color.Black, 
            HasBorder = true, 
            HasRaisedBorder = true, 
            TabStyleButton = false, 
            ID = Resource.GetString("DrsResourceDistributionChart.Cpu"), 
            Text = Resource.GetString("DrsResourceDistributionChart.Cpu"), 
            NormalStateColor = DRS_CHART_BUTTON_COLOR, 
            RgnStyle = ButtonRgnStyle.Rectangle, 
            State = ButtonState.Down
         };
         // The name is built from the localized ID, so it changes with the language. The Percent
         // button sets its name in the initializer instead.
         mDrsChartCpuButton.Name = "button" + mDrsChartCpuButton.ID;
         mDrsChartCpuButton.ButtonClicked += new ButtonClickedEventHandler(DrsChartCpuButtonOnClick);

         mDrsChartMemoryButton = new ButtonEx { 
            BackColor = DRS_CHART_BUTTON_COLOR, 
            DownStateColor = DRS_CHART_BUTTON_COLOR, 
            ForeColor = Color.Black, 
            HasBorder = true, 
            HasRaisedBorder = true, 
            TabStyleButton = false, 
            ID = Resource.GetString("DrsResourceDistributionChart.Memory"), 
            Text = Resource.GetString("DrsResourceDistributionChart.Memory"), 
            NormalStateColor = DRS_CHART_BUTTON_COLOR, 
            RgnStyle = ButtonRgnStyle.Rectangle, 
            State = ButtonState.Normal
         };
         mDrsChartMemoryButton.Name = "button" + mDrsChartMemoryButton.ID;
         mDrsChartMemoryButton.ButtonClicked += new ButtonClickedEventHandler(DrsChartMemoryButtonOnClick);

         mDrsChartPercentButton = new ButtonEx { 
            BackColor = DRS_CHART_BUTTON_COLOR, 
            DownStateColor = DRS_CHART_BUTTON_COLOR, 
            ForeColor = Color.Black, 
            NormalStateColor = DRS_CHART_BUTTON_COLOR, 
            HasBorder = true, 
            HasRaisedBorder = true, 
            TabStyleButton = false, 
            ID = Resource.GetString("DrsResourceDistributionChart.Percent"), 
            Name = "buttonPercent", 
            Text = Resource.GetString("DrsResourceDistributionChart.Percent"), 
            RgnStyle = ButtonRgnStyle.Rectangle, 
            State = ButtonState.Down, 
            Margin = new System.Windows.Forms.Padding(20, 3, 3, 3)
         };
         mDrsChartPercentButton.ButtonClicked += new ButtonClickedEventHandler(DrsChartPercentButtonOnClick);

         mDrsChartMhzButton = new ButtonEx { 
            BackColor = DRS_CHART_BUTTON_COLOR, 
            DownStateColor = DRS_CHART_BUTTON_COLOR, 
            ForeColor = Color.Black, 
            NormalStateColor = DRS_CHART_BUTTON_COLOR, 
            HasBorder = true, 
            HasRaisedBorder = true, 
            TabStyleButton = false, 
            ID = Resource.GetString("DrsResourceDistributionChart.MHz"), 
            Text = Resource.GetString("DrsResourceDistributionChart.MHz"), 
            RgnStyle = ButtonRgnStyle.Rectangle, 
            State = ButtonState.Normal
         };
         mDrsChartMhzButton.Name = "button" + mDrsChartMhzButton.ID;
         mDrsChartMhzButton.ButtonClicked += new ButtonClickedEventHandler(DrsChartMhzButtonOnClick);

         mDrsChartFlowPanel.Controls.Add(mDrsChartCpuButton);
         mDrsChartFlowPanel.Controls.Add(mDrsChartMemoryButton);
         mDrsChartFlowPanel.Controls.Add(mDrsChartPercentButton);
         mDrsChartFlowPanel.Controls.Add(mDrsChartMhzButton);
      }

      /// <summary>
      /// Acts only when CPU is not already selected. It releases Memory, relabels the unit button
      /// back to MHz, and keeps the unit the user picked. For example, with MHz held Down, a switch
      /// from memory MB gives CPU MHz.
      /// </summary>
      private void DrsChartCpuButtonOnClick(object sender) {
         if (mDrsChartCpuButton.State == ButtonState.Normal) {
            if (mDrsChartMemoryButton.State == ButtonState.Down) {
               mDrsChartMemoryButton.State = ButtonState.Normal;
            }

            mDrsChartCpuButton.State = ButtonState.Down;
            // The second unit button is shared by both resources, so only its caption changes
            // between MHz and MB.
            mDrsChartMhzButton.Text = Resource.GetString("DrsResourceDistributionChart.MHz");

            DrsResourceDistributionChart.DrsResourceChartUnit chartUnit = DrsResourceDistributionChart.DrsResourceChartUnit.Percentage;
            if (mDrsChartMhzButton.State == ButtonState.Down) {
               chartUnit = DrsResourceDistributionChart.DrsResourceChartUnit.MHz;
            }

            this.mType = DrsResourceDistributionChart.DrsResourceChartType.CPU;
            this.mUnit = chartUnit;
            this.ViewDrsChart(mType, mUnit);
         }
      }

      /// <summary>
      /// Mirror of the CPU handler: if MHz/MB is Down the unit becomes MB, otherwise percent, and
      /// the unit button is relabeled MB.
      /// </summary>
      private void DrsChartMemoryButtonOnClick(object sender) {
         if (mDrsChartMemoryButton.State == ButtonState.Normal) {
            if (mDrsChartCpuButton.State == ButtonState.Down) {
               mDrsChartCpuButton.State = ButtonState.Normal;
            }

            mDrsChartMemoryButton.State = ButtonState.Down;
            mDrsChartMhzButton.Text = Resource.GetString("DrsResourceDistributionChart.MB");

            DrsResourceDistributionChart.DrsResourceChartUnit chartUnit = DrsResourceDistributionChart.DrsResourceChartUnit.Percentage;
            if (mDrsChartMhzButton.State == ButtonState.Down) {
               chartUnit = DrsResourceDistributionChart.DrsResourceChartUnit.MB;
            }

            this.mType = DrsResourceDistributionChart.DrsResourceChartType.Memory;
            this.mUnit = chartUnit;
            this.ViewDrsChart(this.mType, this.mUnit);
         }
      }

      /// <summary>
      /// Unlike the resource handlers, this one reassigns mType and mUnit and calls ViewDrsChart
      /// even when Percent is already Down. In that case ViewDrsChart only shows the same chart
      /// again.
      /// </summary>
      private void DrsChartPercentButtonOnClick(object sender) {
         if (mDrsChartPercentButton.State == ButtonState.Normal) {
            mDrsChartMhzButton.State = ButtonState.Normal;
            mDrsChartPercentButton.State = ButtonState.Down;
         }

         DrsResourceDistributionChart.DrsResourceChartType type = DrsResourceDistributionChart.DrsResourceChartType.CPU;
         DrsResourceDistributionChart.DrsResourceChartUnit unit = DrsResourceDistributionChart.DrsResourceChartUnit.Percentage;

         // The resource comes from the Memory button's state, so the choice of type stays with the
         // CPU/Memory pair.
         if (mDrsChartMemoryButton.State == ButtonState.Down) {
            type = DrsResourceDistributionChart.DrsResourceChartType.Memory;
         }

         this.mType = type;
         this.mUnit = unit;
         this.ViewDrsChart(mType, mUnit);
      }

      /// <summary>
      /// Picks MHz for CPU or MB for memory, since one button stands for both absolute units.
      /// </summary>
      private void DrsChartMhzButtonOnClick(object sender) {
         if (mDrsChartMhzButton.State == ButtonState.Normal) {
            mDrsChartPercentButton.State = ButtonState.Normal;
            mDrsChartMhzButton.State = ButtonState.Down;
         }

         DrsResourceDistributionChart.DrsResourceChartType type = DrsResourceDistributionChart.DrsResourceChartType.CPU;
         DrsResourceDistributionChart.DrsResourceChartUnit unit = DrsResourceDistributionChart.DrsResourceChartUnit.MHz;
         if (mDrsChartMemoryButton.State == ButtonState.Down) {
            type = DrsResourceDistributionChart.DrsResourceChartType.Memory;
            unit = DrsResourceDistributionChart.DrsResourceChartUnit.MB;
         }

         this.mType = type;
         this.mUnit = unit;
         this.ViewDrsChart(mType, mUnit);
      }

      /// <summary>
      /// Clearing first makes NeedToRetrieveData true, so the reload queries fresh data for the
      /// current chart. The other charts reload from the new lists when they are next shown.
      /// </summary>
      private void mRefreshDrsChartLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         ClearChartData();
         RefreshDrsChart();
      }

      /// <summary>
      /// Hides all four charts and shows only the selected one. It loads data only if that chart
      /// has not been initialized with data yet, so switching between already-loaded charts makes
      /// no query.
      /// </summary>
      private void ViewDrsChart(DrsResourceDistributionChart.DrsResourceChartType type, DrsResourceDistributionChart.DrsResourceChartUnit unit) {
         bool retrieveData = false;

         DrsResourceDistributionChart drsChart = this.GetDrsChart(type, unit);

         // Show/hide the charts
         if (drsChart == null) {
            return;
         }

         mDrsChartCpuPercentage.Visible = false;
         mDrsChartCpuMhz.Visible = false;
         mDrsChartMemoryPercentage.Visible = false;
         mDrsChartMemoryMB.Visible = false;

         drsChart.Visible = true;

         // If the needed chart is not initialized, it means that the data for the chart have not been retrieved before
         if (!drsChart.IsChartInitialized()) {
            // Both stat lists come from one query, so data is fetched again only if either list is
            // missing. Otherwise the chart is built from the cached lists.
            retrieveData = NeedToRetrieveData();
            LoadChart(retrieveData);
         }
      }

      /// <summary>
      /// The chart is resolved from the fields, not from arguments, so callers must set mType and
      /// mUnit first. The query and the chart refresh run synchronously between the two
      /// loading-state calls.
      /// </summary>
      private void LoadChart(bool retrieveData) {
         DrsResourceDistributionChart drsChart = GetDrsChart(mType, mUnit);

         if (drsChart == null) {
            return;
         }

         drsChart.Loading = true;
         // Locks the toggle buttons while the chart loads. See EnableControlStateWhileLoadingChart
         // for how.
         EnableControlStateWhileLoadingChart(false);

         // If there is no data for the chart, it has to be retrieved
         if (retrieveData) {
            if (mUseDummyData) {
               UpdateDrsChartWithDummyData(null);
            } else {
               UpdatesManager updatesManager = mCluster.Service.UpdatesManager;
               // A blocking call to the property collector with the filter built in CreateFilter.
               // It returns the summaries of every host and VM under the cluster.
               ObjectContentArray objContArr = updatesManager.PropertyCollector.RetrieveContents(mFilterSpecArray);
               UpdateDrsStats(objContArr);
            }
         }

         // Load the chart with data
         if (mType == DrsResourceDistributionChart.DrsResourceChartType.CPU) {
            // Both CPU charts take the same block list, and both memory charts share the other
            // list.
            drsChart.RefreshChart(mHostsCpuStats);
         } else {
            drsChart.RefreshChart(mHostsMemoryStats);
         }

         drsChart.Loading = false;
         EnableControlStateWhileLoadingChart(true);
      }

      /// <summary>
      /// Always retrieves data, even when cached lists exist.
      /// </summary>
      public void RefreshDrsChart() {
         LoadChart(true);
      }

      /// <summary>
      /// Rather than disabling controls, this sets the unselected button of each pair to Down while
      /// loading, because the click handlers act only on a Normal button. With enable true it sets
      /// that button back to Normal. Example: for memory in MB, loading sets CPU and Percent to
      /// Down, and the finished load sets them back to Normal.
      /// </summary>
      private void EnableControlStateWhileLoadingChart(bool enable) {
         mRefreshDrsChartLink.Enabled = enable;

         if (mType == DrsResourceDistributionChart.DrsResourceChartType.Memory) {
            mDrsChartCpuButton.State = enable ? ButtonState.Normal : ButtonState.Down;
         } else {
            mDrsChartMemoryButton.State = enable ? ButtonState.Normal : ButtonState.Down;
         }

         // Any unit other than percent, whether MHz or MB, selects the MHz/MB button, so the
         // Percent button is the one toggled.
         if (mUnit == DrsResourceDistributionChart.DrsResourceChartUnit.Percentage) {
            mDrsChartMhzButton.State = enable ? ButtonState.Normal : ButtonState.Down;
         } else {
            mDrsChartPercentButton.State = enable ? ButtonState.Normal : ButtonState.Down;
         }
      }

      /// <summary>
      /// A mismatched unit falls back to percent: Memory with MHz gives the memory percent chart,
      /// and CPU with MB gives the CPU percent chart. Only a type that is neither CPU nor Memory
      /// gives null.
      /// </summary>
      private DrsResourceDistributionChart GetDrsChart(DrsResourceDistributionChart.DrsResourceChartType type, DrsResourceDistributionChart.DrsResourceChartUnit unit) {
         if (type == DrsResourceDistributionChart.DrsResourceChartType.Memory) {
            if (unit == DrsResourceDistributionChart.DrsResourceChartUnit.MB) {
               return mDrsChartMemoryMB;
            } else {
               return mDrsChartMemoryPercentage;
            }
         } else if (type == DrsResourceDistributionChart.DrsResourceChartType.CPU) {
            if (unit == DrsResourceDistributionChart.DrsResourceChartUnit.MHz) {
               return mDrsChartCpuMhz;
            } else {
               return mDrsChartCpuPercentage;
            }
         } else {
            return null;
         }
      }

      private bool NeedToRetrieveData() {
         return mHostsCpuStats == null || mHostsMemoryStats == null;
      }

      /// <summary>
      /// Drops both cached lists and the data held by all four charts, whether they are visible or
      /// not.
      /// </summary>
      private void ClearChartData() {
         mHostsCpuStats = null;
         mHostsMemoryStats = null;
         mDrsChartCpuPercentage.ClearChartData();
         mDrsChartCpuMhz.ClearChartData();
         mDrsChartMemoryPercentage.ClearChartData();
         mDrsChartMemoryMB.ClearChartData();
      }

      private void CreateFilter() {
         if (mCluster == null) {
            return;
         }

         Vmomi.Core.PropertyCollector.FilterSpec filter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.View.ViewManager viewManager = this.mCluster.Service.ServiceInstanceContent.ViewManager;

         // Create the container view
         mContainerView = viewManager.CreateContainerView(mCluster, new System.Type[] { typeof(Vmomi.HostSystem), typeof(Vmomi.VirtualMachine) },
                                                          true);
         // The filter starts at the view object and reaches the hosts and VMs through the view's
         // View property.
         Vmomi.Core.PropertyCollector.ObjectSpec containerViewSpec = GetViewOnlyObjectSpec(mContainerView, ContainerView.PropertyPath.View);
         filter.ObjectSet.Append(containerViewSpec);

         // Property specs are matched by object type, so one filter collects only the summary of
         // each VM and each host.
         Vmomi.Core.PropertyCollector.PropertySpec vmSummary = QuabeVia.Utils.PropertyCollectorOps.ToPropertySpec(Vmomi.VirtualMachine.PropertyPath.Summary);
         filter.PropSet.Append(vmSummary);

         Vmomi.Core.PropertyCollector.PropertySpec hostSummary = QuabeVia.Utils.PropertyCollectorOps.ToPropertySpec(Vmomi.HostSystem.PropertyPath.Summary);
         filter.PropSet.Append(hostSummary);


         // Create filter spec
         if (filter.ObjectSet.Count > 0) {
            mFilterSpecArray = new FilterSpecArray();
            mFilterSpecArray.Append(filter);
         }
      }

      /// <summary>
      /// Wraps a view in an object spec. The traversal spec's type is the view's runtime type, and
      /// its path is the given property path.
      /// </summary>
      private Vmomi.Core.PropertyCollector.ObjectSpec GetViewOnlyObjectSpec(ManagedObject viewMO, PropertyPath traversalPath) {
         if (viewMO == null) {
            return null;
         }

         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();

         objSpec.Obj = viewMO;

         Vmomi.Core.PropertyCollector.TraversalSpec traversalSpec = TraversalSpec.NewInstance();
         traversalSpec.Type = viewMO.GetType();
         traversalSpec.Path = traversalPath;

         objSpec.SelectSet.Append(traversalSpec);

         return objSpec;
      }

      /// <summary>
      /// Builds new host blocks and VM bars for both resources in one pass. Hosts and VMs may come
      /// back in any order, so bars are linked to blocks only after the loop. Both fields are
      /// replaced at the end.
      /// </summary>
      private void UpdateDrsStats(ObjectContentArray ocArr) {
         List<HistogramBlock> hostsCpu = new List<HistogramBlock>();
         List<HistogramBlock> hostsMemory = new List<HistogramBlock>();
         List<HistogramBar> vmsActiveCpu = new List<HistogramBar>();
         List<HistogramBar> vmsActiveMemory = new List<HistogramBar>();

         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr) {
            Vmomi.DynamicPropertyArray dpArr = oc.PropSet;
            ManagedObject objMo = oc.Obj;
            foreach (Vmomi.DynamicProperty dp in dpArr) {
               if (dp.Val == null) {
                  continue;
               }

               // Verify and update host resources
               if (objMo is Vmomi.HostSystem && dp.Name == Vmomi.HostSystem.PropertyPath.Summary) {
                  Vmomi.Host.Summary hostSummary = (Vmomi.Host.Summary)dp.Val;                  
                  Vmomi.HostSystem.ConnectionState hostConnectionState = hostSummary.Runtime.ConnectionState;
                  if (hostConnectionState == Vmomi.HostSystem.ConnectionState.connected) {
                     Vmomi.Host.Summary.HardwareSummary hwSummary = hostSummary.Hardware;
                     string hostName = hostSummary.Config.Name;
                     // The host Suid links the blocks to VM bars, which carry the same Suid
                     // through their runtime host.
                     string suid = hostSummary.Host.Suid;

                     HistogramBlock blockCpu = new HistogramBlock();
                     HistogramBlock blockMemory = new HistogramBlock();
                     blockCpu.Label = hostName;
                     blockMemory.Label = hostName;
                     blockCpu.Id = suid;
                     blockMemory.Id = suid;
                     // Host CPU capacity is cores times per-core speed. For example, 8 cores at
                     // 2,400 MHz give a block value of 19,200 MHz.
                     blockCpu.Value = hwSummary.NumCpuCores * hwSummary.CpuMhz;
                     hostsCpu.Add(blockCpu);

                     // Helper.BToMB converts the memory size in bytes to MB, and the result is
                     // cast to int.
                     blockMemory.Value = (int)Helper.BToMB(hwSummary.MemorySize);
                     hostsMemory.Add(blockMemory);
                  }
               }

               // Verify and update VM bars based upon hosts resources
               if (objMo is Vmomi.VirtualMachine && dp.Name == Vmomi.VirtualMachine.PropertyPath.Summary) {
                  Vmomi.Vm.Summary vmSummary = (Vmomi.Vm.Summary)dp.Val;
                  switch (vmSummary.Runtime.PowerState) {
                     case Vmomi.VirtualMachine.PowerState.poweredOff:
                     case Vmomi.VirtualMachine.PowerState.suspended:
                        // Inside a switch, continue moves to the next property of this loop, so
                        // powered-off and suspended VMs get no bars.
                        continue;
                  }

                  string name = vmSummary.Config.Name;

                  // If the VM is Secondary, add VM (Secondary) to the VM name
                  if (VmHelper.IsSecondaryVm(objMo as Vmomi.VirtualMachine)) {
                     // Secondary VMs get a localized suffix so their bars can be told apart from
                     // the primary VM, which has the same name.
                     name += Resource.GetString("vpxClient.VM.Secondary");
                  }

                  HistogramBar barCpu = new HistogramBar();
                  barCpu.Label = name;

                  HistogramBar barMemory = new HistogramBar();
                  barMemory.Label = name;

                  // The bar holds the VM's reference for later use. The generated data leaves it
                  // null.
                  barCpu.Tag = vmSummary.Vm;
                  barMemory.Tag = vmSummary.Vm;

                  Vmomi.Vm.Summary.QuickStats quickStats = vmSummary.QuickStats_;
                  // The current value is the VM's usage and the maximum is its distributed
                  // entitlement. Missing stats count as 0, so a VM with no stats shows an empty
                  // bar.
                  barCpu.CurrentValue = quickStats.OverallCpuUsage ?? 0;
                  barCpu.MaxValue = quickStats.DistributedCpuEntitlement ?? 0;
                  HistogramBarTooltipData ttCpu = new HistogramBarTooltipData();
                  ttCpu.ActiveValue = quickStats.OverallCpuDemand ?? 0;

                  barMemory.CurrentValue = quickStats.HostMemoryUsage ?? 0;
                  barMemory.MaxValue = quickStats.DistributedMemoryEntitlement ?? 0;
                  HistogramBarTooltipData ttMemory = new HistogramBarTooltipData();
                  ttMemory.ActiveValue = quickStats.GuestMemoryUsage;

                  string suid = vmSummary.Runtime.Host.Suid;
                  barCpu.ParentId = suid;
                  barMemory.ParentId = suid;

                  barCpu.TooltipData = ttCpu;
                  barMemory.TooltipData = ttMemory;
                  vmsActiveCpu.Add(barCpu);
                  vmsActiveMemory.Add(barMemory);
               }
            }
         }

         mHostsCpuStats = AssociateVmsWithHost(hostsCpu, vmsActiveCpu);
         mHostsMemoryStats = AssociateVmsWithHost(hostsMemory, vmsActiveMemory);
      }

      /// <summary>
      /// Adds each bar to every block whose Id equals the bar's ParentId, and changes and returns
      /// the list it was given. Blocks with no VMs stay in the list, and bars whose ParentId
      /// matches no block are left out. The nested loops cost hosts times VMs comparisons.
      /// </summary>
      private List<HistogramBlock> AssociateVmsWithHost(List<HistogramBlock> hosts, List<HistogramBar> vms) {
         // Determine the parent host of each VM by matching the parent Id
         foreach (HistogramBar vm in vms) {
            foreach (HistogramBlock host in hosts) {
               if (vm.ParentId == host.Id) {
                  host.AddBar(vm);
               }
            }
         }

         return hosts;
      }

      /// <summary>
      /// All four charts are redrawn, the hidden ones too, so each already fits the new size when
      /// it is shown.
      /// </summary>
      private void DrsResourceDistributionChartForm_Resize(object sender, System.EventArgs e) {
         mDrsChartCpuMhz.Redraw();
         mDrsChartCpuPercentage.Redraw();
         mDrsChartMemoryMB.Redraw();
         mDrsChartMemoryPercentage.Redraw();
      }

      /// <summary>
      /// Builds 100 hosts with 10 VMs each, so each list holds 1,000 bars. Each host's Id and each
      /// of its VMs' ParentId are the same host name string, so AssociateVmsWithHost gives every
      /// block exactly its own 10 bars.
      /// </summary>
      private void UpdateDrsChartWithDummyData(ObjectContentArray ocArr) {
         List<HistogramBlock> hostsCpu = new List<HistogramBlock>();
         List<HistogramBlock> hostsMemory = new List<HistogramBlock>();
         List<HistogramBar> vmsActiveCpu = new List<HistogramBar>();
         List<HistogramBar> vmsActiveMemory = new List<HistogramBar>();

         for (int i = 0; i < 100; i++) {
            string hostName = "host_name_test_" + i;

            HistogramBlock blockCpu = new HistogramBlock();
            HistogramBlock blockMemory = new HistogramBlock();
            blockCpu.Label = hostName;
            blockMemory.Label = hostName;
            blockCpu.Id = hostName;
            blockMemory.Id = hostName;
            blockCpu.Value = 12000;
            hostsCpu.Add(blockCpu);

            blockMemory.Value = 10000;
            hostsMemory.Add(blockMemory);

            for (int j = 0; j < 10; j++) {
               // The VM names repeat on every host, so the labels vm_name_test_0 to vm_name_test_9
               // appear 100 times each.
               string vmName = "vm_name_test_" + j;

               HistogramBar barCpu = new HistogramBar();
               barCpu.Label = vmName;

               HistogramBar barMemory = new HistogramBar();
               barMemory.Label = vmName;

               barCpu.Tag = null;
               barMemory.Tag = null;

               barCpu.CurrentValue = 1000;
               barCpu.MaxValue = 1200;
               HistogramBarTooltipData ttCpu = new HistogramBarTooltipData();
               ttCpu.ActiveValue = 5;

               barMemory.CurrentValue = 5;
               barMemory.MaxValue = 40;
               HistogramBarTooltipData ttMemory = new HistogramBarTooltipData();
               ttMemory.ActiveValue = 2;

               string suid = "host_name_test_" + i;
               barCpu.ParentId = suid;
               barMemory.ParentId = suid;

               barCpu.TooltipData = ttCpu;
               barMemory.TooltipData = ttMemory;
               vmsActiveCpu.Add(barCpu);
               vmsActiveMemory.Add(barMemory);
            }
         }

         // As in UpdateDrsStats, both cached lists are replaced. The next LoadChart step then
         // draws from them.
         mHostsCpuStats = AssociateVmsWithHost(hostsCpu, vmsActiveCpu);
         mHostsMemoryStats = AssociateVmsWithHost(hostsMemory, vmsActiveMemory);
      }
   }
}
