/*
 * Turns vSphere alarm data (statuses, event comparison operators, monitored object types, alarm
 * expressions and triggering actions) into localized strings and combo-box items, and converts
 * user choices back into server values. Most lookups come in pairs, such as GetAlarmStatusName and
 * GetAlarmStatus, or GetMonitorObjectType(Type) and GetTypeOfMonitorObject, and both halves
 * compare against the same resource strings or types. The static constructor builds two fixed
 * lists of names, and the index lookups search those lists. The Supported* checks use the action
 * list from CreateAlarmActionList to decide whether the editor can show an alarm. EditAlarm loads
 * the alarm counter data once, then opens the modal AlarmEdit form.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Text;

using QuabeVia;
using QuabeVia.Utils;


using VpxClient.Alarm.Configuration;
using VpxClient.Alarm.Trigger;
using VpxClient.Alarm.Trigger.MetricState;
using VpxClient.Common;

using VmomiSupport;
using MetaTypes = VmomiSupport.MetaTypes;
using Localization = VpxClient.Common.Localization;

namespace VpxClient.Alarm
{
    /// <summary>
    /// Helper class that provides useful methods related to alarms.
    /// </summary>
    public static class AlarmHelper
    {
        /// <summary>
        /// Represents a monitor object item.
        /// </summary>
        public class MonitorCBItem
        {
            /// <summary>
            /// The monitored object kind this item stands for; it is fixed at construction and
            /// returned unchanged by MonitorObjectType and, as a name, by Value.
            /// </summary>
            private readonly MonitorObjectType mType;
            private readonly string mText;

            /// <summary>
            /// Initializes a new instance of the MonitorCBItem class.
            /// </summary>
            /// <param name="type">The MonitorObjectType value.</param>
            /// <param name="text">The object's textual representation.</param>
            public MonitorCBItem(MonitorObjectType type, string text)
            {
                // Neither argument is checked, so a null text gives an item whose Text and
                // ToString are null.
                mType = type;
                mText = text;
            }

            /// <summary>
            /// Gets the monitor object type.
            /// </summary>
            /// <value>The monitor object.</value>
            public MonitorObjectType MonitorObjectType
            {
                get { return mType; }
            }

            /// <summary>
            /// Gets the value of the item.
            /// </summary>
            /// <value>A string representation of the item's value.</value>
            public string Value
            {
                // Gives the enum member's name, for example "VM" for MonitorObjectType.VM, so a
                // bound control's selected value is a stable name that does not depend on the
                // localized text.
                get { return mType.ToString(); }
            }

            /// <summary>
            /// The text of the item.
            /// </summary>
            /// <value>A string representation of the item's text.</value>
            public string Text
            {
                get { return mText; }
            }

            /// <summary>
            /// String representation of the item.
            /// </summary>
            /// <returns>The alias of the item.</returns>
            public override string ToString()
            {
                // Returns the localized text, so a list control that shows items without a
                // DisplayMember still shows the same label as Text.
                return mText;
            }

            /// <summary>
            /// These strings must match the property names Value and Text exactly, because a
            /// WinForms list control looks up the bound properties by name when set as ValueMember
            /// and DisplayMember.
            /// </summary>
            public static readonly string ValueMember = "Value";
            public static readonly string DisplayMember = "Text";
        }

        /// <summary>
        /// Defines the list of alarm statuses.
        /// </summary>
        private static readonly StringCollection sAlarmStatusList;

        /// <summary>
        /// Defines the list of comparison operators.
        /// </summary>
        private static readonly StringCollection sComparisonOperatorList;

        /// <summary>
        /// Gets the list of alarm statuses as strings.
        /// </summary>
        /// <value>The alarm status list.</value>
        public static StringCollection AlarmStatusList
        {
            // Built once in the static constructor in the order Unset, Green, Yellow, Red, so
            // indexes 0 to 3 match that order, and GetAlarmStatusIndex depends on it.
            get { return sAlarmStatusList; }
        }

        /// <summary>
        /// Gets the list of comparison operators as strings.
        /// </summary>
        /// <value>The comparison operator list.</value>
        public static StringCollection ComparisonOperatorList
        {
            // Built once in the static constructor from Enum.GetValues, so the order follows the
            // ComparisonOperator enum's underlying values, and GetComparisonOperatorIndex depends
            // on it.
            get { return sComparisonOperatorList; }
        }

        /// <summary>
        /// Initializes static fields of the AlarmHelper class.
        /// </summary>
        static AlarmHelper()
        {
            // Both builders call the name lookups below, so any status or operator those lookups
            // reject makes this static constructor throw, and the whole class then fails to
            // initialize.
            sAlarmStatusList = CreateAlarmStausList();
            sComparisonOperatorList = CreateComparisonOperatorList();
        }


        #region Alarm status

        /// <summary>
        /// Gets the index of the specified alarmStatus in the status list.
        /// </summary>
        /// <param name="alarmStatus">The alarm status.</param>
        /// <returns>Returns the index of the specified alarm status if it's found, -1 otherwise.</returns>
        public static int GetAlarmStatusIndex(Vmomi.ManagedEntity.Status? alarmStatus)
        {
            // The name is looked up again and matched as a string, so the index follows the list
            // order set in CreateAlarmStausList, for example red gives "Red"'s position 3; an
            // invalid status throws from GetAlarmStatusName before any search.
            string alarmStatusName = GetAlarmStatusName(alarmStatus);
            return AlarmStatusList.IndexOf(alarmStatusName);
        }

        /// <summary>
        /// Gets the name of the alarm status.
        /// </summary>
        /// <param name="alarmStatus">The alarm status.</param>
        /// <returns>The name of the alarm status.</returns>
        public static string GetAlarmStatusName(Vmomi.ManagedEntity.Status? alarmStatus)
        {
            string alarmStatusName = null;
            // A null status means "unset" and gets its own resource string rather than being
            // treated as invalid.
            if (alarmStatus.HasValue)
            {
                switch (alarmStatus.Value)
                {
                    case Vmomi.ManagedEntity.Status.green:
                        alarmStatusName = Localization.Resource.GetString("Alarm.AlarmHelper.AlarmStatus.Green");
                        break;
                    case Vmomi.ManagedEntity.Status.yellow:
                        alarmStatusName = Localization.Resource.GetString("Alarm.AlarmHelper.AlarmStatus.Yellow");
                        break;
                    case Vmomi.ManagedEntity.Status.red:
                        alarmStatusName = Localization.Resource.GetString("Alarm.AlarmHelper.AlarmStatus.Red");
                        break;
                }
            }
            else
            {
                alarmStatusName = Localization.Resource.GetString("Alarm.AlarmHelper.AlarmStatus.Unset");
            }
            // Reached with null only when the status has a value other than green, yellow or red,
            // because the switch has no default and leaves the name unset.
            if (alarmStatusName == null)
            {
                throw new ArgumentException("The provided alarm status is invalid.");
            }
            return alarmStatusName;
        }

        /// <summary>
        /// Gets the alarm status for of the specified alarm status name.
        /// </summary>
        /// <param name="alarmStatusName">The alarm status name.</param>
        /// <returns>The corresponding alarm status for the alarm status name.</returns>
        public static Vmomi.ManagedEntity.Status? GetAlarmStatus(string alarmStatusName)
        {
            Vmomi.ManagedEntity.Status? alarmStatus;
            // The reverse of GetAlarmStatusName: the input must equal one of the same four
            // localized strings exactly, so a name taken from AlarmStatusList always round-trips.
            if (alarmStatusName == Localization.Resource.GetString("Alarm.AlarmHelper.AlarmStatus.Green"))
            {
                alarmStatus = Vmomi.ManagedEntity.Status.green;
            }
            else if (alarmStatusName == Localization.Resource.GetString("Alarm.AlarmHelper.AlarmStatus.Yellow"))
            {
                alarmStatus = Vmomi.ManagedEntity.Status.yellow;
            }
            else if (alarmStatusName == Localization.Resource.GetString("Alarm.AlarmHelper.AlarmStatus.Red"))
            {
                alarmStatus = Vmomi.ManagedEntity.Status.red;
            }
            else if (alarmStatusName == Localization.Resource.GetString("Alarm.AlarmHelper.AlarmStatus.Unset"))
            {
                // The "Unset" name maps back to a null status, matching how GetAlarmStatusName
                // handles null.
                alarmStatus = null;
            }
            else
            {
                throw new ArgumentException("The provided alarm status name is not valid.");
            }
            return alarmStatus;
        }

        #endregion


        #region Comparison functions

        /// <summary>
        /// Converts the comparison operators in the event alarm expression to readable text.
        /// </summary>
        /// <param name="comparisons">The comparison array.</param>
        /// <returns>The string representation of the comparisons.</returns>
        public static string ComparisonsToText(Vmomi.Alarm.EventAlarmExpression.ComparisonArray comparisons)
        {
            // Produces text such as "attr1 <op1> v1, attr2 <op2> v2." with localized operator
            // names; a null or empty array gives an empty string.
            StringBuilder sb = new StringBuilder();
            if (comparisons != null)
            {
                // The index is kept so the last comparison can end the sentence with a period
                // while every earlier one is followed by a comma.
                for (int i = 0; i < comparisons.Count; i++)
                {
                    sb.Append(comparisons[i].AttributeName);
                    sb.Append(" ");
                    sb.Append(GetComparisonOperatorName(comparisons[i].Operator));
                    sb.Append(" ");
                    sb.Append(comparisons[i].Value);
                    // With three comparisons, i = 0 and 1 add ", " and i = 2 adds ".", giving "a
                    // op x, b op y, c op z.".
                    if (i < comparisons.Count - 1)
                    {
                        sb.Append(", ");
                    }
                    else
                    {
                        sb.Append(".");
                    }
                }
            }
            return sb.ToString();
        }
        #endregion


        #region Comparison operators functions

        /// <summary>
        /// Returns the name of the comparison operator.
        /// </summary>
        /// <param name="comparisonOperator">The string representation of a comparison operator.</param>
        /// <returns>The name of the comparison operator.</returns>
        public static string GetComparisonOperatorName(string comparisonOperator)
        {
            string comparisonOperatorName = null;
            // The incoming operator is the server's enum name string, so it is compared with the
            // server name of each enum value and not with the C# member name.
            if (comparisonOperator ==
                 TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.equals))
            {
                comparisonOperatorName = Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.Equals");
            }
            else if (comparisonOperator ==
                     TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.notEqual))
            {
                comparisonOperatorName = Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.NotEqualTo");
            }
            else if (comparisonOperator ==
                     TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.startsWith))
            {
                comparisonOperatorName = Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.StartsWith");
            }
            else if (comparisonOperator ==
                     TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.endsWith))
            {
                comparisonOperatorName = Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.EndsWith");
            }
            else if (comparisonOperator ==
                     TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.doesNotStartWith))
            {
                comparisonOperatorName = Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.DoesNotStartWith");
            }
            else if (comparisonOperator ==
                     TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.doesNotEndWith))
            {
                comparisonOperatorName = Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.DoesNotEndWith");
            }

            // Any operator string not matched by the six branches, including null, ends here, and
            // callers such as ComparisonsToText then throw as well.
            if (comparisonOperatorName == null)
            {
                throw new ArgumentException("The provided comparison operator is invalid.");
            }
            return comparisonOperatorName;
        }

        /// <summary>
        /// Gets the index of the specified comparisonOperator in the list.
        /// </summary>
        /// <param name="comparisonOperator">The comparisonOperator.</param>
        /// <returns>Returns the index of the specified comparisonOperator value if it is found, -1 otherwise.</returns>
        public static int GetComparisonOperatorIndex(string comparisonOperator)
        {
            // Throws for an unknown operator before searching; a known one returns its position in
            // the Enum.GetValues order used to build the list.
            string comparisonOperatorName = GetComparisonOperatorName(comparisonOperator);
            return ComparisonOperatorList.IndexOf(comparisonOperatorName);
        }

        /// <summary>
        /// Gets the string value of the comparison operator
        /// .</summary>
        /// <param name="comparisonOperatorName">The comparison operator name.</param>
        /// <returns>The string value of the comparison operator name.</returns>
        public static string GetComparisonOperator(string comparisonOperatorName)
        {
            string comparisonOperator;
            // The reverse of GetComparisonOperatorName: the localized display name is matched
            // exactly and turned back into the server's enum name, and anything else throws.
            if (comparisonOperatorName == Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.Equals"))
            {
                comparisonOperator =
                    TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.equals);
            }
            else if (comparisonOperatorName == Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.NotEqualTo"))
            {
                comparisonOperator =
                    TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.notEqual);
            }
            else if (comparisonOperatorName ==
                     Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.StartsWith"))
            {
                comparisonOperator =
                    TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.startsWith);
            }
            else if (comparisonOperatorName ==
                     Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.EndsWith"))
            {
                comparisonOperator =
                    TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.endsWith);
            }
            else if (comparisonOperatorName ==
                     Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.DoesNotStartWith"))
            {
                comparisonOperator =
                    TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.doesNotStartWith);
            }
            else if (comparisonOperatorName ==
                     Localization.Resource.GetString("Alarm.AlarmHelper.Comparison.DoesNotEndWith"))
            {
                comparisonOperator =
                    TypeOps.ServerGivenEnumName(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator.doesNotEndWith);
            }
            else
            {
                throw new ArgumentException("The provided comparison operator name is invalid.");
            }
            return comparisonOperator;
        }
        #endregion


        #region Monitor object functions

        /// <summary>
        /// Gets the type of the monitor object.
        /// </summary>
        /// <param name="monitorObjectType">The monitorObjectType.</param>
        /// <returns>Returns the local type of the provided monitor object type.</returns>
        public static Type GetTypeOfMonitorObject(MonitorObjectType monitorObjectType)
        {
            // The return is a runtime Type used for exact matching; VCenterServer and unexpected
            // values both give null, so callers must handle null.
            Type returnType = null;

            switch (monitorObjectType)
            {
                case MonitorObjectType.Cluster:
                    returnType = typeof(Vmomi.ClusterComputeResource);
                    break;

                case MonitorObjectType.Datacenter:
                    returnType = typeof(Vmomi.Datacenter);
                    break;

                case MonitorObjectType.Datastore:
                    returnType = typeof(Vmomi.Datastore);
                    break;

                case MonitorObjectType.Host:
                    returnType = typeof(Vmomi.HostSystem);
                    break;

                case MonitorObjectType.Network:
                    returnType = typeof(Vmomi.Network);
                    break;

                case MonitorObjectType.VM:
                    returnType = typeof(Vmomi.VirtualMachine);
                    break;

                case MonitorObjectType.DistributedVirtualSwitch:
                    returnType = typeof(Vmomi.DistributedVirtualSwitch);
                    break;

                case MonitorObjectType.DistributedVirtualPortGroup:
                    returnType = typeof(Vmomi.Dvs.DistributedVirtualPortgroup);
                    break;

                case MonitorObjectType.StoragePod:
                    returnType = typeof(Vmomi.StoragePod);
                    break;

                // vCenter Server has no managed entity type here; GetAlarmType instead marks it by
                // an event expression whose ObjectType is null.
                case MonitorObjectType.VCenterServer:
                    returnType = null;
                    break;

                // Unspecified and any value without its own case fall here, which asserts and then
                // still returns null.
                default:
                    VpxDebug.Assert(false, "Unexpected MonitorObjectType");
                    returnType = null;
                    break;
            }

            return returnType;
        }

        /// <summary>
        /// Gets the monitor object for the local types.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>Returns the MonitorObject for the provided local type.</returns>
        public static MonitorObjectType GetMonitorObjectType(Type type)
        {
            // Starts as Unspecified, so a null type or one not listed here, including a subclass,
            // since each test is exact Type equality, gives Unspecified.
            MonitorObjectType monitorObjectType = MonitorObjectType.Unspecified;
            // Covers the same nine types as GetTypeOfMonitorObject, so the two methods convert
            // back and forth for those nine only.
            if (type == typeof(Vmomi.HostSystem))
            {
                monitorObjectType = MonitorObjectType.Host;
            }
            else if (type == typeof(Vmomi.VirtualMachine))
            {
                monitorObjectType = MonitorObjectType.VM;
            }
            else if (type == typeof(Vmomi.Datastore))
            {
                monitorObjectType = MonitorObjectType.Datastore;
            }
            else if (type == typeof(Vmomi.Network))
            {
                monitorObjectType = MonitorObjectType.Network;
            }
            else if (type == typeof(Vmomi.ClusterComputeResource))
            {
                monitorObjectType = MonitorObjectType.Cluster;
            }
            else if (type == typeof(Vmomi.Datacenter))
            {
                monitorObjectType = MonitorObjectType.Datacenter;
            }
            else if (type == typeof(Vmomi.DistributedVirtualSwitch))
            {
                monitorObjectType = MonitorObjectType.DistributedVirtualSwitch;
            }
            else if (type == typeof(Vmomi.Dvs.DistributedVirtualPortgroup))
            {
                monitorObjectType = MonitorObjectType.DistributedVirtualPortGroup;
            }
            else if (type == typeof(Vmomi.StoragePod))
            {
                monitorObjectType = MonitorObjectType.StoragePod;
            }
            return monitorObjectType;
        }

        #endregion


        #region Alarm and Alarm Action type functions

        /// <summary>
        /// Gets the type of the alarm.
        /// </summary>
        /// <param name="ae">The alarm expression.</param>
        /// <param name="monitorObjectType">Returns the type of the monitor object.</param>
        /// <returns>The AlarmType of the alarm expression.</returns>
        public static AlarmType GetAlarmType(Vmomi.Alarm.AlarmExpression ae,
            out MonitorObjectType monitorObjectType)
        {
            // Both outputs start as Unspecified, so an expression that is none of the three kinds,
            // such as an Or expression or null, leaves both Unspecified.
            AlarmType alarmType = AlarmType.Unspecified;
            monitorObjectType = MonitorObjectType.Unspecified;

            // Metric and state expressions both map to AlarmType.MetricState; they differ only in
            // how the monitored type is read.
            if (ae is Vmomi.Alarm.MetricAlarmExpression)
            {
                alarmType = AlarmType.MetricState;
                Vmomi.Alarm.MetricAlarmExpression mae = (Vmomi.Alarm.MetricAlarmExpression)ae;
                monitorObjectType = GetMonitorObjectType(mae.Type);

            }
            else if (ae is Vmomi.Alarm.StateAlarmExpression)
            {
                // State expressions share the MetricState alarm type with metric expressions, and
                // only the event branch below gives a different AlarmType.
                alarmType = AlarmType.MetricState;
                Vmomi.Alarm.StateAlarmExpression sae = (Vmomi.Alarm.StateAlarmExpression)ae;
                monitorObjectType = GetMonitorObjectType(sae.Type);
            }
            else if (ae is Vmomi.Alarm.EventAlarmExpression)
            {
                alarmType = AlarmType.Event;
                Vmomi.Alarm.EventAlarmExpression eae = (Vmomi.Alarm.EventAlarmExpression)ae;
                // A null ObjectType is read as an event alarm on vCenter Server itself, the one
                // case where VCenterServer comes out of this method.
                if (eae.ObjectType == null)
                {
                    monitorObjectType = MonitorObjectType.VCenterServer;
                }
                else
                {
                    monitorObjectType = GetMonitorObjectType(eae.ObjectType);
                }
            }

            return alarmType;
        }

        /// <summary>
        /// Creates the monitor object item array.
        /// </summary>
        /// <param name="mo">The VirtualInfrastructure.ManagedObject.</param>
        /// <returns>Array of appropriate monitor object items.</returns>
        public static MonitorCBItem[] CreateMonitorObjectItemsArray(QuabeVia.ManagedObject mo)
        {
            // Stays null when the object matches none of the branches below, so callers receive
            // null and not an empty array.
            MonitorCBItem[] monitorObjectItemsArray = null;
            // The branches run in order and the first match wins, so a more specific type must be
            // tested before any broader type it derives from.
            if (mo is Vmomi.VirtualMachine)
            {
                monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.VM,
                        Localization.Resource.GetString("Alarm.MonitorObject.VM"))};
            }
            else if (mo is Vmomi.ResourcePool)
            {
                monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.VM,
                        Localization.Resource.GetString("Alarm.MonitorObject.VMs"))};
            }
            else if (mo is Vmomi.HostSystem)
            {
                monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.Host,
                        Localization.Resource.GetString("Alarm.MonitorObject.Host"))};
            }
            else if (mo is Vmomi.Datacenter)
            {
                // A datacenter offers every object kind it can contain plus itself, with
                // Datacenter in singular and the others in plural wording.
                monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.VM,
                        Localization.Resource.GetString("Alarm.MonitorObject.VMs")),
                    new MonitorCBItem(MonitorObjectType.Host,
                        Localization.Resource.GetString("Alarm.MonitorObject.Hosts")),
                    new MonitorCBItem(MonitorObjectType.Cluster,
                        Localization.Resource.GetString("Alarm.MonitorObject.Clusters")),
                    new MonitorCBItem(MonitorObjectType.Datacenter,
                        Localization.Resource.GetString("Alarm.MonitorObject.Datacenter")),
                    new MonitorCBItem(MonitorObjectType.Datastore,
                        Localization.Resource.GetString("Alarm.MonitorObject.Datastores")),
                    new MonitorCBItem(MonitorObjectType.DistributedVirtualSwitch,
                        Localization.Resource.GetString("Alarm.MonitorObject.DistributedVirtualSwitches")),
                    new MonitorCBItem(MonitorObjectType.DistributedVirtualPortGroup,
                        Localization.Resource.GetString("Alarm.MonitorObject.DistributedVirtualPortGroups")),
                    new MonitorCBItem(MonitorObjectType.StoragePod,
                        Localization.Resource.GetString("Alarm.MonitorObject.StoragePod"))
                };
            }
            else if (mo is Vmomi.ComputeResource)
            {
                // Reached for compute resources, including clusters, that were not caught earlier;
                // they offer VMs, hosts and the cluster.
                monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.VM,
                        Localization.Resource.GetString("Alarm.MonitorObject.VMs")),
                    new MonitorCBItem(MonitorObjectType.Host,
                        Localization.Resource.GetString("Alarm.MonitorObject.Hosts")),
                    new MonitorCBItem(MonitorObjectType.Cluster,
                        Localization.Resource.GetString("Alarm.MonitorObject.Cluster"))};
            }
            else if (mo is Vmomi.Network)
            {
                // Portgroups are tested inside the Network branch, so they get their own single
                // portgroup item instead of the generic network one.
                if (mo is Vmomi.Dvs.DistributedVirtualPortgroup)
                {
                    monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.DistributedVirtualPortGroup,
                        Localization.Resource.GetString("Alarm.MonitorObject.DistributedVirtualPortGroup"))};
                }
                else
                {
                    monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.Network,
                        Localization.Resource.GetString("Alarm.MonitorObject.Network"))};
                }
            }
            else if (mo is Vmomi.DistributedVirtualSwitch)
            {
                monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.DistributedVirtualSwitch,
                        Localization.Resource.GetString("Alarm.MonitorObject.DistributedVirtualSwitch"))};
            }
            else if (mo is Vmomi.Datastore)
            {
                monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.Datastore,
                        Localization.Resource.GetString("Alarm.MonitorObject.Datastore"))};
            }
            else if (mo is Vmomi.StoragePod)
            {
                // A storage pod offers itself first and then datastores, so the pod is the first
                // entry in the combo box.
                monitorObjectItemsArray = new MonitorCBItem[] {
                    new MonitorCBItem(MonitorObjectType.StoragePod,
                        Localization.Resource.GetString("Alarm.MonitorObject.StoragePod")),
                    new MonitorCBItem(MonitorObjectType.Datastore,
                        Localization.Resource.GetString("Alarm.MonitorObject.Datastore"))};
            }
            else if (mo is Vmomi.Folder)
            {
                // The folder kind comes from its inventory node and not from the managed object,
                // so the node for this folder must be a FolderNode or the cast throws.
                FolderNode fNode = (FolderNode)mo.Service.Inventory.GetNode(mo);
                // A VM folder offers only virtual machines, and this test runs before the root
                // test.
                if (fNode.FolderType == typeof(Vmomi.VirtualMachine))
                {
                    monitorObjectItemsArray = new MonitorCBItem[] {
                        new MonitorCBItem(MonitorObjectType.VM,
                            Localization.Resource.GetString("Alarm.MonitorObject.VMs"))};
                }
                else if (VpxClient.Common.Util.Helper.IsRootNode(mo))
                {
                    // Only the root folder adds VCenterServer, as the ninth and last item.
                    monitorObjectItemsArray = new MonitorCBItem[] {
                        new MonitorCBItem(MonitorObjectType.VM,
                            Localization.Resource.GetString("Alarm.MonitorObject.VMs")),
                        new MonitorCBItem(MonitorObjectType.Host,
                            Localization.Resource.GetString("Alarm.MonitorObject.Hosts")),
                        new MonitorCBItem(MonitorObjectType.Cluster,
                            Localization.Resource.GetString("Alarm.MonitorObject.Clusters")),
                        new MonitorCBItem(MonitorObjectType.Datacenter,
                            Localization.Resource.GetString("Alarm.MonitorObject.Datacenters")),
                        new MonitorCBItem(MonitorObjectType.Datastore,
                            Localization.Resource.GetString("Alarm.MonitorObject.Datastores")),
                        new MonitorCBItem(MonitorObjectType.DistributedVirtualSwitch,
                            Localization.Resource.GetString("Alarm.MonitorObject.DistributedVirtualSwitches")),
                        new MonitorCBItem(MonitorObjectType.DistributedVirtualPortGroup,
                            Localization.Resource.GetString("Alarm.MonitorObject.DistributedVirtualPortGroups")),
                        new MonitorCBItem(MonitorObjectType.StoragePod,
                            Localization.Resource.GetString("Alarm.MonitorObject.StoragePods")),
                        new MonitorCBItem(MonitorObjectType.VCenterServer,
                            Localization.Resource.GetString("Alarm.MonitorObject.VCenterServer"))
                        };
                }
                else
                {
                    // Any other folder gets the root folder's list without VCenterServer, and its
                    // storage pod item uses the singular resource key, unlike the root's plural
                    // one.
                    monitorObjectItemsArray = new MonitorCBItem[]{
                        new MonitorCBItem(MonitorObjectType.VM, 
                            Localization.Resource.GetString("Alarm.MonitorObject.VMs")),
                        new MonitorCBItem(MonitorObjectType.Host, 
                            Localization.Resource.GetString("Alarm.MonitorObject.Hosts")),
                        new MonitorCBItem(MonitorObjectType.Cluster,
                            Localization.Resource.GetString("Alarm.MonitorObject.Clusters")),
                        new MonitorCBItem(MonitorObjectType.Datacenter, 
                            Localization.Resource.GetString("Alarm.MonitorObject.Datacenters")),
                        new MonitorCBItem(MonitorObjectType.Datastore, 
                            Localization.Resource.GetString("Alarm.MonitorObject.Datastores")),
                        new MonitorCBItem(MonitorObjectType.DistributedVirtualSwitch,
                            Localization.Resource.GetString("Alarm.MonitorObject.DistributedVirtualSwitches")),
                        new MonitorCBItem(MonitorObjectType.DistributedVirtualPortGroup,
                            Localization.Resource.GetString("Alarm.MonitorObject.DistributedVirtualPortGroups")),
                        new MonitorCBItem(MonitorObjectType.StoragePod,
                            Localization.Resource.GetString("Alarm.MonitorObject.StoragePod"))
                    };
                }
            }

            // Callers receive null for unmatched object types, one item for most leaf objects, and
            // up to nine items for the root folder.
            return monitorObjectItemsArray;
        }

        /// <summary>
        /// Gets the type of the monitor object.
        /// </summary>
        /// <param name="item">The CB item.</param>
        /// <returns>The monitor object type.</returns>
        public static MonitorObjectType GetMonitorObjectType(MonitorCBItem item)
        {
            // A null item gives Unspecified, which the assert below then reports.
            MonitorObjectType type = MonitorObjectType.Unspecified;
            if (item != null)
            {
                type = item.MonitorObjectType;
            }
            // Also fires for a non-null item built with Unspecified, since only the resulting type
            // is checked; the value is returned even when the assert fails.
            VpxDebug.Assert(type != MonitorObjectType.Unspecified, "The provided monitorObject name was not valid.");
            return type;
        }

        /// <summary>
        /// Creates the default alarm action.
        /// </summary>
        /// <param name="alarmActionType">Type of the alarm action.</param>
        /// <returns>An AlarmAction of a certain type.</returns>
        public static Vmomi.Alarm.AlarmTriggeringAction CreateDefaultAlarmAction(AlarmActionType alarmActionType)
        {
            // Every default action shares one transition from yellow to red that does not repeat;
            // only the Action part depends on the requested type.
            Vmomi.Alarm.AlarmTriggeringAction alarmTriggeringAction = new Vmomi.Alarm.AlarmTriggeringAction();

            // Ok, first create the TransitionSpec
            Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec transitionSpec =
                new Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec();
            // With Repeats false the spec describes one yellow-to-red change per firing instead of
            // repeating while the alarm stays red.
            transitionSpec.Repeats = false;
            transitionSpec.StartState = Vmomi.ManagedEntity.Status.yellow;
            transitionSpec.FinalState = Vmomi.ManagedEntity.Status.red;

            // The single spec is wrapped in a one-element array, so the new action always starts
            // with exactly one transition.
            alarmTriggeringAction.TransitionSpecs =
                (Vmomi.Alarm.AlarmTriggeringAction.TransitionSpecArray)new Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec[]{transitionSpec};

            // Action-specific additions
            switch (alarmActionType)
            {
                case AlarmActionType.Email:
                    {
                        alarmTriggeringAction.Action = new Vmomi.Action.SendEmailAction();
                        break;
                    }
                case AlarmActionType.SNMPTrap:
                    {
                        alarmTriggeringAction.Action = new Vmomi.Action.SendSNMPAction();
                        break;
                    }
                case AlarmActionType.RunCommand:
                    {
                        alarmTriggeringAction.Action = new Vmomi.Action.RunScriptAction();
                        break;
                    }
                case AlarmActionType.PowerOnVM:
                    {
                        // Method actions pair a method name from MetaTypes with a positional
                        // argument list; GetAlarmActionType later reads the name back to find the
                        // action type.
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        Vmomi.Action.MethodActionArgument argument = new Vmomi.Action.MethodActionArgument();
                        // Power-on gets one argument with a null value, while the power-off,
                        // suspend, reset and guest actions below get an empty argument list.
                        argument.Value = null;
                        action.Argument.Append(argument);
                        action.Name = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.PowerOffVM:
                    {
                        // MigrateVM has no case in this switch, so for it and for Unspecified no
                        // Action is assigned and only the transition spec is set.
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        action.Name = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.SuspendVM:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        action.Name = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Suspend;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.ResetVM:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        action.Name = MetaTypes.Vmomi.VirtualMachine.Reset;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.RebootGuest:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        action.Name = MetaTypes.Vmomi.VirtualMachine.RebootGuest;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.ShutdownGuest:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        action.Name = MetaTypes.Vmomi.VirtualMachine.ShutdownGuest;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.EnterMaintenanceMode:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        Vmomi.Action.MethodActionArgument argumentTimeout = new Vmomi.Action.MethodActionArgument();
                        // The arguments are positional: this one, named timeout here, is 0, and
                        // the second, named evacuatePoweredOffVms, is false; EnterStandbyMode
                        // below builds the same two.
                        argumentTimeout.Value = 0;
                        action.Argument.Append(argumentTimeout);
                        Vmomi.Action.MethodActionArgument argumentEvacuatePoweredOffVms = new Vmomi.Action.MethodActionArgument();
                        argumentEvacuatePoweredOffVms.Value = false;
                        action.Argument.Append(argumentEvacuatePoweredOffVms);
                        action.Name = VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.ExitMaintenanceMode:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        Vmomi.Action.MethodActionArgument argumentTimeout = new Vmomi.Action.MethodActionArgument();
                        argumentTimeout.Value = 0;
                        action.Argument.Append(argumentTimeout);
                        action.Name = VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.EnterStandbyMode:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        Vmomi.Action.MethodActionArgument argumentTimeout = new Vmomi.Action.MethodActionArgument();
                        argumentTimeout.Value = 0;
                        action.Argument.Append(argumentTimeout);
                        Vmomi.Action.MethodActionArgument argumentEvacuatePoweredOffVms = new Vmomi.Action.MethodActionArgument();
                        argumentEvacuatePoweredOffVms.Value = false;
                        action.Argument.Append(argumentEvacuatePoweredOffVms);
                        action.Name = MetaTypes.Vmomi.HostSystem.EnterStandbyMode;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.ExitStandbyMode:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        Vmomi.Action.MethodActionArgument argumentTimeout = new Vmomi.Action.MethodActionArgument();
                        argumentTimeout.Value = 0;
                        action.Argument.Append(argumentTimeout);
                        action.Name = MetaTypes.Vmomi.HostSystem.ExitStandbyMode;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.RebootHost:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        Vmomi.Action.MethodActionArgument argumentForce = new Vmomi.Action.MethodActionArgument();
                        // Host reboot and shutdown each get a single argument, named force here,
                        // set to true.
                        argumentForce.Value = true;
                        action.Argument.Append(argumentForce);
                        action.Name = VmomiSupport.MetaTypes.Vmomi.HostSystem.Reboot;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
                case AlarmActionType.ShutdownHost:
                    {
                        Vmomi.Action.MethodAction action = new Vmomi.Action.MethodAction();
                        action.Argument = new Vmomi.Action.MethodActionArgumentArray();
                        Vmomi.Action.MethodActionArgument argumentForce = new Vmomi.Action.MethodActionArgument();
                        argumentForce.Value = true;
                        action.Argument.Append(argumentForce);
                        action.Name = VmomiSupport.MetaTypes.Vmomi.HostSystem.Shutdown;
                        alarmTriggeringAction.Action = action;
                        break;
                    }
            }

            // Built for AlarmActionType values; the reverse mapping from a built action back to
            // its type is GetAlarmActionType(AlarmAction).
            return alarmTriggeringAction;
        }

        /// <summary>
        /// Gets the type of the alarm action.
        /// </summary>
        /// <param name="ac">The AlarmTriggeringAction.</param>
        /// <returns>The AlarmActionType.</returns>
        public static AlarmActionType GetAlarmActionType(Vmomi.Alarm.AlarmAction ac)
        {
            // The cast assumes a triggering action and throws InvalidCastException for any other
            // AlarmAction; SupportedAlarmActions calls IsAlarmSupported first, which rejects such
            // actions before this point.
            Vmomi.Alarm.AlarmTriggeringAction action = (Vmomi.Alarm.AlarmTriggeringAction)ac;
            AlarmActionType alarmActionType = AlarmActionType.Unspecified;
            // Each test compares exact runtime types, so a subclass of these action classes is not
            // recognized and stays Unspecified.
            if (action.Action.GetType() == typeof(Vmomi.Action.SendEmailAction))
            {
                alarmActionType = AlarmActionType.Email;
            }
            else if (action.Action.GetType() == typeof(Vmomi.Action.SendSNMPAction))
            {
                alarmActionType = AlarmActionType.SNMPTrap;
            }
            else if (action.Action.GetType() == typeof(Vmomi.Action.RunScriptAction))
            {
                alarmActionType = AlarmActionType.RunCommand;
            }
            else if (action.Action.GetType() == typeof(Vmomi.Action.MethodAction))
            {
                Vmomi.Action.MethodAction methodAction = (Vmomi.Action.MethodAction)action.Action;
                // The method name alone picks the type; the argument values are not read, so a
                // power-on action with any arguments still maps to PowerOnVM.
                if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn)
                {
                    alarmActionType = AlarmActionType.PowerOnVM;
                }
                else if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff)
                {
                    alarmActionType = AlarmActionType.PowerOffVM;
                }
                else if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Suspend)
                {
                    alarmActionType = AlarmActionType.SuspendVM;
                }
                else if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset)
                {
                    alarmActionType = AlarmActionType.ResetVM;
                }
                else if (methodAction.Name == MetaTypes.Vmomi.VirtualMachine.Migrate ||
                    methodAction.Name == MetaTypes.Vmomi.VirtualMachine.Relocate)
                {
                    // Both the migrate and relocate method names map to MigrateVM, although
                    // CreateDefaultAlarmAction never builds either of them.
                    alarmActionType = AlarmActionType.MigrateVM;
                }
                else if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RebootGuest)
                {
                    alarmActionType = AlarmActionType.RebootGuest;
                }
                else if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest)
                {
                    alarmActionType = AlarmActionType.ShutdownGuest;
                }
                else if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode)
                {
                    alarmActionType = AlarmActionType.EnterMaintenanceMode;
                }
                else if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode)
                {
                    alarmActionType = AlarmActionType.ExitMaintenanceMode;
                }
                else if (methodAction.Name == MetaTypes.Vmomi.HostSystem.EnterStandbyMode)
                {
                    alarmActionType = AlarmActionType.EnterStandbyMode;
                }
                else if (methodAction.Name == MetaTypes.Vmomi.HostSystem.ExitStandbyMode)
                {
                    alarmActionType = AlarmActionType.ExitStandbyMode;
                }
                else if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.Reboot)
                {
                    alarmActionType = AlarmActionType.RebootHost;
                }
                else if (methodAction.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.Shutdown)
                {
                    alarmActionType = AlarmActionType.ShutdownHost;
                }
            }
            // Unspecified comes back for any unlisted method name or action class, and
            // SupportedAlarmActions treats that as unsupported.
            return alarmActionType;
        }

        /// <summary>
        /// Creates the list of alarm actions.
        /// </summary>
        /// <param name="alarmActionType">Type of the alarm action.</param>
        /// <param name="monitorObjectType">Type of the monitor object.</param>
        /// <param name="index">The index of the current action type.</param>
        /// <returns>Returns the list of available actions.</returns>
        public static StringCollection CreateAlarmActionList(AlarmActionType alarmActionType,
            MonitorObjectType monitorObjectType, ref int index)
        {
            // The first three entries, email, trap and command, are offered for every monitored
            // kind, so they always sit at indexes 0 to 2.
            StringCollection alarmActionList = new StringCollection();

            alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.SendEmail"));
            alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.SendTrap"));
            alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.RunACommand"));

            // Only VMs and hosts get extra actions; any other kind, including Unspecified, gets
            // just the three common entries.
            if (monitorObjectType == MonitorObjectType.VM)
            {
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.PowerOnVM"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.PowerOffVM"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.SuspendVM"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.ResetVM"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.MigrateVM"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.RebootGuestOnVM"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.ShutdownGuestOnVM"));
            }
            else if (monitorObjectType == MonitorObjectType.Host)
            {
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.EnterMaintenanceMode"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.ExitMaintenanceMode"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.EnterStandbyMode"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.ExitStandbyMode"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.RebootHost"));
                alarmActionList.Add(Localization.Resource.GetString("Alarm.AlarmHelper.ShutdownHost"));
            }

            // The index is found by matching localized text, so an action not offered for this
            // kind gives -1; for example PowerOnVM on a Host is not in the list.
            string currentActionText = GetAlarmActionTypeName(alarmActionType);
            // For a Host with RebootHost the list is email, trap, command, the four maintenance
            // and standby entries, then RebootHost, so index becomes 7.
            index = alarmActionList.IndexOf(currentActionText);
            return alarmActionList;
        }

        /// <summary>
        /// Gets the type of the alarm action.
        /// </summary>
        /// <param name="alarmActionTypeName">The alarm action name.</param>
        /// <returns>The AlarmActionType representation of the alarm name.</returns>
        public static AlarmActionType GetAlarmActionType(string alarmActionTypeName)
        {
            AlarmActionType alarmActionType = AlarmActionType.Unspecified;

            // Every enum member is tried in declared order and the first whose localized name
            // matches wins, so two members sharing a resource string would resolve to the earlier
            // one.
            Array alarmActionTypeList = Enum.GetValues(typeof(AlarmActionType));
            foreach (AlarmActionType aType in alarmActionTypeList)
            {
                string name = GetAlarmActionTypeName(aType);
                // Unspecified has no name, so a null input matches it and the result is still
                // Unspecified, which the assert below reports.
                if (name == alarmActionTypeName)
                {
                    alarmActionType = aType;
                    break;
                }
            }
            // On no match the assert fires and Unspecified is still returned, so callers must
            // check for Unspecified themselves.
            VpxDebug.Assert(alarmActionType != AlarmActionType.Unspecified, "Invalid alarmActionTypeName.");
            return alarmActionType;
        }

        #endregion

        /// <summary>
        /// Returns true if the given alarm(server) is supported based on what's implemented in the client.
        /// This is only for alarms that have actions implemented in the client, the SDK supports other actions as well.
        /// </summary>
        /// <param name="alarmSpec">The alarm to check.</param>
        /// <returns>Returns true if an alarm is supported, false otherwise.</returns>
        public static bool IsAlarmSupported(Vmomi.Alarm.AlarmSpec alarmSpec)
        {
            //Handle the case that the container is not in user's scope which will lead to null action spec
            if (alarmSpec.Action == null)
            {
                // A missing action spec counts as supported, because there is nothing the client
                // would need to show.
                return true;
            }

            // Only group actions are supported, so a single action placed directly on the spec
            // makes the alarm unsupported.
            if (!(alarmSpec.Action is Vmomi.Alarm.GroupAlarmAction))
            {
                //the action is not supported by the client
                return false;
            }

            // The action is known to be a group action here, so this cast cannot fail.
            Vmomi.Alarm.GroupAlarmAction groupAlarmAction = (Vmomi.Alarm.GroupAlarmAction)alarmSpec.Action;
            // Every child must be a triggering action; one other kind makes the whole alarm
            // unsupported, and an empty group passes.
            foreach (Vmomi.Alarm.AlarmAction action in groupAlarmAction.Action)
            {
                if (!(action is Vmomi.Alarm.AlarmTriggeringAction))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Determines whether the metric/state alarm expression is supported by the client.
        /// </summary>
        /// <param name="alarmConfiguration">The alarm client configuration.</param>
        /// <param name="alarmExpression">The alarm's expression.</param>
        /// <returns>
        /// 	<c>true</c> if the metric/state alarm expression is supported by the client; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsSupportedMetricStateAlarm(AlarmConfiguration alarmConfiguration,
                                                       Vmomi.Alarm.AlarmExpression alarmExpression)
        {
            // The decision is left entirely to the configuration's trigger list; this method adds
            // no checks of its own.
            return alarmConfiguration.TriggerList.IsAlarmExpressionSupported(alarmExpression);
        }

        /// <summary>
        /// Determines whether the alarm expression has a VMODL and client support regarding the event alarm expression.
        /// </summary>
        /// <param name="alarmExpression">The alarm expression.</param>
        /// <returns>
        /// 	<c>true</c> if the metric/state alarm expression is supported by the VMODL and client; otherwise, <c>false</c>.
        /// </returns>

        public static bool IsSupportedEventAlarm(Vmomi.Alarm.AlarmExpression alarmExpression)
        {
            // A single event expression is always accepted, whatever its object type.
            if (alarmExpression is Vmomi.Alarm.EventAlarmExpression)
            {
                return true;
            }

            // Other than a bare event expression, only a non-empty Or expression can qualify; And
            // expressions, metric expressions and empty Or expressions are rejected.
            Vmomi.Alarm.OrAlarmExpression orEx = alarmExpression as Vmomi.Alarm.OrAlarmExpression;
            if (orEx == null || orEx.Expression == null || orEx.Expression.Count == 0)
            {
                return false;
            }

            // The first child sets the monitored kind that every later child must share, and it
            // must itself be an event expression.
            Vmomi.Alarm.EventAlarmExpression eventExpression = orEx.Expression[0] as Vmomi.Alarm.EventAlarmExpression;
            MonitorObjectType monitorObjectType;
            if (eventExpression != null)
            {
                // A null ObjectType maps to Unspecified here, so an Or of vCenter-level events is
                // still accepted, since every child then gives Unspecified.
                monitorObjectType = GetMonitorObjectType(eventExpression.ObjectType);
            }
            else
            {
                return false;
            }

            // With children on HostSystem and HostSystem this returns true; with HostSystem then
            // VirtualMachine it returns false at i = 1.
            for (int i = 1; i < orEx.Expression.Count; i++)
            {
                eventExpression = orEx.Expression[i] as Vmomi.Alarm.EventAlarmExpression;
                if (eventExpression == null || monitorObjectType != GetMonitorObjectType(eventExpression.ObjectType))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Edits the alarm.
        /// </summary>
        /// <param name="mo">The VirtualInfrastructure.ManagedObject.</param>
        /// <param name="alarmSpec">The alarm spec.</param>
        /// <param name="definedIn">The defined in service.</param>
        public static void EditAlarm(QuabeVia.ManagedObject mo, Vmomi.Alarm.AlarmSpec alarmSpec, Vmomi.ManagedEntity definedIn)
        {
            // The counter dictionary is filled once, on the first edit, and kept in Globals for
            // later calls, so only the first call pays for the server fetch.
            if (Globals.Vmomi.AlarmCounterInfoDictionary == null)
            {
                try
                {
                    // The wait cursor is set inside the try so that the finally block restores the
                    // arrow cursor whether the fetch succeeds or fails.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    Globals.Vmomi.CreateAlarmCounterIDs();
                }
                catch
                {
                    //the alarm counter info could not be retrieved, this means that the user
                    //would not be able to retrieve the metrics. we can alert the user for this.
                    VpxClientCommon.Util.Dialogs.ShowError(Localization.Resource.GetString("Alarm.AlarmHelper.AlarmCounterIDs"),
                        Localization.Resource.GetString("Common.Util.Error"));

                    // After a failed fetch the editor is never opened; the finally block still
                    // runs and resets the cursor before the method returns.
                    return;
                }
                finally
                {
                    // Runs on success, on the caught failure and on the early return alike.
                    System.Windows.Forms.Cursor.Current = Cursors.Arrow;
                }
            }

            // A new factory is created for each edit, so the alarm configuration it supplies is
            // read fresh on every call and never cached here.
            XmlMetadata.XmlFactory xmlFactory = new XmlMetadata.XmlFactory();
            AlarmConfiguration alarmConfiguration = xmlFactory.AlarmConfiguration;
            // The form is modal, so this call blocks until the user closes it, and the using block
            // disposes the form afterwards.
            using (AlarmEdit form = new AlarmEdit(mo, alarmSpec, definedIn, alarmConfiguration))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Does the new alarm.
        /// </summary>
        /// <param name="selection">The selection.</param>
        public static void DoNewAlarm(ArrayList selection)
        {
            // Only the first selected item is used; an empty or null selection, or a first item
            // that is not a managed object, does nothing.
            if (selection != null && selection.Count > 0)
            {
                // Anything in the selection other than a managed object becomes null through "as"
                // and is ignored below.
                QuabeVia.ManagedObject mo = selection[0] as QuabeVia.ManagedObject;
                if (mo != null)
                {
                    // A standalone compute resource is swapped for its host's managed object,
                    // while clusters keep their own object and get the cluster list in
                    // CreateMonitorObjectItemsArray.
                    if (mo is Vmomi.ComputeResource && !(mo is Vmomi.ClusterComputeResource))
                    {
                        //Since we talk to hosts, we want to attach the alarm to the connectionstate condition
                        //on the host.
                        HostSystemNode hNode = VpxClient.Common.Util.Helper.GetHostSystemNode(mo);
                        mo = hNode.ManagedObject;
                    }
                    // A null spec and a null defining entity are passed to EditAlarm, and
                    // EditAlarm hands both unchanged to the AlarmEdit form.
                    EditAlarm(mo, null, null);
                }
            }
        }

        /// <summary>
        /// Determines whether it is an alarm with supported triggers.
        /// </summary>
        /// <param name="alarmConfiguration">The alarm configuration.</param>
        /// <param name="alarmSpec">The alarm spec.</param>
        /// <returns>
        /// 	<c>true</c> if the specified alarm it is supported; otherwise, <c>false</c>.
        /// </returns>
        public static bool SupportedAlarmTriggers(AlarmConfiguration alarmConfiguration,
                                                  Vmomi.Alarm.AlarmSpec alarmSpec)
        {
            // The event check runs first, so an event alarm is accepted without the
            // configuration's trigger list being consulted.
            return IsSupportedEventAlarm(alarmSpec.Expression) ||
                   IsSupportedMetricStateAlarm(alarmConfiguration, alarmSpec.Expression);
        }

        /// <summary>
        /// Determines whether it is an alarm with supported actions.
        /// </summary>
        /// <param name="alarmSpec">The alarm spec.</param>
        /// <param name="monitorObjectType">Type of the monitor object.</param>
        /// <returns>
        /// 	<c>true</c> if the specified alarm is supported; otherwise, <c>false</c>.
        /// </returns>
        public static bool SupportedAlarmActions(Vmomi.Alarm.AlarmSpec alarmSpec, MonitorObjectType monitorObjectType)
        {
            // Same null rule as IsAlarmSupported, checked first so the group cast below is never
            // reached with no action.
            if (alarmSpec.Action == null) //server-defined empty actionSpec.
            {
                return true;
            }

            // This rejects non-group actions and non-triggering children, which makes both the
            // cast below and the cast inside GetAlarmActionType safe.
            if (!IsAlarmSupported(alarmSpec))
            {
                return false;
            }

            // Cannot be null here, because IsAlarmSupported has already required a group action.
            Vmomi.Alarm.GroupAlarmAction groupAlarmAction = alarmSpec.Action as Vmomi.Alarm.GroupAlarmAction;
            foreach (Vmomi.Alarm.AlarmAction action in groupAlarmAction.Action)
            {
                // An action that is a triggering action but whose kind this client does not model
                // returns Unspecified and makes the alarm unsupported.
                AlarmActionType type = GetAlarmActionType(action);
                if (type == AlarmActionType.Unspecified)
                {
                    return false;
                }

                // Only the index result is used; the list itself is discarded, and it tells
                // whether this action is offered for the monitored kind.
                int index = 0;
                CreateAlarmActionList(type, monitorObjectType, ref index);
                // For example a VM power-on action on a host alarm gives -1, so an alarm whose
                // actions do not fit its object kind is reported as unsupported.
                if (index == -1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Creates the UI trigger helper.
        /// </summary>
        /// <param name="alarmConfiguration">The alarm configuration.</param>
        /// <param name="triggerDefinition">The trigger definition.</param>
        /// <param name="alarmExpression">The alarm expression.</param>
        /// <param name="alarmMetricOperator">The alarm metric operator.</param>
        /// <param name="alarmStateOperator">The alarm state operator.</param>
        /// <returns>The appropriate UiTriggerHelper.</returns>
        public static UiTriggerHelper CreateUiTriggerHelper(AlarmConfiguration alarmConfiguration,
                                                            TriggerDefinition triggerDefinition,
                                                            Vmomi.Alarm.AlarmExpression alarmExpression,
                                                            SortedList alarmMetricOperator, SortedList alarmStateOperator)
        {
            // The definition's runtime class chooses the helper, and the expression is cast to the
            // matching expression type, so a state definition paired with a metric expression
            // throws InvalidCastException.
            UiTriggerHelper uiTriggerHelper = null;
            // State definitions are tested first, so a class that is both a state and a metric
            // definition gets the state helper.
            if (triggerDefinition is StateTriggerDefinition)
            {
                uiTriggerHelper = new UiStateTriggerHelper(alarmConfiguration,
                                                                      (StateTriggerDefinition)triggerDefinition,
                                                                      (Vmomi.Alarm.StateAlarmExpression)
                                                                      alarmExpression, alarmStateOperator);
            }
            else if (triggerDefinition is MetricTriggerDefinition)
            {
                uiTriggerHelper = new UiMetricTriggerHelper(alarmConfiguration,
                                                                           (MetricTriggerDefinition)
                                                                           triggerDefinition,
                                                                           (Vmomi.Alarm.MetricAlarmExpression)
                                                                           alarmExpression, alarmMetricOperator);
            }
            else
            {
                // Returns null before Init, so callers get no helper for other definition kinds
                // and must check for null.
                VpxDebug.Assert(false, "Unsupported trigger type.");
                return null;
            }

            // Init runs once here after construction, so callers receive a helper that is already
            // initialized.
            uiTriggerHelper.Init();

            return uiTriggerHelper;
        }

        #region private functions

        /// <summary>
        /// Gets the name of the alarm action type.
        /// </summary>
        /// <param name="alarmActionType">Type of the alarm action.</param>
        /// <returns>A string that represents the AlarmActionType.</returns>
        private static string GetAlarmActionTypeName(AlarmActionType alarmActionType)
        {
            // Stays null for Unspecified or any value without a case; GetAlarmActionType(string)
            // relies on that null to skip Unspecified when matching names.
            string name = null;
            switch (alarmActionType)
            {
                case AlarmActionType.Email:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.SendEmail");
                    break;

                case AlarmActionType.SNMPTrap:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.SendTrap");
                    break;

                case AlarmActionType.RunCommand:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.RunACommand");
                    break;

                case AlarmActionType.PowerOnVM:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.PowerOnVM");
                    break;

                case AlarmActionType.PowerOffVM:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.PowerOffVM");
                    break;

                case AlarmActionType.SuspendVM:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.SuspendVM");
                    break;

                case AlarmActionType.ResetVM:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.ResetVM");
                    break;

                case AlarmActionType.MigrateVM:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.MigrateVM");
                    break;

                case AlarmActionType.RebootGuest:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.RebootGuestOnVM");
                    break;

                case AlarmActionType.ShutdownGuest:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.ShutdownGuestOnVM");
                    break;

                case AlarmActionType.EnterMaintenanceMode:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.EnterMaintenanceMode");
                    break;

                case AlarmActionType.ExitMaintenanceMode:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.ExitMaintenanceMode");
                    break;

                case AlarmActionType.EnterStandbyMode:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.EnterStandbyMode");
                    break;

                case AlarmActionType.ExitStandbyMode:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.ExitStandbyMode");
                    break;

                case AlarmActionType.RebootHost:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.RebootHost");
                    break;

                case AlarmActionType.ShutdownHost:
                    name = Localization.Resource.GetString("Alarm.AlarmHelper.ShutdownHost");
                    break;
            }
            // These names must be the same resource strings that CreateAlarmActionList adds,
            // because list indexes are found by matching these texts exactly.
            return name;
        }

        /// <summary>
        /// Creates the alarm status list.
        /// </summary>
        /// <returns>The alarm status list.</returns>
        private static StringCollection CreateAlarmStausList()
        {
            // The order of the Add calls below sets the indexes returned by GetAlarmStatusIndex:
            // Unset 0, Green 1, Yellow 2, Red 3.
            StringCollection alarmStatusList = new StringCollection();

            // Passing null gets the "Unset" name, the only way to reach that resource string
            // through GetAlarmStatusName.
            string unset = GetAlarmStatusName(null);
            alarmStatusList.Add(unset);

            string green = GetAlarmStatusName(Vmomi.ManagedEntity.Status.green);
            alarmStatusList.Add(green);

            string yellow = GetAlarmStatusName(Vmomi.ManagedEntity.Status.yellow);
            alarmStatusList.Add(yellow);

            string red = GetAlarmStatusName(Vmomi.ManagedEntity.Status.red);
            alarmStatusList.Add(red);

            return alarmStatusList;
        }

        /// <summary>
        /// Creates the comparison operator list.
        /// </summary>
        /// <returns>The list of comparison operators.</returns>
        private static StringCollection CreateComparisonOperatorList()
        {
            StringCollection comparisonOperatorList = new StringCollection();

            // Every enum value is turned into a display name, so each value needs a branch in
            // GetComparisonOperatorName or this throws during static initialization.
            Array comparisonOperators = Enum.GetValues(typeof(Vmomi.Alarm.EventAlarmExpression.ComparisonOperator));
            foreach (Vmomi.Alarm.EventAlarmExpression.ComparisonOperator o in comparisonOperators)
            {
                // The enum value is first turned into its server name, because
                // GetComparisonOperatorName matches on server names.
                string comparisonOperatorName = GetComparisonOperatorName(TypeOps.ServerGivenEnumName(o));
                comparisonOperatorList.Add(comparisonOperatorName);
            }
            return comparisonOperatorList;
        }

        #endregion
    }
}
