/*
 * Records which performance counters count as chart defaults, in a hashtable keyed by a counter's
 * group key, name key and rollup name joined together. Built from null settings, it maps a fixed
 * set of keys to a chart style, "line" or "linestacked". Built from settings, it holds the
 * settings' counter names with null values. IsDefaultCounter builds the same kind of key from a
 * counter description and looks it up.
 */
namespace VpxClient.Performance
{
	using System;
	using System.Collections;
	using QuabeVia.Utils;

	public class DefaultCounters : Hashtable
	{
		/// <summary>
		/// Chart styles are tested by substring in IsDefaultCounter, so both values contain "line".
		/// </summary>
		private const string LINE = "line";
		private const string LINE_STACKED = "linestacked";

		public DefaultCounters (ChartSettings cs)
		{
			// These keys must match the concatenation built in IsDefaultCounter, e.g. group "cpu"
			// plus name "usage" plus the average rollup name.
			if (cs == null)
			{
				Add ("cpuusage"+AVGROLLUP, LINE);
				Add ("cpuusagemhz"+AVGROLLUP, LINE_STACKED);
				Add ("netusage"+AVGROLLUP, LINE_STACKED);
				Add ("netreceived"+AVGROLLUP, LINE);
				Add ("nettransmitted"+AVGROLLUP, LINE);
				Add ("memvmmemctl"+AVGROLLUP, LINE);
				Add ("memgranted"+AVGROLLUP, LINE_STACKED);
				Add ("memswapused"+AVGROLLUP, LINE);
				Add ("memsharedcommon"+AVGROLLUP, LINE);
				Add ("memactive"+AVGROLLUP, LINE);
				Add ("memconsumed"+AVGROLLUP, LINE);
				Add ("diskusage"+AVGROLLUP, LINE_STACKED);
				Add ("diskread"+AVGROLLUP, LINE);
				Add ("diskwrite"+AVGROLLUP, LINE);
				Add ("diskmaxTotalLatency"+LATESTROLLUP, LINE);
				Add ("datastoretotalReadLatency"+AVGROLLUP, LINE_STACKED);
				Add ("datastoretotalWriteLatency"+AVGROLLUP, LINE_STACKED);
				Add ("virtualDisktotalReadLatency"+AVGROLLUP, LINE_STACKED);
				Add ("virtualDisktotalWriteLatency"+AVGROLLUP, LINE_STACKED);
				Add ("storagePathtotalReadLatency"+AVGROLLUP, LINE_STACKED);
				Add ("storagePathtotalWriteLatency"+AVGROLLUP, LINE_STACKED);
				Add ("storageAdaptertotalReadLatency"+AVGROLLUP, LINE_STACKED);
				Add ("storageAdaptertotalWriteLatency"+AVGROLLUP, LINE_STACKED);
				Add ("sysuptime"+LATESTROLLUP, LINE);
				Add ("sysresourceCpuUsage"+AVGROLLUP, LINE);
				Add ("licensevdiVmAvail" + LATESTROLLUP, LINE);
				Add ("licensevdiVmExcess" + LATESTROLLUP, LINE);
				Add ("managementAgentswapUsed"+AVGROLLUP, LINE);
				Add ("managementAgentmemUsed"+AVGROLLUP, LINE_STACKED);
				Add ("managementAgentswapIn"+AVGROLLUP, LINE);
				Add ("managementAgentswapOut"+AVGROLLUP, LINE);
				Add ("vmopnumPoweron"+LATESTROLLUP, LINE);
				Add ("vmopnumPoweroff"+LATESTROLLUP, LINE);
				Add ("vmopnumVMotion"+LATESTROLLUP, LINE);
				Add ("vmopnumSVMotion"+LATESTROLLUP, LINE);
				Add ("hbrhbrNumVms"+AVGROLLUP, LINE);
				Add ("hbrhbrNetRx"+AVGROLLUP, LINE);
				Add ("hbrhbrNetTx"+AVGROLLUP, LINE);
				Add ("powerpower"+AVGROLLUP, LINE);
			}
			else
			{
				// Counters from settings get null values, so only key membership carries meaning
				// for them; a duplicate name makes Hashtable.Add throw ArgumentException.
				if (cs.Counters != null)
				{
					for (int i  =0; i < cs.Counters.Count ; i++)
					{
						Add (cs.Counters[i], null);
					}
				}
			}
		}

		/// <summary>
		/// Static initializers run before the first instance is built, so these suffixes are set
		/// when the constructor concatenates them.
		/// </summary>
		private static string AVGROLLUP = TypeOps.ServerGivenEnumName(Vmomi.PerformanceManager.CounterInfo.RollupType.average);
		private static string LATESTROLLUP = TypeOps.ServerGivenEnumName(Vmomi.PerformanceManager.CounterInfo.RollupType.latest);
		private static string SUMMATION = TypeOps.ServerGivenEnumName(Vmomi.PerformanceManager.CounterInfo.RollupType.summation);
		private static int sNumObjs = 0;
		private static DefaultCounters singleDefaultCounters = null;

		/*
		 * To provide singleton behaviour
		 * Why? Because if more than dockletsCS instances are created then each one gets his own combination of counters
		 * Ideally there should only a single combination across all instances (for now)
		 */
		public static DefaultCounters GetDefaultCounters ()
		{
			// Only the first call builds the table from null settings; later calls return that
			// same instance, so every caller shares one set of counters.
			if (sNumObjs == 0)
			{
				singleDefaultCounters = new DefaultCounters (null);
				sNumObjs++;
			}
			return singleDefaultCounters;
		}

		public bool IsDefaultCounter (Vmomi.PerformanceManager.CounterInfo ctr, bool isLineGraph, bool fromFile)
		{
			string counter;
			if (!fromFile)
			{
				counter = ctr.GroupInfo.Key + ctr.NameInfo.Key + TypeOps.ServerGivenEnumName (ctr.RollupType_);
				if (isLineGraph)
				{
					// Because "linestacked" also contains "line", every fixed default matches a
					// line graph, while a stacked graph matches only the "linestacked" entries.
					if (this.Contains (counter) &&
						((string)this [counter]).IndexOf ("line") != -1)
					{
						return true;
					}
				}
				else
				{
					if (this.Contains (counter) &&
						((string)this[counter]).IndexOf ("stacked") != -1)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				// This path lowercases the key and checks membership only, ignoring the chart
				// style.
				counter = ctr.GroupInfo.Key + ctr.NameInfo.Key + TypeOps.ServerGivenEnumName (ctr.RollupType_);
				counter = counter.ToLower ();
				if (this.Contains (counter))
				{
					return true;
				}
				return false;
			}
		}
	}
}
