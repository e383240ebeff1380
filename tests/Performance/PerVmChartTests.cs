using System;
using System.Collections;
using System.Linq;
using QuabeVia;
using Vmomi;
using VpxClient.Performance;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Performance
{
    /// <summary>
    /// The per-machine stacked chart of a host, as the performance export fetches and reads it
    /// (ExportPerfDlg: RetrieveCompositeData, then Util.ProcessData), against the server
    /// stand-in, which answers the composite query with the host's series and its machines'.
    /// </summary>
    public class PerVmChartTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public PerVmChartTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void EachMachineKeepsEveryCounterAskedFor()
        {
            var service = _session.Client.Service;
            var host = (HostSystem)service.ManagedObjects["HostSystem:host-31"];
            var perfManager = service.ServiceInstanceContent.PerfManager;
            VirtualMachine vm = host.GetVm().Cast<VirtualMachine>().First();
            string vmName = service.Inventory.GetName(vm);
            int[] counters = perfManager.QueryAvailableMetric(vm, null, null, null)
                .Cast<PerformanceManager.MetricId>().Select(m => m.CounterId).Take(2).ToArray();
            Assert.Equal(2, counters.Length);

            // Two counters for the host and the same two for the machine.
            var metrics = new PerformanceManager.MetricIdArray();
            foreach (string instance in new[] { "", vmName })
            {
                foreach (int counter in counters)
                {
                    var metric = PerformanceManager.MetricId.NewInstance();
                    metric.Instance = instance;
                    metric.CounterId = counter;
                    metrics.Append(metric);
                }
            }
            MethodInvocation answer = null;
            var range = new PerformanceView.RangeItem(DateTime.Now.AddHours(-1), DateTime.Now, TimeSpan.Zero);
            new PerfCounterData(perfManager, host).RetrieveCompositeData(metrics, range, mi => answer = mi);
            StandInSession.WaitFor(() => answer != null);
            Assert.Null(answer.Error);

            PerformanceManager.EntityMetricArray data = Util.ProcessData(answer.ReturnValue, metrics, new ArrayList(), host);
            int[] vmCounters = data[0].Value.Cast<PerformanceManager.MetricSeries>()
                .Where(s => s.Id.Instance == vmName).Select(s => s.Id.CounterId).OrderBy(c => c).ToArray();
            Assert.Equal(counters.OrderBy(c => c).ToArray(), vmCounters);
        }
    }
}
