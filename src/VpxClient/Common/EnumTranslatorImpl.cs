/*
 * Turns enum values, held as strings, into localized display text, and does the reverse for text
 * searches. The static constructor runs once and builds a table for seven enum types. Each type
 * maps to a dictionary from a value's key string to its display text. GetValue reads one entry
 * from that table. GetKeysMatchingTranslatedText scans one type's texts for a substring and
 * returns the keys that match. The table is private and is filled only in the static constructor,
 * so both methods only read it.
 */
namespace VpxClient.Common {
	using System.Collections.Generic;
	using System;
	using VpxClientCommon.Util;
	using VpxClient.VMConfig;
	using Vmomi = Vmomi;

	internal class EnumTranslatorImpl : VpxClientCommon.EnumTranslator {
		/// <summary>
		/// Outer key is the enum Type; the inner dictionary maps a key string to display text. The
		/// key string comes from ToString() for some types and from ServerGivenEnumName for others,
		/// so a lookup must use the same form that was stored for that type.
		/// </summary>
		private static readonly Dictionary<Type, Dictionary<string, string>> _enumList;
		/// <summary>
		/// Each Add throws on a duplicate key, and any exception here makes every later use of the
		/// class fail with TypeInitializationException.
		/// </summary>
		static EnumTranslatorImpl() {
			// Keys come from ToString(), so they are the C# member names, such as "green"; the
			// text comes from Helper.GetStatusText.
			Dictionary<string, string> status2Text = new Dictionary<string, string>(4);
			status2Text.Add(Vmomi.ManagedEntity.Status.blue.ToString(), Helper.GetStatusText(Vmomi.ManagedEntity.Status.blue));
			status2Text.Add(Vmomi.ManagedEntity.Status.green.ToString(), Helper.GetStatusText(Vmomi.ManagedEntity.Status.green));
			status2Text.Add(Vmomi.ManagedEntity.Status.yellow.ToString(), Helper.GetStatusText(Vmomi.ManagedEntity.Status.yellow));
			status2Text.Add(Vmomi.ManagedEntity.Status.red.ToString(), Helper.GetStatusText(Vmomi.ManagedEntity.Status.red));

			// The EnumList built from the power-state type supplies the display text through Val
			// for each of the three states.
			QuabeVia.EnumList powerList = new QuabeVia.EnumList(typeof(Vmomi.VirtualMachine.PowerState));
			Dictionary<string, string> powerState2Text = new Dictionary<string, string>(3);
			powerState2Text.Add(Vmomi.VirtualMachine.PowerState.poweredOff.ToString(), powerList.Val(Vmomi.VirtualMachine.PowerState.poweredOff));
			powerState2Text.Add(Vmomi.VirtualMachine.PowerState.poweredOn.ToString(), powerList.Val(Vmomi.VirtualMachine.PowerState.poweredOn));
			powerState2Text.Add(Vmomi.VirtualMachine.PowerState.suspended.ToString(), powerList.Val(Vmomi.VirtualMachine.PowerState.suspended));


			// These keys come from ServerGivenEnumName rather than ToString(), and the text comes
			// from resource strings.
			Dictionary<string, string> toolsStatus2Text = new Dictionary<string, string>(3);
			toolsStatus2Text.Add(QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsRunningStatus.guestToolsRunning), Localization.Resource.GetString("vpxClient.Common.Util.Helper.ToolStatusRunning"));
			toolsStatus2Text.Add(QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsRunningStatus.guestToolsNotRunning), Localization.Resource.GetString("vpxClient.Common.Util.Helper.ToolStatusNotRunning"));
			toolsStatus2Text.Add(QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsRunningStatus.guestToolsExecutingScripts), Localization.Resource.GetString("vpxClient.Common.Util.Helper.ToolStatusExecutingScripts"));
			
			// Some statuses share one resource string: guestToolsCurrent and
			// guestToolsSupportedNew both get the GuestToolsCurrent text, and both need-upgrade
			// statuses get GuestToolsTooOld. So a text search that matches one of them also
			// returns the other key.
			Dictionary<string, string> toolsVersion2Text = new Dictionary<string, string>(9);
			toolsVersion2Text.Add(
				QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsBlacklisted),
				Localization.Resource.GetString("vpxClient.Common.ET.ToolsVersion.GuestToolsBlacklisted"));
			toolsVersion2Text.Add(
				QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsCurrent),
				Localization.Resource.GetString("vpxClient.Common.ET.ToolsVersion.GuestToolsCurrent"));
			toolsVersion2Text.Add(
				QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNeedUpgrade),
				Localization.Resource.GetString("vpxClient.Common.ET.ToolsVersion.GuestToolsTooOld"));
			toolsVersion2Text.Add(
				QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNotInstalled),
				Localization.Resource.GetString("vpxClient.Common.ET.ToolsVersion.GuestToolsNotInstalled"));
			toolsVersion2Text.Add(
				QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedNew),
				Localization.Resource.GetString("vpxClient.Common.ET.ToolsVersion.GuestToolsCurrent"));
			toolsVersion2Text.Add(
				QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedOld),
				Localization.Resource.GetString("vpxClient.Common.ET.ToolsVersion.GuestToolsSupportedOld"));
			toolsVersion2Text.Add(
				QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNewer),
				Localization.Resource.GetString("vpxClient.Common.ET.ToolsVersion.GuestToolsTooNew"));
			toolsVersion2Text.Add(
				QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNeedUpgradeRuntimeAssist),
				Localization.Resource.GetString("vpxClient.Common.ET.ToolsVersion.GuestToolsTooOld"));
			toolsVersion2Text.Add(
				QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsUnmanaged),
				Localization.Resource.GetString("vpxClient.Common.ET.ToolsVersion.GuestToolsUnmanaged"));

			// Keys are the literal strings "vmx-02" through "vmx-08", filed under the VmVersion
			// type. Only the first out value of DescribeVMVersion is stored; versionDesc is
			// overwritten each time and never used.
			Dictionary<string, string> vmVersion2Text = new Dictionary<string, string>(6);
			string vmVersion;
			string versionDesc;
			ConfigHelpers.DescribeVMVersion("vmx-02", out vmVersion, out versionDesc);
			vmVersion2Text.Add("vmx-02", vmVersion);
			ConfigHelpers.DescribeVMVersion("vmx-03", out vmVersion, out versionDesc);
			vmVersion2Text.Add("vmx-03", vmVersion);
			ConfigHelpers.DescribeVMVersion("vmx-04", out vmVersion, out versionDesc);
			vmVersion2Text.Add("vmx-04", vmVersion);
			ConfigHelpers.DescribeVMVersion("vmx-05", out vmVersion, out versionDesc);
			vmVersion2Text.Add("vmx-05", vmVersion);
			ConfigHelpers.DescribeVMVersion("vmx-06", out vmVersion, out versionDesc);
			vmVersion2Text.Add("vmx-06", vmVersion);
			ConfigHelpers.DescribeVMVersion("vmx-07", out vmVersion, out versionDesc);
			vmVersion2Text.Add("vmx-07", vmVersion);
			ConfigHelpers.DescribeVMVersion("vmx-08", out vmVersion, out versionDesc);
			vmVersion2Text.Add("vmx-08", vmVersion);

			QuabeVia.EnumList hostConnectionStateEnumList =
				new QuabeVia.EnumList(typeof(Vmomi.HostSystem.ConnectionState));
			// Same pattern as the power states: ToString() keys, with text from the EnumList's
			// Val.
			Dictionary<string, string> hostConnectionState2Text = new Dictionary<string, string>(3);
			hostConnectionState2Text.Add(
				Vmomi.HostSystem.ConnectionState.connected.ToString(),
				hostConnectionStateEnumList.Val(Vmomi.HostSystem.ConnectionState.connected));
			hostConnectionState2Text.Add(
				Vmomi.HostSystem.ConnectionState.disconnected.ToString(),
				hostConnectionStateEnumList.Val(Vmomi.HostSystem.ConnectionState.disconnected));
			hostConnectionState2Text.Add(
				Vmomi.HostSystem.ConnectionState.notResponding.ToString(),
				hostConnectionStateEnumList.Val(Vmomi.HostSystem.ConnectionState.notResponding));

			Dictionary<string, string> hostDvsComponentState2Text = new Dictionary<string, string>(6);
			string status;
			// The text is built from the ToString() form of each state, but the key is stored in
			// the ServerGivenEnumName form.
			status = DVS.Util.FormatHostDvsConnectionStatus(Vmomi.Dvs.HostMember.HostComponentState.down.ToString());
			hostDvsComponentState2Text.Add(QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.down), status);
			status = DVS.Util.FormatHostDvsConnectionStatus(Vmomi.Dvs.HostMember.HostComponentState.inactive.ToString());
			hostDvsComponentState2Text.Add(QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.inactive), status);
			status = DVS.Util.FormatHostDvsConnectionStatus(Vmomi.Dvs.HostMember.HostComponentState.pending.ToString());
			hostDvsComponentState2Text.Add(QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.pending), status);
			status = DVS.Util.FormatHostDvsConnectionStatus(Vmomi.Dvs.HostMember.HostComponentState.updating.ToString());
			hostDvsComponentState2Text.Add(QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.updating), status);
			status = DVS.Util.FormatHostDvsConnectionStatus(Vmomi.Dvs.HostMember.HostComponentState.up.ToString());
			hostDvsComponentState2Text.Add(QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.up), status);
			status = DVS.Util.FormatHostDvsConnectionStatus(Vmomi.Dvs.HostMember.HostComponentState.warning.ToString());
			hostDvsComponentState2Text.Add(QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.HostMember.HostComponentState.warning), status);

			// Only the seven types registered below can be translated. For any other type,
			// GetValue returns an empty string and the search returns the input text.
			_enumList = new Dictionary<Type, Dictionary<string, string>>(7);
			_enumList.Add(typeof(Vmomi.ManagedEntity.Status), status2Text);
			_enumList.Add(typeof(Vmomi.Vm.GuestInfo.ToolsRunningStatus), toolsStatus2Text);
			_enumList.Add(typeof(Vmomi.Vm.GuestInfo.ToolsVersionStatus), toolsVersion2Text);
			_enumList.Add(typeof(Vmomi.VirtualMachine.PowerState), powerState2Text);
			_enumList.Add(typeof(VpxClient.VMConfig.VmVersion), vmVersion2Text);
			_enumList.Add(typeof(Vmomi.HostSystem.ConnectionState), hostConnectionState2Text);
			_enumList.Add(typeof(Vmomi.Dvs.HostMember.HostComponentState), hostDvsComponentState2Text);
		}
		/// <summary>
		/// Looks up the type's dictionary, then the key in it. The || stops at the first miss, so
		/// subList is only used when the type was found. The inner lookup uses the default
		/// case-sensitive comparer, so "Green" does not find "green". A null type or key makes
		/// Dictionary throw ArgumentNullException.
		/// </summary>
		public string GetValue(Type enumeration, string translateEnumKey) {
			Dictionary<string, string> subList;
			string retVal;
			if (!_enumList.TryGetValue(enumeration, out subList) ||
				!subList.TryGetValue(translateEnumKey, out retVal)) {
				//should not happen
				VpxClient.VpxDebug.Assert(false, "This key couldn't be translated.");
				retVal = string.Empty;
			}
			return retVal;
		}

		/// <summary>
		/// Returns the keys of one type whose display text contains the given text. The result is
		/// never empty.
		/// </summary>
		public string[] GetKeysMatchingTranslatedText(Type enumeration, string text) {
			List<string> keys = new List<string>();
			if (_enumList.ContainsKey(enumeration)) {
				Dictionary<string, string> subList = _enumList[enumeration];
				foreach (string key in subList.Keys) {
					// The match is a case-insensitive substring test with the invariant culture.
					// For example, "run" matches a text of "Running". An empty text matches every
					// key, since IndexOf of "" returns 0.
					if (subList[key].IndexOf(text, StringComparison.InvariantCultureIgnoreCase) >= 0) {
						// Keys are lowercased, so "poweredOn" comes back as "poweredon". That form
						// may not match GetValue's case-sensitive lookup.
						keys.Add(key.ToLower());
					}
				}
			}

			// When nothing matches, or the type is not registered, the result is a one-element
			// array holding the search text itself.
			return keys.Count > 0 ? keys.ToArray() : new string[] { text };
		}
	}
}
