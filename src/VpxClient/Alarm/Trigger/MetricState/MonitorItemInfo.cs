/*
 * Extends ItemInfo with a UiTriggerHelper reference that callers set and read through a property.
 */
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Alarm.Trigger.Event;

namespace VpxClient.Alarm.Trigger.MetricState {
	public class MonitorItemInfo : ItemInfo {
		UiTriggerHelper mUiTriggerHelper;

		public MonitorItemInfo() {
		}
		/// <summary>
		/// Returns null until assigned, since the constructor sets nothing.
		/// </summary>
		public UiTriggerHelper UiTriggerHelper {
			get { return mUiTriggerHelper; }
			set { mUiTriggerHelper = value; }
		}
	}
}
